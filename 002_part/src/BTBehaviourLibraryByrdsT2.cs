/*
 * Runs a two-step sequence for an agent: action 8 with the string "WLObjEagle_Flyding", then
 * action 4. It succeeds only after both steps succeed and fails as soon as either fails. Tick
 * stores the agent, data and time for one call and runs Tick0, which uses idx0 to pick Tick1 or
 * Tick2; each step calls back through sender.TickAgent. TickAgent and ResetAgent send each id to
 * its bound forward delegates or, when none is bound, to the agent's own Tick or Reset. A Reset
 * issued while a tick is in progress is recorded and carried out when Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT2 : Behave.Runtime.Tree
{
	/// <summary>
	/// Node most recently entered by SetActiveComponent: 0 for the sequence, 1 and 2 for its steps;
	/// -1 before the first tick.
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
	/// Per-step flag handed to TickAgent as init: true marks a fresh start of that step, false a
	/// resumption after a Running result.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it to defer itself instead of resetting
	/// nodes mid-tick.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init = false;
	/// <summary>
	/// Handler slots for the two actions: AIF runs on a step's fresh start, ATF on each tick, ARF
	/// on reset. When a slot is null, TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	/// <summary>
	/// Position in the sequence: 0 runs Tick1, 1 runs Tick2; Reset0 sets it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Set when a node ticks and cleared when it resets, so the Reset methods skip nodes that have
	/// not run since their last reset.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	
	/// <summary>
	/// Registers the agent through Init and, when reflectAgent is true, binds the agent's handlers
	/// as forwards; the one-argument constructor passes true.
	/// </summary>
	internal BTBehaviourLibraryByrdsT2(Behave.Runtime.IAgent agent, bool reflectAgent)
	{

		Behave.Runtime.Core.Init();

		this.Init(agent);

		if (reflectAgent)
		{
			this.ReflectForwards(agent);		
		}
	}

	internal BTBehaviourLibraryByrdsT2(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	internal BTBehaviourLibraryByrdsT2()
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
		// Also writes the lastTicked value shared with LastTickedDecorator, so LastTicked reports
		// whichever setter ran last.
		set
		{
			lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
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
		get { return "FLYING/EagleEvadeFly"; }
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
		get { return 46; }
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

		// A Reset issued during Tick0 only set resetRequest; tickActive is false again here, so
		// this call carries it out.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}

		return ret;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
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

		// Only ids 8 and 4 belong to this tree; any other id is logged and returns Failure.
		switch (id)
		{
			case 8:
			// The init forward runs only when init is true. If it fails, the tick forward is
			// skipped; otherwise the tick forward also runs in this same call. Example: init true,
			// AIF returns Success, ATF returns Running, so the result is Running.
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
				// With no tick forward bound, the agent held by sender is ticked directly.
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
			case 4:
			if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				ret = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFEvadeTarget != null)
			{
				ret = this.ATFEvadeTarget(sender);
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

		switch (id)
		{
			case 8:
			// A bound reset forward takes the place of the agent reset for this id and returns
			// early.
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
			case 4:
			if (this.ARFEvadeTarget != null)
			{
				this.ARFEvadeTarget(sender);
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
	/// Stores the handler for id 8 or 4 and returns true; any other id stores nothing and returns
	/// false. Storing null makes TickAgent fall back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 8:
			this.AIFStartAnimation = init;
			break;
			case 4:
			this.AIFEvadeTarget = init;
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
			case 8:
			this.ATFStartAnimation = tick;
			break;
			case 4:
			this.ATFEvadeTarget = tick;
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
			case 8:
			this.ARFStartAnimation = reset;
			break;
			case 4:
			this.ARFEvadeTarget = reset;
			break;
			default:
			return false;
		}
		return true;
	}
	
	public override void ReflectForwards(System.Object target)
	{
		// Binds the target's StartAnimationAction handlers to id 8 and its EvadeTargetAction
		// handlers to id 4 through the base class; a null target binds nothing.
		if (target == null) return;
		base.ReflectForwards(target, 8, "StartAnimationAction");
		base.ReflectForwards(target, 4, "EvadeTargetAction");
	}
	
	public override void ResetForwards(System.Object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
	}
	
	/// <summary>
	/// Sequence node. Example: on the first tick idx0 is 0 and Tick1 returns Success, so idx0
	/// becomes 1 and the case 0 branch below recurses into Tick2 in the same tick. If Tick2 returns
	/// Running, the result is Running and the next tick resumes at Tick2.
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
			default: 
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (ret)
		{
			case Behave.Runtime.BehaveResult.Success : 
				idx0 += 1;
				// Both steps are done: Reset0 sets idx0 back to 0, so the next tick starts the
				// sequence over.
				if (idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					switch (idx0-1)
					{
						case 0 : 
							return Tick0(sender);
					}
				}
				break;
			
			case Behave.Runtime.BehaveResult.Failure : 
				// A failing step fails the whole sequence and rewinds it to the first step.
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Returns at once unless Tick0 ran since the last reset, so repeated resets do not call
		// ResetAgent again.
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		// The call goes through sender, so sender's TickAgent and forwards decide how id 8 is
		// handled.
		Behave.Runtime.BehaveResult ret = sender.TickAgent(8, this.init1, sender, "WLObjEagle_Flyding", 0);
		sender.LastTickedAction = 8;
		// Stays false only while the action reports Running, so the next tick resumes it without
		// rerunning its init forward.
		this.init1 = ret != Behave.Runtime.BehaveResult.Running ? true : false;
		switch(ret)
		{
			case Behave.Runtime.BehaveResult.Success:
			// A finished step resets at once, which sets init1 back to true and sends ResetAgent
			// for id 8.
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
		sender.ResetAgent(8, sender, "WLObjEagle_Flyding", 0);
		rst1 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult ret = sender.TickAgent(4, this.init2, sender, String.Empty, 0);
		sender.LastTickedAction = 4;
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
		sender.ResetAgent(4, sender, String.Empty, 0);
		rst2 = false;
	}
}
