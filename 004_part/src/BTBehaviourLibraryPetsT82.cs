/*
 * Runs one fixed behaviour tree for a pet agent and hands each leaf's work to delegates bound from
 * an agent object. Tick and Reset are the public entry points. Tick0 walks nested sequences and
 * decorators, and each leaf calls sender.TickAgent with an action or decorator id. TickAgent then
 * picks the init, tick or reset delegate stored for that id, or falls back to the sender's active
 * agent. The Set*Forward methods, ReflectForwards and ResetForwards fill and clear those delegate
 * fields. Per-node state (sequence indexes, reset and init flags, three subtree instances)
 * persists between calls, so a running branch resumes on the next tick until a reset clears it.
 */
using System;
using Behave.Runtime;
/// <summary>
/// A Tree whose shape is fixed in code: a two-step root sequence whose first step is guarded by
/// WHILE_ALIVE and whose second step is the subtree in ref5. The guarded step nests a further
/// sequence, more decorators, a SEEK_TARGET leaf and the subtrees in ref4 and ref10.
/// </summary>
public class BTBehaviourLibraryPetsT82: Tree {
  /// <summary>
  /// Float argument of the TickAgent or ResetAgent call in progress; TickAgent sets it back to 0
  /// when it returns.
  /// </summary>
  private float activeFloatParameter;
  /// <summary>
  /// Agent and data passed to Tick or Reset; both are set only for the length of that call and set
  /// back to null afterwards.
  /// </summary>
  private IAgent activeAgent;
  private Object activeData;
  /// <summary>
  /// Subtree chosen by the latest SetActiveComponent call, or null when the active node is not one
  /// of the reference nodes.
  /// </summary>
  private Tree activeReferenceTree;
  /// <summary>
  /// Value of Resources.Time taken at the start of the latest Tick.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Id of whichever action or decorator was recorded last through LastTickedAction or
  /// LastTickedDecorator.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// True only while Tick is running Tick0; Reset reads it to decide whether to defer.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set when Reset arrives during a tick; Tick carries out the deferred reset once Tick0 has
  /// returned.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Init flag of the TickAgent call in progress, exposed through TickInit.
  /// </summary>
  private bool init;
  /// <summary>
  /// Delegates kept per library id. AIF/DIF delegates run when TickAgent is called with init set,
  /// ATF/DTF delegates give the tick result, and ARF/DRF delegates handle resets. The A prefix is
  /// for actions and the D prefix for decorators. A null field makes TickAgent and ResetAgent fall
  /// back to the sender's active agent.
  /// </summary>
  private TickForward AIFStop;
  private TickForward ATFStop;
  private ResetForward ARFStop;
  private TickForward AIFWait;
  private TickForward ATFWait;
  private ResetForward ARFWait;
  private TickForward AIFDieEffect;
  private TickForward ATFDieEffect;
  private ResetForward ARFDieEffect;
  private TickForward AIFTeleportToPlayer;
  private TickForward ATFTeleportToPlayer;
  private ResetForward ARFTeleportToPlayer;
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;
  private TickForward AIFNotifyDeath;
  private TickForward ATFNotifyDeath;
  private ResetForward ARFNotifyDeath;
  private TickForward AIFPetLoseExperience;
  private TickForward ATFPetLoseExperience;
  private ResetForward ARFPetLoseExperience;
  private TickForward AIFDestroy;
  private TickForward ATFDestroy;
  private ResetForward ARFDestroy;
  private TickForward AIFStopFlying;
  private TickForward ATFStopFlying;
  private ResetForward ARFStopFlying;
  private TickForward AIFFly;
  private TickForward ATFFly;
  private ResetForward ARFFly;
  private TickForward AIFSeekTarget;
  private TickForward ATFSeekTarget;
  private ResetForward ARFSeekTarget;
  private TickForward AIFLookAtTarget;
  private TickForward ATFLookAtTarget;
  private ResetForward ARFLookAtTarget;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward AIFAttackSnowballs;
  private TickForward ATFAttackSnowballs;
  private ResetForward ARFAttackSnowballs;
  private TickForward AIFFlyRandomDir;
  private TickForward ATFFlyRandomDir;
  private ResetForward ARFFlyRandomDir;
  private TickForward AIFFlyRandomDirHorisontal;
  private TickForward ATFFlyRandomDirHorisontal;
  private ResetForward ARFFlyRandomDirHorisontal;
  /// <summary>
  /// Decorator delegates, used by TickAgent and ResetAgent in exactly the same way as the action
  /// delegates above.
  /// </summary>
  private TickForward DIFIfNotFlying;
  private TickForward DTFIfNotFlying;
  private ResetForward DRFIfNotFlying;
  private TickForward DIFIfFlying;
  private TickForward DTFIfFlying;
  private ResetForward DRFIfFlying;
  private TickForward DIFWhileHealth;
  private TickForward DTFWhileHealth;
  private ResetForward DRFWhileHealth;
  private TickForward DIFWhileNotHealth;
  private TickForward DTFWhileNotHealth;
  private ResetForward DRFWhileNotHealth;
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  private TickForward DIFIfGrounded;
  private TickForward DTFIfGrounded;
  private ResetForward DRFIfGrounded;
  private TickForward DIFIfRandom;
  private TickForward DTFIfRandom;
  private ResetForward DRFIfRandom;
  private TickForward DIFWhileTargetNotInRange;
  private TickForward DTFWhileTargetNotInRange;
  private ResetForward DRFWhileTargetNotInRange;
  private TickForward DIFWhileTargetInRange;
  private TickForward DTFWhileTargetInRange;
  private ResetForward DRFWhileTargetInRange;
  private TickForward DIFWhileAlive;
  private TickForward DTFWhileAlive;
  private ResetForward DRFWhileAlive;
  private TickForward DIFWhileTargetAlive;
  private TickForward DTFWhileTargetAlive;
  private ResetForward DRFWhileTargetAlive;
  /// <summary>
  /// Next child of the root sequence in Tick0: 0 is the WHILE_ALIVE branch (Tick1), 1 is the ref5
  /// subtree (Tick5).
  /// </summary>
  private int idx0;
  /// <summary>
  /// Each rst flag marks that its node was ticked since its last reset. Each ResetN returns at once
  /// when its flag is false, so resetting an untouched node does nothing and repeated resets are
  /// harmless.
  /// </summary>
  private bool rst0;
  private bool rst1;
  /// <summary>
  /// Next child of the inner sequence in Tick2: 0 is the WHILE_TARGET_ALIVE branch, 1 is the ref4
  /// subtree.
  /// </summary>
  private int idx2;
  private bool rst2;
  private bool rst3;
  private bool rst4;
  private bool rst5;
  /// <summary>
  /// Next child of the sequence in Tick6: 0 is the WHILE_TARGET_IN_RANGE branch, 1 is the
  /// WHILE_TARGET_NOT_IN_RANGE branch.
  /// </summary>
  private int idx6;
  private bool rst6;
  private bool rst7;
  private bool rst8;
  private bool rst9;
  private bool rst10;
  /// <summary>
  /// Initialises the runtime and binds the tree to the agent through the base class. When
  /// reflectAgent is true, it also binds delegates from the agent object by member name through
  /// ReflectForwards.
  /// </summary>
  internal BTBehaviourLibraryPetsT82(IAgent agent, bool reflectAgent) {
    // Runtime set-up runs first in each constructor, before base.Init touches the agent.
    Behave.Runtime.Core.Init();
    if (resetRequest) {

    }
    base.Init(agent);
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }
  /// <summary>
  /// Shorthand that always reflects delegates from the agent.
  /// </summary>
  internal BTBehaviourLibraryPetsT82(IAgent agent): this(agent, true) {}
  /// <summary>
  /// -1 means no component and no library call is currently active.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  /// <summary>
  /// Context, last action and last decorator start as Unknown, and Reset returns them to Unknown.
  /// </summary>
  private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  /// <summary>
  /// Init flags for the decorator nodes 1, 3, 7 and 8 and the SEEK_TARGET leaf 9. True means the
  /// next TickAgent for that node is its first since a reset, so its init delegate gets the chance
  /// to run.
  /// </summary>
  private bool init1 = true;
  private bool init3 = true;
  /// <summary>
  /// Subtree instances for the reference nodes 4, 5 and 10. Each is created along with this tree,
  /// keeps its own running state, and is reset through Reset4, Reset5 and Reset10.
  /// </summary>
  private BTBehaviourLibraryPetsT91 ref4 = new BTBehaviourLibraryPetsT91();
  private BTBehaviourLibraryPetsT85 ref5 = new BTBehaviourLibraryPetsT85();
  private bool init7 = true;
  private bool init8 = true;
  private bool init9 = true;
  private BTBehaviourLibraryPetsT79 ref10 = new BTBehaviourLibraryPetsT79();
  /// <summary>
  /// Parameterless constructor: it only initialises the runtime and neither calls base.Init nor
  /// binds any delegates.
  /// </summary>
  internal BTBehaviourLibraryPetsT82() {
    Behave.Runtime.Core.Init();
  }
  /// <summary>
  /// Enum type that lists the action ids of this library.
  /// </summary>
  public override Type LibraryActions {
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
  /// Stored as the library's context enum; the setter casts whatever int it receives.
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
      return 3.0f;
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
  public override IAgent ActiveAgent {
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
  /// The setter also copies the id into lastTicked, so LastTicked reports whichever of an action or
  /// a decorator was set last. The tick nodes below set these on sender right after each TickAgent
  /// call.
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
    // Same pairing as LastTickedAction: writing a decorator id also overwrites lastTicked.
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
  /// The same string is returned by ToString.
  /// </summary>
  public override string Name {
    get { 
      return "PHENIX/PhenixChaseEnemy1"; 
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
  public override Tree ActiveReferenceTree {
    get {
      return activeReferenceTree; 
    }
  }
  public override int DataSize {
    get {
      return 693;
    }
  }
  public override bool DebugAvailable {
    get {
      return false;
    }
  }
  /// <summary>
  /// No asset bytes are supplied for this tree.
  /// </summary>
  public override byte [] AssetData {
    get {
      return null; 
    }
  }
  /// <summary>
  /// Always reads true; the setter discards the value it is given.
  /// </summary>
  public override bool Plugged {
    get {
      return true;
    }
    set {
    }
  }
  /// <summary>
  /// Records which node, numbered 0 to 10 as in the TickN methods, is being ticked. It points
  /// activeReferenceTree at the subtree for nodes 4, 5 and 10 and clears it for every other node.
  /// </summary>
  private void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
      case 4: activeReferenceTree = ref4; break;
      case 5: activeReferenceTree = ref5; break;
      case 10: activeReferenceTree = ref10; break;
      default: activeReferenceTree = null; break;
    }
  }
  /// <summary>
  /// Entry point for one tick. It publishes the agent and data for the length of Tick0, stamps
  /// lastTickTime, and then clears the agent and data. The result is Tick0's result for the root
  /// sequence.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    // While this is true, a Reset made from inside the tick is only recorded, so node state is
    // never cleared halfway through a traversal.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;
    BehaveResult ret = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // Carries out the reset deferred during Tick0, now that tickActive is false so Reset really
    // runs.
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return ret;
  }
  /// <summary>
  /// Resets every node ticked since the last reset, through Reset0's cascade, then sets last-ticked
  /// and context back to Unknown. When called mid-tick, it only sets resetRequest and returns.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data) {
    if (tickActive) {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    // The agent and data are published during Reset0 as during Tick0, since the nested resets read
    // them back through sender.
    activeAgent = agent;
    activeData = data;
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  }
  /// <summary>
  /// Dispatches one library call by id. On an init call, an init delegate that returns Failure ends
  /// the call with Failure. Otherwise the tick delegate gives the result if one is set; if not, the
  /// call goes to sender.ActiveAgent.Tick. An init delegate that returns Success or Running lets
  /// the tick delegate run in the same call. Delegates can read the active id and parameters only
  /// during the call.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
    BehaveResult ret = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      // Example: TickAgent(20, true, ...) with AIFSeekTarget returning Success and ATFSeekTarget
      // null skips to the agent fallback, and the result of sender.ActiveAgent.Tick(sender) is
      // returned.
      case 23 /* STOP */ : if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFStop != null) ret = ATFStop(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 26 /* WAIT */ : if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFWait != null) ret = ATFWait(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 5 /* DIE_EFFECT */ : if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFDieEffect != null) ret = ATFDieEffect(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 25 /* TELEPORT_TO_PLAYER */ : if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFTeleportToPlayer != null) ret = ATFTeleportToPlayer(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 21 /* START_ANIMATION */ : if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFStartAnimation != null) ret = ATFStartAnimation(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 17 /* NOTIFY_DEATH */ : if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFNotifyDeath != null) ret = ATFNotifyDeath(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 18 /* PET_LOSE_EXPERIENCE */ : if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFPetLoseExperience != null) ret = ATFPetLoseExperience(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 4 /* DESTROY */ : if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFDestroy != null) ret = ATFDestroy(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 24 /* STOP_FLYING */ : if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFStopFlying != null) ret = ATFStopFlying(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 11 /* FLY */ : if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFFly != null) ret = ATFFly(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 20 /* SEEK_TARGET */ : if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFSeekTarget != null) ret = ATFSeekTarget(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 15 /* LOOK_AT_TARGET */ : if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFLookAtTarget != null) ret = ATFLookAtTarget(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 9 /* EVADE_TARGET */ : if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFEvadeTarget != null) ret = ATFEvadeTarget(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 3 /* ATTACK_SNOWBALLS */ : if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFAttackSnowballs != null) ret = ATFAttackSnowballs(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 12 /* FLY_RANDOM_DIR */ : if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFFlyRandomDir != null) ret = ATFFlyRandomDir(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 13 /* FLY_RANDOM_DIR_HORISONTAL */ : if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (ATFFlyRandomDirHorisontal != null) ret = ATFFlyRandomDirHorisontal(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      // Decorator ids follow the same init, tick and fallback rule as the action ids above.
      case 32 /* IF_NOT_FLYING */ : if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFIfNotFlying != null) ret = DTFIfNotFlying(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 30 /* IF_FLYING */ : if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFIfFlying != null) ret = DTFIfFlying(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 38 /* WHILE_HEALTH */ : if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFWhileHealth != null) ret = DTFWhileHealth(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 40 /* WHILE_NOT_HEALTH */ : if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFWhileNotHealth != null) ret = DTFWhileNotHealth(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 29 /* DURATION */ : if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFDuration != null) ret = DTFDuration(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 31 /* IF_GROUNDED */ : if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFIfGrounded != null) ret = DTFIfGrounded(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 34 /* IF_RANDOM */ : if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFIfRandom != null) ret = DTFIfRandom(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 47 /* WHILE_TARGET_NOT_IN_RANGE */ : if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFWhileTargetNotInRange != null) ret = DTFWhileTargetNotInRange(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 44 /* WHILE_TARGET_IN_RANGE */ : if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFWhileTargetInRange != null) ret = DTFWhileTargetInRange(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 36 /* WHILE_ALIVE */ : if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFWhileAlive != null) ret = DTFWhileAlive(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      case 43 /* WHILE_TARGET_ALIVE */ : if (init && DIFWhileTargetAlive != null && DIFWhileTargetAlive(sender) == BehaveResult.Failure) ret = BehaveResult.Failure; else if (DTFWhileTargetAlive != null) ret = DTFWhileTargetAlive(sender); else ret = sender.ActiveAgent.Tick(sender); break;
      // Any other id logs an error that names it, and the caller gets Failure.
      default: 
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        ret = BehaveResult.Failure; 
        break;
    }
    // Back to the idle values, so the id and parameters can only be read while a call is running.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return ret;
  }
  /// <summary>
  /// Sends a reset for one id to its reset delegate when one is set, returning straight after it
  /// with activeID cleared. Ids without a reset delegate, including ids not listed, fall through to
  /// sender.ActiveAgent.Reset(sender).
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      // A set reset delegate handles the reset on its own, and the agent fallback below is
      // skipped.
      case 23 /* STOP */ : if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } else break;
      case 26 /* WAIT */ : if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } else break;
      case 5 /* DIE_EFFECT */ : if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } else break;
      case 25 /* TELEPORT_TO_PLAYER */ : if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; } else break;
      case 21 /* START_ANIMATION */ : if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } else break;
      case 17 /* NOTIFY_DEATH */ : if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } else break;
      case 18 /* PET_LOSE_EXPERIENCE */ : if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; } else break;
      case 4 /* DESTROY */ : if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } else break;
      case 24 /* STOP_FLYING */ : if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } else break;
      case 11 /* FLY */ : if (ARFFly != null) { ARFFly(sender); activeID = -1; return; } else break;
      case 20 /* SEEK_TARGET */ : if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } else break;
      case 15 /* LOOK_AT_TARGET */ : if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; } else break;
      case 9 /* EVADE_TARGET */ : if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } else break;
      case 3 /* ATTACK_SNOWBALLS */ : if (ARFAttackSnowballs != null) { ARFAttackSnowballs(sender); activeID = -1; return; } else break;
      case 12 /* FLY_RANDOM_DIR */ : if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } else break;
      case 13 /* FLY_RANDOM_DIR_HORISONTAL */ : if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; } else break;
      case 32 /* IF_NOT_FLYING */ : if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; } else break;
      case 30 /* IF_FLYING */ : if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; } else break;
      case 38 /* WHILE_HEALTH */ : if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } else break;
      case 40 /* WHILE_NOT_HEALTH */ : if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } else break;
      case 29 /* DURATION */ : if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } else break;
      case 31 /* IF_GROUNDED */ : if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; } else break;
      case 34 /* IF_RANDOM */ : if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } else break;
      case 47 /* WHILE_TARGET_NOT_IN_RANGE */ : if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } else break;
      case 44 /* WHILE_TARGET_IN_RANGE */ : if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } else break;
      case 36 /* WHILE_ALIVE */ : if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } else break;
      case 43 /* WHILE_TARGET_ALIVE */ : if (DRFWhileTargetAlive != null) { DRFWhileTargetAlive(sender); activeID = -1; return; } else break;
    }
    // Fallback for ids whose reset delegate is null and for ids not in the switch.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }
  /// <summary>
  /// Stores or replaces the init delegate for an id; storing null makes TickAgent skip the init
  /// step for that id. Returns false and stores nothing for ids outside the library.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init) {
    switch (id) {
      case 23 /* STOP */ : AIFStop = init; break;
      case 26 /* WAIT */ : AIFWait = init; break;
      case 5 /* DIE_EFFECT */ : AIFDieEffect = init; break;
      case 25 /* TELEPORT_TO_PLAYER */ : AIFTeleportToPlayer = init; break;
      case 21 /* START_ANIMATION */ : AIFStartAnimation = init; break;
      case 17 /* NOTIFY_DEATH */ : AIFNotifyDeath = init; break;
      case 18 /* PET_LOSE_EXPERIENCE */ : AIFPetLoseExperience = init; break;
      case 4 /* DESTROY */ : AIFDestroy = init; break;
      case 24 /* STOP_FLYING */ : AIFStopFlying = init; break;
      case 11 /* FLY */ : AIFFly = init; break;
      case 20 /* SEEK_TARGET */ : AIFSeekTarget = init; break;
      case 15 /* LOOK_AT_TARGET */ : AIFLookAtTarget = init; break;
      case 9 /* EVADE_TARGET */ : AIFEvadeTarget = init; break;
      case 3 /* ATTACK_SNOWBALLS */ : AIFAttackSnowballs = init; break;
      case 12 /* FLY_RANDOM_DIR */ : AIFFlyRandomDir = init; break;
      case 13 /* FLY_RANDOM_DIR_HORISONTAL */ : AIFFlyRandomDirHorisontal = init; break;
      case 32 /* IF_NOT_FLYING */ : DIFIfNotFlying = init; break;
      case 30 /* IF_FLYING */ : DIFIfFlying = init; break;
      case 38 /* WHILE_HEALTH */ : DIFWhileHealth = init; break;
      case 40 /* WHILE_NOT_HEALTH */ : DIFWhileNotHealth = init; break;
      case 29 /* DURATION */ : DIFDuration = init; break;
      case 31 /* IF_GROUNDED */ : DIFIfGrounded = init; break;
      case 34 /* IF_RANDOM */ : DIFIfRandom = init; break;
      case 47 /* WHILE_TARGET_NOT_IN_RANGE */ : DIFWhileTargetNotInRange = init; break;
      case 44 /* WHILE_TARGET_IN_RANGE */ : DIFWhileTargetInRange = init; break;
      case 36 /* WHILE_ALIVE */ : DIFWhileAlive = init; break;
      case 43 /* WHILE_TARGET_ALIVE */ : DIFWhileTargetAlive = init; break;
      default: return false;
    }
    return true;
  }
  /// <summary>
  /// Stores or replaces the tick delegate for an id; with null, TickAgent falls back to the
  /// sender's active agent. Returns false for unknown ids.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick) {
    switch (id) {
      case 23 /* STOP */ : ATFStop = tick; break;
      case 26 /* WAIT */ : ATFWait = tick; break;
      case 5 /* DIE_EFFECT */ : ATFDieEffect = tick; break;
      case 25 /* TELEPORT_TO_PLAYER */ : ATFTeleportToPlayer = tick; break;
      case 21 /* START_ANIMATION */ : ATFStartAnimation = tick; break;
      case 17 /* NOTIFY_DEATH */ : ATFNotifyDeath = tick; break;
      case 18 /* PET_LOSE_EXPERIENCE */ : ATFPetLoseExperience = tick; break;
      case 4 /* DESTROY */ : ATFDestroy = tick; break;
      case 24 /* STOP_FLYING */ : ATFStopFlying = tick; break;
      case 11 /* FLY */ : ATFFly = tick; break;
      case 20 /* SEEK_TARGET */ : ATFSeekTarget = tick; break;
      case 15 /* LOOK_AT_TARGET */ : ATFLookAtTarget = tick; break;
      case 9 /* EVADE_TARGET */ : ATFEvadeTarget = tick; break;
      case 3 /* ATTACK_SNOWBALLS */ : ATFAttackSnowballs = tick; break;
      case 12 /* FLY_RANDOM_DIR */ : ATFFlyRandomDir = tick; break;
      case 13 /* FLY_RANDOM_DIR_HORISONTAL */ : ATFFlyRandomDirHorisontal = tick; break;
      case 32 /* IF_NOT_FLYING */ : DTFIfNotFlying = tick; break;
      case 30 /* IF_FLYING */ : DTFIfFlying = tick; break;
      case 38 /* WHILE_HEALTH */ : DTFWhileHealth = tick; break;
      case 40 /* WHILE_NOT_HEALTH */ : DTFWhileNotHealth = tick; break;
      case 29 /* DURATION */ : DTFDuration = tick; break;
      case 31 /* IF_GROUNDED */ : DTFIfGrounded = tick; break;
      case 34 /* IF_RANDOM */ : DTFIfRandom = tick; break;
      case 47 /* WHILE_TARGET_NOT_IN_RANGE */ : DTFWhileTargetNotInRange = tick; break;
      case 44 /* WHILE_TARGET_IN_RANGE */ : DTFWhileTargetInRange = tick; break;
      case 36 /* WHILE_ALIVE */ : DTFWhileAlive = tick; break;
      case 43 /* WHILE_TARGET_ALIVE */ : DTFWhileTargetAlive = tick; break;
      default: return false;
    }
    return true;
  }
  /// <summary>
  /// Stores or replaces the reset delegate for an id; with null, ResetAgent falls back to the
  /// sender's active agent. Returns false for unknown ids.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset) {
    switch (id) {
      case 23 /* STOP */ : ARFStop = reset; break;
      case 26 /* WAIT */ : ARFWait = reset; break;
      case 5 /* DIE_EFFECT */ : ARFDieEffect = reset; break;
      case 25 /* TELEPORT_TO_PLAYER */ : ARFTeleportToPlayer = reset; break;
      case 21 /* START_ANIMATION */ : ARFStartAnimation = reset; break;
      case 17 /* NOTIFY_DEATH */ : ARFNotifyDeath = reset; break;
      case 18 /* PET_LOSE_EXPERIENCE */ : ARFPetLoseExperience = reset; break;
      case 4 /* DESTROY */ : ARFDestroy = reset; break;
      case 24 /* STOP_FLYING */ : ARFStopFlying = reset; break;
      case 11 /* FLY */ : ARFFly = reset; break;
      case 20 /* SEEK_TARGET */ : ARFSeekTarget = reset; break;
      case 15 /* LOOK_AT_TARGET */ : ARFLookAtTarget = reset; break;
      case 9 /* EVADE_TARGET */ : ARFEvadeTarget = reset; break;
      case 3 /* ATTACK_SNOWBALLS */ : ARFAttackSnowballs = reset; break;
      case 12 /* FLY_RANDOM_DIR */ : ARFFlyRandomDir = reset; break;
      case 13 /* FLY_RANDOM_DIR_HORISONTAL */ : ARFFlyRandomDirHorisontal = reset; break;
      case 32 /* IF_NOT_FLYING */ : DRFIfNotFlying = reset; break;
      case 30 /* IF_FLYING */ : DRFIfFlying = reset; break;
      case 38 /* WHILE_HEALTH */ : DRFWhileHealth = reset; break;
      case 40 /* WHILE_NOT_HEALTH */ : DRFWhileNotHealth = reset; break;
      case 29 /* DURATION */ : DRFDuration = reset; break;
      case 31 /* IF_GROUNDED */ : DRFIfGrounded = reset; break;
      case 34 /* IF_RANDOM */ : DRFIfRandom = reset; break;
      case 47 /* WHILE_TARGET_NOT_IN_RANGE */ : DRFWhileTargetNotInRange = reset; break;
      case 44 /* WHILE_TARGET_IN_RANGE */ : DRFWhileTargetInRange = reset; break;
      case 36 /* WHILE_ALIVE */ : DRFWhileAlive = reset; break;
      case 43 /* WHILE_TARGET_ALIVE */ : DRFWhileTargetAlive = reset; break;
      default: return false;
    }
    return true;
  }
  /// <summary>
  /// For a non-null target, passes each library id to the base class together with the member name
  /// to bind on the target, such as StopAction or IfFlyingDecorator. A null target binds nothing.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target != null) {
      base.ReflectForwards(target, 23 /* STOP */, "StopAction");
      base.ReflectForwards(target, 26 /* WAIT */, "WaitAction");
      base.ReflectForwards(target, 5 /* DIE_EFFECT */, "DieEffectAction");
      base.ReflectForwards(target, 25 /* TELEPORT_TO_PLAYER */, "TeleportToPlayerAction");
      base.ReflectForwards(target, 21 /* START_ANIMATION */, "StartAnimationAction");
      base.ReflectForwards(target, 17 /* NOTIFY_DEATH */, "NotifyDeathAction");
      base.ReflectForwards(target, 18 /* PET_LOSE_EXPERIENCE */, "PetLoseExperienceAction");
      base.ReflectForwards(target, 4 /* DESTROY */, "DestroyAction");
      base.ReflectForwards(target, 24 /* STOP_FLYING */, "StopFlyingAction");
      base.ReflectForwards(target, 11 /* FLY */, "FlyAction");
      base.ReflectForwards(target, 20 /* SEEK_TARGET */, "SeekTargetAction");
      base.ReflectForwards(target, 15 /* LOOK_AT_TARGET */, "LookAtTargetAction");
      base.ReflectForwards(target, 9 /* EVADE_TARGET */, "EvadeTargetAction");
      base.ReflectForwards(target, 3 /* ATTACK_SNOWBALLS */, "AttackSnowballsAction");
      base.ReflectForwards(target, 12 /* FLY_RANDOM_DIR */, "FlyRandomDirAction");
      base.ReflectForwards(target, 13 /* FLY_RANDOM_DIR_HORISONTAL */, "FlyRandomDirHorisontalAction");
      base.ReflectForwards(target, 32 /* IF_NOT_FLYING */, "IfNotFlyingDecorator");
      base.ReflectForwards(target, 30 /* IF_FLYING */, "IfFlyingDecorator");
      base.ReflectForwards(target, 38 /* WHILE_HEALTH */, "WhileHealthDecorator");
      base.ReflectForwards(target, 40 /* WHILE_NOT_HEALTH */, "WhileNotHealthDecorator");
      base.ReflectForwards(target, 29 /* DURATION */, "DurationDecorator");
      base.ReflectForwards(target, 31 /* IF_GROUNDED */, "IfGroundedDecorator");
      base.ReflectForwards(target, 34 /* IF_RANDOM */, "IfRandomDecorator");
      base.ReflectForwards(target, 47 /* WHILE_TARGET_NOT_IN_RANGE */, "WhileTargetNotInRangeDecorator");
      base.ReflectForwards(target, 44 /* WHILE_TARGET_IN_RANGE */, "WhileTargetInRangeDecorator");
      base.ReflectForwards(target, 36 /* WHILE_ALIVE */, "WhileAliveDecorator");
      base.ReflectForwards(target, 43 /* WHILE_TARGET_ALIVE */, "WhileTargetAliveDecorator");
    }
  }
  /// <summary>
  /// Passes every delegate field, init, tick and reset for each id, to Resources.ClearDelegate
  /// along with the target.
  /// </summary>
  public override void ResetForwards(object target) {
    Resources.ClearDelegate(ref AIFStop, target);
    Resources.ClearDelegate(ref ATFStop, target);
    Resources.ClearDelegate(ref ARFStop, target);
    Resources.ClearDelegate(ref AIFWait, target);
    Resources.ClearDelegate(ref ATFWait, target);
    Resources.ClearDelegate(ref ARFWait, target);
    Resources.ClearDelegate(ref AIFDieEffect, target);
    Resources.ClearDelegate(ref ATFDieEffect, target);
    Resources.ClearDelegate(ref ARFDieEffect, target);
    Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
    Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
    Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
    Resources.ClearDelegate(ref AIFStartAnimation, target);
    Resources.ClearDelegate(ref ATFStartAnimation, target);
    Resources.ClearDelegate(ref ARFStartAnimation, target);
    Resources.ClearDelegate(ref AIFNotifyDeath, target);
    Resources.ClearDelegate(ref ATFNotifyDeath, target);
    Resources.ClearDelegate(ref ARFNotifyDeath, target);
    Resources.ClearDelegate(ref AIFPetLoseExperience, target);
    Resources.ClearDelegate(ref ATFPetLoseExperience, target);
    Resources.ClearDelegate(ref ARFPetLoseExperience, target);
    Resources.ClearDelegate(ref AIFDestroy, target);
    Resources.ClearDelegate(ref ATFDestroy, target);
    Resources.ClearDelegate(ref ARFDestroy, target);
    Resources.ClearDelegate(ref AIFStopFlying, target);
    Resources.ClearDelegate(ref ATFStopFlying, target);
    Resources.ClearDelegate(ref ARFStopFlying, target);
    Resources.ClearDelegate(ref AIFFly, target);
    Resources.ClearDelegate(ref ATFFly, target);
    Resources.ClearDelegate(ref ARFFly, target);
    Resources.ClearDelegate(ref AIFSeekTarget, target);
    Resources.ClearDelegate(ref ATFSeekTarget, target);
    Resources.ClearDelegate(ref ARFSeekTarget, target);
    Resources.ClearDelegate(ref AIFLookAtTarget, target);
    Resources.ClearDelegate(ref ATFLookAtTarget, target);
    Resources.ClearDelegate(ref ARFLookAtTarget, target);
    Resources.ClearDelegate(ref AIFEvadeTarget, target);
    Resources.ClearDelegate(ref ATFEvadeTarget, target);
    Resources.ClearDelegate(ref ARFEvadeTarget, target);
    Resources.ClearDelegate(ref AIFAttackSnowballs, target);
    Resources.ClearDelegate(ref ATFAttackSnowballs, target);
    Resources.ClearDelegate(ref ARFAttackSnowballs, target);
    Resources.ClearDelegate(ref AIFFlyRandomDir, target);
    Resources.ClearDelegate(ref ATFFlyRandomDir, target);
    Resources.ClearDelegate(ref ARFFlyRandomDir, target);
    Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
    Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
    Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
    Resources.ClearDelegate(ref DIFIfNotFlying, target);
    Resources.ClearDelegate(ref DTFIfNotFlying, target);
    Resources.ClearDelegate(ref DRFIfNotFlying, target);
    Resources.ClearDelegate(ref DIFIfFlying, target);
    Resources.ClearDelegate(ref DTFIfFlying, target);
    Resources.ClearDelegate(ref DRFIfFlying, target);
    Resources.ClearDelegate(ref DIFWhileHealth, target);
    Resources.ClearDelegate(ref DTFWhileHealth, target);
    Resources.ClearDelegate(ref DRFWhileHealth, target);
    Resources.ClearDelegate(ref DIFWhileNotHealth, target);
    Resources.ClearDelegate(ref DTFWhileNotHealth, target);
    Resources.ClearDelegate(ref DRFWhileNotHealth, target);
    Resources.ClearDelegate(ref DIFDuration, target);
    Resources.ClearDelegate(ref DTFDuration, target);
    Resources.ClearDelegate(ref DRFDuration, target);
    Resources.ClearDelegate(ref DIFIfGrounded, target);
    Resources.ClearDelegate(ref DTFIfGrounded, target);
    Resources.ClearDelegate(ref DRFIfGrounded, target);
    Resources.ClearDelegate(ref DIFIfRandom, target);
    Resources.ClearDelegate(ref DTFIfRandom, target);
    Resources.ClearDelegate(ref DRFIfRandom, target);
    Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
    Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
    Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
    Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
    Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
    Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
    Resources.ClearDelegate(ref DIFWhileAlive, target);
    Resources.ClearDelegate(ref DTFWhileAlive, target);
    Resources.ClearDelegate(ref DRFWhileAlive, target);
    Resources.ClearDelegate(ref DIFWhileTargetAlive, target);
    Resources.ClearDelegate(ref DTFWhileTargetAlive, target);
    Resources.ClearDelegate(ref DRFWhileTargetAlive, target);
  }
  /// <summary>
  /// Root sequence: it runs child idx0, Tick1 and then Tick5, with one child per tick. Example: on
  /// tick 1, Tick1 succeeds, idx0 becomes 1 and the result is Running; on tick 2, Tick5 succeeds,
  /// idx0 becomes 2, Reset0 runs and the result is Success. Any child Failure resets the whole
  /// sequence and returns Failure.
  /// </summary>
  private BehaveResult Tick0(Tree sender) {
    // Marked before ticking, so Reset0 knows this node has state to clear.
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult ret;
    switch (idx0) {
      case 0:
        ret = Tick1(sender);
        break;
      case 1:
        ret = Tick5(sender);
        break;
      // An index outside 0..1 is treated as a finished sequence: the node is reset and reports
      // Success.
      default:
        Reset0(sender);
        return BehaveResult.Success;
    }
    switch (ret) {
      case BehaveResult.Success:
        // A child's Success only moves the index on; the next child runs on the following tick,
        // not in this one.
        idx0++;
        if (idx0 >= 2) {
          Reset0(sender);
          return BehaveResult.Success;
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset0(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Puts the sequence back to its first child and resets both children, which cascade down to the
  /// leaves and subtrees. Skipped when nothing was ticked since the last reset.
  /// </summary>
  private void Reset0(Tree sender) {
    if (!rst0) {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset5(sender);
    rst0 = false;
  }
  /// <summary>
  /// WHILE_ALIVE decorator over the Tick2 sequence, with the check supplied by the library. On
  /// decorator Success, the child is ticked and its Success or Failure is passed up after a reset.
  /// On decorator Failure, the branch is reset and reports Success, so the root sequence moves on
  /// to ref5 rather than failing. On decorator Running, the child is ticked anyway. init1 becomes
  /// false after any Running result, so the init delegate runs once per activation.
  /// </summary>
  private BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult ret;
    // Called on sender, so the decorator's delegates are looked up in the tree passed in as
    // sender, not necessarily in this one.
    ret = sender.TickAgent(36 /* WHILE_ALIVE */, init1, sender, string.Empty, 0f);
    sender.LastTickedDecorator = 36 /* WHILE_ALIVE */;
    switch (ret) {
      case BehaveResult.Success:
        switch (Tick2(sender)) {
          case BehaveResult.Success:
            // A finished child ends the decorator: resetting node 1 also tells the library the
            // decorator is done and restores init1.
            Reset1(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;
          default:
            init1 = false;
            return BehaveResult.Running;
        }
        break;
      // A failed WHILE_ALIVE check ends the branch without failing the parent.
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Success;
      // While the decorator is still running, the child loops: a finished child is reset so it
      // starts again from its first step on the next tick, and the branch stays Running.
      default:
        switch (Tick2(sender)) {
          case BehaveResult.Success: Reset2(sender);
            break;
          case BehaveResult.Failure: goto case BehaveResult.Success;
        }
        init1 = false;
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Restores init1, tells the library the WHILE_ALIVE decorator was reset, and then resets the
  /// child sequence.
  /// </summary>
  private void Reset1(Tree sender) {
    if (!rst1) {
      return;
    }
    init1 = true;
    sender.ResetAgent(36 /* WHILE_ALIVE */, sender, string.Empty, 0f);
    Reset2(sender);
    rst1 = false;
  }
  /// <summary>
  /// Inner sequence: the WHILE_TARGET_ALIVE branch (Tick3) followed by the ref4 subtree (Tick4),
  /// advancing one child per tick as Tick0 does.
  /// </summary>
  private BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult ret;
    switch (idx2) {
      case 0:
        ret = Tick3(sender);
        break;
      case 1:
        ret = Tick4(sender);
        break;
      default:
        Reset2(sender);
        return BehaveResult.Success;
    }
    switch (ret) {
      case BehaveResult.Success:
        idx2++;
        if (idx2 >= 2) {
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
  /// <summary>
  /// Same reset pattern as Reset0, applied to idx2 and its two children.
  /// </summary>
  private void Reset2(Tree sender) {
    if (!rst2) {
      return;
    }
    idx2 = 0;
    Reset3(sender);
    Reset4(sender);
    rst2 = false;
  }
  /// <summary>
  /// WHILE_TARGET_ALIVE decorator over the Tick6 sequence, following the same rules as Tick1 with
  /// init3 as its init flag. A decorator Failure counts as Success here, so Tick2 goes on to the
  /// ref4 subtree.
  /// </summary>
  private BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult ret;
    ret = sender.TickAgent(43 /* WHILE_TARGET_ALIVE */, init3, sender, string.Empty, 0f);
    sender.LastTickedDecorator = 43 /* WHILE_TARGET_ALIVE */;
    switch (ret) {
      case BehaveResult.Success:
        switch (Tick6(sender)) {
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
        break;
      case BehaveResult.Failure:
        Reset3(sender);
        return BehaveResult.Success;
      default:
        switch (Tick6(sender)) {
          case BehaveResult.Success: Reset6(sender);
            break;
          case BehaveResult.Failure: goto case BehaveResult.Success;
        }
        init3 = false;
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Restores init3, passes the decorator reset to the library, and then resets the Tick6 sequence.
  /// </summary>
  private void Reset3(Tree sender) {
    if (!rst3) {
      return;
    }
    init3 = true;
    sender.ResetAgent(43 /* WHILE_TARGET_ALIVE */, sender, string.Empty, 0f);
    Reset6(sender);
    rst3 = false;
  }
  /// <summary>
  /// Runs the ref4 subtree with the sender's active agent and data. Success or Failure resets the
  /// subtree before being returned; any other result is reported as Running.
  /// </summary>
  private BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult ret = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (ret) {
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
  /// Skipped unless the subtree was ticked since the last reset; the reset uses the same agent and
  /// data as the tick.
  /// </summary>
  private void Reset4(Tree sender) {
    if (!rst4) {
      return;
    }
    ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst4 = false;
  }
  /// <summary>
  /// Second child of the root sequence: the ref5 subtree, run the same way as Tick4.
  /// </summary>
  private BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult ret = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (ret) {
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
  /// Resets ref5 only when it was ticked since the last reset.
  /// </summary>
  private void Reset5(Tree sender) {
    if (!rst5) {
      return;
    }
    ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst5 = false;
  }
  /// <summary>
  /// Sequence of the in-range branch (Tick7) and the not-in-range branch (Tick8), stepping one
  /// child per tick; any Failure resets both branches.
  /// </summary>
  private BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult ret;
    switch (idx6) {
      case 0:
        ret = Tick7(sender);
        break;
      case 1:
        ret = Tick8(sender);
        break;
      default:
        Reset6(sender);
        return BehaveResult.Success;
    }
    switch (ret) {
      case BehaveResult.Success:
        idx6++;
        if (idx6 >= 2) {
          Reset6(sender);
          return BehaveResult.Success;
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset6(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }
  private void Reset6(Tree sender) {
    if (!rst6) {
      return;
    }
    idx6 = 0;
    Reset7(sender);
    Reset8(sender);
    rst6 = false;
  }
  /// <summary>
  /// WHILE_TARGET_IN_RANGE decorator, given 15 as its float parameter, over the ref10 subtree. A
  /// decorator Failure gives Success, so Tick6 moves on to Tick8. While the decorator is Running,
  /// ref10 loops and restarts each time it finishes.
  /// </summary>
  private BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    BehaveResult ret;
    ret = sender.TickAgent(44 /* WHILE_TARGET_IN_RANGE */, init7, sender, string.Empty, 15f);
    sender.LastTickedDecorator = 44 /* WHILE_TARGET_IN_RANGE */;
    switch (ret) {
      case BehaveResult.Success:
        switch (Tick10(sender)) {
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
        break;
      case BehaveResult.Failure:
        Reset7(sender);
        return BehaveResult.Success;
      default:
        switch (Tick10(sender)) {
          case BehaveResult.Success: Reset10(sender);
            break;
          case BehaveResult.Failure: goto case BehaveResult.Success;
        }
        init7 = false;
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Restores init7 and resets the ref10 subtree after the library reset.
  /// </summary>
  private void Reset7(Tree sender) {
    if (!rst7) {
      return;
    }
    init7 = true;
    // The reset passes the same parameter, 15, that the tick call uses.
    sender.ResetAgent(44 /* WHILE_TARGET_IN_RANGE */, sender, string.Empty, 15f);
    Reset10(sender);
    rst7 = false;
  }
  /// <summary>
  /// WHILE_TARGET_NOT_IN_RANGE decorator, given 15 as its float parameter, over the SEEK_TARGET
  /// leaf in Tick9. It follows the same rules as the other decorators, with init8 as its init flag.
  /// </summary>
  private BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    BehaveResult ret;
    ret = sender.TickAgent(47 /* WHILE_TARGET_NOT_IN_RANGE */, init8, sender, string.Empty, 15f);
    sender.LastTickedDecorator = 47 /* WHILE_TARGET_NOT_IN_RANGE */;
    switch (ret) {
      case BehaveResult.Success:
        switch (Tick9(sender)) {
          case BehaveResult.Success:
            Reset8(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
          default:
            init8 = false;
            return BehaveResult.Running;
        }
        break;
      case BehaveResult.Failure:
        Reset8(sender);
        return BehaveResult.Success;
      default:
        switch (Tick9(sender)) {
          case BehaveResult.Success: Reset9(sender);
            break;
          case BehaveResult.Failure: goto case BehaveResult.Success;
        }
        init8 = false;
        return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Restores init8, passes the decorator reset with parameter 15, and then resets the SEEK_TARGET
  /// leaf.
  /// </summary>
  private void Reset8(Tree sender) {
    if (!rst8) {
      return;
    }
    init8 = true;
    sender.ResetAgent(47 /* WHILE_TARGET_NOT_IN_RANGE */, sender, string.Empty, 15f);
    Reset9(sender);
    rst8 = false;
  }
  /// <summary>
  /// SEEK_TARGET action leaf with parameter 15. init9 is false only while the action keeps
  /// returning Running, so only the first call of a run gets init. Example: results Running,
  /// Running, Success give init values true, false, false on the three calls, and init9 is true
  /// again afterwards.
  /// </summary>
  private BehaveResult Tick9(Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    BehaveResult ret;
    ret = sender.TickAgent(20 /* SEEK_TARGET */, init9, sender, string.Empty, 15f);
    // The action id is recorded on sender after the call.
    sender.LastTickedAction = 20 /* SEEK_TARGET */;
    init9 = ret != BehaveResult.Running;
    if (ret == BehaveResult.Success) {
      Reset9(sender);
      return BehaveResult.Success;
    }
    if (ret == BehaveResult.Failure) {
      Reset9(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }
  /// <summary>
  /// Restores init9 and passes the reset to the library with the same parameter as the tick.
  /// </summary>
  private void Reset9(Tree sender) {
    if (!rst9) {
      return;
    }
    init9 = true;
    sender.ResetAgent(20 /* SEEK_TARGET */, sender, string.Empty, 15f);
    rst9 = false;
  }
  /// <summary>
  /// Runs the ref10 subtree, the child of the in-range decorator, the same way as Tick4.
  /// </summary>
  private BehaveResult Tick10(Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    BehaveResult ret = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (ret) {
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
  /// Resets ref10 only when it was ticked since the last reset.
  /// </summary>
  private void Reset10(Tree sender) {
    if (!rst10) {
      return;
    }
    ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst10 = false;
  }
}
