/*
 * Drives a five-step sequence for one agent. The steps are a StartAnimation leaf, then an attack
 * sequence (animation, wizard attack, short wait, animation), then a DragonSeekTarget leaf. After
 * that come a jump-and-fly sequence guarded by a decorator, and finally an embedded
 * BTBehaviourLibraryPrehistoricT5 tree. Some sequences here start their next child within the same
 * tick after a Success instead of waiting for the next tick. Leaves dispatch through
 * sender.TickAgent, so the delegates on the sender decide each action. The idx, init and rst
 * fields hold progress between ticks until Reset0 rewinds them.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT8 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Holds -1 outside a dispatch; TickAgent and ResetAgent set it only for the call.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	/// <summary>
	/// Bound only during Tick or Reset and null otherwise.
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
	/// True while Tick0 runs, including the recursive re-entries of the sequence nodes and the
	/// embedded tree's tick.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// Set when Reset arrives during a tick; Tick runs the reset after its pass.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// Holds the last init flag given to TickAgent, exposed as TickInit.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// These are fresh-start flags for the leaf nodes and for decorator node 8. A true value means
	/// the next TickAgent call for that node passes init=true.
	/// </summary>
	bool init1 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true, init10 = true, init11 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// Each action or decorator id has up to three delegates: init (xIF), tick (xTF) and reset
	/// (xRF). The A sets serve action ids and the D sets serve decorator ids (30, 29, 25).
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFAttackWizard;
	TickForward ATFAttackWizard;
	ResetForward ARFAttackWizard;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDragonSeekTarget;
	TickForward ATFDragonSeekTarget;
	ResetForward ARFDragonSeekTarget;
	TickForward AIFJump;
	TickForward ATFJump;
	ResetForward ARFJump;
	TickForward AIFFly;
	TickForward ATFFly;
	ResetForward ARFFly;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFEnableBreath;
	TickForward ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward DIFIfTargetHigh;
	TickForward DTFIfTargetHigh;
	ResetForward DRFIfTargetHigh;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;

	//End of tick forwards

	int idx0, idx2, idx9;
	/// <summary>
	/// idx0, idx2 and idx9 are the positions in the three sequence nodes, and each rstN marks node
	/// N as ticked since its last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10, rst11, rst12;
	/// <summary>
	/// This is the embedded tree for node 12; it is ticked with this tree's sender, agent and data.
	/// </summary>
	BTBehaviourLibraryPrehistoricT5 ref12 = new BTBehaviourLibraryPrehistoricT5();

	/// <summary>
	/// Core.Init runs before base.Init; with reflectAgent the agent is used as the forward target.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT8(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT8(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Creates the tree without an agent or forwards, the form used when a tree is embedded in
	/// another.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT8() { Core.Init(); }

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
	/// The setter also writes lastTicked, so LastTicked follows whichever of the action or
	/// decorator setters ran last.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "FLYING/DragonChase"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 484; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Only node 12 is a reference node; every other id clears ActiveReferenceTree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 12:
				activeReferenceTree = ref12;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Binds agent and data for one pass through Tick0 and unbinds them afterwards. A reset
	/// requested during the pass is carried out before the result is returned.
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
	/// Deferred while tickActive is true. Otherwise it rebinds agent and data, because the node
	/// resets call sender.ResetAgent, which may use the agent. It then clears the last-ticked
	/// values and the context.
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
	/// Acts as the dispatch table for 13 ids, actions and decorators alike, all in the same order.
	/// On init the init delegate may end the call with Failure. Then the tick delegate, or the
	/// agent's Tick when none is set, gives the result. Decorator ids return a result like any
	/// action, and Tick8 interprets it. An id with no case logs an error and fails.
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

			case 4:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFAttackWizard != null)
				{
					res = ATFAttackWizard(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 22:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					res = ATFWait(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 7:
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFDragonSeekTarget != null)
				{
					res = ATFDragonSeekTarget(sender);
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

			case 8:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFEnableBreath != null)
				{
					res = ATFEnableBreath(sender);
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

			case 30:
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (DTFIfTargetHigh != null)
				{
					res = DTFIfTargetHigh(sender);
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

		// Clears the per-call values so they are only visible while a node is being dispatched.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return res;
	}
	/// <summary>
	/// For an id with a reset delegate set, only that delegate runs. Otherwise, including any id
	/// without a case, the agent's Reset is called with the sender.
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

			case 4:
				if(ARFAttackWizard != null)
				{
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
				break;

			case 22:
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;

			case 7:
				if(ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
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

			case 20:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;

			case 8:
				if(ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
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

			case 9:
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;

			case 30:
				if(DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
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
	/// Returns false for an id without a case and then changes nothing; SetTickForward and
	/// SetResetForward follow the same id table.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 19:
				AIFStartAnimation = init;
				break;
			case 4:
				AIFAttackWizard = init;
				break;
			case 22:
				AIFWait = init;
				break;
			case 7:
				AIFDragonSeekTarget = init;
				break;
			case 13:
				AIFJump = init;
				break;
			case 10:
				AIFFly = init;
				break;
			case 20:
				AIFStop = init;
				break;
			case 8:
				AIFEnableBreath = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 30:
				DIFIfTargetHigh = init;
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
	/// Stores the tick delegate for one of the 13 ids.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 19:
				ATFStartAnimation = tick;
				break;
			case 4:
				ATFAttackWizard = tick;
				break;
			case 22:
				ATFWait = tick;
				break;
			case 7:
				ATFDragonSeekTarget = tick;
				break;
			case 13:
				ATFJump = tick;
				break;
			case 10:
				ATFFly = tick;
				break;
			case 20:
				ATFStop = tick;
				break;
			case 8:
				ATFEnableBreath = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 30:
				DTFIfTargetHigh = tick;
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
	/// Stores the reset delegate for one of the 13 ids.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 19:
				ARFStartAnimation = reset;
				break;
			case 4:
				ARFAttackWizard = reset;
				break;
			case 22:
				ARFWait = reset;
				break;
			case 7:
				ARFDragonSeekTarget = reset;
				break;
			case 13:
				ARFJump = reset;
				break;
			case 10:
				ARFFly = reset;
				break;
			case 20:
				ARFStop = reset;
				break;
			case 8:
				ARFEnableBreath = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 30:
				DRFIfTargetHigh = reset;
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
	/// Gives the base overload each of the 13 ids with its name; nothing happens for a null target.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 4, "AttackWizardAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 7, "DragonSeekTargetAction");
			ReflectForwards(target, 13, "JumpAction");
			ReflectForwards(target, 10, "FlyAction");
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 30, "IfTargetHighDecorator");
			ReflectForwards(target, 29, "IfRandomDecorator");
			ReflectForwards(target, 25, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes every one of the 39 delegate fields to Resources.ClearDelegate with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}

	/// <summary>
	/// Runs a five-step sequence over nodes 1, 2, 7, 8 and 12. A Success usually returns Running
	/// and leaves the next child for the next tick. When idx0 becomes 1 or 3, though, the method
	/// calls itself, so node 2 starts in the tick node 1 succeeds and node 8 in the tick node 7
	/// succeeds. Example: node 1 Success sets idx0 to 1 and ticks node 2 at once; node 2 Success
	/// then sets idx0 to 2 and returns Running. A Failure anywhere resets the whole sequence.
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
			case 2:
				tickResult = Tick7(sender);
				break;
			case 3:
				tickResult = Tick8(sender);
				break;
			case 4:
				tickResult = Tick12(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 5)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 == 1)
			{
				return Tick0(sender);
			}
			if (idx0 == 3)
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
	/// Rewinds the sequence position and resets each child that ran, in node order.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset7(sender);
		Reset8(sender);
		Reset12(sender);
		rst0 = false;
	}

	/// <summary>
	/// Dispatches action id 19 with "Run" as the string parameter; LastTickedAction is recorded on
	/// the sender after the call.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickChildResult = sender.TickAgent(19, init1, sender, "Run", 0f);
		sender.LastTickedAction = 19;
		// Stays false only while the leaf reports Running, so the next call resumes the same run.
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

	/// <summary>
	/// Runs only if node 1 was ticked. It restores init1 and sends ResetAgent with the same id and
	/// parameters the node ticks with.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(19, sender, "Run", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Runs a four-step sequence over nodes 3 to 6 and starts the next child in the same tick after
	/// each Success, because idx2 values 1, 2 and 3 all recurse. If all four leaves succeed on
	/// their first call, the whole sequence finishes within one tick. A Running child stops the
	/// walk, and the next tick resumes at idx2.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult tickResult;
		switch (idx2)
		{
			case 0:
				tickResult = Tick3(sender);
				break;
			case 1:
				tickResult = Tick4(sender);
				break;
			case 2:
				tickResult = Tick5(sender);
				break;
			case 3:
				tickResult = Tick6(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 4)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			if (idx2 == 1)
			{
				return Tick2(sender);
			}
			if (idx2 == 2)
			{
				return Tick2(sender);
			}
			if (idx2 == 3)
			{
				return Tick2(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Puts the sequence back to its first leaf and resets each leaf that ran.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// Dispatches id 19 with "Attack1" as the string parameter.
		BehaveResult tickChildResult = sender.TickAgent(19, init3, sender, "Attack1", 0f);
		sender.LastTickedAction = 19;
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
		sender.ResetAgent(19, sender, "Attack1", 0f);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		// Dispatches action id 4 with "Fireball" as the string parameter; Reset4 passes the same
		// values.
		BehaveResult tickChildResult = sender.TickAgent(4, init4, sender, "Fireball", 0f);
		sender.LastTickedAction = 4;
		init4 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(4, sender, "Fireball", 0f);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		// Dispatches action id 22 with 0.1 as the float parameter, which the handler can read as
		// ActiveFloatParameter during the call.
		BehaveResult tickChildResult = sender.TickAgent(22, init5, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 22;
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
		sender.ResetAgent(22, sender, string.Empty, 0.1f);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		// Repeats node 1's id 19 "Run" call, but with its own init6 and rst6, so the two runs keep
		// separate state.
		BehaveResult tickChildResult = sender.TickAgent(19, init6, sender, "Run", 0f);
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
		sender.ResetAgent(19, sender, "Run", 0f);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		// Dispatches action id 7 with 2 as the float parameter; its Success lets Tick0 go straight
		// on to the decorator node in the same tick.
		BehaveResult tickChildResult = sender.TickAgent(7, init7, sender, string.Empty, 2f);
		sender.LastTickedAction = 7;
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
		sender.ResetAgent(7, sender, string.Empty, 2f);
		rst7 = false;
	}

	/// <summary>
	/// Acts as a decorator node: id 30 is dispatched first, and its result decides what happens to
	/// node 9. On Success, node 9 is ticked and its finished result becomes this node's result. On
	/// Failure, node 9 is skipped and the node resets and reports Success, so the outer sequence
	/// moves on. On Running, node 9 is ticked anyway, and if it finishes only node 9 is reset, so
	/// it starts again next tick.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult tickResult = sender.TickAgent(30, init8, sender, string.Empty, 0f);
		// Recorded as a decorator, not an action, through the sender's LastTickedDecorator.
		sender.LastTickedDecorator = 30;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
						Reset8(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8(sender);
						return BehaveResult.Failure;
				}
				// init8 is cleared on both Running paths, so the decorator gets init=true again
				// only after Reset8.
				init8 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Success;
			default:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Rewinds node 9 alone and leaves the decorator's own state untouched, so
						// the child sequence restarts under the same decorator run.
						Reset9(sender);
						break;
				}
				init8 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator id first, then the child sequence.
	/// </summary>
	void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent(30, sender, string.Empty, 0f);
		Reset9(sender);
		rst8 = false;
	}

	/// <summary>
	/// Runs a two-step sequence of Jump (id 13) then Fly (id 10). After Jump succeeds, idx9 becomes
	/// 1 and the method calls itself, so Fly starts in the same tick.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult tickResult;
		switch (idx9)
		{
			case 0:
				tickResult = Tick10(sender);
				break;
			case 1:
				tickResult = Tick11(sender);
				break;
			default:
				Reset9(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx9++;
			if (idx9 >= 2)
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
			if (idx9 == 1)
			{
				return Tick9(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Puts the sequence back to the Jump step and resets whichever leaves ran.
	/// </summary>
	void Reset9(Tree sender)
	{
		if(!rst9) return;
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		rst9 = false;
	}

	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		// Dispatches action id 13 with no string and a zero float.
		BehaveResult tickChildResult = sender.TickAgent(13, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 13;
		init10 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset10(Tree sender)
	{
		if(!rst10) return;
		init10 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst10 = false;
	}

	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		// Dispatches action id 10; its Success completes node 9.
		BehaveResult tickChildResult = sender.TickAgent(10, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = 10;
		init11 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(10, sender, string.Empty, 0f);
		rst11 = false;
	}

	/// <summary>
	/// Runs the embedded tree with the sender's agent and data. Its Success completes the last
	/// step, and with idx0 reaching 5 the whole sequence succeeds.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult tickResult = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the embedded tree only if node 12 was ticked, passing the sender's agent and data.
	/// </summary>
	void Reset12(Tree sender)
	{
		if(!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
}
