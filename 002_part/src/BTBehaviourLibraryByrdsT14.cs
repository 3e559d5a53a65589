/*
 * Drives one agent through a three-step sequence. It first starts a flying animation named by a
 * string parameter. Next comes FlyRandomDir under a Duration decorator, then StopFlying under an
 * IfGrounded decorator. Tick saves the agent and data, calls Tick0 to advance one child per
 * success, clears that state and then performs any Reset that arrived mid-tick. Every node is run
 * by calling sender.TickAgent with its ID (8, 14, 6, 16 or 10), which uses bound init, tick and
 * reset forwards or falls back to the agent. Per-node init and rst flags track first ticks and
 * which nodes have run, so a reset reaches only nodes that have run since the last one.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Flying wander: fly animation, FlyRandomDir 0.7 for 1.5, then StopFlying once grounded.
/// </summary>
public class BTBehaviourLibraryByrdsT14 : Behave.Runtime.Tree
{
	/// <summary>
	/// Calls Core.Init, binds the agent with base.Init and, when reflectAgent is true, hands the
	/// agent to ReflectForwards to fill the forward slots.
	/// </summary>
	internal BTBehaviourLibraryByrdsT14(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Equivalent to the two-argument constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryByrdsT14(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// No agent is bound and no forwards are reflected, so TickAgent and ResetAgent use
	/// sender.ActiveAgent until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryByrdsT14()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// Index (0 to 5) of the node under evaluation, set by SetActiveComponent; -1 before any
		/// tick.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Node ID of the current TickAgent or ResetAgent call; -1 otherwise.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		/// <summary>
		/// activeAgent and activeData hold values only during Tick or Reset.
		/// </summary>
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// True only while Tick is running; Reset uses it to postpone itself through resetRequest.
		/// </summary>
		private bool tickActive;
		private bool resetRequest;
		/// <summary>
		/// First-tick flag passed to the latest TickAgent call and exposed as TickInit; it is not
		/// cleared afterwards.
		/// </summary>
		private bool init;
		private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFFlyRandomDir;
		private Behave.Runtime.TickForward ATFFlyRandomDir;
		private Behave.Runtime.ResetForward ARFFlyRandomDir;
		private Behave.Runtime.TickForward AIFStopFlying;
		private Behave.Runtime.TickForward ATFStopFlying;
		private Behave.Runtime.ResetForward ARFStopFlying;
		private Behave.Runtime.TickForward DIFDuration;
		private Behave.Runtime.TickForward DTFDuration;
		private Behave.Runtime.ResetForward DRFDuration;
		private Behave.Runtime.TickForward DIFIfGrounded;
		private Behave.Runtime.TickForward DTFIfGrounded;
		private Behave.Runtime.ResetForward DRFIfGrounded;
		/// <summary>
		/// Per-node first-tick flags: true until the node returns Running, restored to true when it
		/// finishes or is reset.
		/// </summary>
		private bool init1 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init5 = true;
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
		/// Setting LastTickedAction or LastTickedDecorator also writes lastTicked, so LastTicked
		/// reflects whichever was set last.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "FLYING/WrenWanderFly"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 66; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Reports true; the setter ignores the value.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Stores the node index and clears activeReferenceTree, which this class never sets to a
		/// tree.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			activeReferenceTree = null;
		}

		/// <summary>
		/// tickActive is set before Tick0 so a Reset arriving during evaluation is only recorded
		/// and not run against a tree in mid-step.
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
			// Runs after tickActive is false, or Reset would only set resetRequest again; it uses
			// this call's agent and data.
			if(resetRequest == true) Reset(agent, sender, data);
			return result;
		}

		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			// A reset requested mid-tick is deferred until Tick0 has returned.
			if(tickActive)
			{
				resetRequest = true;
				return;
			}
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			// Reset0 does nothing unless Tick0 has run since the last reset, because rst0 gates
			// it.
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			// These write the fields directly instead of using the property setters, so lastTicked
			// is left unchanged.
			lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		}

		/// <summary>
		/// Dispatches one node by ID. Example: id 14 with init true and DIFDuration returning
		/// Success goes on to DTFDuration, whose result is returned; if DIFDuration returned
		/// Failure, DTFDuration would not run.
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
				// On a first tick a bound init forward runs first and only its Failure stops the
				// call; then a bound tick forward decides the result, or sender.ActiveAgent.Tick
				// if none is bound.
				case 8: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 6: if(init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 10: if(init == true && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStopFlying != null) result = ATFStopFlying(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 14: if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 16: if(init == true && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFIfGrounded != null) result = DTFIfGrounded(sender); else result = sender.ActiveAgent.Tick(sender); break;
				// Any ID outside 8, 6, 10, 14 and 16 logs an error and fails.
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			// The node parameters are visible through ActiveID and the parameter properties only
			// while the call runs.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A bound reset forward handles the node and returns immediately; otherwise the agent's
		/// Reset is called.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 8: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 6: if(ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
				case 10: if(ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } break;
				case 14: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
				case 16: if(DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; } break;
			}
			// Also reached for unknown IDs, as the switch has no default case.
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Unknown IDs return false and leave all slots as they were; passing null empties a slot.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 8: AIFStartAnimation = init; break;
				case 6: AIFFlyRandomDir = init; break;
				case 10: AIFStopFlying = init; break;
				case 14: DIFDuration = init; break;
				case 16: DIFIfGrounded = init; break;
				default: return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 8: ATFStartAnimation = tick; break;
				case 6: ATFFlyRandomDir = tick; break;
				case 10: ATFStopFlying = tick; break;
				case 14: DTFDuration = tick; break;
				case 16: DTFIfGrounded = tick; break;
				default: return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 8: ARFStartAnimation = reset; break;
				case 6: ARFFlyRandomDir = reset; break;
				case 10: ARFStopFlying = reset; break;
				case 14: DRFDuration = reset; break;
				case 16: DRFIfGrounded = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Ignores a null target; each node ID is paired with the handler name the base overload
		/// looks for.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 8, "StartAnimationAction");
			ReflectForwards(target, 6, "FlyRandomDirAction");
			ReflectForwards(target, 10, "StopFlyingAction");
			ReflectForwards(target, 14, "DurationDecorator");
			ReflectForwards(target, 16, "IfGroundedDecorator");
		}

		/// <summary>
		/// Hands all fifteen forward fields by reference to Resources.ClearDelegate together with
		/// the target.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// Current child of the root sequence, 0 to 2; it persists across ticks while that child is
	/// Running.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rst flags record which nodes were ticked since their last reset, so Reset calls skip
	/// untouched nodes.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	/// <summary>
	/// Nodes are evaluated through sender rather than this, so the sender tree's TickAgent and
	/// forwards supply the results.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick2(sender); break;
			case 2: _result0 = Tick4(sender); break;
			// Only reached when idx0 is outside 0 to 2; the tree resets and reports Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				// Example: Success from Tick1 sets idx0 to 1 and yields Running; Success from
				// Tick4 sets idx0 to 3, so Reset0 runs and Success is returned. A full pass takes
				// at least three calls to Tick.
				idx0++;
				if(idx0 >= 3)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				// A failing child resets the whole sequence, so the next tick restarts at the
				// animation step.
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				// Running leaves idx0 unchanged so the same child continues next tick.
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets idx0 and the three children; Reset2 and Reset4 also reset the actions they wrap.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset4(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Action node 8, given the animation name as its string parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(8, init1, sender, "WLObjCactusWren_Flying", 0.0f);
		sender.LastTickedAction = 8;
		// While the action runs, later calls pass init false so the init forward is not repeated.
		init1 = _result1 != Behave.Runtime.BehaveResult.Running;
		if(_result1 == Behave.Runtime.BehaveResult.Success)
		{
			// A finished action is reset even on success, calling ResetAgent for node 8 and
			// restoring init1.
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result1 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			init1 = true;
			sender.ResetAgent(8, sender, "WLObjCactusWren_Flying", 0.0f);
			rst1 = false;
		}
	}

	/// <summary>
	/// Decorator node 14 with float parameter 1.5 wrapping the FlyRandomDir action in Tick3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2 = sender.TickAgent(14, init2, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 14;
		switch(_result2)
		{
			case Behave.Runtime.BehaveResult.Success:
				// On decorator Success the wrapped action's finished result becomes this node's
				// result.
				switch(Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				// The wrapped action is still running, so the decorator no longer counts as on its
				// first tick.
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				// A failing decorator counts as success for the sequence: the branch is reset and
				// the sequence moves on to Tick4.
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				// While the decorator is Running, a child that finishes is reset alone and
				// restarts next tick under the same decorator run.
				switch(Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset3(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset3(sender); break;
				}
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Also resets the wrapped action through Reset3.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			init2 = true;
			sender.ResetAgent(14, sender, string.Empty, 1.5f);
			Reset3(sender);
			rst2 = false;
		}
	}

	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Action node 6 with float parameter 0.7, ticked only from inside Tick2.
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(6, init3, sender, string.Empty, 0.7f);
		sender.LastTickedAction = 6;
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
			sender.ResetAgent(6, sender, string.Empty, 0.7f);
			rst3 = false;
		}
	}

	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Decorator node 16 wrapping the StopFlying action in Tick5, with the same result handling
		// as Tick2.
		Behave.Runtime.BehaveResult _result4 = sender.TickAgent(16, init4, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 16;
		switch(_result4)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init4 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				// A failing decorator is reported as Success, so the sequence completes.
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				// The wrapped action is ticked even while the decorator is Running; if it
				// finishes, only the action is reset.
				switch(Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset5(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset5(sender); break;
				}
				init4 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Also resets the wrapped action through Reset5.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4)
		{
			init4 = true;
			sender.ResetAgent(16, sender, string.Empty, 0.0f);
			Reset5(sender);
			rst4 = false;
		}
	}

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Action node 10, ticked only from inside Tick4.
		Behave.Runtime.BehaveResult _result5 = sender.TickAgent(10, init5, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 10;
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

	/// <summary>
	/// Acts only if Tick5 has run since the last reset.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5)
		{
			init5 = true;
			sender.ResetAgent(10, sender, string.Empty, 0.0f);
			rst5 = false;
		}
	}
}
