/*
 * Ticks a Stop action (ID 9) and then a Wait action (ID 11) under a decorator with ID 19, and when
 * that branch ends, ticks a second tree of type BTBehaviourLibraryByrdsT5 held in ref5. Tick and
 * Reset are the entry points: they store the agent and data for the call and hand control to the
 * private TickN/ResetN pairs, where each N is one node. Leaf nodes call back into sender.TickAgent
 * and sender.ResetAgent with numeric IDs. Those methods dispatch to delegates registered through
 * SetInitForward, SetTickForward and SetResetForward or, when none is set, to the agent's own Tick
 * and Reset. The rstN flags record which nodes were ticked, so a reset only reaches nodes that
 * hold state.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Egg: stays still while alive, then runs the egg death tree.
/// </summary>
public class BTBehaviourLibraryByrdsT6 : Behave.Runtime.Tree
{
	/// <summary>
	/// Initialises Core and binds the tree to agent through the base class; with reflectAgent true
	/// it also hands agent to ReflectForwards so the forward delegates are looked up on it by name.
	/// </summary>
	internal BTBehaviourLibraryByrdsT6(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument form with reflection always on.
	/// </summary>
	internal BTBehaviourLibraryByrdsT6(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Leaves the agent unbound and every forward delegate null, so TickAgent and ResetAgent fall
	/// back to sender.ActiveAgent until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryByrdsT6()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// activeID and the two parameters are set only for the length of a TickAgent or ResetAgent
		/// call and go back to -1, empty and 0 afterwards; activeComponent keeps the number of the
		/// node entered last.
		/// </summary>
		private int activeComponent = -1;
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		/// <summary>
		/// activeAgent and activeData are non-null only while Tick or Reset is running.
		/// </summary>
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// tickActive is true only inside Tick; resetRequest records a Reset that arrived while it
		/// was true.
		/// </summary>
		private bool tickActive;
		private bool resetRequest;
		private bool init;
		private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		/// <summary>
		/// Three slots per leaf: AIF/DIF run when the node is entered with init true, ATF/DTF on
		/// every tick, ARF/DRF on reset; a null slot makes the call fall back to
		/// sender.ActiveAgent.
		/// </summary>
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.TickForward AIFDieEffect;
		private Behave.Runtime.TickForward ATFDieEffect;
		private Behave.Runtime.ResetForward ARFDieEffect;
		private Behave.Runtime.TickForward AIFNotifyDeath;
		private Behave.Runtime.TickForward ATFNotifyDeath;
		private Behave.Runtime.ResetForward ARFNotifyDeath;
		private Behave.Runtime.TickForward AIFAdjustExperience;
		private Behave.Runtime.TickForward ATFAdjustExperience;
		private Behave.Runtime.ResetForward ARFAdjustExperience;
		private Behave.Runtime.TickForward AIFWait;
		private Behave.Runtime.TickForward ATFWait;
		private Behave.Runtime.ResetForward ARFWait;
		private Behave.Runtime.TickForward AIFDestroy;
		private Behave.Runtime.TickForward ATFDestroy;
		private Behave.Runtime.ResetForward ARFDestroy;
		private Behave.Runtime.TickForward DIFWhileAlive;
		private Behave.Runtime.TickForward DTFWhileAlive;
		private Behave.Runtime.ResetForward DRFWhileAlive;
		/// <summary>
		/// initN true means the next TickAgent call for node N passes init=true; they start true
		/// and go back to true on every reset of their node.
		/// </summary>
		private bool init1 = true;
		private bool init3 = true;
		private bool init4 = true;
		/// <summary>
		/// One nested tree instance made with this object and reused across every tick and reset;
		/// SetActiveComponent(5) exposes it as ActiveReferenceTree.
		/// </summary>
		private BTBehaviourLibraryByrdsT5 ref5 = new BTBehaviourLibraryByrdsT5();
	#endregion

	#region public overrides

	#region properties
		public override System.Type LibraryActions
		{
			get { return typeof(BLBehaviourLibraryByrds.ActionType); }
		}
		public override bool TickActive { get { return tickActive; } }
		public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; } }
		public override float Frequency { get { return 10.0f; } }
		public override int ActiveID { get { return activeID; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Setting LastTickedAction or LastTickedDecorator also copies the number into LastTicked,
		/// so LastTicked holds whichever was set last; leaf nodes set these on sender after each
		/// TickAgent call.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "FLYING/EggPhenix"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 137; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Always reports true; the setter discards its value.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Only component 5, the node that ticks ref5, has a reference tree; every other number
		/// clears ActiveReferenceTree.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			switch(id) { 
				case 5: activeReferenceTree = ref5;break;
				default: activeReferenceTree = null; break;
			}
		}

		/// <summary>
		/// Agent and data are stored only while Tick0 runs, so nodes and forwards can read them
		/// through ActiveAgent and ActiveData. A Reset requested during the tick runs after the
		/// flags are cleared, with the same agent, sender and data, and the result computed before
		/// that reset is still returned.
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
		/// A Reset arriving while Tick is running only records the request, so node state is not
		/// cleared under Tick0; otherwise the whole tree is reset through Reset0 and the
		/// last-ticked action, decorator and context go back to Unknown.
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
			lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		}

		/// <summary>
		/// For a known ID with init true and an init forward set, that forward runs first: Failure
		/// is returned at once, any other result lets the tick forward run in the same call.
		/// Without a tick forward the call goes to sender.ActiveAgent.Tick. Example: ID 9, init
		/// true, AIFStop giving Success and ATFStop giving Running yields Running. Unknown IDs log
		/// an error and yield Failure.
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
				case 9: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 3: if(init == true && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 7: if(init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 1: if(init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 11: if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 2: if(init == true && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 19: if(init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); break;
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A set reset forward handles the ID alone and returns early; otherwise, including for
		/// unknown IDs, the reset goes to sender.ActiveAgent.Reset.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 9: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 3: if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
				case 7: if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
				case 1: if(ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
				case 11: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
				case 2: if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
				case 19: if(DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Each Set*Forward method stores the delegate in the slot for the ID and returns true; an
		/// ID not used by this tree changes nothing and returns false. Passing null empties the
		/// slot.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 9: AIFStop = init; break;
				case 3: AIFDieEffect = init; break;
				case 7: AIFNotifyDeath = init; break;
				case 1: AIFAdjustExperience = init; break;
				case 11: AIFWait = init; break;
				case 2: AIFDestroy = init; break;
				case 19: DIFWhileAlive = init; break;
				default: return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 9: ATFStop = tick; break;
				case 3: ATFDieEffect = tick; break;
				case 7: ATFNotifyDeath = tick; break;
				case 1: ATFAdjustExperience = tick; break;
				case 11: ATFWait = tick; break;
				case 2: ATFDestroy = tick; break;
				case 19: DTFWhileAlive = tick; break;
				default: return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 9: ARFStop = reset; break;
				case 3: ARFDieEffect = reset; break;
				case 7: ARFNotifyDeath = reset; break;
				case 1: ARFAdjustExperience = reset; break;
				case 11: ARFWait = reset; break;
				case 2: ARFDestroy = reset; break;
				case 19: DRFWhileAlive = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Calls the base overload once per ID with the node name followed by "Action" or
		/// "Decorator"; a null target is ignored.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 9, "StopAction");
			ReflectForwards(target, 3, "DieEffectAction");
			ReflectForwards(target, 7, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 11, "WaitAction");
			ReflectForwards(target, 2, "DestroyAction");
			ReflectForwards(target, 19, "WhileAliveDecorator");
		}

		/// <summary>
		/// Hands all 21 delegate fields to Resources.ClearDelegate by reference together with
		/// target.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// idxN is the current child of sequence node N; rstN is true from the moment node N is ticked
	/// until it is reset, so ResetN does nothing for a node with no state to clear.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool rst1 = false;
	private int idx2;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	/// <summary>
	/// Root sequence over Tick1 and Tick5. A child success moves idx0 on but returns Running, so
	/// the next child starts on the next Tick. Example: on tick 1 Tick1 succeeds, idx0 becomes 1,
	/// Running; on tick 2 Tick5 succeeds, idx0 becomes 2, Reset0 runs and Success is returned. A
	/// child failure resets and fails; an idx0 outside 0..1 resets and succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick5(sender); break;
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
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
	/// Clears idx0 and resets both children; each child acts only if its own rst flag is set.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset5(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator node for ID 19 over sequence Tick2. The decorator is ticked first every time, with
	/// init1 true only on the first tick after a reset. On Success the child is ticked and a
	/// finished child ends this node with the child's result. On Failure the node resets and
	/// reports Success, which lets the root sequence move on to Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(19, init1, sender, string.Empty, 0.0f);
		// Recorded after the call so sender's LastTicked names decorator 19.
		sender.LastTickedDecorator = 19;
		switch(_result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				// init1 goes false only when this node stays Running, so the decorator's init
				// forward is not run again until Reset1.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;

			// While the decorator is Running, a finished child is reset instead of reported, so
			// the Stop-then-Wait sequence starts over and this node stays Running. Example: Stop
			// succeeds on one tick, Wait on the next, Reset2 sets idx2 back to 0, and the
			// following tick runs Stop again.
			default:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset2(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset2(sender); break;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init1, resets decorator 19 through sender, then resets the child sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			init1 = true;
			sender.ResetAgent(19, sender, string.Empty, 0.0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Same sequence scheme as Tick0, over Stop (Tick3) and Wait (Tick4), with idx2 as the index.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2;
		switch(idx2)
		{
			case 0: _result2 = Tick3(sender); break;
			case 1: _result2 = Tick4(sender); break;
			default: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result2)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx2++;
				if(idx2 >= 2)
				{
					Reset2(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset4(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf for action 9 with an empty string and a 0 float.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(9, init3, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 9;
		// init3 is false only while the action is Running, so the init forward runs once per run
		// of the action.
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
			sender.ResetAgent(9, sender, string.Empty, 0.0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Leaf for action 11, passing float parameter 1.0 on both tick and reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult _result4 = sender.TickAgent(11, init4, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 11;
		init4 = _result4 != Behave.Runtime.BehaveResult.Running;
		if(_result4 == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result4 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4)
		{
			init4 = true;
			sender.ResetAgent(11, sender, string.Empty, 1.0f);
			rst4 = false;
		}
	}

	/// <summary>
	/// Ticks the nested tree with sender's current agent and data; it does not go through
	/// TickAgent, so no forward IDs are involved. Success or Failure resets ref5 and is passed up;
	/// anything else is Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5 = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result5)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref5 only if it was ticked since its last reset.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5)
		{
			ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst5 = false;
		}
	}
}
