/*
 * Runs a nested sequence for one agent. The first part is a two-step approach: action 19 with "Fly
 * forward", then action 17 with float 2. The second part is a three-step chain: action 20, action
 * 19 with "Fly attack", then action 2. Tick0 sequences Tick1 and Tick4, which are themselves
 * sequences over the leaf methods; each leaf ticks through sender.TickAgent and resets through
 * sender.ResetAgent. Those two methods send each action id to the bound forward delegates or to
 * the agent. Tick and Reset share tickActive and resetRequest, so a reset during a tick runs only
 * after Tick0 returns.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT1 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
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
	bool                        tickActive = false;

	bool                        resetRequest = false;
	bool                        init = true;
	/// <summary>
	/// There is one init flag per leaf node, numbered after its Tick method. True means the next
	/// tick of that node passes init to TickAgent, so the AIF slot runs.
	/// </summary>
	bool init2 = true, init3 = true, init5 = true, init6 = true, init7 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// Action 19 serves both Tick2 and Tick6, so those two nodes share the StartAnimation slots.
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;

	//End of tick forwards

	int idx0, idx1, idx4;
	/// <summary>
	/// idx0, idx1 and idx4 are the child cursors of the three sequence nodes. rst0 to rst7 mark
	/// nodes ticked since their last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7;

	/// <summary>
	/// State here comes from the field initialisers alone. Core.Init still runs before base.Init
	/// and reflection.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT1(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT1(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Skips base.Init and reflection, so all twelve forward slots stay null until they are set.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT1() { Core.Init(); }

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
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "FLYING/BatChase"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 64; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// tickActive is set before Tick0, so a Reset issued from a forward only sets resetRequest. The
	/// deferred Reset then runs with this call's agent and data.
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
	/// Only ids 19, 17, 20 and 2 are handled. An init forward's Success or Running is discarded, so
	/// unless the init forward fails, the result comes from the ATF slot or the agent's Tick.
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
			// Both Tick2 and Tick6 arrive here. A forward can tell them apart only through
			// ActiveStringParameter, "Fly forward" or "Fly attack".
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

			case 17:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					res = ATFSeekTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 20:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					res = ATFStop(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					res = ATFAttack(sender);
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
	/// Unlike TickAgent, an unknown id is not logged here. It falls through the switch to the
	/// agent's Reset, as an id with no ARF slot bound does.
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

			case 17:
				if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;

			case 20:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;

			case 2:
				if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			// Reached for an id with no ARF slot bound or for an id outside the four. The agent's
			// own Reset handles it, and the id and parameters are then cleared.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and changes nothing for an id outside the four. A null init forward means
	/// TickAgent skips the init call entirely.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 19:
				AIFStartAnimation = init;
				break;
			case 17:
				AIFSeekTarget = init;
				break;
			case 20:
				AIFStop = init;
				break;
			case 2:
				AIFAttack = init;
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
			case 17:
				ATFSeekTarget = tick;
				break;
			case 20:
				ATFStop = tick;
				break;
			case 2:
				ATFAttack = tick;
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
			case 17:
				ARFSeekTarget = reset;
				break;
			case 20:
				ARFStop = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// A null target binds nothing. The four ids here must match the ones the switches in
	/// TickAgent, ResetAgent and the Set*Forward methods use.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 17, "SeekTargetAction");
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 2, "AttackAction");
		}
	}

	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
	}

	/// <summary>
	/// Unlike Tick4, this sequence does not recurse after a child succeeds, so Tick4 first runs on
	/// the Tick call after Tick1 finishes. Example with every action succeeding at once: the first
	/// Tick runs "Fly forward" and returns Running. The second runs action 17 and finishes Tick1.
	/// The third runs the whole three-step chain, and the tree reports Success.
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
				tickResult = Tick4(sender);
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
			// idx0 is now 1, so the next Tick starts Tick4.
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets only nodes whose rst flag is set. Reset1 and Reset4 in turn check their own children.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	/// <summary>
	/// Two-step sequence without recursion: "Fly forward" (action 19), then action 17 with float 2,
	/// each on its own Tick call.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickResult;
		switch (idx1)
		{
			case 0:
				tickResult = Tick2(sender);
				break;
			case 1:
				tickResult = Tick3(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2)
			{
				// Tick2 and Tick3 have already reset themselves on Success and cleared rst2 and
				// rst3. This Reset1 therefore only zeroes idx1 and sends no ResetAgent calls.
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset1(Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult tickChildResult = sender.TickAgent(19, init2, sender, "Fly forward", 0f);
		sender.LastTickedAction = 19;
		// init2 stays false only while action 19 keeps returning Running, so the AIF slot fires
		// once at the start of each run.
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
		sender.ResetAgent(19, sender, "Fly forward", 0f);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult tickChildResult = sender.TickAgent(17, init3, sender, string.Empty, 2f);
		sender.LastTickedAction = 17;
		init3 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(17, sender, string.Empty, 2f);
		rst3 = false;
	}

	/// <summary>
	/// Three-step sequence that recurses after each success, so actions 20, 19 and 2 can all finish
	/// in one Tick call, with recursion up to two deep. Example: idx4 is 0 and action 20 succeeds,
	/// so idx4 becomes 1 and Tick4 recurses. Action 19 succeeds, idx4 becomes 2 and it recurses
	/// again. Action 2 succeeds, idx4 reaches 3, Reset4 runs and Success is returned.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult tickResult;
		switch (idx4)
		{
			case 0:
				tickResult = Tick5(sender);
				break;
			case 1:
				tickResult = Tick6(sender);
				break;
			case 2:
				tickResult = Tick7(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 3)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			if (idx4 == 1)
			{
				return Tick4(sender);
			}
			if (idx4 == 2)
			{
				return Tick4(sender);
			}
			return BehaveResult.Running;
		// A Failure of any of the three steps resets this chain to action 20. Tick0 then runs
		// Reset0 and sets idx0 to 0, so the next Tick restarts at "Fly forward".
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}

		// Reached when the current child returned Running. idx4 keeps its value for the next Tick.
		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		// Action 20 with no parameters. It has its own init5 and rst5 flags.
		BehaveResult tickChildResult = sender.TickAgent(20, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 20;
		init5 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(20, sender, string.Empty, 0f);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		// Uses the same id 19 as Tick2 but has separate init6 and rst6 flags. The init forward
		// therefore fires again for this node even if it already fired for "Fly forward".
		BehaveResult tickChildResult = sender.TickAgent(19, init6, sender, "Fly attack", 0f);
		sender.LastTickedAction = 19;
		init6 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		// The reset carries "Fly attack", so a reset forward sees this node's string and not
		// Tick2's.
		sender.ResetAgent(19, sender, "Fly attack", 0f);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult tickChildResult = sender.TickAgent(2, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		init7 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst7 = false;
	}
}
