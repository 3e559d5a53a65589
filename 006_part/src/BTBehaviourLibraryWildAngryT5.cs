/*
 * Chooses between two three-step sequences by asking sender.ActiveAgent.SelectTopPriority, then
 * keeps running the chosen one over successive Tick calls until it succeeds or fails. One branch
 * ticks action 11, then action 10 with "idle", then action 13 with 1.0. The other ticks action 10
 * with "walk", then decorator 16 with 1.5 wrapping action 14, then action 11. Tick0 picks the
 * branch, Tick1 and Tick5 step through it, and leaves call back through sender.TickAgent. Each
 * ResetN rewinds node N and its children, guarded by rstN.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Wander: by priority either idle (Stop, idle animation, Wait) or a walk (WalkRandomDir for a while, then Stop).
/// </summary>
public class BTBehaviourLibraryWildAngryT5 : Behave.Runtime.Tree
{
	/// <summary>
	/// Core.Init runs before base.Init(agent). With reflectAgent true, the agent is passed to
	/// ReflectForwards as the target for all five ids.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT5(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryWildAngryT5(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Only Core.Init runs and no forwards are bound. Until some are set, every TickAgent call
	/// falls through to sender.ActiveAgent.Tick.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT5()
	{
		Core.Init();
	}

	#region private variables
		private int activeComponent = -1;
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		private bool tickActive;
		private bool resetRequest;
		private bool init;
		private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		/// <summary>
		/// These are the init, tick and reset forwards for actions 11, 10, 13, 14 and decorator 16,
		/// the D-prefixed trio. A null init forward is skipped, and a null tick or reset forward
		/// sends the call to sender.ActiveAgent.
		/// </summary>
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFWait;
		private Behave.Runtime.TickForward ATFWait;
		private Behave.Runtime.ResetForward ARFWait;
		private Behave.Runtime.TickForward AIFWalkRandomDir;
		private Behave.Runtime.TickForward ATFWalkRandomDir;
		private Behave.Runtime.ResetForward ARFWalkRandomDir;
		private Behave.Runtime.TickForward DIFDuration;
		private Behave.Runtime.TickForward DTFDuration;
		private Behave.Runtime.ResetForward DRFDuration;
		/// <summary>
		/// When true, the next call is a fresh start. For leaves and the decorator this flag is the
		/// init argument given to TickAgent, while init0 instead gates the priority choice. Leaves
		/// clear their flag while Running, init0 and init7 are cleared only on their Running paths,
		/// and the matching reset sets each flag again.
		/// </summary>
		private bool init0 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init6 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init9 = true;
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
		/// Writing this or LastTickedDecorator also sets lastTicked, so LastTicked reports
		/// whichever was written last.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "WILD/BearWander"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 86; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			activeReferenceTree = null;
		}

		/// <summary>
		/// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. A
		/// Reset that came in meanwhile runs here, once tickActive is false.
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
		/// During a tick this only sets resetRequest. Otherwise it rewinds the whole tree through
		/// Reset0 and clears action, decorator and context to Unknown. The rst guards keep a
		/// repeated Reset with no tick in between away from the handlers.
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
		/// All five ids share one dispatch rule. With init true, a Failure from the init forward
		/// fails the call. Otherwise the tick forward gives the result in the same call, or
		/// sender.ActiveAgent.Tick does when that forward is null. For id 16, that result is what
		/// Tick7 branches on. Unknown ids are logged and fail.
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
				case 11: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 10: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 13: if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 14: if(init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 16: if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A bound reset forward handles the id alone, and only activeID is cleared. Without one,
		/// or for an unknown id, sender.ActiveAgent.Reset is called.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 11: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 10: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 13: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
				case 14: if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
				case 16: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Only the five known ids are accepted and others return false. The tick and reset setters
		/// below behave the same way.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 11: AIFStop = init; break;
				case 10: AIFStartAnimation = init; break;
				case 13: AIFWait = init; break;
				case 14: AIFWalkRandomDir = init; break;
				case 16: DIFDuration = init; break;
				default: return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 11: ATFStop = tick; break;
				case 10: ATFStartAnimation = tick; break;
				case 13: ATFWait = tick; break;
				case 14: ATFWalkRandomDir = tick; break;
				case 16: DTFDuration = tick; break;
				default: return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 11: ARFStop = reset; break;
				case 10: ARFStartAnimation = reset; break;
				case 13: ARFWait = reset; break;
				case 14: ARFWalkRandomDir = reset; break;
				case 16: DRFDuration = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// A null target is skipped. Each id is paired with its handler name for the base overload,
		/// with the decorator listed under "DurationDecorator".
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 13, "WaitAction");
			ReflectForwards(target, 14, "WalkRandomDirAction");
			ReflectForwards(target, 16, "DurationDecorator");
		}

		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// idx0 holds the chosen branch slot: 1 or 5, or 0 when none is chosen. idx1 and idx5 hold the
	/// step within each sequence. Each rstN is set when node N is ticked and cleared by ResetN, so
	/// ResetN only reaches ResetAgent for nodes ticked since their last reset.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private int idx1;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private int idx5;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	/// <summary>
	/// The chosen branch's Success or Failure passes straight up and resets the whole tree. That
	/// puts init0 back to true, so the next tick chooses again. A Failure does not fall back to the
	/// other branch.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if(init0)
		{
			// The int array is passed as given. PriorityOutput1 selects the slot-1 idle sequence,
			// and PriorityOutput2 selects the slot-5 walk sequence.
			switch((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1: idx0 = 1; break;
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2: idx0 = 5; break;
				// An Unknown or unexpected priority fails without Reset0. init0 stays true, so the
				// next tick asks SelectTopPriority again.
				case BLBehaviourLibraryWildAngry.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult _result0 = Behave.Runtime.BehaveResult.Failure;
		switch(idx0)
		{
			case 1: _result0 = Tick1(sender); break;
			case 5: _result0 = Tick5(sender); break;
		}
		switch(_result0)
		{
			case Behave.Runtime.BehaveResult.Success: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			// Running clears init0, so the next tick resumes the same branch without calling
			// SelectTopPriority.
			default: init0 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Both branches are reset whichever one ran; the rst1 and rst5 guards make the untouched
	/// branch a no-op. Because idx0 returns to 0, which Tick0 does not dispatch, a branch has to be
	/// chosen again first.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			init0 = true;
			idx0 = 0;
			Reset1(sender);
			Reset5(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// idx1 selects Tick2, Tick3 or Tick4, and a Success advances it but returns Running. Example:
	/// three Successes take three ticks, and the third raises idx1 to 3, runs Reset1 and returns
	/// Success. A Failure at any step resets the sequence and fails it.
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
			case 2: _result1 = Tick4(sender); break;
			default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
				if(idx1 >= 3)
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

	/// <summary>
	/// Rewinds the idle sequence to its first step and resets its three leaves.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			idx1 = 0;
			Reset2(sender);
			Reset3(sender);
			Reset4(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// This leaf runs action 11 with no parameters. init2 is false only while the action returns
	/// Running, and a finished action is reset at once so it starts fresh if the sequence comes
	/// back to it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2 = sender.TickAgent(11, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 11;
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

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			init2 = true;
			sender.ResetAgent(11, sender, string.Empty, 0.0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Runs action 10 with "idle". Reset3 passes the same string to ResetAgent, so the reset sees
	/// the parameters the tick had.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(10, init3, sender, "idle", 0.0f);
		sender.LastTickedAction = 10;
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
			sender.ResetAgent(10, sender, "idle", 0.0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Runs action 13 with 1.0 as the last idle step. Its Success raises idx1 to 3, ending the
	/// sequence with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult _result4 = sender.TickAgent(13, init4, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 13;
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
			sender.ResetAgent(13, sender, string.Empty, 1.0f);
			rst4 = false;
		}
	}

	/// <summary>
	/// Walk sequence, stepping through Tick6, Tick7 and Tick9 the same way Tick1 does; it returns
	/// Running until idx5 reaches 3. Slot 2 maps to Tick9 because node 8 is the decorator's child,
	/// not a step of its own.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5;
		switch(idx5)
		{
			case 0: _result5 = Tick6(sender); break;
			case 1: _result5 = Tick7(sender); break;
			case 2: _result5 = Tick9(sender); break;
			default: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result5)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx5++;
				if(idx5 >= 3)
				{
					Reset5(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Reset7 also resets the decorator's child, so node 8 needs no direct call here.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5)
		{
			idx5 = 0;
			Reset6(sender);
			Reset7(sender);
			Reset9(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// Runs action 10 with "walk". It shares the forwards used by Tick3, since dispatch is by id
	/// only.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult _result6 = sender.TickAgent(10, init6, sender, "walk", 0.0f);
		sender.LastTickedAction = 10;
		init6 = _result6 != Behave.Runtime.BehaveResult.Running;
		if(_result6 == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result6 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6)
		{
			init6 = true;
			sender.ResetAgent(10, sender, "walk", 0.0f);
			rst6 = false;
		}
	}

	/// <summary>
	/// Decorator 16 is ticked first with 1.5, and its result decides what happens to the action-14
	/// child. On Success the child runs, and its Success or Failure passes up after Reset7. On
	/// Failure the node reports Success, so the sequence moves on to action 11. Trace: decorator
	/// Running with the child succeeding, then decorator Failure; the child is restarted in
	/// between, and the node then succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult _result7 = sender.TickAgent(16, init7, sender, string.Empty, 1.5f);
		// Tick8 then writes LastTickedAction, so whenever the child runs in this call, LastTicked
		// ends up as 14.
		sender.LastTickedDecorator = 16;
		switch(_result7)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;

			// The decorator's Failure becomes Success after both the decorator and its child are
			// reset.
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;

			// While the decorator reports Running, a child that finishes is reset through Reset8
			// only. Action 14 therefore starts fresh on the next tick while the decorator keeps
			// its state, and the node stays Running either way.
			default:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset8(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset8(sender); break;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// The decorator is reset through ResetAgent(16) before the child. Reset8 only acts if the
	/// child was ticked since its last reset.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7)
		{
			init7 = true;
			sender.ResetAgent(16, sender, string.Empty, 1.5f);
			Reset8(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// This is the decorator's child: action 14 with 1.0. Its result goes to Tick7 rather than to a
	/// sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult _result8 = sender.TickAgent(14, init8, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 14;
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
			sender.ResetAgent(14, sender, string.Empty, 1.0f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Runs action 11 as the closing walk step. Its Success raises idx5 to 3 and ends the walk
	/// sequence with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult _result9 = sender.TickAgent(11, init9, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 11;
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
			sender.ResetAgent(11, sender, string.Empty, 0.0f);
			rst9 = false;
		}
	}
}
