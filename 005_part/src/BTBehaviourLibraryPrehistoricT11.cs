/*
 * Runs a fixed behaviour tree as a root sequence of two decorated branches, advanced one step per
 * Tick call. Tick stores the agent and data, then Tick0 walks down the nested TickN methods. Each
 * of those calls sender.TickAgent with a fixed id and fixed parameters. TickAgent routes that id
 * to a delegate bound through SetInitForward, SetTickForward, SetResetForward or ReflectForwards,
 * or else to the active agent's own Tick. The idx, init and rst fields keep each node's progress
 * between ticks, and each ResetN clears its node and the nodes below it. A Reset requested while a
 * tick is running is deferred until that tick ends.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT11 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// activeID is set only while TickAgent or ResetAgent runs, so a bound forward can read which
	/// id it was called for; it returns to -1 once the call finishes.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	/// <summary>
	/// activeAgent and activeData hold values only while Tick or Reset runs and are set back to
	/// null when those return; the fallback paths in TickAgent and ResetAgent reach the agent
	/// through sender.ActiveAgent.
	/// </summary>
	IAgent                      activeAgent = null;
	object                      activeData = null;
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	int                         lastTicked = -1;
	/// <summary>
	/// tickActive is true only inside Tick; Reset checks it and defers itself rather than clearing
	/// node state in the middle of a tick.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// resetRequest is set when Reset is called during a tick, and Tick performs the real Reset
	/// after Tick0 has returned.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// init holds the last init flag passed to TickAgent and is exposed through TickInit.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// There is one flag per node that calls TickAgent. True means the next call passes init, so
	/// the init forward for that id may run. The flag turns false while the node is Running and
	/// back to true when the node ends or is reset.
	/// </summary>
	bool init1 = true, init2 = true, init3 = true, init4 = true, init6 = true, init7 = true;

	// Tick forwards
	TickForward AIFEvadeTarget;
	/// <summary>
	/// Each id has three delegates. The first (AIF/DIF) runs only on an init tick and can fail the
	/// node early. The second (ATF/DTF) does the ticking. The third (ARF/DRF) replaces the agent's
	/// Reset for that id. A null slot falls back to the agent.
	/// </summary>
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFJump;
	TickForward ATFJump;
	ResetForward ARFJump;
	TickForward AIFFly;
	TickForward ATFFly;
	ResetForward ARFFly;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;

	//End of tick forwards

	int idx0, idx5;
	/// <summary>
	/// idx0 and idx5 record which child of each sequence runs next. Each rstN is set when node N is
	/// ticked and cleared by ResetN, so a reset only reaches nodes that have run since the last
	/// reset. This also means ResetAgent is not called twice for one node.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7;

	internal BTBehaviourLibraryPrehistoricT11(IAgent agent, bool reflectAgent)
	{
		// Core.Init runs in every constructor; the parameterless one skips base.Init and binds no
		// forwards.
		Core.Init();

		base.Init(agent);
		// With reflectAgent true, forwards are looked up on the agent object under the names
		// listed in ReflectForwards.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT11(IAgent agent) : this(agent,true) { }
	internal BTBehaviourLibraryPrehistoricT11() { Core.Init(); }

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
	/// Setting the last ticked action or decorator also stores its id in lastTicked, so LastTicked
	/// reports whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "FLYING/DragonSpecialAction"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 72; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records which node index is being ticked, readable through ActiveComponent. No node here
	/// sets a reference tree, so the reference is cleared on each node change.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// Wraps one pass over the tree. The agent, the data and Resources.Time are recorded for
	/// forwards to read, and Tick0 runs. The per-call state is then cleared before any deferred
	/// Reset is carried out.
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

		// A Reset called from a forward during Tick0 only set resetRequest. It is carried out
		// here, after tickActive is false, so Reset0 does not tear down nodes that are still on
		// the call stack.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// While a tick is running, Reset only records the request. Otherwise it unwinds every node
	/// that ran, through Reset0, and puts the last ticked action, the decorator and the context
	/// back to Unknown.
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
	/// Dispatches one node's tick by id. When init is true and an init forward is bound and returns
	/// Failure, the node fails without ticking. Otherwise the bound tick forward is used, or else
	/// the active agent's Tick. During the call the id and parameters are visible through ActiveID,
	/// ActiveStringParameter and ActiveFloatParameter. An id other than 9, 13, 10, 29 or 25 logs an
	/// error and returns Failure.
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
			case 9:
				// Example: for id 9 with init true, an init forward that returns Running falls
				// through to the tick forward, so both delegates run on that first tick.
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

			case 13:
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					res = ATFJump(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 10:
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					res = ATFFly(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 29:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (DTFIfRandom != null)
				{
					res = DTFIfRandom(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 25:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					res = DTFDuration(sender);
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
	/// A bound reset forward replaces the agent's Reset for its id and returns at once. A known id
	/// without a bound reset forward, or any unknown id, falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 9:
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;

			case 13:
				if(ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;

			case 10:
				if(ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;

			case 29:
				if(DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;

			case 25:
				if(DRFDuration != null)
				{
					DRFDuration(sender);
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
	/// Returns false for ids this tree does not use, so the caller can tell whether the delegate
	/// was stored; passing null empties the slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 9:
				AIFEvadeTarget = init;
				break;
			case 13:
				AIFJump = init;
				break;
			case 10:
				AIFFly = init;
				break;
			case 29:
				DIFIfRandom = init;
				break;
			case 25:
				DIFDuration = init;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Stores the tick forward for one of the five ids, with the same id set and the same false
	/// result as SetInitForward.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 13:
				ATFJump = tick;
				break;
			case 10:
				ATFFly = tick;
				break;
			case 29:
				DTFIfRandom = tick;
				break;
			case 25:
				DTFDuration = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Stores the reset forward that ResetAgent prefers over the agent's Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 13:
				ARFJump = reset;
				break;
			case 10:
				ARFFly = reset;
				break;
			case 29:
				DRFIfRandom = reset;
				break;
			case 25:
				DRFDuration = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Uses the base Tree's ReflectForwards(object, int, string) to bind each id's forwards from
	/// target by name; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 13, "JumpAction");
			ReflectForwards(target, 10, "FlyAction");
			ReflectForwards(target, 29, "IfRandomDecorator");
			ReflectForwards(target, 25, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes every one of the fifteen delegate slots, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}

	/// <summary>
	/// Root sequence: idx0 selects Tick1 or Tick4. A child's Success advances idx0. After the first
	/// child the second one is ticked in the same pass, and after the second the tree resets and
	/// succeeds. Any Failure resets the whole tree and fails, while Running keeps idx0 for the next
	/// tick.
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
			// idx0 only holds 0 or 1 between ticks, so any other value simply resets and succeeds.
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
			// Example: Tick1 succeeds while idx0 is 0, so idx0 becomes 1 and Tick0 calls itself;
			// Tick4 then runs in this same Tick rather than on the next one.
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
	/// Resets both children whatever idx0 is, so a partly run branch is never left holding state.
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
	/// Decorator node with id 29 and float 0.5 that wraps Tick2. On decorator Success the child is
	/// ticked and its end result is passed on. On decorator Failure the child is skipped and the
	/// node reports Success, so the root sequence still moves on. Any other result still ticks the
	/// child but keeps the node Running.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickResult = sender.TickAgent(29, init1, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 29;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
				}
				init1 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// Here the decorator alone decides when the node ends. A finished child only has its
			// own subtree reset through Reset2, so it starts again with init on the next tick
			// while this node keeps returning Running.
			default:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Calls ResetAgent for the decorator with the same id and parameters used to tick it, then
	/// resets the child.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.5f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Uses the same decorator rules as Tick1, with id 25 and float 1, around the single action
	/// leaf in Tick3.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult tickResult = sender.TickAgent(25, init2, sender, string.Empty, 1f);
		sender.LastTickedDecorator = 25;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
				}
				init2 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Success;
			// Example: decorator 25 returns Running and Tick3 returns Success. Reset3 runs, init3
			// becomes true again, and Tick2 still returns Running.
			default:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset3(sender);
						break;
				}
				init2 = false;
				return BehaveResult.Running;
		}
	}

	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(25, sender, string.Empty, 1f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for action id 9 with float 0. On Success or Failure, Reset3 calls ResetAgent for id 9
	/// before the result is passed up.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult tickChildResult = sender.TickAgent(9, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 9;
		// init3 is true on the first tick of a run and false while the action keeps returning
		// Running, so init forwards fire once per run.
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
		sender.ResetAgent(9, sender, string.Empty, 0f);
		rst3 = false;
	}

	/// <summary>
	/// Second child of the root: a decorator with id 29 and float 0.2 around the Tick5 sequence,
	/// following the same result rules as Tick1.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult tickResult = sender.TickAgent(29, init4, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 29;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
						Reset4(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
				}
				init4 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Success;
			default:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset5(sender);
						break;
				}
				init4 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator with the 0.2 parameter it was ticked with, then the inner sequence.
	/// </summary>
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.2f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Inner sequence of action 13 (Tick6) then action 10 (Tick7), tracked in idx5. It uses the
	/// same advance, same-pass recursion and reset rules as Tick0.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult tickResult;
		switch (idx5)
		{
			case 0:
				tickResult = Tick6(sender);
				break;
			case 1:
				tickResult = Tick7(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx5++;
			if (idx5 >= 2)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			if (idx5 == 1)
			{
				return Tick5(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets idx5 back to 0 so the next run starts again at action 13.
	/// </summary>
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for action id 13 with float 0; init6 follows the same Running rule as init3.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult tickChildResult = sender.TickAgent(13, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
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
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for action id 10 with float 0. Its Success makes idx5 reach 2 and completes the inner
	/// sequence.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult tickChildResult = sender.TickAgent(10, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 10;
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
		sender.ResetAgent(10, sender, string.Empty, 0f);
		rst7 = false;
	}
}
