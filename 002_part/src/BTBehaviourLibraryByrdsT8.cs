/*
 * Runs a two-step sequence for an agent: a StartAnimation action (ID 8) with string parameter
 * "WLObjRaven_Flying", then an EvadeTarget action (ID 4). Tick and Reset store agent and data for
 * the call and drive the root sequence in Tick0 and Reset0, whose leaves call back into
 * sender.TickAgent and sender.ResetAgent. Those dispatch each ID to delegates registered through
 * the Set*Forward methods or bound by ReflectForwards, falling back to the agent's own Tick and
 * Reset. rst flags limit resets to nodes ticked since their last reset.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Fly animation, then EvadeTarget.
/// </summary>
public class BTBehaviourLibraryByrdsT8 : Behave.Runtime.Tree
{
	/// <summary>
	/// Binds the tree to agent; with reflectAgent true the forwards are looked up on agent by name
	/// through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryByrdsT8(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryByrdsT8(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Leaves the agent unbound and every forward null, so actions fall back to sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT8()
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
		private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		/// <summary>
		/// Init, tick and reset slots for each of the two actions; a null slot makes TickAgent or
		/// ResetAgent fall back to sender.ActiveAgent.
		/// </summary>
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFEvadeTarget;
		private Behave.Runtime.TickForward ATFEvadeTarget;
		private Behave.Runtime.ResetForward ARFEvadeTarget;
		/// <summary>
		/// initN true means the next TickAgent call for node N passes init=true; reset of the node
		/// sets it back to true.
		/// </summary>
		private bool init1 = true;
		private bool init2 = true;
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
		/// Each setter also copies its number into LastTicked, so LastTicked holds whichever of the
		/// two was set last.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "FLYING/RavenEvadeFly"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 51; } }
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
		/// <summary>
		/// No node here refers to another tree, so ActiveReferenceTree is always null once a node
		/// is entered.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			activeReferenceTree = null;
		}

		/// <summary>
		/// Agent and data are readable through ActiveAgent and ActiveData only while Tick0 runs; a
		/// Reset requested meanwhile runs afterwards with the same arguments, and the result from
		/// before it is returned.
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
		/// During a tick the reset is only recorded and runs when Tick finishes; otherwise node
		/// state and the last-ticked action, decorator and context are cleared now.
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
		/// With init true, a Failure from the init forward is returned at once; any other result
		/// lets the tick forward or, without one, sender.ActiveAgent.Tick run in the same call.
		/// Example: ID 4, init true, no AIFEvadeTarget, ATFEvadeTarget giving Running yields
		/// Running. Unknown IDs log an error and fail.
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
				case 8: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 4: if(init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A set reset forward handles the ID alone and returns early; otherwise, including unknown
		/// IDs, sender.ActiveAgent.Reset is called.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 8: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 4: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Returns false and stores nothing for any ID other than 8 or 4; the same holds for the
		/// tick and reset setters below.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 8: AIFStartAnimation = init; break;
				case 4: AIFEvadeTarget = init; break;
				default: return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 8: ATFStartAnimation = tick; break;
				case 4: ATFEvadeTarget = tick; break;
				default: return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 8: ARFStartAnimation = reset; break;
				case 4: ARFEvadeTarget = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Calls the base overload once per ID with the node name followed by "Action"; a null
		/// target is ignored.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 8, "StartAnimationAction");
			ReflectForwards(target, 4, "EvadeTargetAction");
		}

		/// <summary>
		/// Hands all six delegate fields to Resources.ClearDelegate by reference together with
		/// target.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// idx0 is the current step of the root sequence; rstN is true from node N's first tick until
	/// its reset.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	/// <summary>
	/// Example: on tick 1 the animation succeeds, idx0 becomes 1 and Running is returned;
	/// EvadeTarget may stay Running for several ticks; when it succeeds idx0 reaches 2, Reset0 runs
	/// and Success is returned. Failure of either step resets the sequence, so the next Tick starts
	/// with the animation again.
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

	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			rst0 = false;
		}
	}

	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The same string is passed on tick and on reset of action 8.
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(8, init1, sender, "WLObjRaven_Flying", 0.0f);
		sender.LastTickedAction = 8;
		// init1 is false only while the action is Running, so its init forward runs once per run.
		init1 = _result1 != Behave.Runtime.BehaveResult.Running;
		if(_result1 == Behave.Runtime.BehaveResult.Success)
		{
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
			sender.ResetAgent(8, sender, "WLObjRaven_Flying", 0.0f);
			rst1 = false;
		}
	}

	/// <summary>
	/// Leaf for action 4 with an empty string and a 0 float on both tick and reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2 = sender.TickAgent(4, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 4;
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
	/// Runs only if Tick2 ran since the last reset, then restores init2 and resets action 4 through
	/// sender.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			init2 = true;
			sender.ResetAgent(4, sender, string.Empty, 0.0f);
			rst2 = false;
		}
	}
}
