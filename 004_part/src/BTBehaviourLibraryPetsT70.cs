/*
 * Runs a fixed behaviour tree over an agent, one step per call to Tick. Leaves are either "While…"
 * decorators or sub-trees held in the ref fields. Tick publishes the agent and data, walks the
 * nodes from Tick0 downward, then clears them again. Each node keeps its own cursor or init flag
 * between calls, plus an rst flag that marks it as touched so its Reset runs only when needed.
 * Decorator checks are not evaluated here: they are sent by id through the sender's TickAgent and
 * ResetAgent. Those calls reach handler delegates that were bound by SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards, and fall back to the agent's own Tick or
 * Reset when a handler is absent.
 */
using System;
using Behave.Runtime;

#pragma warning disable 108
/// <summary>
/// The nodes form this shape. Root runs a sequence of WhileAlive then ref4. WhileAlive wraps a
/// sequence of WhileTargetAlive then ref5. WhileTargetAlive wraps a sequence of WhileHealth then
/// WhileNotHealth. WhileHealth wraps a sequence of WhileTargetNotInRange then WhileTargetInRange.
/// WhileNotHealth wraps ref10, WhileTargetNotInRange wraps a sequence of WhileHaveRockets (around
/// ref14) then ref15, and WhileTargetInRange wraps ref17.
/// </summary>
public class BTBehaviourLibraryPetsT70 : Tree
{
	/// <summary>
	/// Number of the node currently being ticked, as set by SetActiveComponent; it starts at -1 and
	/// is never reset back to it.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	/// <summary>
	/// The agent and data are only non-null while Tick or Reset is running; both methods set them
	/// on entry and null them on exit.
	/// </summary>
	private IAgent activeAgent = null;
	private object activeData = null;
	/// <summary>
	/// Set from Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Shared by the action and decorator setters, so it holds whichever of the two enum values was
	/// assigned most recently.
	/// </summary>
	private int lastTicked;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Points at the sub-tree of the node being ticked when that node is a tree reference,
	/// otherwise null; see SetActiveComponent.
	/// </summary>
	private Tree activeReferenceTree = null;
	/// <summary>
	/// True only for the duration of a Tick call; Reset checks it to defer itself rather than tear
	/// down nodes that are mid-evaluation.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during Tick; Tick performs the deferred reset once evaluation
	/// has unwound.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Last init value handed to TickAgent, exposed through TickInit.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Each initN flag belongs to decorator node N. It starts true, is passed to TickAgent so the
	/// init handler runs on a node's first tick, turns false once the node reports Running, and
	/// returns to true in ResetN.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Sub-trees created once per instance and reused on every tick; each refN belongs to TreeRef
	/// node N.
	/// </summary>
	private BTBehaviourLibraryPetsT72 ref4 = new BTBehaviourLibraryPetsT72();
	private BTBehaviourLibraryPetsT77 ref5 = new BTBehaviourLibraryPetsT77();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryPetsT73 ref10 = new BTBehaviourLibraryPetsT73();
	private bool init11 = true;
	private bool init13 = true;
	private BTBehaviourLibraryPetsT76 ref14 = new BTBehaviourLibraryPetsT76();
	private BTBehaviourLibraryPetsT69 ref15 = new BTBehaviourLibraryPetsT69();
	private bool init16 = true;
	private BTBehaviourLibraryPetsT68 ref17 = new BTBehaviourLibraryPetsT68();
	/// <summary>
	/// For each id there are three slots. AIF/DIF hold the init handler for actions and decorators,
	/// ATF/DTF hold the tick handler, and ARF/DRF hold the reset handler; a null slot means
	/// TickAgent or ResetAgent falls back to the agent.
	/// </summary>
	private TickForward AIFStop = null, ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null, ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null, ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFDieEffect = null, ATFDieEffect = null;
	private ResetForward ARFDieEffect = null;
	private TickForward AIFNotifyDeath = null, ATFNotifyDeath = null;
	private ResetForward ARFNotifyDeath = null;
	private TickForward AIFPetLoseExperience = null, ATFPetLoseExperience = null;
	private ResetForward ARFPetLoseExperience = null;
	private TickForward AIFDestroy = null, ATFDestroy = null;
	private ResetForward ARFDestroy = null;
	private TickForward AIFTeleportToPlayer = null, ATFTeleportToPlayer = null;
	private ResetForward ARFTeleportToPlayer = null;
	private TickForward AIFEvadeTarget = null, ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFLookAtTarget = null, ATFLookAtTarget = null;
	private ResetForward ARFLookAtTarget = null;
	private TickForward AIFAttackMechRocket = null, ATFAttackMechRocket = null;
	private ResetForward ARFAttackMechRocket = null;
	private TickForward AIFSeekTarget = null, ATFSeekTarget = null;
	private ResetForward ARFSeekTarget = null;
	private TickForward AIFAttack = null, ATFAttack = null;
	private ResetForward ARFAttack = null;
	private TickForward DIFDuration = null, DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFWhileTargetNotInRange = null, DTFWhileTargetNotInRange = null;
	private ResetForward DRFWhileTargetNotInRange = null;
	private TickForward DIFWhileTargetInRange = null, DTFWhileTargetInRange = null;
	private ResetForward DRFWhileTargetInRange = null;
	private TickForward DIFWhileHealth = null, DTFWhileHealth = null;
	private ResetForward DRFWhileHealth = null;
	private TickForward DIFWhileNotHealth = null, DTFWhileNotHealth = null;
	private ResetForward DRFWhileNotHealth = null;
	private TickForward DIFWhileAlive = null, DTFWhileAlive = null;
	private ResetForward DRFWhileAlive = null;
	private TickForward DIFWhileTargetAlive = null, DTFWhileTargetAlive = null;
	private ResetForward DRFWhileTargetAlive = null;
	private TickForward DIFWhileHaveRockets = null, DTFWhileHaveRockets = null;
	private ResetForward DRFWhileHaveRockets = null;
	/// <summary>
	/// Each idxN is the child cursor of sequence node N, and each rstN records that node N has been
	/// ticked since its last reset.
	/// </summary>
	private int idx0 = 0;
	private bool rst0, rst1;
	private int idx2 = 0;
	private bool rst2, rst3, rst4, rst5;
	private int idx6 = 0;
	private bool rst6, rst7;
	private int idx8 = 0;
	private bool rst8, rst9, rst10, rst11;
	private int idx12 = 0;
	private bool rst12, rst13, rst14, rst15, rst16, rst17;

	/// <summary>
	/// Initialises the runtime, binds the agent through the base Init, and when asked also binds
	/// handler delegates from the agent by member name.
	/// </summary>
	internal BTBehaviourLibraryPetsT70(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument form, with reflection of handlers turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT70(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only initialises the runtime; no agent is bound and no handlers are set, so decorator ids
	/// fall back to the agent's Tick and Reset until forwards are supplied.
	/// </summary>
	internal BTBehaviourLibraryPetsT70()
	{
		Core.Init();
	}
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
	/// <summary>
	/// True only while Tick is executing the node graph.
	/// </summary>
	public override bool TickActive
	{
		get { return tickActive; }
	}
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	/// <summary>
	/// Fixed value of 3 for this tree.
	/// </summary>
	public override float Frequency
	{
		get { return 3; }
	}
	public override int ActiveID
	{
		get { return activeID; }
	}
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	public override object ActiveData
	{
		get { return activeData; }
	}
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		// Also copies the value into lastTicked, so LastTicked follows whichever of the action or
		// decorator setter ran last.
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	public override string Name
	{
		get { return "MECH/ChaseEnemy1"; }
	}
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
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	public override int DataSize
	{
		get { return 486; }
	}
	public override bool DebugAvailable
	{
		get { return false; }
	}
	public override byte[] AssetData
	{
		get { return null; }
	}
	/// <summary>
	/// Always reports true; the setter discards its value.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}
	/// <summary>
	/// Records the node id and exposes the matching sub-tree for nodes 4, 5, 10, 14, 15 and 17. For
	/// example, SetActiveComponent(14) makes ActiveReferenceTree return ref14, while
	/// SetActiveComponent(13) sets it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 4:
				activeReferenceTree = ref4;
				break;
			case 5:
				activeReferenceTree = ref5;
				break;
			case 10:
				activeReferenceTree = ref10;
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			case 15:
				activeReferenceTree = ref15;
				break;
			case 17:
				activeReferenceTree = ref17;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}
	/// <summary>
	/// Makes the agent and data visible through ActiveAgent and ActiveData for one step of the
	/// root, then clears them. The result is Running until the root sequence finishes or fails, so
	/// callers keep ticking the same instance.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that was requested during the step is carried out here, after tickActive is
		// false again; without this check it would return early a second time and the reset would
		// be lost.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Tears down every touched node from the root downward, then forgets the last ticked action,
	/// decorator and context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting while Tick is on the stack would clear cursors that the running nodes are
		// still using, so the request is only recorded here.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		else
		{
			resetRequest = false;
		}
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
						// Cleared only after Reset0 has finished, because the node resets can call
						// handlers that still observe these values.
						lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
						lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
						activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches one action or decorator id to its handlers. When init is true and an init handler
	/// exists and returns Running, the method returns Running at once. Otherwise it calls the tick
	/// handler, or the sender's active agent if none is set. For example, with init true and an
	/// init handler that returns Success, the tick handler still runs in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 1:
				if (((init) && (((AIFAttack != null)) && ((AIFAttack(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 2:
				if (((init) && (((AIFAttackMechRocket != null)) && ((AIFAttackMechRocket(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFAttackMechRocket != null) result = ATFAttackMechRocket(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 4:
				if (((init) && (((AIFDestroy != null)) && ((AIFDestroy(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 5:
				if (((init) && (((AIFDieEffect != null)) && ((AIFDieEffect(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 9:
				if (((init) && (((AIFEvadeTarget != null)) && ((AIFEvadeTarget(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 15:
				if (((init) && (((AIFLookAtTarget != null)) && ((AIFLookAtTarget(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFLookAtTarget != null) result = ATFLookAtTarget(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 17:
				if (((init) && (((AIFNotifyDeath != null)) && ((AIFNotifyDeath(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 18:
				if (((init) && (((AIFPetLoseExperience != null)) && ((AIFPetLoseExperience(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFPetLoseExperience != null) result = ATFPetLoseExperience(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 20:
				if (((init) && (((AIFSeekTarget != null)) && ((AIFSeekTarget(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 21:
				if (((init) && (((AIFStartAnimation != null)) && ((AIFStartAnimation(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 23:
				if (((init) && (((AIFStop != null)) && ((AIFStop(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 25:
				if (((init) && (((AIFTeleportToPlayer != null)) && ((AIFTeleportToPlayer(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFTeleportToPlayer != null) result = ATFTeleportToPlayer(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 26:
				if (((init) && (((AIFWait != null)) && ((AIFWait(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 29:
				if (((init) && (((DIFDuration != null)) && ((DIFDuration(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 36:
				if (((init) && (((DIFWhileAlive != null)) && ((DIFWhileAlive(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 37:
				if (((init) && (((DIFWhileHaveRockets != null)) && ((DIFWhileHaveRockets(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileHaveRockets != null) result = DTFWhileHaveRockets(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 38:
				if (((init) && (((DIFWhileHealth != null)) && ((DIFWhileHealth(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileHealth != null) result = DTFWhileHealth(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 40:
				if (((init) && (((DIFWhileNotHealth != null)) && ((DIFWhileNotHealth(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 43:
				if (((init) && (((DIFWhileTargetAlive != null)) && ((DIFWhileTargetAlive(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileTargetAlive != null) result = DTFWhileTargetAlive(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 44:
				if (((init) && (((DIFWhileTargetInRange != null)) && ((DIFWhileTargetInRange(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			case 47:
				if (((init) && (((DIFWhileTargetNotInRange != null)) && ((DIFWhileTargetNotInRange(sender) == BehaveResult.Running))))) result = BehaveResult.Running;
				else { if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); }
				break;
			// Unknown ids are logged and count as Failure; a decorator node receiving that result
			// resets itself and returns Success to its parent.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The id and parameters are only visible during the call; they are cleared so later
		// queries do not see stale values.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// Uses the reset handler for the id when one is set and then returns straight away, so the
	/// agent's own Reset is not called on that path. Ids without a handler, including unknown ones,
	/// fall through to the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 1:
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;
			case 2:
				if (ARFAttackMechRocket != null) { ARFAttackMechRocket(sender); activeID = -1; return; }
				break;
			case 4:
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 5:
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 9:
				if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
			case 15:
				if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
				break;
			case 17:
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 18:
				if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }
				break;
			case 20:
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
			case 21:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 23:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 25:
				if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; }
				break;
			case 26:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 29:
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			case 36:
				if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
				break;
			case 37:
				if (DRFWhileHaveRockets != null) { DRFWhileHaveRockets(sender); activeID = -1; return; }
				break;
			case 38:
				if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
				break;
			case 40:
				if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
				break;
			case 43:
				if (DRFWhileTargetAlive != null) { DRFWhileTargetAlive(sender); activeID = -1; return; }
				break;
			case 44:
				if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
				break;
			case 47:
				if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
				break;
		}
		// Reached when no reset handler matched, and also for any id not listed in the switch.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Stores the handler for one of the 21 known ids and returns true. Any other id returns false
	/// without changing anything; passing null clears the slot, and the next TickAgent call then
	/// skips the init step.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 1:
				AIFAttack = init;
				break;
			case 2:
				AIFAttackMechRocket = init;
				break;
			case 4:
				AIFDestroy = init;
				break;
			case 5:
				AIFDieEffect = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 15:
				AIFLookAtTarget = init;
				break;
			case 17:
				AIFNotifyDeath = init;
				break;
			case 18:
				AIFPetLoseExperience = init;
				break;
			case 20:
				AIFSeekTarget = init;
				break;
			case 21:
				AIFStartAnimation = init;
				break;
			case 23:
				AIFStop = init;
				break;
			case 25:
				AIFTeleportToPlayer = init;
				break;
			case 26:
				AIFWait = init;
				break;
			case 29:
				DIFDuration = init;
				break;
			case 36:
				DIFWhileAlive = init;
				break;
			case 37:
				DIFWhileHaveRockets = init;
				break;
			case 38:
				DIFWhileHealth = init;
				break;
			case 40:
				DIFWhileNotHealth = init;
				break;
			case 43:
				DIFWhileTargetAlive = init;
				break;
			case 44:
				DIFWhileTargetInRange = init;
				break;
			case 47:
				DIFWhileTargetNotInRange = init;
				break;
			// Unknown ids are rejected so that a caller can tell when a binding missed.
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same id table as SetInitForward, but fills the tick slot that TickAgent calls each step; a
	/// null value makes that id fall back to the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 1:
				ATFAttack = tick;
				break;
			case 2:
				ATFAttackMechRocket = tick;
				break;
			case 4:
				ATFDestroy = tick;
				break;
			case 5:
				ATFDieEffect = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 15:
				ATFLookAtTarget = tick;
				break;
			case 17:
				ATFNotifyDeath = tick;
				break;
			case 18:
				ATFPetLoseExperience = tick;
				break;
			case 20:
				ATFSeekTarget = tick;
				break;
			case 21:
				ATFStartAnimation = tick;
				break;
			case 23:
				ATFStop = tick;
				break;
			case 25:
				ATFTeleportToPlayer = tick;
				break;
			case 26:
				ATFWait = tick;
				break;
			case 29:
				DTFDuration = tick;
				break;
			case 36:
				DTFWhileAlive = tick;
				break;
			case 37:
				DTFWhileHaveRockets = tick;
				break;
			case 38:
				DTFWhileHealth = tick;
				break;
			case 40:
				DTFWhileNotHealth = tick;
				break;
			case 43:
				DTFWhileTargetAlive = tick;
				break;
			case 44:
				DTFWhileTargetInRange = tick;
				break;
			case 47:
				DTFWhileTargetNotInRange = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same id table again, for the slot ResetAgent prefers over the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1:
				ARFAttack = reset;
				break;
			case 2:
				ARFAttackMechRocket = reset;
				break;
			case 4:
				ARFDestroy = reset;
				break;
			case 5:
				ARFDieEffect = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 15:
				ARFLookAtTarget = reset;
				break;
			case 17:
				ARFNotifyDeath = reset;
				break;
			case 18:
				ARFPetLoseExperience = reset;
				break;
			case 20:
				ARFSeekTarget = reset;
				break;
			case 21:
				ARFStartAnimation = reset;
				break;
			case 23:
				ARFStop = reset;
				break;
			case 25:
				ARFTeleportToPlayer = reset;
				break;
			case 26:
				ARFWait = reset;
				break;
			case 29:
				DRFDuration = reset;
				break;
			case 36:
				DRFWhileAlive = reset;
				break;
			case 37:
				DRFWhileHaveRockets = reset;
				break;
			case 38:
				DRFWhileHealth = reset;
				break;
			case 40:
				DRFWhileNotHealth = reset;
				break;
			case 43:
				DRFWhileTargetAlive = reset;
				break;
			case 44:
				DRFWhileTargetInRange = reset;
				break;
			case 47:
				DRFWhileTargetNotInRange = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Binds handlers for each of the 21 ids, looking them up on the target by the member name
	/// given next to each id; the names end in Action or Decorator.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// Nothing is bound for a null target, so the existing delegates stay as they were.
		if (target == null) return;
		base.ReflectForwards(target, 1, "AttackAction");
		base.ReflectForwards(target, 2, "AttackMechRocketAction");
		base.ReflectForwards(target, 4, "DestroyAction");
		base.ReflectForwards(target, 5, "DieEffectAction");
		base.ReflectForwards(target, 9, "EvadeTargetAction");
		base.ReflectForwards(target, 15, "LookAtTargetAction");
		base.ReflectForwards(target, 17, "NotifyDeathAction");
		base.ReflectForwards(target, 18, "PetLoseExperienceAction");
		base.ReflectForwards(target, 20, "SeekTargetAction");
		base.ReflectForwards(target, 21, "StartAnimationAction");
		base.ReflectForwards(target, 23, "StopAction");
		base.ReflectForwards(target, 25, "TeleportToPlayerAction");
		base.ReflectForwards(target, 26, "WaitAction");
		base.ReflectForwards(target, 29, "DurationDecorator");
		base.ReflectForwards(target, 36, "WhileAliveDecorator");
		base.ReflectForwards(target, 37, "WhileHaveRocketsDecorator");
		base.ReflectForwards(target, 38, "WhileHealthDecorator");
		base.ReflectForwards(target, 40, "WhileNotHealthDecorator");
		base.ReflectForwards(target, 43, "WhileTargetAliveDecorator");
		base.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
		base.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
	}
	/// <summary>
	/// Passes each of the 63 delegate slots by reference, together with the target, to
	/// Resources.ClearDelegate; the order follows the field declarations rather than the ids.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackMechRocket, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackMechRocket, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackMechRocket, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHaveRockets, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHaveRockets, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHaveRockets, target);
	}
	/// <summary>
	/// A sequence of two children: WhileAlive, then the ref4 sub-tree. A child that succeeds only
	/// moves the cursor and reports Running, so each child starts on a later Tick. With idx0 at 0
	/// and Tick1 returning Success, idx0 becomes 1 and the root returns Running; the next Tick runs
	/// Tick4, and its Success brings idx0 to 2, resets the root and returns Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender) // Root
	{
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
	// A cursor past the last child can only be left over from earlier state, so the root resets
	// itself and reports Success.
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
			Reset0(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
	// Running, or any other value, keeps the cursor where it is so the same child is ticked again
	// next time.
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// The rst0 guard makes repeated resets cheap and harmless. Children are reset in declaration
	/// order before the flag is cleared.
	/// </summary>
	private void Reset0(Tree sender) // Root
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}
	/// <summary>
	/// Decorator node for id 36. The handler's result chooses the branch. Success ticks the child
	/// sequence and passes on its final result. Failure ends the node and reports Success, so the
	/// parent sequence moves on. Running ticks the child while keeping the node alive.
	/// </summary>
	private BehaveResult Tick1(Tree sender) // DWhileAlive
	{
		rst1 = true;
		SetActiveComponent(1);
// The call goes through the sender rather than this instance, so handlers bound on the sender tree
// decide the result; init1 is true only on the node's first tick since its last reset.
BehaveResult result = sender.TickAgent(36, init1, sender, string.Empty, 0);
// Set after the handler has returned.
sender.LastTickedDecorator = 36;
switch (result)
{
	// A child that finishes also ends the decorator; a child that is still running clears init1 so
	// the init handler is skipped on the next tick.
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
				init1 = false;
				return BehaveResult.Running;
		}
	// A failing check is reported upward as Success, not Failure; this lets Root go on to ref4
	// once the check stops holding.
	case BehaveResult.Failure:
		Reset1(sender);
		return BehaveResult.Success;
	// While the handler reports Running, the child is restarted each time it finishes. For
	// example, if Tick2 returns Success here, only Reset2 runs, idx2 goes back to 0, and the node
	// itself still reports Running.
	default:
		switch (Tick2(sender))
	{
		case BehaveResult.Success:
		case BehaveResult.Failure: Reset2(sender); break;
	}
		init1 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Restores init1 first, so the next run of this node calls the init handler again. It then
	/// resets the handler for id 36 and the child sequence.
	/// </summary>
	private void Reset1(Tree sender) // DWhileAlive
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(36, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// A two-step sequence of WhileTargetAlive then ref5, with the same cursor rules as Root: a
	/// finished step advances idx2 and reports Running, and the second success resets the node and
	/// reports Success.
	/// </summary>
	private BehaveResult Tick2(Tree sender) // Seq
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
		// For example, idx2 goes 0 to 1 after Tick3 succeeds and Running is returned; idx2
		// reaching 2 after Tick5 succeeds ends the sequence.
		idx2++;
		if (idx2 >= 2)
		{
			Reset2(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset2(sender);
		return BehaveResult.Failure;
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets both children regardless of which one was active; each child's own rst flag decides
	/// whether any work is done.
	/// </summary>
	private void Reset2(Tree sender) // Seq
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	/// <summary>
	/// Decorator node for id 43, wrapping the health branch sequence. It has the same Success,
	/// Failure and Running handling as Tick1, using init3.
	/// </summary>
	private BehaveResult Tick3(Tree sender) // DWhileTargetAlive
	{
		rst3 = true;
		SetActiveComponent(3);
BehaveResult result = sender.TickAgent(43, init3, sender, string.Empty, 0);
sender.LastTickedDecorator = 43;
switch (result)
{
	case BehaveResult.Success:
switch (Tick6(sender))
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
		switch (Tick6(sender))
	{
		case BehaveResult.Success:
		case BehaveResult.Failure: Reset6(sender); break;
	}
		init3 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets the id 43 handler and then the health sequence below it.
	/// </summary>
	private void Reset3(Tree sender) // DWhileTargetAlive
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(43, sender, string.Empty, 0);
		Reset6(sender);
		rst3 = false;
	}
	/// <summary>
	/// Ticks ref4 with the sender's agent, sender and data, not with this tree's own fields. A
	/// finished sub-tree is reset at once, so the next entry starts it from the beginning.
	/// </summary>
	private BehaveResult Tick4(Tree sender) // TreeRef
	{
		rst4 = true;
		SetActiveComponent(4);
		// The sender itself is passed on, so decorator handlers inside the sub-tree dispatch
		// through the same sender.
		BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (result)
{
	case BehaveResult.Success:
		Reset4(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset4(sender);
		return BehaveResult.Failure;
	// Any result that is neither Success nor Failure is passed up as Running.
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Calls into ref4 only if Tick4 ran since the last reset.
	/// </summary>
	private void Reset4(Tree sender) // TreeRef
	{
		if (!rst4) return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	/// <summary>
	/// Second step of the WhileAlive sequence; it runs only after the WhileTargetAlive step has
	/// succeeded.
	/// </summary>
	private BehaveResult Tick5(Tree sender) // TreeRef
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
	/// <summary>
	/// Guarded by rst5 in the same way as the other tree references.
	/// </summary>
	private void Reset5(Tree sender) // TreeRef
	{
		if (!rst5) return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}
	/// <summary>
	/// A sequence of WhileHealth then WhileNotHealth. Because a decorator whose check fails reports
	/// Success, a failing health check moves the cursor straight on to the second step.
	/// </summary>
	private BehaveResult Tick6(Tree sender) // Seq
	{
		rst6 = true;
		SetActiveComponent(6);
BehaveResult result;
switch (idx6)
{
	case 0:
		result = Tick7(sender);
		break;
	case 1:
		result = Tick9(sender);
		break;
	default:
		Reset6(sender);
		return BehaveResult.Success;
}
switch (result)
{
	case BehaveResult.Success:
		idx6++;
		if (idx6 >= 2)
		{
			Reset6(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset6(sender);
		return BehaveResult.Failure;
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets WhileHealth and WhileNotHealth together with everything under them.
	/// </summary>
	private void Reset6(Tree sender) // Seq
	{
		if (!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		rst6 = false;
	}
	/// <summary>
	/// Decorator node for id 38, with a fixed float parameter of 0.1 and the same branch handling
	/// as Tick1. It wraps the range-based sequence.
	/// </summary>
	private BehaveResult Tick7(Tree sender) // DWhileHealth
	{
		rst7 = true;
		SetActiveComponent(7);
// The same 0.1 is passed to ResetAgent in Reset7, so the handler sees matching parameters on tick
// and on reset.
BehaveResult result = sender.TickAgent(38, init7, sender, string.Empty, 0.1f);
sender.LastTickedDecorator = 38;
switch (result)
{
	case BehaveResult.Success:
switch (Tick8(sender))
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				init7 = false;
				return BehaveResult.Running;
		}
	case BehaveResult.Failure:
		Reset7(sender);
		return BehaveResult.Success;
	default:
		switch (Tick8(sender))
	{
		case BehaveResult.Success:
		case BehaveResult.Failure: Reset8(sender); break;
	}
		init7 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Restores init7 before resetting the handler so that a handler reset which re-enters
	/// TickAgent would see a fresh node.
	/// </summary>
	private void Reset7(Tree sender) // DWhileHealth
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.1f);
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// A sequence of WhileTargetNotInRange then WhileTargetInRange, with the same cursor rules as
	/// Root.
	/// </summary>
	private BehaveResult Tick8(Tree sender) // Seq
	{
		rst8 = true;
		SetActiveComponent(8);
BehaveResult result;
switch (idx8)
{
	case 0:
		result = Tick11(sender);
		break;
	case 1:
		result = Tick16(sender);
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
			Reset8(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset8(sender);
		return BehaveResult.Failure;
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets both range decorators and their sub-branches.
	/// </summary>
	private void Reset8(Tree sender) // Seq
	{
		if (!rst8) return;
		idx8 = 0;
		Reset11(sender);
		Reset16(sender);
		rst8 = false;
	}
	/// <summary>
	/// Decorator node for id 40 with float parameter 0.1; while its check holds it keeps running
	/// ref10.
	/// </summary>
	private BehaveResult Tick9(Tree sender) // DWhileNotHealth
	{
		rst9 = true;
		SetActiveComponent(9);
BehaveResult result = sender.TickAgent(40, init9, sender, string.Empty, 0.1f);
sender.LastTickedDecorator = 40;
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
	// A failing check completes this step of the Tick6 sequence, which then succeeds as a whole.
	case BehaveResult.Failure:
		Reset9(sender);
		return BehaveResult.Success;
	default:
		switch (Tick10(sender))
	{
		case BehaveResult.Success:
		case BehaveResult.Failure: Reset10(sender); break;
	}
		init9 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets the id 40 handler with the same 0.1 parameter, then the ref10 sub-tree.
	/// </summary>
	private void Reset9(Tree sender) // DWhileNotHealth
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.1f);
		Reset10(sender);
		rst9 = false;
	}
	/// <summary>
	/// Sole child of WhileNotHealth. It is restarted by Tick9's Running branch each time it
	/// finishes.
	/// </summary>
	private BehaveResult Tick10(Tree sender) // TreeRef
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (result)
{
	case BehaveResult.Success:
		Reset10(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset10(sender);
		return BehaveResult.Failure;
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Guarded by rst10; this does nothing if Tick10 has not run since the last reset.
	/// </summary>
	private void Reset10(Tree sender) // TreeRef
	{
		if (!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	/// <summary>
	/// Decorator node for id 47 with float parameter 10, wrapping the rocket sequence. A failing
	/// check reports Success so Tick8 can move on to WhileTargetInRange.
	/// </summary>
	private BehaveResult Tick11(Tree sender) // DWhileTargetNotInRange
	{
		rst11 = true;
		SetActiveComponent(11);
// The same parameter of 10 is also used by the id 44 node in Tick16 and by both nodes' resets.
BehaveResult result = sender.TickAgent(47, init11, sender, string.Empty, 10);
sender.LastTickedDecorator = 47;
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
		case BehaveResult.Failure: Reset12(sender); break;
	}
		init11 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets the id 47 handler, then the rocket sequence.
	/// </summary>
	private void Reset11(Tree sender) // DWhileTargetNotInRange
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(47, sender, string.Empty, 10);
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// A sequence of WhileHaveRockets then ref15. Since the decorator turns a failed check into
	/// Success, ref15 is reached either after the rocket branch completes or as soon as its check
	/// fails.
	/// </summary>
	private BehaveResult Tick12(Tree sender) // Seq
	{
		rst12 = true;
		SetActiveComponent(12);
BehaveResult result;
switch (idx12)
{
	case 0:
		result = Tick13(sender);
		break;
	case 1:
		result = Tick15(sender);
		break;
	default:
		Reset12(sender);
		return BehaveResult.Success;
}
switch (result)
{
	case BehaveResult.Success:
		idx12++;
		if (idx12 >= 2)
		{
			Reset12(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset12(sender);
		return BehaveResult.Failure;
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets both children; a child that was never ticked returns at its rst guard.
	/// </summary>
	private void Reset12(Tree sender) // Seq
	{
		if (!rst12) return;
		idx12 = 0;
		Reset13(sender);
		Reset15(sender);
		rst12 = false;
	}
	/// <summary>
	/// Decorator node for id 37 with float parameter 0, wrapping ref14, with the same branch
	/// handling as Tick1.
	/// </summary>
	private BehaveResult Tick13(Tree sender) // DWhileHaveRockets
	{
		rst13 = true;
		SetActiveComponent(13);
// init13 is true here only on the first tick after construction or after Reset13.
BehaveResult result = sender.TickAgent(37, init13, sender, string.Empty, 0);
sender.LastTickedDecorator = 37;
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
		case BehaveResult.Failure: Reset14(sender); break;
	}
		init13 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets the id 37 handler, then ref14.
	/// </summary>
	private void Reset13(Tree sender) // DWhileHaveRockets
	{
		if (!rst13) return;
		init13 = true;
		sender.ResetAgent(37, sender, string.Empty, 0);
		Reset14(sender);
		rst13 = false;
	}
	/// <summary>
	/// Sub-tree run while the id 37 check holds; it is restarted by Tick13 each time it finishes.
	/// </summary>
	private BehaveResult Tick14(Tree sender) // TreeRef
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
	/// <summary>
	/// Guarded by rst14.
	/// </summary>
	private void Reset14(Tree sender) // TreeRef
	{
		if (!rst14) return;
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
	/// <summary>
	/// Second step of the rocket sequence; a failure here fails Tick12, and that failure passes up
	/// through Tick11.
	/// </summary>
	private BehaveResult Tick15(Tree sender) // TreeRef
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (result)
{
	case BehaveResult.Success:
		Reset15(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset15(sender);
		return BehaveResult.Failure;
	default:
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Guarded by rst15.
	/// </summary>
	private void Reset15(Tree sender) // TreeRef
	{
		if (!rst15) return;
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
	/// <summary>
	/// Decorator node for id 44 with float parameter 10, wrapping ref17. It is the final step of
	/// the range sequence, so its completion completes Tick8.
	/// </summary>
	private BehaveResult Tick16(Tree sender) // DWhileTargetInRange
	{
		rst16 = true;
		SetActiveComponent(16);
BehaveResult result = sender.TickAgent(44, init16, sender, string.Empty, 10);
sender.LastTickedDecorator = 44;
switch (result)
{
	case BehaveResult.Success:
switch (Tick17(sender))
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				init16 = false;
				return BehaveResult.Running;
		}
	case BehaveResult.Failure:
		Reset16(sender);
		return BehaveResult.Success;
	default:
		switch (Tick17(sender))
	{
		case BehaveResult.Success:
		case BehaveResult.Failure: Reset17(sender); break;
	}
		init16 = false;
		return BehaveResult.Running;
}
	}
	/// <summary>
	/// Resets the id 44 handler with the same parameter of 10, then ref17.
	/// </summary>
	private void Reset16(Tree sender) // DWhileTargetInRange
	{
		if (!rst16) return;
		init16 = true;
		sender.ResetAgent(44, sender, string.Empty, 10);
		Reset17(sender);
		rst16 = false;
	}
	/// <summary>
	/// Sub-tree run while the id 44 check holds, passed the sender's agent and data like the other
	/// tree references.
	/// </summary>
	private BehaveResult Tick17(Tree sender) // TreeRef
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
	/// Last reset in the chain; it is reached from Reset16 and, through the nested resets, from
	/// Reset0.
	/// </summary>
	private void Reset17(Tree sender) // TreeRef
	{
		if (!rst17) return;
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}
}
#pragma warning restore 108
