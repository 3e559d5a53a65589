/*
 * Drives one agent through a fixed behaviour tree, one step per Tick call. The root sequence has
 * three stages. First it plays the "run" animation and ticks action 8 with a float of 2. Then it
 * runs action 11, plays "attack1" or "attack2" as the agent's priority choice decides, and runs
 * action 2. Last it plays "run" again and ticks action 5 under decorator 16, both with a float of
 * 1. Tick and Reset wrap numbered TickN/ResetN nodes, which keep their progress in idx, init and
 * rst fields between calls, and every leaf reaches the game through TickAgent and ResetAgent by
 * id.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Chase: run to the target (SeekTarget 2), stop and attack, then back off for 1 (EvadeTarget).
/// </summary>
public class BTBehaviourLibraryWildAngryT2 : Behave.Runtime.Tree
{
	/// <summary>
	/// Initialises the runtime and binds the tree to agent through the base Init. When reflectAgent
	/// is true, the agent object is also passed to ReflectForwards so handlers can be bound from
	/// it.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT2(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor, with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT2(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Only initialises the runtime: no agent is bound and no forwards are set, so every leaf goes
	/// to sender.ActiveAgent until forwards are assigned.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT2()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// Number of the TickN node most recently entered, set by SetActiveComponent; it stays -1
		/// until the first tick.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Action or decorator id currently inside TickAgent or ResetAgent; it is put back to -1
		/// when the call ends.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// True only for the span of Tick, so a Reset requested from inside a tick is deferred
		/// through resetRequest instead of unwinding state that is still in use.
		/// </summary>
		private bool tickActive;
		private bool resetRequest;
		/// <summary>
		/// Last init flag passed to TickAgent, exposed as TickInit so a handler can tell the first
		/// tick of a run from later ones.
		/// </summary>
		private bool init;
		private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		/// <summary>
		/// Each action id has three optional delegates, all starting null. The AIF/DIF one runs
		/// before the first tick of a run, the ATF/DTF one replaces the agent's Tick, and the
		/// ARF/DRF one replaces the agent's Reset.
		/// </summary>
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFSeekTarget;
		private Behave.Runtime.TickForward ATFSeekTarget;
		private Behave.Runtime.ResetForward ARFSeekTarget;
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.TickForward AIFAttack;
		private Behave.Runtime.TickForward ATFAttack;
		private Behave.Runtime.ResetForward ARFAttack;
		private Behave.Runtime.TickForward AIFEvadeTarget;
		private Behave.Runtime.TickForward ATFEvadeTarget;
		private Behave.Runtime.ResetForward ARFEvadeTarget;
		private Behave.Runtime.TickForward DIFDuration;
		private Behave.Runtime.TickForward DTFDuration;
		private Behave.Runtime.ResetForward DRFDuration;
		/// <summary>
		/// One flag per leaf, selector or decorator node, true when its next tick starts a fresh
		/// run. A leaf clears it while its action reports Running and sets it again on completion
		/// or reset.
		/// </summary>
		private bool init2 = true;
		private bool init3 = true;
		private bool init5 = true;
		private bool init6 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init9 = true;
		private bool init11 = true;
		private bool init12 = true;
		private bool init13 = true;
	#endregion

	#region public overrides

	#region properties
		public override System.Type LibraryActions
		{
			get { return typeof(BLBehaviourLibraryWildAngry.ActionType); }
		}
		public override bool TickActive { get { return tickActive; } }
		public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
		public override float Frequency { get { return 3.0f; } }
		public override int ActiveID { get { return activeID; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Setting either the last ticked action or the last ticked decorator also copies its
		/// number into LastTicked, so LastTicked holds whichever of the two was set most recently.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "WILD/BearChase"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 106; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Always reports true; assignments are ignored.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Records which node is being entered and clears activeReferenceTree, so ActiveComponent
		/// reads the node most recently entered during the current Tick.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			activeReferenceTree = null;
		}

		/// <summary>
		/// Runs one step of the tree, returning Running until the root sequence finishes or fails.
		/// ActiveAgent and ActiveData hold agent and data only while Tick0 runs. A Reset requested
		/// meanwhile is carried out here with the same arguments, after tickActive is back to
		/// false.
		/// </summary>
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			tickActive = true;
			activeAgent = agent;
			activeData = data;
			lastTickTime = Behave.Runtime.Resources.Time;
			Behave.Runtime.BehaveResult result = Tick0(sender);
			activeData = null;
			activeAgent = null;
			tickActive = false;
			if(resetRequest == true) Reset(agent, sender, data);
			return result;
		}

		/// <summary>
		/// When called during a tick, it only sets resetRequest and returns, leaving Tick to call
		/// it again. Otherwise it rewinds every node ticked since its last reset, then forgets the
		/// last ticked action, decorator and context.
		/// </summary>
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if(tickActive)
			{
				resetRequest = true;
				return;
			}
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		}

		/// <summary>
		/// Dispatches one leaf tick by action or decorator id. When init is true the init forward
		/// runs first; a Failure from it becomes the result without ticking. Any other result falls
		/// through to the tick forward in the same call, or to sender.ActiveAgent.Tick when none is
		/// set. Example: TickAgent(8, true, sender, "", 2.0f) with only ATFSeekTarget bound returns
		/// what ATFSeekTarget returns, and ActiveFloatParameter reads 2 during that call.
		/// </summary>
		public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
			activeID = id;
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 10: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 8: if(init == true && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 11: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 2: if(init == true && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 5: if(init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 16: if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
				// Ids without a case are logged and fail the calling leaf.
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			// Cleared after dispatch, so these values are only meaningful while a handler is
			// running.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// Resets one leaf by id. A bound reset forward handles it and returns early. Otherwise,
		/// including for ids without a case, the agent's Reset is called.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 10: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 8: if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
				case 11: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 2: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
				case 5: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
				case 16: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Binds or replaces the init forward for an id used by this tree and returns true. For any
		/// other id it stores nothing and returns false. Passing null makes TickAgent skip the init
		/// step for that id.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 10: AIFStartAnimation = init; break;
				case 8: AIFSeekTarget = init; break;
				case 11: AIFStop = init; break;
				case 2: AIFAttack = init; break;
				case 5: AIFEvadeTarget = init; break;
				case 16: DIFDuration = init; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same pattern for the tick forward; while it is unset, TickAgent asks
		/// sender.ActiveAgent.Tick instead.
		/// </summary>
		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 10: ATFStartAnimation = tick; break;
				case 8: ATFSeekTarget = tick; break;
				case 11: ATFStop = tick; break;
				case 2: ATFAttack = tick; break;
				case 5: ATFEvadeTarget = tick; break;
				case 16: DTFDuration = tick; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same pattern for the reset forward; while it is unset, ResetAgent asks
		/// sender.ActiveAgent.Reset instead.
		/// </summary>
		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 10: ARFStartAnimation = reset; break;
				case 8: ARFSeekTarget = reset; break;
				case 11: ARFStop = reset; break;
				case 2: ARFAttack = reset; break;
				case 5: ARFEvadeTarget = reset; break;
				case 16: DRFDuration = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Pairs each id this tree uses with a handler name and passes them, with target, to the
		/// base overload; a null target does nothing.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 8, "SeekTargetAction");
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 16, "DurationDecorator");
		}

		/// <summary>
		/// Passes each of the eighteen forward fields by reference, together with target, to
		/// Resources.ClearDelegate.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// An idx field is the child position of a sequence or the chosen child of a selector. An rst
	/// field marks that its node has been ticked since its last reset, so the matching ResetN does
	/// work at most once per run.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private int idx1;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private int idx4;
	private bool rst4 = false;
	private bool rst5 = false;
	private int idx6;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private int idx10;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool rst12 = false;
	private bool rst13 = false;
	/// <summary>
	/// Root sequence over Tick1, Tick4 and Tick10. A child's Success moves idx0 on but still
	/// returns Running, so the next child starts on the next Tick. Any child Failure resets the
	/// whole tree and fails it. Example with every action succeeding at once: Tick1 needs two
	/// calls, Tick4 three and Tick10 two, so the seventh Tick returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick4(sender); break;
			case 2: _result0 = Tick10(sender); break;
			// An index past the last child counts as finished: the sequence rewinds and succeeds.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 3)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets all three children; each child's own rst flag decides whether it has anything to
	/// undo.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset4(sender);
			Reset10(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Sequence of the "run" animation (Tick2) and action 8 (Tick3), with the same stepping rules
	/// as Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1;
		switch(idx1)
		{
			case 0: _result1 = Tick2(sender); break;
			case 1: _result1 = Tick3(sender); break;
			default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
				if(idx1 >= 2)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			idx1 = 0;
			Reset2(sender);
			Reset3(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Leaf that ticks action 10 with "run". init2 is recomputed from the result, so the init
	/// forward runs again only after the action finishes or is reset. Example: Running leaves init2
	/// false for the next tick. Success or Failure resets the leaf, which calls ResetAgent(10) and
	/// restores init2 to true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2 = sender.TickAgent(10, init2, sender, "run", 0.0f);
		// Recorded after the tick, so LastTickedAction names this action even while it is still
		// running.
		sender.LastTickedAction = 10;
		init2 = _result2 != Behave.Runtime.BehaveResult.Running;
		if(_result2 == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result2 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst2, so ResetAgent runs only for a leaf ticked since its last reset; a second
	/// call in a row does nothing.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			init2 = true;
			sender.ResetAgent(10, sender, "run", 0.0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf for action 8 with an empty string and a float of 2, which handlers read as
	/// ActiveFloatParameter. It follows the same init and reset rules as Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(8, init3, sender, string.Empty, 2.0f);
		sender.LastTickedAction = 8;
		init3 = _result3 != Behave.Runtime.BehaveResult.Running;
		if(_result3 == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result3 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(rst3)
		{
			init3 = true;
			sender.ResetAgent(8, sender, string.Empty, 2.0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Sequence of action 11 (Tick5), the attack animation selector (Tick6) and action 2 (Tick9);
	/// each step takes at least one Tick call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult _result4;
		switch(idx4)
		{
			case 0: _result4 = Tick5(sender); break;
			case 1: _result4 = Tick6(sender); break;
			case 2: _result4 = Tick9(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result4)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4 >= 3)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset6(sender);
			Reset9(sender);
			rst4 = false;
		}
	}

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5 = sender.TickAgent(11, init5, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 11;
		init5 = _result5 != Behave.Runtime.BehaveResult.Running;
		if(_result5 == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result5 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5)
		{
			init5 = true;
			sender.ResetAgent(11, sender, string.Empty, 0.0f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Selector that asks the agent once per run which of two outputs has top priority, then keeps
	/// ticking the chosen child until it finishes. Example: PriorityOutput2 sets idx6 to 8, so
	/// Tick8 plays "attack2". If Tick8 returns Running, the next tick skips the priority call and
	/// ticks Tick8 again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if(init6)
		{
			switch((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1: idx6 = 7; break;
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2: idx6 = 8; break;
				// Any result other than the two outputs fails the selector without resetting it,
				// so init6 stays true and the agent is asked again on the next tick.
				case BLBehaviourLibraryWildAngry.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult _result6 = Behave.Runtime.BehaveResult.Failure;
		switch(idx6)
		{
			case 7: _result6 = Tick7(sender); break;
			case 8: _result6 = Tick8(sender); break;
		}
		switch(_result6)
		{
			case Behave.Runtime.BehaveResult.Success: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
			// Running keeps the current choice; this is the only place init6 becomes false.
			default: init6 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears the stored choice as well as both children, so the next run asks for priority again.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6)
		{
			init6 = true;
			idx6 = 0;
			Reset7(sender);
			Reset8(sender);
			rst6 = false;
		}
	}

	/// <summary>
	/// Leaf that plays "attack1" through action 10; Tick8 does the same with "attack2". Their init
	/// and rst flags are separate, so each leaf's run is tracked on its own.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult _result7 = sender.TickAgent(10, init7, sender, "attack1", 0.0f);
		sender.LastTickedAction = 10;
		init7 = _result7 != Behave.Runtime.BehaveResult.Running;
		if(_result7 == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result7 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7)
		{
			init7 = true;
			sender.ResetAgent(10, sender, "attack1", 0.0f);
			rst7 = false;
		}
	}

	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult _result8 = sender.TickAgent(10, init8, sender, "attack2", 0.0f);
		sender.LastTickedAction = 10;
		init8 = _result8 != Behave.Runtime.BehaveResult.Running;
		if(_result8 == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result8 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(rst8)
		{
			init8 = true;
			sender.ResetAgent(10, sender, "attack2", 0.0f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Leaf for action 2 with no parameters; its Success ends the Tick4 sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult _result9 = sender.TickAgent(2, init9, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 2;
		init9 = _result9 != Behave.Runtime.BehaveResult.Running;
		if(_result9 == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result9 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(rst9)
		{
			init9 = true;
			sender.ResetAgent(2, sender, string.Empty, 0.0f);
			rst9 = false;
		}
	}

	/// <summary>
	/// Sequence of the "run" animation (Tick11) and the decorated action 5 (Tick12).
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult _result10;
		switch(idx10)
		{
			case 0: _result10 = Tick11(sender); break;
			case 1: _result10 = Tick12(sender); break;
			default: Reset10(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result10)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx10++;
				if(idx10 >= 2)
				{
					Reset10(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(rst10)
		{
			idx10 = 0;
			Reset11(sender);
			Reset12(sender);
			rst10 = false;
		}
	}

	/// <summary>
	/// Same as Tick2 but with its own init and rst flags, so the two "run" leaves are reset
	/// independently.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult _result11 = sender.TickAgent(10, init11, sender, "run", 0.0f);
		sender.LastTickedAction = 10;
		init11 = _result11 != Behave.Runtime.BehaveResult.Running;
		if(_result11 == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result11 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(rst11)
		{
			init11 = true;
			sender.ResetAgent(10, sender, "run", 0.0f);
			rst11 = false;
		}
	}

	/// <summary>
	/// Decorator 16 with a float of 1, wrapping action 5 (Tick13). While the decorator reports
	/// Running, the child is ticked on each call and restarted whenever it finishes. When the
	/// decorator reports Success, the child's final result becomes this node's result. When the
	/// decorator reports Failure, the node resets and returns Success, so its parent sequence moves
	/// on.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// init12 is not derived from this result; it only turns false on the paths below that
		// return Running.
		Behave.Runtime.BehaveResult _result12 = sender.TickAgent(16, init12, sender, string.Empty, 1.0f);
		sender.LastTickedDecorator = 16;
		switch(_result12)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick13(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset12(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset12(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init12 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				// Only the child is reset when it finishes, while the decorator keeps running.
				// Example: if Tick13 succeeds here, Reset13 sets init13 back to true and the next
				// tick starts action 5 afresh.
				switch(Tick13(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset13(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset13(sender); break;
				}
				init12 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent(16) with the same float of 1, then resets its child.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(rst12)
		{
			init12 = true;
			sender.ResetAgent(16, sender, string.Empty, 1.0f);
			Reset13(sender);
			rst12 = false;
		}
	}

	/// <summary>
	/// Leaf for action 5 with a float of 1; it is reached only through Tick12.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult _result13 = sender.TickAgent(5, init13, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 5;
		init13 = _result13 != Behave.Runtime.BehaveResult.Running;
		if(_result13 == Behave.Runtime.BehaveResult.Success)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result13 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(rst13)
		{
			init13 = true;
			sender.ResetAgent(5, sender, string.Empty, 1.0f);
			rst13 = false;
		}
	}
}
