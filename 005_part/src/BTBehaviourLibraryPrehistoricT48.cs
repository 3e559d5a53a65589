/*
 * Runs a two-step sequence for an agent: action 19 with the string "Move", then action 9, failing
 * as soon as either step fails. Tick drives Tick0, which ticks the step selected by idx0. Tick1
 * and Tick2 each call sender's TickAgent with their action id. TickAgent routes the call to bound
 * init, tick and reset forwards, or falls back to the agent's own Tick and Reset. idx0, init1,
 * init2 and the rst flags persist across ticks so a Running step resumes, and a Reset arriving
 * during a tick is deferred until the tick ends.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT48 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Action id being dispatched by TickAgent or ResetAgent, set back to -1 when those calls
	/// finish.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	IAgent                      activeAgent = null;
	object                      activeData = null;
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	int                         lastTicked = -1;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it and only sets resetRequest if so.
	/// </summary>
	bool                        tickActive = false;

	bool                        resetRequest = false;
	bool                        init = true;
	/// <summary>
	/// True means the step's next TickAgent call passes init so its init forward runs; false only
	/// while the step is Running.
	/// </summary>
	bool init1 = true, init2 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// AIF runs on a step's init tick, ATF on every tick and ARF on reset; a null ATF or ARF falls
	/// back to the agent.
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;

	//End of tick forwards

	int idx0;
	/// <summary>
	/// idx0 selects the step to tick, 0 or 1; each rst flag marks a component ticked since its last
	/// reset.
	/// </summary>
	bool rst0, rst1, rst2;

	/// <summary>
	/// Runs Core.Init and binds agent through base.Init, reflecting forwards from the agent when
	/// reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT48(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT48(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Binds no agent and no forwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT48() { Core.Init(); }

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value; } }
	public override float Frequency { get { return 3f; } }

	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both setters also copy the new value into lastTicked.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "PREHISTORIC/BasiliskEvade"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 36; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records the component being evaluated (0 is the sequence, 1 and 2 are its steps) and drops
	/// any reference tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// Runs the sequence with agent and data in place, then replays any Reset that arrived during
	/// Tick0.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult res = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// Deferred while a tick is active. Otherwise it resets ticked components and clears the
	/// last-ticked action, decorator and context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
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
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}


	/// <summary>
	/// Only a Failure from the init forward skips the tick. Otherwise the tick forward, or the
	/// agent's Tick when none is bound, gives the result. Unknown ids log an error and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 19:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					res = ATFStartAnimation(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 9:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					res = ATFEvadeTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return res;
	}
	/// <summary>
	/// Uses the reset forward for id if bound; otherwise, including for an unlisted id, the agent
	/// resets, and only that path clears the parameters.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 19:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;

			case 9:
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and stores nothing for ids other than 19 and 9; the tick and reset setters
	/// below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 19:
				AIFStartAnimation = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 19:
				ATFStartAnimation = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 19:
				ARFStartAnimation = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// A null target leaves the forwards unchanged.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// Passes all six forward fields by reference, with target, to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// Ticks the step at idx0. A Failure resets the sequence and fails, and a Running step keeps
	/// idx0 for the next Tick.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult tickResult;
		switch (idx0)
		{
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick2(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			// When step 19 succeeds, step 9 is ticked in the same call, so both can finish within
			// one Tick and return Success.
			if (idx0 == 1)
			{
				return Tick0(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Runs only if Tick0 has run since the last reset. Sets idx0 to 0 and resets each step, and
	/// each step's rst guard skips steps that were not ticked.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action 19 with "Move". init1 stays false while the action is Running; Success or
	/// Failure resets the step through ResetAgent and restores init1.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickChildResult = sender.TickAgent(19, init1, sender, "Move", 0f);
		sender.LastTickedAction = 19;
		init1 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(19, sender, "Move", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Same pattern for action 9 with no string parameter; its Success completes the sequence.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult tickChildResult = sender.TickAgent(9, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 9;
		init2 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(9, sender, string.Empty, 0f);
		rst2 = false;
	}
}
