/*
 * Drives one behaviour tree for an agent and reports Success, Failure or Running each time Tick is
 * called. The root is a two-step sequence: first a decorator with id 36 wrapping an inner
 * sequence, then subtree ref4. The inner sequence is a decorator with id 43 over subtree ref6,
 * followed by subtree ref5. Decorators and actions are evaluated through TickAgent and ResetAgent,
 * which route each of 23 numeric ids to a delegate bound by the Set*Forward methods or
 * ReflectForwards, and otherwise fall back to the sender's active agent. Node progress lives in
 * the idx, rst and init fields, so a Reset requested during a Tick is held back until that Tick
 * ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT46 : Behave.Runtime.Tree {
	/// <summary>
	/// activeFloatParameter, activeAgent and activeData hold values only while a TickAgent, Tick or
	/// Reset call is running; those methods set them back to 0, null and null before returning.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// id was set most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only for the length of a Tick call; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives while tickActive is true; Tick checks it once the step ends and
	/// then runs the deferred Reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Holds the init argument of the latest TickAgent call for TickInit; it is not cleared
	/// afterwards.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each id has three delegates, all null until bound. The AIF/DIF field is called by TickAgent
	/// only when init is true, and a Failure from it ends that call. The ATF/DTF field replaces the
	/// agent's Tick, and the ARF/DRF field replaces the agent's Reset.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFPetLoseExperience;
	private Behave.Runtime.TickForward ATFPetLoseExperience;
	private Behave.Runtime.ResetForward ARFPetLoseExperience;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	private Behave.Runtime.TickForward AIFStopFlying;
	private Behave.Runtime.TickForward ATFStopFlying;
	private Behave.Runtime.ResetForward ARFStopFlying;
	private Behave.Runtime.TickForward AIFTeleportToPlayer;
	private Behave.Runtime.TickForward ATFTeleportToPlayer;
	private Behave.Runtime.ResetForward ARFTeleportToPlayer;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward AIFAttackSnowballs;
	private Behave.Runtime.TickForward ATFAttackSnowballs;
	private Behave.Runtime.ResetForward ARFAttackSnowballs;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFFlyRandomDir;
	private Behave.Runtime.TickForward ATFFlyRandomDir;
	private Behave.Runtime.ResetForward ARFFlyRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	/// <summary>
	/// The D-prefixed triples belong to the decorator ids 29 to 43 and are handled the same way as
	/// the action triples above.
	/// </summary>
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFIfGrounded;
	private Behave.Runtime.TickForward DTFIfGrounded;
	private Behave.Runtime.ResetForward DRFIfGrounded;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileAlive;
	private Behave.Runtime.TickForward DTFWhileAlive;
	private Behave.Runtime.ResetForward DRFWhileAlive;
	private Behave.Runtime.TickForward DIFWhileTargetAlive;
	private Behave.Runtime.TickForward DTFWhileTargetAlive;
	private Behave.Runtime.ResetForward DRFWhileTargetAlive;

	/// <summary>
	/// Cursor into the root sequence: 0 means the decorator-36 branch runs next, and 1 means
	/// subtree ref4 runs next.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN. ResetN therefore does nothing
	/// for a node that has not run since its last reset, which avoids ResetAgent and subtree Reset
	/// calls on untouched branches.
	/// </summary>
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// Cursor into the inner sequence: 0 means the decorator-43 branch and 1 means subtree ref5.
	/// </summary>
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	/// <summary>
	/// Stays -1 until the first tick; after that it holds the number (0 to 6) of the node most
	/// recently entered by a TickN method.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Is -1 whenever no TickAgent or ResetAgent dispatch is in progress.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Can be set from outside through ActiveContext; Reset returns it to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// init1 and init3 stay true until their decorator has a tick that ends Running. They are
	/// passed as TickAgent's init argument, so the init delegate runs on the first tick after every
	/// reset of that decorator.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Each subtree is created once with no agent and reused across ticks. Its progress is kept
	/// inside the instance and rewound only by Reset4, Reset5 or Reset6.
	/// </summary>
	private BTBehaviourLibraryPetsT56 ref4 = new BTBehaviourLibraryPetsT56();
	private BTBehaviourLibraryPetsT67 ref5 = new BTBehaviourLibraryPetsT67();
	private BTBehaviourLibraryPetsT53 ref6 = new BTBehaviourLibraryPetsT53();
	/// <summary>
	/// Neither calls base.Init nor binds any forwards. Every id therefore uses the sender's agent
	/// until delegates are set.
	/// </summary>
	internal BTBehaviourLibraryPetsT46() {
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// Initialises the base tree with the agent. When reflectAgent is true, it then passes the
	/// agent to ReflectForwards so the 23 named members are bound by id.
	/// </summary>
	internal BTBehaviourLibraryPetsT46(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent fixed to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT46(Behave.Runtime.IAgent agent) : this(agent, true) {
	}
	/// <summary>
	/// Reports the enum type whose values name this tree's action ids.
	/// </summary>
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	public override bool TickActive {
		get {
			return tickActive;
		}
	}
	/// <summary>
	/// Casts between the base class's int and ContextType with no range check, so an int outside
	/// the enum is stored as is.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	public override float Frequency {
		get {
			return 3f;
		}
	}
	public override int ActiveID {
		get {
			return activeID;
		}
	}
	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}
	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}
	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}
	public override object ActiveData {
		get {
			return activeData;
		}
	}
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked mixes action and decorator
	/// ids in the order they were written.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	/// <summary>
	/// A fixed name that ToString also returns.
	/// </summary>
	public override string Name {
		get {
			return "LAVA/LavaChaseEnemy1";
		}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	public override bool TickInit {
		get {
			return init;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	public override int DataSize {
		get {
			return 731;
		}
	}
	public override bool DebugAvailable {
		get {
			return false;
		}
	}
	/// <summary>
	/// This tree carries no embedded asset bytes and reports no debug support.
	/// </summary>
	public override byte[] AssetData {
		get {
			return null;
		}
	}
	/// <summary>
	/// Always reports plugged; the setter discards whatever is assigned.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}
	/// <summary>
	/// Records the node being entered and exposes its subtree as ActiveReferenceTree. Component 4
	/// maps to ref4, 5 to ref5 and 6 to ref6; any other number, such as the sequences and
	/// decorators 0 to 3, maps to null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		case 4:
			activeReferenceTree = ref4;
			break;
		case 5:
			activeReferenceTree = ref5;
			break;
		case 6:
			activeReferenceTree = ref6;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// Advances the tree by one step. The agent and data are kept only for the length of the call
	/// so the properties report them while nodes run. Any Reset that arrives during Tick0 is
	/// replayed afterwards with the same agent, sender and data, so node state is never cleared
	/// halfway through a step.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The active fields are cleared before this point, but Reset sets them again from its own
		// arguments while it runs.
		if(resetRequest) {
			Reset(agent, sender, data);
		}
		return r;
	}
	/// <summary>
	/// Returns ticked nodes to their start by cascading from Reset0 down to Reset6, each step
	/// guarded by its rst flag. It then sets the last-ticked ids and the context back to Unknown.
	/// If called during Tick, it only records the request and returns.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Only the typed fields are cleared here; lastTicked keeps its value until one of the
		// setters writes it again.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Evaluates one action or decorator by id. For a known id with init true, an init delegate
	/// returning Failure ends the call with Failure and skips the tick. Otherwise the tick delegate
	/// runs, or sender.ActiveAgent.Tick(sender) runs if none is bound. Example: id 36 with init
	/// true, DIFWhileAlive returning Running and DTFWhileAlive null gives whatever the agent's Tick
	/// returns.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		// Stored before the dispatch so delegates and the agent can read ActiveID, TickInit and
		// the parameters during their call.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case 23:
			// Every case repeats this three-way pattern. A new id needs a case here and matching
			// cases in ResetAgent, SetInitForward, SetTickForward, SetResetForward and
			// ReflectForwards.
			if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFStop != null) {
				r = ATFStop(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFStartAnimation != null) {
				r = ATFStartAnimation(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFWait != null) {
				r = ATFWait(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 5:
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFDieEffect != null) {
				r = ATFDieEffect(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17:
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFNotifyDeath != null) {
				r = ATFNotifyDeath(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 18:
			if(init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFPetLoseExperience != null) {
				r = ATFPetLoseExperience(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4:
			if(init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFDestroy != null) {
				r = ATFDestroy(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if(init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFStopFlying != null) {
				r = ATFStopFlying(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if(init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFTeleportToPlayer != null) {
				r = ATFTeleportToPlayer(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20:
			if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFSeekTarget != null) {
				r = ATFSeekTarget(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFAttack != null) {
				r = ATFAttack(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFEnableBreath != null) {
				r = ATFEnableBreath(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 3:
			if(init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFAttackSnowballs != null) {
				r = ATFAttackSnowballs(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9:
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFEvadeTarget != null) {
				r = ATFEvadeTarget(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFFlyRandomDir != null) {
				r = ATFFlyRandomDir(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 13:
			if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(ATFFlyRandomDirHorisontal != null) {
				r = ATFFlyRandomDirHorisontal(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 32:
			if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFIfNotFlying != null) {
				r = DTFIfNotFlying(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 30:
			if(init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFIfFlying != null) {
				r = DTFIfFlying(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34:
			if(init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFIfRandom != null) {
				r = DTFIfRandom(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 31:
			if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFIfGrounded != null) {
				r = DTFIfGrounded(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFDuration != null) {
				r = DTFDuration(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 36:
			if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFWhileAlive != null) {
				r = DTFWhileAlive(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 43:
			if(init && DIFWhileTargetAlive != null && DIFWhileTargetAlive(sender) == Behave.Runtime.BehaveResult.Failure) {
				r = Behave.Runtime.BehaveResult.Failure;
			} else if(DTFWhileTargetAlive != null) {
				r = DTFWhileTargetAlive(sender);
			} else {
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id without a case is logged and treated as Failure, so the calling node reacts as if
		// the action had failed.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id + "");
			r = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Cleared after every dispatch, including the error path.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return r;
	}
	/// <summary>
	/// Resets one action or decorator by id. A bound reset delegate replaces the agent's Reset
	/// entirely; otherwise sender.ActiveAgent.Reset(sender) is called. Unknown ids are not logged
	/// and also end at the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id) {
		case 23:
			// This early return clears only activeID, so ActiveStringParameter and
			// ActiveFloatParameter keep the passed values until the next TickAgent or ResetAgent
			// overwrites them.
			if(ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 21:
			if(ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if(ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 5:
			if(ARFDieEffect != null) {
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if(ARFNotifyDeath != null) {
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if(ARFPetLoseExperience != null) {
				ARFPetLoseExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case 4:
			if(ARFDestroy != null) {
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if(ARFStopFlying != null) {
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if(ARFTeleportToPlayer != null) {
				ARFTeleportToPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if(ARFSeekTarget != null) {
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 1:
			if(ARFAttack != null) {
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if(ARFEnableBreath != null) {
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		case 3:
			if(ARFAttackSnowballs != null) {
				ARFAttackSnowballs(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if(ARFEvadeTarget != null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if(ARFFlyRandomDir != null) {
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if(ARFFlyRandomDirHorisontal != null) {
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 32:
			if(DRFIfNotFlying != null) {
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 30:
			if(DRFIfFlying != null) {
				DRFIfFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if(DRFIfRandom != null) {
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		case 31:
			if(DRFIfGrounded != null) {
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if(DRFDuration != null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 36:
			if(DRFWhileAlive != null) {
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		case 43:
			if(DRFWhileTargetAlive != null) {
				DRFWhileTargetAlive(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached when no reset delegate is bound for the id or the id has no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Stores the init delegate for a known id and returns true. It returns false and stores
	/// nothing for any other id. Passing null unbinds the delegate, after which TickAgent skips the
	/// init check for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
		case 23:
			AIFStop = init;
			break;
		case 21:
			AIFStartAnimation = init;
			break;
		case 26:
			AIFWait = init;
			break;
		case 5:
			AIFDieEffect = init;
			break;
		case 17:
			AIFNotifyDeath = init;
			break;
		case 18:
			AIFPetLoseExperience = init;
			break;
		case 4:
			AIFDestroy = init;
			break;
		case 24:
			AIFStopFlying = init;
			break;
		case 25:
			AIFTeleportToPlayer = init;
			break;
		case 20:
			AIFSeekTarget = init;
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
		case 12:
			AIFFlyRandomDir = init;
			break;
		case 13:
			AIFFlyRandomDirHorisontal = init;
			break;
		case 32:
			DIFIfNotFlying = init;
			break;
		case 30:
			DIFIfFlying = init;
			break;
		case 34:
			DIFIfRandom = init;
			break;
		case 31:
			DIFIfGrounded = init;
			break;
		case 29:
			DIFDuration = init;
			break;
		case 36:
			DIFWhileAlive = init;
			break;
		case 43:
			DIFWhileTargetAlive = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Stores the tick delegate for a known id and returns true; unknown ids return false. A null
	/// delegate makes TickAgent fall back to the sender's agent for that id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch(id) {
		case 23:
			ATFStop = tick;
			break;
		case 21:
			ATFStartAnimation = tick;
			break;
		case 26:
			ATFWait = tick;
			break;
		case 5:
			ATFDieEffect = tick;
			break;
		case 17:
			ATFNotifyDeath = tick;
			break;
		case 18:
			ATFPetLoseExperience = tick;
			break;
		case 4:
			ATFDestroy = tick;
			break;
		case 24:
			ATFStopFlying = tick;
			break;
		case 25:
			ATFTeleportToPlayer = tick;
			break;
		case 20:
			ATFSeekTarget = tick;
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
		case 12:
			ATFFlyRandomDir = tick;
			break;
		case 13:
			ATFFlyRandomDirHorisontal = tick;
			break;
		case 32:
			DTFIfNotFlying = tick;
			break;
		case 30:
			DTFIfFlying = tick;
			break;
		case 34:
			DTFIfRandom = tick;
			break;
		case 31:
			DTFIfGrounded = tick;
			break;
		case 29:
			DTFDuration = tick;
			break;
		case 36:
			DTFWhileAlive = tick;
			break;
		case 43:
			DTFWhileTargetAlive = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Stores the reset delegate for a known id and returns true; unknown ids return false. A null
	/// delegate makes ResetAgent fall back to the sender's agent for that id.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
		case 23:
			ARFStop = reset;
			break;
		case 21:
			ARFStartAnimation = reset;
			break;
		case 26:
			ARFWait = reset;
			break;
		case 5:
			ARFDieEffect = reset;
			break;
		case 17:
			ARFNotifyDeath = reset;
			break;
		case 18:
			ARFPetLoseExperience = reset;
			break;
		case 4:
			ARFDestroy = reset;
			break;
		case 24:
			ARFStopFlying = reset;
			break;
		case 25:
			ARFTeleportToPlayer = reset;
			break;
		case 20:
			ARFSeekTarget = reset;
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
		case 12:
			ARFFlyRandomDir = reset;
			break;
		case 13:
			ARFFlyRandomDirHorisontal = reset;
			break;
		case 32:
			DRFIfNotFlying = reset;
			break;
		case 30:
			DRFIfFlying = reset;
			break;
		case 34:
			DRFIfRandom = reset;
			break;
		case 31:
			DRFIfGrounded = reset;
			break;
		case 29:
			DRFDuration = reset;
			break;
		case 36:
			DRFWhileAlive = reset;
			break;
		case 43:
			DRFWhileTargetAlive = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Pairs each of the 23 ids with a member name and passes both to the base class; a null target
	/// binds nothing. The pairs must agree with the TickAgent cases; for example, id 36 is paired
	/// with WhileAliveDecorator, the same id TickAgent routes to the WhileAlive delegates.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 5, "DieEffectAction");
			base.ReflectForwards(target, 17, "NotifyDeathAction");
			base.ReflectForwards(target, 18, "PetLoseExperienceAction");
			base.ReflectForwards(target, 4, "DestroyAction");
			base.ReflectForwards(target, 24, "StopFlyingAction");
			base.ReflectForwards(target, 25, "TeleportToPlayerAction");
			base.ReflectForwards(target, 20, "SeekTargetAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 8, "EnableBreathAction");
			base.ReflectForwards(target, 3, "AttackSnowballsAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 12, "FlyRandomDirAction");
			base.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, 32, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 30, "IfFlyingDecorator");
			base.ReflectForwards(target, 34, "IfRandomDecorator");
			base.ReflectForwards(target, 31, "IfGroundedDecorator");
			base.ReflectForwards(target, 29, "DurationDecorator");
			base.ReflectForwards(target, 36, "WhileAliveDecorator");
			base.ReflectForwards(target, 43, "WhileTargetAliveDecorator");
		}
	}
	/// <summary>
	/// Passes all 69 delegate fields by reference to Resources.ClearDelegate together with target,
	/// one init, tick and reset field per id. Unlike ReflectForwards, it does not check target for
	/// null first.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetAlive, target);
	}
	/// <summary>
	/// Root sequence over two children. A child Success advances idx0 but still returns Running, so
	/// the next child starts on the following Tick. Any child Failure resets the whole sequence and
	/// returns Failure. Example: Tick1 succeeds, returning Running with idx0=1; ref4 runs,
	/// returning Running; ref4 succeeds, making idx0=2, so Reset0 runs and Success is returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		// Set before a child runs so that a Reset0 reached during this step actually clears state
		// instead of being skipped.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _r;
		switch(idx0) {
		case 0:
			_r = Tick1(sender);
			break;
		case 1:
			_r = Tick4(sender);
			break;
		// An idx0 outside 0..1 counts as finished: the sequence is reset and reports Success.
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			if(idx0 >= 2) {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds idx0 and resets both children, each of which skips itself if it has not been ticked.
	/// It does nothing at all unless the root ran since the last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if(!this.rst0) {
			return;
		}
		this.idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		this.rst0 = false;
	}
	/// <summary>
	/// Decorator 36 over the inner sequence, evaluated through sender.TickAgent so the sender's
	/// delegates or agent answer. On Success the child is ticked and its final result is passed up.
	/// On Failure the child is skipped and Success is returned, so the root moves on to ref4. On
	/// Running the child is ticked and, if it finishes, only the child is reset, so it restarts
	/// next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		this.rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _r = sender.TickAgent(36, init1, sender, string.Empty, 0.0f);
		// Written on the sender after the call, so the sender's LastTicked shows 36 even if the
		// decorator's delegate set other ids meanwhile.
		sender.LastTickedDecorator = 36;
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			switch(Tick2(sender)) {
			case Behave.Runtime.BehaveResult.Success:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// Cleared only when the node stays Running; finishing paths call Reset1, which sets
			// init1 back to true.
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
			switch(Tick2(sender)) {
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restores init1 so the next Tick1 passes init true, lets the sender reset decorator 36, then
	/// rewinds the inner sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if(!this.rst1) {
			return;
		}
		this.init1 = true;
		sender.ResetAgent(36, sender, string.Empty, 0.0f);
		Reset2(sender);
		this.rst1 = false;
	}
	/// <summary>
	/// Inner sequence with the same stepping rules as Tick0. At idx2 0 the decorator-43 branch
	/// runs, and at 1 subtree ref5 runs; one child advances per Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		this.rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _r;
		switch(idx2) {
		case 0:
			_r = Tick3(sender);
			break;
		case 1:
			_r = Tick5(sender);
			break;
		default:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			idx2++;
			if(idx2 >= 2) {
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Rewinds idx2 and resets both children, but only if this sequence ran since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if(!this.rst2) {
			return;
		}
		this.idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		this.rst2 = false;
	}
	/// <summary>
	/// Decorator 43 over subtree ref6, handled like Tick1. A Failure from the decorator becomes
	/// Success, so the inner sequence continues to ref5. While the decorator reports Running, ref6
	/// is reset each time it finishes and so starts over.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		this.rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult _r = sender.TickAgent(43, init3, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 43;
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			switch(Tick6(sender)) {
			case Behave.Runtime.BehaveResult.Success:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
			switch(Tick6(sender)) {
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restores init3, lets the sender reset decorator 43, then resets ref6.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if(!this.rst3) {
			return;
		}
		this.init3 = true;
		sender.ResetAgent(43, sender, string.Empty, 0.0f);
		Reset6(sender);
		this.rst3 = false;
	}
	/// <summary>
	/// Hands the step to subtree ref4, passing the sender's agent and data rather than this tree's
	/// own fields. Running is passed up unchanged; a final result resets the subtree before it is
	/// returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		this.rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult _r = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref4 with the sender's agent and data, but only if Tick4 ran since the last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
		if(!this.rst4) {
			return;
		}
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst4 = false;
	}
	/// <summary>
	/// Same leaf pattern as Tick4, applied to subtree ref5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		this.rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _r = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref5 only if Tick5 ran since the last reset.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender) {
		if(!this.rst5) {
			return;
		}
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst5 = false;
	}
	/// <summary>
	/// Same leaf pattern as Tick4, applied to subtree ref6, which sits under decorator 43.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		this.rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult _r = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_r) {
		case Behave.Runtime.BehaveResult.Success:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref6 only if Tick6 ran since the last reset. Both Reset3 and Tick3's Running branch
	/// reach it.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender) {
		if(!this.rst6) {
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst6 = false;
	}
}
