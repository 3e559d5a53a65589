/*
 * Runs a fixed behaviour tree for the Behave runtime. A root sequence runs the StartAnimation
 * action with "Run", then DragonSeekTarget, then JumpAction followed by FlyAction behind the
 * IfTargetHigh decorator, then subtree ref9 behind the IfRandom decorator, and finally subtree
 * ref7. Each node is a TickN method paired with a ResetN method, and Tick0 drives the chain; rst
 * flags record which nodes need resetting, and init flags record whether an action's next call is
 * its first. Leaf nodes dispatch through TickAgent and ResetAgent on the sender tree, whose per-ID
 * delegates handle each action or decorator and fall back to the agent when unset. A Reset that
 * arrives during a tick is deferred until Tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT52 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the node being ticked, from 0 for the root sequence up to 9; it is -1 until the
	/// first node runs. SetActiveComponent keeps this and activeReferenceTree in step.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Action or decorator ID currently being dispatched by TickAgent or ResetAgent. It goes back
	/// to -1 when that dispatch ends, so ActiveID only means something from inside a forward
	/// delegate or agent callback.
	/// </summary>
	int activeID = -1;
	Single activeFloatParameter = 0;
	String activeStringParameter = String.Empty;

	/// <summary>
	/// Set from outside through ActiveContext as a raw integer and returned to Unknown by Reset;
	/// nothing else in this tree uses it.
	/// </summary>
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// Bound only for the length of a Tick or Reset call and nulled afterward, so ActiveAgent and
	/// ActiveData read null between calls.
	/// </summary>
	IAgent activeAgent;
	Object activeData;

	Tree activeReferenceTree;
	Single lastTickTime = 0;
	Int32 lastTicked = 0;

	/// <summary>
	/// Guards against resetting in the middle of a tick. A Reset called during Tick only raises
	/// resetRequest, and Tick performs the reset after Tick0 has returned.
	/// </summary>
	Boolean tickActive = false;
	Boolean resetRequest = false;
	/// <summary>
	/// Last init flag passed to TickAgent, exposed through TickInit; it is not cleared when
	/// TickAgent returns.
	/// </summary>
	Boolean init = false;
	/// <summary>
	/// Per-node init flags for nodes 1, 2, 3, 5, 6 and 8. True means the next TickAgent call for
	/// that node is its first since reset, so its init delegate runs. A flag turns false while the
	/// node reports Running and back to true in the matching ResetN.
	/// </summary>
	Boolean init1 = true;
	Boolean init2 = true;
	Boolean init3 = true;
	Boolean init5 = true;
	Boolean init6 = true;
	/// <summary>
	/// Subtree instances ticked by nodes 7 and 9; each is created once together with this tree and
	/// reused across resets.
	/// </summary>
	BTBehaviourLibraryPetsT47 ref7 = new BTBehaviourLibraryPetsT47();
	Boolean init8 = true;
	BTBehaviourLibraryPetsT49 ref9 = new BTBehaviourLibraryPetsT49();

	/// <summary>
	/// One init (AIF), tick (ATF) and reset (ARF) delegate per action. A null slot makes TickAgent
	/// or ResetAgent fall back to the sender's active agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	TickForward AIFWait, ATFWait;
	TickForward AIFAttack, ATFAttack;
	TickForward AIFEnableBreath, ATFEnableBreath;
	TickForward AIFAttackSnowballs, ATFAttackSnowballs;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	TickForward AIFJump, ATFJump;
	TickForward AIFFly, ATFFly;
	TickForward AIFDragonSeekTarget, ATFDragonSeekTarget;
	ResetForward ARFStop, ARFStartAnimation, ARFWait, ARFAttack, ARFEnableBreath, ARFAttackSnowballs, ARFEvadeTarget, ARFJump, ARFFly, ARFDragonSeekTarget;
	/// <summary>
	/// Decorators use the same trio of delegates, with D prefixes instead of A.
	/// </summary>
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom, DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFIfTargetHigh, DTFIfTargetHigh;
	ResetForward DRFIfTargetHigh;
	/// <summary>
	/// idx0 is the root sequence's cursor over its five children, 0 to 4. Each rstN becomes true
	/// once node N has been ticked and stays true until ResetN runs, so resets only touch nodes
	/// that actually started.
	/// </summary>
	Int32 idx0 = 0;
	Boolean rst0 = false;
	Boolean rst1 = false;
	Boolean rst2 = false;
	Boolean rst3 = false;
	/// <summary>
	/// Cursor of the Jump-then-Fly sequence in Tick4, either 0 or 1.
	/// </summary>
	Int32 idx4 = 0;
	Boolean rst4 = false;
	Boolean rst5 = false;
	Boolean rst6 = false;
	Boolean rst7 = false;
	Boolean rst8 = false;
	Boolean rst9 = false;

	/// <summary>
	/// Only initialises the runtime; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT52()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Shortcut that binds the agent and also reflects its forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT52(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Binds the agent through Init before reflecting forwards from it. With reflectAgent false the
	/// delegate slots stay null unless registered separately, and TickAgent then falls back to the
	/// agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT52(IAgent agent, Boolean reflectAgent)
	{
		Behave.Runtime.Core.Init();

		Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	//------------------------------INTERFACE-------------------------------
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}

	public override Boolean TickActive
	{
		get { return tickActive; }
	}

	public override Int32 ActiveContext
	{
		// Stores and returns the context as its integer value; any integer is accepted without a
		// range check.
		get { return (Int32)activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}

	public override Single Frequency
	{
		get { return 3f; }
	}

	public override Int32 ActiveID
	{
		get { return activeID; }
	}

	public override String ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override Single ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override Object ActiveData
	{
		get { return activeData; }
	}

	public override Int32 LastTicked
	{
		get { return lastTicked; }
	}

	public override Int32 LastTickedAction
	{
		get { return (Int32)lastTickedAction; }
		// Setting the last action also overwrites lastTicked, so LastTicked shows whichever of an
		// action or decorator was set most recently.
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (Int32)lastTickedAction;
		}
	}

	public override Int32 LastTickedDecorator
	{
		get { return (Int32)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (Int32)lastTickedDecorator;
		}
	}

	public override Single LastTickTime
	{
		get { return lastTickTime; }
	}

	public override String Name
	{
		get { return @"LAVA/LavaDragonChaseEnemy"; }
	}

	public override String ToString()
	{
		return this.Name;
	}
	//------------------------------INTERFACE-------------------------------
	//------------------------------INTERNAL--------------------------------
	public override Int32 ActiveComponent
	{
		get { return activeComponent; }
	}

	public override Boolean TickInit
	{
		get { return init; }
	}

	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	public override Int32 DataSize
	{
		get { return 450; }
	}

	public override Boolean DebugAvailable
	{
		get { return false; }
	}

	public override Byte[] AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// Always reports plugged; assignments are ignored.
	/// </summary>
	public override Boolean Plugged
	{
		get { return true; }
		set { }
	}

	/// <summary>
	/// Records the current node. For nodes 7 and 9, which run a subtree, it also exposes that
	/// subtree through ActiveReferenceTree; every other node clears it.
	/// </summary>
	void SetActiveComponent(Int32 id)
	{
		activeComponent = id;
		switch (id)
		{
			case 7:
				activeReferenceTree = this.ref7;
				return;

			case 9:
				activeReferenceTree = this.ref9;
				return;

			default:
				activeReferenceTree = null;
				return;
		}
	}

	/// <summary>
	/// Entry point for one tick: binds agent and data, stamps lastTickTime with Resources.Time,
	/// runs the root node and unbinds again. A Reset that arrived while Tick0 ran is carried out
	/// here, after tickActive is cleared, so node state is not rewound in the middle of evaluation.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, Object data)
	{
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, Object data)
	{
		// When a tick is in progress the reset is only recorded, and Tick calls back here once it
		// finishes.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;

		// Agent and data are visible through ActiveAgent and ActiveData while the node resets run.
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Last ticked action, decorator and context return to Unknown only after the node resets
		// have run.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator by ID. On a first call (init true) the init delegate can
	/// veto with Failure; otherwise, or when it passes, the tick delegate gives the result in the
	/// same call. With no tick delegate, the sender's active agent is ticked. Unknown IDs log an
	/// error and fail.
	/// </summary>
	public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 23:
				// Example: with init true, AIFStop returns Running rather than Failure, so ATFStop
				// is called at once and its result is returned.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 21:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 26:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 1:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 8:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEnableBreath != null)
				{
					result = ATFEnableBreath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 3:
				if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAttackSnowballs != null)
				{
					result = ATFAttackSnowballs(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 9:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 14:
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 11:
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 7:
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 29:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 34:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			case 35:
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;

			// Any ID outside the thirteen handled above is logged and fails.
			default:
				Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// Dispatch state is cleared after every call, including failures.
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by ID. A registered reset delegate handles it alone and
	/// returns early, leaving the string and float parameters set. Otherwise, including for unknown
	/// IDs, the sender's active agent is reset and all dispatch state is cleared.
	/// </summary>
	public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 23:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}

				break;

			case 21:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}

				break;

			case 26:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}

				break;

			case 1:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}

				break;

			case 8:
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}

				break;

			case 3:
				if (ARFAttackSnowballs != null)
				{
					ARFAttackSnowballs(sender);
					activeID = -1;
					return;
				}

				break;

			case 9:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}

				break;

			case 14:
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}

				break;

			case 11:
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}

				break;

			case 7:
				if (ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}

				break;

			case 29:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}

				break;

			case 34:
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}

				break;

			case 35:
				if (DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}

				break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init delegate for an ID; passing null empties the slot. For IDs this tree does
	/// not use it stores nothing and returns false.
	/// </summary>
	public override Boolean SetInitForward(Int32 id, TickForward init)
	{
		switch (id)
		{
			case 23:
				AIFStop = init;
				break;

			case 21:
				AIFStartAnimation = init;
				break;

			case 26:
				AIFWait = init;
				break;

			case 1:
				AIFAttack = init;
				break;

			case 8:
				AIFEnableBreath = init;
				break;

			case 3:
				AIFAttackSnowballs = init;
				break;

			case 9:
				AIFEvadeTarget = init;
				break;

			case 14:
				AIFJump = init;
				break;

			case 11:
				AIFFly = init;
				break;

			case 7:
				AIFDragonSeekTarget = init;
				break;

			case 29:
				DIFDuration = init;
				break;

			case 34:
				DIFIfRandom = init;
				break;

			case 35:
				DIFIfTargetHigh = init;
				break;

			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same ID mapping as SetInitForward, for the per-tick delegate.
	/// </summary>
	public override Boolean SetTickForward(Int32 id, TickForward tick)
	{
		switch (id)
		{
			case 23:
				ATFStop = tick;
				break;

			case 21:
				ATFStartAnimation = tick;
				break;

			case 26:
				ATFWait = tick;
				break;

			case 1:
				ATFAttack = tick;
				break;

			case 8:
				ATFEnableBreath = tick;
				break;

			case 3:
				ATFAttackSnowballs = tick;
				break;

			case 9:
				ATFEvadeTarget = tick;
				break;

			case 14:
				ATFJump = tick;
				break;

			case 11:
				ATFFly = tick;
				break;

			case 7:
				ATFDragonSeekTarget = tick;
				break;

			case 29:
				DTFDuration = tick;
				break;

			case 34:
				DTFIfRandom = tick;
				break;

			case 35:
				DTFIfTargetHigh = tick;
				break;

			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same ID mapping again, for reset delegates.
	/// </summary>
	public override Boolean SetResetForward(Int32 id, ResetForward reset)
	{
		switch (id)
		{
			case 23:
				ARFStop = reset;
				break;

			case 21:
				ARFStartAnimation = reset;
				break;

			case 26:
				ARFWait = reset;
				break;

			case 1:
				ARFAttack = reset;
				break;

			case 8:
				ARFEnableBreath = reset;
				break;

			case 3:
				ARFAttackSnowballs = reset;
				break;

			case 9:
				ARFEvadeTarget = reset;
				break;

			case 14:
				ARFJump = reset;
				break;

			case 11:
				ARFFly = reset;
				break;

			case 7:
				ARFDragonSeekTarget = reset;
				break;

			case 29:
				DRFDuration = reset;
				break;

			case 34:
				DRFIfRandom = reset;
				break;

			case 35:
				DRFIfTargetHigh = reset;
				break;

			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Pairs each of the thirteen IDs with its action or decorator name and hands the pairs to the
	/// three-argument overload; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(Object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 23, "StopAction");
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 26, "WaitAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 3, "AttackSnowballsAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 14, "JumpAction");
			ReflectForwards(target, 11, "FlyAction");
			ReflectForwards(target, 7, "DragonSeekTargetAction");
			ReflectForwards(target, 29, "DurationDecorator");
			ReflectForwards(target, 34, "IfRandomDecorator");
			ReflectForwards(target, 35, "IfTargetHighDecorator");
		}
	}

	/// <summary>
	/// Hands each of the 39 delegate slots by reference, together with the target, to
	/// Resources.ClearDelegate. This covers the init, tick and reset slots of all thirteen IDs.
	/// </summary>
	public override void ResetForwards(Object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
	}

	//------------------------------INTERNAL--------------------------------
	BehaveResult Tick0(Tree sender)
	{
		// Root sequence over five children chosen by idx0. A child's Success advances idx0, but
		// only the step after the first child runs in the same tick; later steps return Running
		// and continue on the next tick. Example: StartAnimation succeeds, idx0 becomes 1 and idx0
		// - 1 is 0, so Tick0 recurses into DragonSeekTarget; if that also succeeds, idx0 becomes 2
		// and Running is returned.
		this.rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;

		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;

			case 1:
				result = Tick2(sender);
				break;

			case 2:
				result = Tick3(sender);
				break;

			case 3:
				result = Tick8(sender);
				break;

			case 4:
				result = Tick7(sender);
				break;

			// An out-of-range cursor resets the sequence and counts as Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				// After the fifth child succeeds, the sequence resets itself and reports Success.
				if (idx0 >= 5)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}

				switch (idx0 - 1)
				{
					case 0:
						return Tick0(sender);

					default:
						return BehaveResult.Running;
				}

			// Any child failure fails the whole sequence and rewinds it to the first child.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds the cursor and resets the children in the order they run; the rst0 guard makes
	/// repeated calls return at once.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}

		this.idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset8(sender);
		Reset7(sender);
		this.rst0 = false;
	}

	BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		SetActiveComponent(1);
		// Calls TickAgent on the sender rather than on this tree, so when this tree runs inside
		// another, the sender's delegates and agent serve the action.
		BehaveResult result = sender.TickAgent(21, init1, sender, "Run", 0.0f);
		// Recorded after the call, so during the call LastTickedAction still shows the previous
		// node.
		sender.LastTickedAction = 21;
		// init1 stays false only while the action keeps running, so its init delegate runs once
		// per run; Reset1 restores it after completion.
		init1 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Restores the init flag and resets the StartAnimation action through the sender, with the
	/// same parameters used to tick it.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		this.init1 = true;
		sender.ResetAgent(21, sender, "Run", 0.0f);
		this.rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		SetActiveComponent(2);
		// The float parameter 2.0 goes to DragonSeekTarget here and is passed again on reset.
		BehaveResult result = sender.TickAgent(7, init2, sender, String.Empty, 2.0f);
		sender.LastTickedAction = 7;
		init2 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		this.init2 = true;
		sender.ResetAgent(7, sender, String.Empty, 2.0f);
		this.rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		// Decorator node for IfTargetHigh wrapping the Jump-then-Fly sequence. Decorator Success
		// or Running both tick the child. Decorator Failure skips the child and returns Success,
		// so the root sequence moves on instead of failing.
		this.rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(35, init3, sender, String.Empty, 0.0f);
		sender.LastTickedDecorator = 35;

		switch (result)
		{
			case BehaveResult.Success:
				BehaveResult if1r = Tick4(sender);
				if (if1r == BehaveResult.Success)
				{
					Reset3(sender);
					return BehaveResult.Success;
				}

				if (if1r == BehaveResult.Failure)
				{
					Reset3(sender);
					return BehaveResult.Failure;
				}

				// init3 turns false so the decorator's init delegate does not run again while the
				// child is still running.
				init3 = false;
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;

			// With the decorator still Running, the child is ticked anyway. If the child finishes,
			// only the child is reset, and this node keeps returning Running until the decorator
			// settles.
			default:
				BehaveResult if2r = Tick4(sender);
				if (if2r == BehaveResult.Success)
				{
					Reset4(sender);
				}
				else if (if2r == BehaveResult.Failure)
				{
					Reset4(sender);
				}

				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through the sender and then its child sequence.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		this.init3 = true;
		sender.ResetAgent(35, sender, String.Empty, 0.0f);
		Reset4(sender);
		this.rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		// Two-step sequence of JumpAction then FlyAction. Example: Jump returns Success, idx4
		// becomes 1 and Tick4 recurses, so Fly is ticked in the same tick. If Fly returns Running,
		// the result is Running and the next tick resumes at Fly.
		this.rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;

		switch (idx4)
		{
			case 0:
				result = Tick5(sender);
				break;

			case 1:
				result = Tick6(sender);
				break;

			default:
				Reset4(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}

				switch (idx4 - 1)
				{
					case 0:
						return Tick4(sender);

					case 1:
						return Tick4(sender);

					default:
						return BehaveResult.Running;
				}

			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to Jump and resets both children; each child's own rst flag skips one that never
	/// started.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		this.idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		this.rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(14, init5, sender, String.Empty, 0.0f);
		sender.LastTickedAction = 14;
		init5 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		this.init5 = true;
		sender.ResetAgent(14, sender, String.Empty, 0.0f);
		this.rst5 = false;
	}

	BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(11, init6, sender, String.Empty, 0.0f);
		sender.LastTickedAction = 11;
		init6 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}

		this.init6 = true;
		sender.ResetAgent(11, sender, String.Empty, 0.0f);
		this.rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		// Runs subtree ref7 as a node of this tree, with the sender's agent and data. Success and
		// Failure reset the subtree and pass through; any other result is Running.
		this.rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
		}
	}

	void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}

		// Reset with the sender's agent and data, the same arguments used when ticking it.
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst7 = false;
	}

	BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;
		SetActiveComponent(8);
		// Same decorator shape as Tick3, with IfRandom given 0.3 as its float parameter and
		// subtree ref9 as its child; a failing decorator again yields Success so the sequence
		// continues.
		BehaveResult result = sender.TickAgent(34, init8, sender, String.Empty, 0.3f);
		sender.LastTickedDecorator = 34;

		switch (result)
		{
			case BehaveResult.Success:
				BehaveResult if1r = Tick9(sender);
				if (if1r == BehaveResult.Success)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}

				if (if1r == BehaveResult.Failure)
				{
					Reset8(sender);
					return BehaveResult.Failure;
				}

				init8 = false;
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Success;

			default:
				BehaveResult if2r = Tick9(sender);
				if (if2r == BehaveResult.Success)
				{
					Reset9(sender);
				}
				else if (if2r == BehaveResult.Failure)
				{
					Reset9(sender);
				}

				init8 = false;
				return BehaveResult.Running;
		}
	}

	void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}

		this.init8 = true;
		// The reset passes the same 0.3 that the tick used.
		sender.ResetAgent(34, sender, String.Empty, 0.3f);
		Reset9(sender);
		this.rst8 = false;
	}

	BehaveResult Tick9(Tree sender)
	{
		this.rst9 = true;
		SetActiveComponent(9);
		// ref9 is ticked the same way as ref7 in Tick7.
		BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;

			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
		}
	}

	void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}

		// Reached only if Tick9 started the subtree since the last reset.
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst9 = false;
	}
}
