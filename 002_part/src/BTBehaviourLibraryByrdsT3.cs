/*
 * Runs a three-step sequence for an agent: action 9, then action 8 with the string
 * "WLObjEagle_Idle", then action 11 with a float parameter of 2. It succeeds only when all three
 * steps succeed and fails as soon as one fails. Tick stores the agent, data and time for one call
 * and runs Tick0, which uses idx0 to choose Tick1, Tick2 or Tick3; each step calls back through
 * sender.TickAgent. TickAgent and ResetAgent route each id to its bound forward delegates or, when
 * none is bound, to the agent's own Tick or Reset. A Reset issued mid-tick is deferred until Tick
 * returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT3 : Behave.Runtime.Tree
{
	/// <summary>
	/// Node most recently entered: 0 for the sequence, 1 to 3 for its steps in order; -1 before any
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = String.Empty;
	private float activeFloatParameter;
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked = -1;
	/// <summary>
	/// Per-step init flags: true means that step's next tick is a fresh start, false means it
	/// resumes after Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	/// <summary>
	/// True only while Tick runs Tick0; Reset checks it so nodes are never reset from inside their
	/// own tick.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick sees it afterwards and performs the reset,
	/// which clears it.
	/// </summary>
	private bool resetRequest;
	private bool init = false;
	/// <summary>
	/// Handler slots for ids 9, 11 and 8: AIF for a fresh start, ATF for each tick, ARF for reset.
	/// A null slot makes TickAgent or ResetAgent use the agent instead.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	/// <summary>
	/// Position in the sequence: 0, 1 and 2 select Tick1, Tick2 and Tick3; Reset0 returns it to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Marks nodes that have ticked since their last reset; the Reset methods return early when
	/// their flag is false.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	
	/// <summary>
	/// Registers the agent through Init and, if reflectAgent is true, binds the agent's handler
	/// methods as forwards.
	/// </summary>
	internal BTBehaviourLibraryByrdsT3(Behave.Runtime.IAgent agent, bool reflectAgent)
	{

		Behave.Runtime.Core.Init();

		this.Init(agent);

		if (reflectAgent)
		{
			this.ReflectForwards(agent);		
		}
	}

	internal BTBehaviourLibraryByrdsT3(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Sets up the runtime only; nothing is passed to Init and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryByrdsT3()
	{
		Behave.Runtime.Core.Init();
	}

	//
	// Tree properties
	//

	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryByrds.ActionType); }
	}

	public override bool TickActive
	{
		get { return this.tickActive; }
	}
	
	public override int ActiveContext
	{
		get { return (int)this.activeContext; }
		set { this.activeContext = (BLBehaviourLibraryByrds.ContextType)value; }
	}

	public override float Frequency
	{
		get { return 10; }
	}

	public override int ActiveID
	{
		get { return this.activeID; }
	}

	public override string ActiveStringParameter
	{
		get { return this.activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return this.activeFloatParameter; }
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get { return this.activeAgent; }
	}

	public override System.Object ActiveData
	{
		get { return this.activeData; }
	}

	public override int LastTicked
	{
		get { return lastTicked; }
	}
	
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{
			lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		// Shares lastTicked with LastTickedAction, so LastTicked holds whichever of the two was
		// written last.
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime
	{
		get { return this.lastTickTime; }
	}

	public override string Name
	{
		get { return "FLYING/EagleWander"; }
	}

	//
	// Tree methods
	//

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override bool TickInit
	{
		get { return init; }
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	//
	// Tree attributes
	//

	public override int DataSize
	{
		get { return 51; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	//
	// Tree parameters
	//

	public override bool Plugged
	{
		get { return true; }
		set
		{
		}
	}

	//
	// Tree tick routine
	//

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		this.activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are held only for the duration of this call, which makes them visible to
	/// forwards through ActiveAgent and ActiveData.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		lastTickTime = Behave.Runtime.Resources.Time;
		
		Behave.Runtime.BehaveResult ret = this.Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// tickActive is already false here, so this Reset runs instead of being deferred again.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}

		return ret;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		// Deferred resets return immediately; Tick replays them with the same agent, sender and
		// data once Tick0 finishes.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;

		this.Reset0(sender);

		activeData = null;
		activeAgent = null;
		
		// Cleared after the node reset so the next tick starts with no recorded action, decorator
		// or context.
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}

	//
	// IAgent enclose and interface methods
	//

	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		// Only ids 9, 11 and 8 belong to this tree; any other id is logged and returns Failure.
		switch (id)
		{
			case 9:
			// On a fresh start a failing init forward ends the call with Failure; otherwise the
			// tick forward, or the agent if none is bound, also runs in this call. Example: init
			// true, AIFStop returns Success, no ATFStop, so the result is the agent's Tick result.
			if (init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				ret = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStop != null)
			{
				ret = this.ATFStop(sender);
			}
			else
			{
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case 11:
			if (init && this.AIFWait != null && this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				ret = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFWait != null)
			{
				ret = this.ATFWait(sender);
			}
			else
			{
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case 8:
			if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				ret = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStartAnimation != null)
			{
				ret = this.ATFStartAnimation(sender);
			}
			else
			{
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+ id);
			ret = Behave.Runtime.BehaveResult.Failure;
			break;
		}

		// Cleared after dispatch, so the id and parameters are only readable by code running
		// inside the switch.
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0;

		return ret;
	}

	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		// Ids with no bound reset forward, including ids this tree does not know, fall through to
		// the agent reset below.
		switch (id)
		{
			case 9:
			if (this.ARFStop != null)
			{
				this.ARFStop(sender);
				this.activeID = -1;
				return;
			}
			break;
			case 11:
			if (this.ARFWait != null)
			{
				this.ARFWait(sender);
				this.activeID = -1;
				return;
			}
			break;
			case 8:
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		}

		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Returns true after storing the handler for id 9, 11 or 8; any other id stores nothing and
	/// returns false.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 9:
			this.AIFStop = init;
			break;
			case 11:
			this.AIFWait = init;
			break;
			case 8:
			this.AIFStartAnimation = init;
			break;
			default:
			return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 9:
			this.ATFStop = tick;
			break;
			case 11:
			this.ATFWait = tick;
			break;
			case 8:
			this.ATFStartAnimation = tick;
			break;
			default:
			return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 9:
			this.ARFStop = reset;
			break;
			case 11:
			this.ARFWait = reset;
			break;
			case 8:
			this.ARFStartAnimation = reset;
			break;
			default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Binds the target's StopAction, WaitAction and StartAnimationAction handlers to ids 9, 11 and
	/// 8 through the base class; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target == null) return;
		base.ReflectForwards(target, 9, "StopAction");
		base.ReflectForwards(target, 11, "WaitAction");
		base.ReflectForwards(target, 8, "StartAnimationAction");
	}
	
	/// <summary>
	/// Each slot is passed by reference so ClearDelegate can change the field itself.
	/// </summary>
	public override void ResetForwards(System.Object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
	}
	
	/// <summary>
	/// Sequence node. Example: tick 1, Tick1 returns Success, idx0 becomes 1, idx0-1 is 0 with no
	/// case, so the result is Running and Tick2 waits for the next tick. Tick 2, Tick2 returns
	/// Success, idx0 becomes 2, idx0-1 is 1, so Tick0 recurses and Tick3 runs in the same tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult ret;
		switch (idx0)
		{
			case 0 : 
				ret = Tick1(sender);
				break;
			case 1 : 
				ret = Tick2(sender);
				break;
			case 2 : 
				ret = Tick3(sender);
				break;
			// An idx0 outside 0 to 2 counts as a finished sequence: the nodes are reset and
			// Success is returned.
			default: 
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (ret)
		{
			case Behave.Runtime.BehaveResult.Success : 
				idx0 += 1;
				// All three steps are done: Reset0 rewinds idx0 to 0 and resets the step nodes
				// before Success is reported.
				if (idx0 >= 3)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					switch (idx0-1)
					{
						case 1 : 
							return Tick0(sender);
					}
				}
				break;
			
			case Behave.Runtime.BehaveResult.Failure : 
				// Any step failure fails the sequence and rewinds it, so the next tick starts
				// again at Tick1.
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		// Reached when the step returned Running, or when a step succeeded without an immediate
		// recursion.
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Returns at once unless the sequence ticked since its last reset, so repeated resets send
		// no extra ResetAgent calls.
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		// Calls through sender, so sender's TickAgent and forwards decide how id 9 runs.
		Behave.Runtime.BehaveResult ret = sender.TickAgent(9, this.init1, sender, String.Empty, 0);
		sender.LastTickedAction = 9;
		// Stays false only while the action returns Running, so its init forward runs once per
		// attempt.
		this.init1 = ret != Behave.Runtime.BehaveResult.Running ? true : false;
		switch(ret)
		{
			case Behave.Runtime.BehaveResult.Success:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(9, sender, String.Empty, 0);
		rst1 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		// Passes "WLObjEagle_Idle" as the string parameter for id 8; Reset2 sends the same value
		// when it resets.
		Behave.Runtime.BehaveResult ret = sender.TickAgent(8, this.init2, sender, "WLObjEagle_Idle", 0);
		sender.LastTickedAction = 8;
		this.init2 = ret != Behave.Runtime.BehaveResult.Running ? true : false;
		switch(ret)
		{
			case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(8, sender, "WLObjEagle_Idle", 0);
		rst2 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		this.SetActiveComponent(3);
		// Passes a float parameter of 2 for id 11; while this tree's TickAgent handles the call,
		// forwards can read it as ActiveFloatParameter.
		Behave.Runtime.BehaveResult ret = sender.TickAgent(11, this.init3, sender, String.Empty, 2);
		sender.LastTickedAction = 11;
		this.init3 = ret != Behave.Runtime.BehaveResult.Running ? true : false;
		switch(ret)
		{
			case Behave.Runtime.BehaveResult.Success:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		this.init3 = true;
		// Sends the reset for id 11 to sender with the same parameters used when it ticked.
		sender.ResetAgent(11, sender, String.Empty, 2);
		rst3 = false;
	}
}
