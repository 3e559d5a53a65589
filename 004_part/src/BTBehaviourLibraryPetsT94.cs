/*
 * Runs one behaviour tree whose nodes are flattened into numbered TickN and ResetN methods. The
 * nodes nest sequences, condition decorators and six referenced subtrees. An outer sequence runs a
 * WhileAlive decorator branch and then the ref4 subtree, and the deepest branches choose between
 * ref12, ref17, ref16 and ref14 by target-range and health checks. Tick and Reset are the entry
 * points: they publish the agent and data for the call, then walk the nodes, which keep their
 * progress across calls in the idxN, rstN and initN fields. Each decorator is evaluated through
 * TickAgent or ResetAgent on the sender tree, which dispatch by numeric id to bound init, tick and
 * reset delegates and otherwise fall back to the agent's own Tick and Reset. A Reset requested
 * while a tick is in progress is deferred until that tick returns.
 */
using System;
using Behave.Runtime;


/// <summary>
/// This class is flattened Behavior Tree.
/// </summary>
public class BTBehaviourLibraryPetsT94 : Tree
{
	/// <summary>
	/// Number of the node currently being ticked, as set by SetActiveComponent; stays -1 until the
	/// first tick.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Id of the leaf being dispatched by TickAgent or ResetAgent; both methods put it back to -1
	/// before returning.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	/// <summary>
	/// Agent and data of the current Tick or Reset call; both are set on entry and cleared to null
	/// before returning, so ActiveAgent and ActiveData are non-null only during a call.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it so it can defer itself instead of
	/// resetting nodes in the middle of a walk.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set by a Reset call that arrives during a tick; Tick honours it after Tick0 returns.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed through TickInit; unlike the id and
	/// parameters, it is not cleared when TickAgent returns.
	/// </summary>
	bool init;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// Forward delegates, three per leaf id: the AIF/DIF delegate is consulted only on a leaf's
	/// init tick, ATF/DTF on every tick, and ARF/DRF on reset. A leading A marks actions and a
	/// leading D decorators. A null field makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFPetLoseExperience;
	TickForward ATFPetLoseExperience;
	ResetForward ARFPetLoseExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFTeleportToPlayer;
	TickForward ATFTeleportToPlayer;
	ResetForward ARFTeleportToPlayer;
	TickForward AIFAttackSnowballs;
	TickForward ATFAttackSnowballs;
	ResetForward ARFAttackSnowballs;
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFWhileHealth;
	TickForward DTFWhileHealth;
	ResetForward DRFWhileHealth;
	TickForward DIFWhileNotHealth;
	TickForward DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileTargetAlive;
	TickForward DTFWhileTargetAlive;
	ResetForward DRFWhileTargetAlive;

	//actuator variables
		bool init1 = true;
		/// <summary>
		/// Each initN is true while decorator node N has not yet continued as Running since its
		/// last reset, and is passed to TickAgent as the init argument so the init forward is
		/// consulted only then.
		/// </summary>
		bool init3 = true;
		/// <summary>
		/// One subtree instance per reference node, created with this tree and kept for its
		/// lifetime, so each reference node resumes its own subtree's state between ticks.
		/// </summary>
		BTBehaviourLibraryPetsT96 ref4 = new BTBehaviourLibraryPetsT96();
		BTBehaviourLibraryPetsT101 ref5 = new BTBehaviourLibraryPetsT101();
		bool init6 = true;
		bool init9 = true;
		bool init11 = true;
		BTBehaviourLibraryPetsT99 ref12 = new BTBehaviourLibraryPetsT99();
		bool init13 = true;
		BTBehaviourLibraryPetsT97 ref14 = new BTBehaviourLibraryPetsT97();
		bool init15 = true;
		BTBehaviourLibraryPetsT92 ref16 = new BTBehaviourLibraryPetsT92();
		BTBehaviourLibraryPetsT93 ref17 = new BTBehaviourLibraryPetsT93();

	/// <summary>
	/// Generated constructor. It will automatically bind agent methods to actuators leafs in the tree.
	/// </summary>
	internal BTBehaviourLibraryPetsT94(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Init(agent);

		// Without reflection the forward fields stay null, so every leaf falls back to
		// sender.ActiveAgent.Tick and Reset unless delegates are bound later through the
		// SetXForward methods.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Shorthand that always binds forwards by reflecting on the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT94(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Builds an unbound tree: only Core.Init runs, with no Init(agent) call and no forward
	/// reflection.
	/// </summary>
	internal BTBehaviourLibraryPetsT94() { Core.Init(); }

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		// Any int is cast to ContextType without a range check; Reset returns the value to
		// Unknown.
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	public override float Frequency { get { return 3; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both this setter and the LastTickedDecorator setter write lastTicked, so LastTicked reports
	/// whichever was assigned last. Each decorator node here assigns LastTickedDecorator on the
	/// sender right after its TickAgent call, for example 36 after the WhileAlive check.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "SNOWMAN/ChaseEnemy1"; } }
	public override string ToString() { return Name; }

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 500; } }

	/// <summary>
	/// No debug data is provided: DebugAvailable is false and AssetData is null.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Plugged always reports true, and assignments to it are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records the node id as the active component. For the six reference nodes (4, 5, 12, 14, 16,
	/// 17) it points ActiveReferenceTree at that node's subtree instance. Ids 13 and 15 keep
	/// whatever reference tree was set before, and every other id sets it to null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 12:
				activeReferenceTree = ref12;
				break;
			case 13:
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			case 15:
				break;
			case 16:
				activeReferenceTree = ref16;
				break;
			case 17:
				activeReferenceTree = ref17;
				break;
			case 4:
				activeReferenceTree = ref4;
				break;
			case 5:
				activeReferenceTree = ref5;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Entry point for one evaluation pass. The agent and data are published before Tick0 so that
	/// nodes reading sender.ActiveAgent and sender.ActiveData see them when this tree is the
	/// sender, and they are cleared again afterwards.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Time stamp of this pass, exposed as LastTickTime.
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// tickActive was lowered above, so this deferred Reset runs now rather than setting
		// resetRequest again; the result computed before the reset is still the one returned.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Resets every node that has been ticked since its last reset. If it is called while Tick is
	/// walking the nodes, for example from a forward delegate, it only records the request and
	/// returns, and Tick performs the reset once Tick0 has finished.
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

		// Reset0 cascades down through the ResetN methods; their rstN guards skip nodes that were
		// never ticked.
		Reset0(sender);

		activeData = null;
		activeAgent = null;

        // The last ticked action, the last ticked decorator and the context revert to Unknown, so
        // a reset tree reports no history.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one leaf by id. For a known id, if init is true and an init forward is bound and
	/// returns Failure, the leaf fails without ticking. Otherwise the tick forward is used if
	/// bound, or else the call falls back to sender.ActiveAgent.Tick(sender). An init forward that
	/// returns Success or Running therefore lets the tick forward run in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		// The id and parameters are visible through ActiveID, ActiveStringParameter and
		// ActiveFloatParameter only for the duration of this call; they are cleared below.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Besides the six decorator ids requested by the nodes below (36, 43, 38, 47, 44, 40), the
		// switch covers the Duration decorator (29) and the thirteen action ids that are also
		// bound in ReflectForwards.
		switch(id)
		{
			// Example for id 23: on an init tick with AIFStop bound and returning Failure, the
			// result is Failure and ATFStop is skipped. With no delegates bound at all, the
			// agent's own Tick decides the result.
			case 23:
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
			case 17:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 18:
				if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFPetLoseExperience != null)
				{
					result = ATFPetLoseExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 25:
				if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFTeleportToPlayer != null)
				{
					result = ATFTeleportToPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 15:
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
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
			case 47:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 44:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 38:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 40:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 36:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileAlive != null)
				{
					result = DTFWhileAlive(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 43:
				if (init && DIFWhileTargetAlive != null && DIFWhileTargetAlive(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetAlive != null)
				{
					result = DTFWhileTargetAlive(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 5:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 4:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDestroy != null)
				{
					result = ATFDestroy(sender);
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
			// Ids outside the 20 handled here are logged and fail, so the calling node sees
			// Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

        // Cleared on every path through the switch; the init field keeps the value given to this
        // call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Resets one leaf by id. A bound reset forward is called and the method returns at once.
	/// Otherwise, including for ids not listed here, which are not logged, the reset goes to
	/// sender.ActiveAgent.Reset(sender).
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			// Each case that calls its forward returns early and clears only activeID; the string
			// and float parameter fields are cleared only on the fallback path below.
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
			case 17:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 18:
				if (ARFPetLoseExperience != null)
				{
					ARFPetLoseExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case 25:
				if (ARFTeleportToPlayer != null)
				{
					ARFTeleportToPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 15:
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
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
			case 47:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 44:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 38:
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 40:
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 36:
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			case 43:
				if (DRFWhileTargetAlive != null)
				{
					DRFWhileTargetAlive(sender);
					activeID = -1;
					return;
				}
				break;
			case 5:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 4:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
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
			case 1:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
		}
		// Reached when no reset forward is bound for the id.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores an init delegate for a leaf id. For any id this tree does not use it stores nothing
	/// and returns false, so callers can tell whether the binding took. Passing null empties the
	/// slot, after which TickAgent skips the init check for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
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
			case 17:
				AIFNotifyDeath = init;
				break;
			case 18:
				AIFPetLoseExperience = init;
				break;
			case 25:
				AIFTeleportToPlayer = init;
				break;
			case 15:
				AIFLookAtTarget = init;
				break;
			case 20:
				AIFSeekTarget = init;
				break;
			case 29:
				DIFDuration = init;
				break;
			case 47:
				DIFWhileTargetNotInRange = init;
				break;
			case 44:
				DIFWhileTargetInRange = init;
				break;
			case 38:
				DIFWhileHealth = init;
				break;
			case 40:
				DIFWhileNotHealth = init;
				break;
			case 36:
				DIFWhileAlive = init;
				break;
			case 43:
				DIFWhileTargetAlive = init;
				break;
			case 5:
				AIFDieEffect = init;
				break;
			case 4:
				AIFDestroy = init;
				break;
			case 3:
				AIFAttackSnowballs = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 1:
				AIFAttack = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping as SetInitForward, for the delegate TickAgent calls on every tick;
	/// a null leaves the leaf to the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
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
			case 17:
				ATFNotifyDeath = tick;
				break;
			case 18:
				ATFPetLoseExperience = tick;
				break;
			case 25:
				ATFTeleportToPlayer = tick;
				break;
			case 15:
				ATFLookAtTarget = tick;
				break;
			case 20:
				ATFSeekTarget = tick;
				break;
			case 29:
				DTFDuration = tick;
				break;
			case 47:
				DTFWhileTargetNotInRange = tick;
				break;
			case 44:
				DTFWhileTargetInRange = tick;
				break;
			case 38:
				DTFWhileHealth = tick;
				break;
			case 40:
				DTFWhileNotHealth = tick;
				break;
			case 36:
				DTFWhileAlive = tick;
				break;
			case 43:
				DTFWhileTargetAlive = tick;
				break;
			case 5:
				ATFDieEffect = tick;
				break;
			case 4:
				ATFDestroy = tick;
				break;
			case 3:
				ATFAttackSnowballs = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 1:
				ATFAttack = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping, for the delegate ResetAgent calls; a null leaves resets to the
	/// agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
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
			case 17:
				ARFNotifyDeath = reset;
				break;
			case 18:
				ARFPetLoseExperience = reset;
				break;
			case 25:
				ARFTeleportToPlayer = reset;
				break;
			case 15:
				ARFLookAtTarget = reset;
				break;
			case 20:
				ARFSeekTarget = reset;
				break;
			case 29:
				DRFDuration = reset;
				break;
			case 47:
				DRFWhileTargetNotInRange = reset;
				break;
			case 44:
				DRFWhileTargetInRange = reset;
				break;
			case 38:
				DRFWhileHealth = reset;
				break;
			case 40:
				DRFWhileNotHealth = reset;
				break;
			case 36:
				DRFWhileAlive = reset;
				break;
			case 43:
				DRFWhileTargetAlive = reset;
				break;
			case 5:
				ARFDieEffect = reset;
				break;
			case 4:
				ARFDestroy = reset;
				break;
			case 3:
				ARFAttackSnowballs = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 1:
				ARFAttack = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards for all 20 leaf ids by passing the target, each id and a method name to the
	/// base ReflectForwards overload; a null target binds nothing. The id and name pairs must match
	/// the ids used in TickAgent, ResetAgent and the SetXForward switches.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 23, "StopAction");
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 26, "WaitAction");
			ReflectForwards(target, 5, "DieEffectAction");
			ReflectForwards(target, 17, "NotifyDeathAction");
			ReflectForwards(target, 18, "PetLoseExperienceAction");
			ReflectForwards(target, 4, "DestroyAction");
			ReflectForwards(target, 25, "TeleportToPlayerAction");
			ReflectForwards(target, 3, "AttackSnowballsAction");
			ReflectForwards(target, 15, "LookAtTargetAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 20, "SeekTargetAction");
			ReflectForwards(target, 29, "DurationDecorator");
			ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 38, "WhileHealthDecorator");
			ReflectForwards(target, 40, "WhileNotHealthDecorator");
			ReflectForwards(target, 36, "WhileAliveDecorator");
			ReflectForwards(target, 43, "WhileTargetAliveDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 60 forward fields by reference to Resources.ClearDelegate together with
	/// the target, covering all three delegates of every leaf id.
	/// </summary>
	public override void ResetForwards(object target)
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
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
		Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileTargetAlive, target);
		Resources.ClearDelegate(ref DTFWhileTargetAlive, target);
		Resources.ClearDelegate(ref DRFWhileTargetAlive, target);
	}

	/// <summary>
	/// Per-node progress. idxN is the index of the child that sequence node N runs next. rstN marks
	/// that node N has been ticked since its last reset, so ResetN does its work at most once per
	/// activation.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool rst1 = false;
	int idx2 = 0;
	bool rst2 = false;
	bool rst3 = false;

    bool rst4 = false;

	bool rst5 = false;

	bool rst6 = false;

	int idx7 = 0;
	bool rst7 = false;
	int idx8 = 0;
	bool rst8 = false;
	bool rst9 = false;
	int idx10 = 0;
	bool rst10 = false;
	bool rst11 = false;

    bool rst12 = false;

	bool rst13 = false;

	bool rst14 = false;

	bool rst15 = false;

	bool rst16 = false;

	bool rst17 = false;

	/// <summary>
	/// Root sequence over Tick1 (the WhileAlive branch) and Tick4 (the ref4 subtree), running one
	/// child per call. For example, with idx0 = 0 and Tick1 succeeding, idx0 becomes 1 and Running
	/// is returned. On the next call Tick4 succeeds, idx0 reaches 2, and the sequence resets and
	/// returns Success, so a full run takes at least two ticks. A child Failure resets the sequence
	/// and fails it, and Running is passed up unchanged.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Marked before any child is ticked, so Reset0 knows there is state to clear.
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick4(sender);
				break;
			// Reached only if idx0 is outside 0 and 1, which the reset at 2 prevents during normal
			// stepping; the sequence then resets and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				// The next child starts on the next tick, not within this one.
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Returns the sequence to its first child and resets both children; the rst0 guard turns
	/// repeat calls into no-ops until Tick0 runs again.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;

		Reset1(sender);
		Reset4(sender);

		rst0 = false;
	}

	/// <summary>
	/// Decorator node for id 36 (WhileAliveDecorator) wrapping the Tick2 sequence. When the
	/// decorator returns Success, the child is ticked and its completion is passed on; the other
	/// two outcomes are handled in the cases below.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result = sender.TickAgent(36, init1, sender, string.Empty, 0f);
		// Recorded on the sender after the call, so its LastTickedDecorator and LastTicked show
		// this decorator.
		sender.LastTickedDecorator = 36;
		switch (result)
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
					default:
						// Cleared only once the node continues as Running, so the init forward is
						// consulted on the first tick after each reset and not again.
						init1 = false;
						return BehaveResult.Running;
				}
			// A failed check is reported as Success after the reset, so the root sequence moves on
			// to ref4 instead of failing.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// For any other decorator result the child still runs, and if it finishes only the
			// child is reset, so it starts over on the next tick while this node stays Running.
			default:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						break;
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator leaf through the sender with the same id and parameters used for
	/// ticking, re-arms init1, then resets the child sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;

		sender.ResetAgent(36, sender, string.Empty, 0f);

		Reset2(sender);

		rst1 = false;
	}

	/// <summary>
	/// Sequence over Tick3 (the WhileTargetAlive branch) and then Tick5 (the ref5 subtree),
	/// stepping one child per call as Tick0 does.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result;
		switch (idx2)
		{
			case 0:
				result = Tick3(sender);
				break;
			case 1:
				result = Tick5(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		idx2 = 0;

		Reset3(sender);
		Reset5(sender);

		rst2 = false;
	}

	/// <summary>
	/// Decorator id 43 (WhileTargetAlive) around the Tick7 sequence, with the same result handling
	/// as Tick1: a failed check ends the branch with Success, so Tick2 proceeds to ref5.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent(43, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 43;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
					default:
						init3 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
						Reset7(sender);
						break;
					case BehaveResult.Failure:
						Reset7(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}

	void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;

		sender.ResetAgent(43, sender, string.Empty, 0f);

		Reset7(sender);

		rst3 = false;
	}

	/// <summary>
	/// Reference node that ticks the ref4 subtree with the sender's current agent and data. When
	/// the subtree succeeds or fails it is reset, so its next use starts fresh; Running leaves it
	/// mid-run.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the subtree only if this node has been ticked since its last reset.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst4 = false;
	}

	/// <summary>
	/// Same pattern as Tick4, for the ref5 subtree.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst5 = false;
	}

	/// <summary>
	/// Decorator id 38 (WhileHealth) with float parameter 0.1 around the Tick8 sequence. The
	/// parameter reaches a bound forward through ActiveFloatParameter, and Reset6 passes the same
	/// 0.1 to ResetAgent.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result = sender.TickAgent(38, init6, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 38;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick8(sender))
				{
					case BehaveResult.Success:
						Reset6(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset6(sender);
						return BehaveResult.Failure;
					default:
						init6 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Success;
			default:
				switch (Tick8(sender))
				{
					case BehaveResult.Success:
						Reset8(sender);
						break;
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init6 = false;
				return BehaveResult.Running;
		}
	}

	void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;

		sender.ResetAgent(38, sender, string.Empty, 0.1f);

		Reset8(sender);

		rst6 = false;
	}

	/// <summary>
	/// Sequence that runs the WhileHealth branch (Tick6) first and then the WhileNotHealth branch
	/// (Tick13). A failed decorator check yields Success, so either branch can complete by its
	/// check failing, which moves the sequence on.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult result;
		switch (idx7)
		{
			case 0:
				result = Tick6(sender);
				break;
			case 1:
				result = Tick13(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx7++;
				if (idx7 >= 2)
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets both decorator branches; each is skipped by its own guard if it was never reached.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		idx7 = 0;

		Reset6(sender);
		Reset13(sender);

		rst7 = false;
	}

	/// <summary>
	/// Sequence that runs the WhileTargetNotInRange branch (Tick9) and then the WhileTargetInRange
	/// branch with parameter 6 (Tick15).
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult result;
		switch (idx8)
		{
			case 0:
				result = Tick9(sender);
				break;
			case 1:
				result = Tick15(sender);
				break;
			default:
				Reset8(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx8++;
				if (idx8 >= 2)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		idx8 = 0;

		Reset9(sender);
		Reset15(sender);

		rst8 = false;
	}

	/// <summary>
	/// Decorator id 47 (WhileTargetNotInRange) with parameter 6f around the Tick10 sequence; Reset9
	/// passes the same 6f.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent(47, init9, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 47;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick10(sender))
				{
					case BehaveResult.Success:
						Reset9(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9(sender);
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			default:
				switch (Tick10(sender))
				{
					case BehaveResult.Success:
						Reset10(sender);
						break;
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}

	void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;

		sender.ResetAgent(47, sender, string.Empty, 6f);

		Reset10(sender);

		rst9 = false;
	}

	/// <summary>
	/// Sequence that runs the WhileTargetInRange branch with parameter 15 (Tick11) and then the
	/// ref17 subtree (Tick17).
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		BehaveResult result;
		switch (idx10)
		{
			case 0:
				result = Tick11(sender);
				break;
			case 1:
				result = Tick17(sender);
				break;
			default:
				Reset10(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx10++;
				if (idx10 >= 2)
				{
					Reset10(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		idx10 = 0;

		Reset11(sender);
		Reset17(sender);

		rst10 = false;
	}

	/// <summary>
	/// Decorator id 44 (WhileTargetInRange) with parameter 15f around the ref12 subtree. Tick15
	/// ticks the same id 44 with 6f, so the float parameter is the only difference between the two
	/// calls, and each reset must pass its own value.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent(44, init11, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 44;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick12(sender))
				{
					case BehaveResult.Success:
						Reset11(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11(sender);
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				switch (Tick12(sender))
				{
					case BehaveResult.Success:
						Reset12(sender);
						break;
					case BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				return BehaveResult.Running;
		}
	}

	void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;

		sender.ResetAgent(44, sender, string.Empty, 15f);

		Reset12(sender);

		rst11 = false;
	}

	/// <summary>
	/// Reference node for the ref12 subtree, with the same completion handling as Tick4.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}

		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst12 = false;
	}

	/// <summary>
	/// Decorator id 40 (WhileNotHealth) with parameter 0.1f around the ref14 subtree; it is reached
	/// only after Tick6 has completed in the Tick7 sequence.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		BehaveResult result = sender.TickAgent(40, init13, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 40;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick14(sender))
				{
					case BehaveResult.Success:
						Reset13(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset13(sender);
						return BehaveResult.Failure;
					default:
						init13 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Success;
			default:
				switch (Tick14(sender))
				{
					case BehaveResult.Success:
						Reset14(sender);
						break;
					case BehaveResult.Failure:
						Reset14(sender);
						break;
				}
				init13 = false;
				return BehaveResult.Running;
		}
	}

	void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;

		sender.ResetAgent(40, sender, string.Empty, 0.1f);

		Reset14(sender);

		rst13 = false;
	}

	/// <summary>
	/// Reference node for the ref14 subtree, with the same completion handling as Tick4.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);

		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset14(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}

		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst14 = false;
	}

	/// <summary>
	/// Decorator id 44 with parameter 6f around the ref16 subtree; it runs after Tick9 completes in
	/// the Tick8 sequence.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);

		BehaveResult result = sender.TickAgent(44, init15, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 44;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick16(sender))
				{
					case BehaveResult.Success:
						Reset15(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset15(sender);
						return BehaveResult.Failure;
					default:
						init15 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Success;
			default:
				switch (Tick16(sender))
				{
					case BehaveResult.Success:
						Reset16(sender);
						break;
					case BehaveResult.Failure:
						Reset16(sender);
						break;
				}
				init15 = false;
				return BehaveResult.Running;
		}
	}

	void Reset15(Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		init15 = true;

		sender.ResetAgent(44, sender, string.Empty, 6f);

		Reset16(sender);

		rst15 = false;
	}

	/// <summary>
	/// Reference node for the ref16 subtree, with the same completion handling as Tick4.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);

		BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset16(Tree sender)
	{
		if (!rst16)
		{
			return;
		}

		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst16 = false;
	}

	/// <summary>
	/// Reference node for the ref17 subtree; it runs after the Tick11 branch completes in the
	/// Tick10 sequence.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);

		BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref17 only if Tick17 has run since its last reset.
	/// </summary>
	void Reset17(Tree sender)
	{
		if (!rst17)
		{
			return;
		}

		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst17 = false;
	}
}
