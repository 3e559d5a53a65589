/// <summary>
/// Drives a fixed behaviour tree, written out as one Tick/Reset method pair per numbered node, for
/// a single agent at a time. The public Tick stores the agent and data in fields, walks the nodes
/// from Tick0 down, then clears them again. Sequence nodes keep a child index (idxN), decorator and
/// action nodes keep a first-tick flag (initN), and every node raises an rstN flag so its Reset
/// only does work after it ran. Actions and decorators run through sender.TickAgent and
/// sender.ResetAgent by numeric id, which this class maps to delegate slots filled by the
/// Set*Forward methods, or else to the agent.
/// </summary>
public class BTBehaviourLibraryPetsT21 : Behave.Runtime.Tree {
    /// <summary>
    /// Holds the float argument of the action or decorator being dispatched, so a forward or the
    /// agent can read it through ActiveFloatParameter while the call lasts; TickAgent sets it back
    /// to 0 when it returns.
    /// </summary>
    private float activeFloatParameter;
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Stamped from Resources.Time at the start of each public Tick, before any node runs, so every
    /// node reached in one pass sees the same time through LastTickTime.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it so that a reset arriving in the middle
    /// of a pass is deferred instead of rewinding sequence indexes and init flags that the running
    /// pass still uses.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Raised by Reset when it is called during a pass; Tick checks it after Tick0 returns and
    /// performs the reset then. Several Reset calls in one pass only raise it again, so the reset
    /// runs once.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, readable through TickInit; unlike
    /// activeID it is left as it is when the call returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// Sixty delegate slots, three per id. AIF/DIF hold init forwards that run only on a node's
    /// first tick, ATF/DTF hold tick forwards, and ARF/DRF hold reset forwards. The A slots belong
    /// to the ids that ReflectForwards names as actions and the D slots to those it names as
    /// decorators. Any slot may stay null; TickForwarded and ResetAgent then hand the work to the
    /// sender's agent.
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
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFSeekPlayer;
    private Behave.Runtime.TickForward ATFSeekPlayer;
    private Behave.Runtime.ResetForward ARFSeekPlayer;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFTeleportToPlayer;
    private Behave.Runtime.TickForward ATFTeleportToPlayer;
    private Behave.Runtime.ResetForward ARFTeleportToPlayer;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFPetLoseExperience;
    private Behave.Runtime.TickForward ATFPetLoseExperience;
    private Behave.Runtime.ResetForward ARFPetLoseExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFFacePlayer;
    private Behave.Runtime.TickForward ATFFacePlayer;
    private Behave.Runtime.ResetForward ARFFacePlayer;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DTFWhileTargetIsLoot;
    private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    /// <summary>
    /// idxN is the position of the next child to tick in sequence node N (nodes 0, 1, 3, 5, 7, 14,
    /// 16, 19 and 24). It moves forward only when a child succeeds and goes back to 0 in ResetN.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN is set on entry to TickN and cleared at the end of ResetN. ResetN returns at once while
    /// it is false, so rewinding a branch that has not run since its last reset sends no ResetAgent
    /// call and no subtree Reset.
    /// </summary>
    private bool rst0;
    private int idx1;
    private bool rst1;
    private bool rst2;
    private int idx3;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private int idx7;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private int idx14;
    private bool rst14;
    private bool rst15;
    private int idx16;
    private bool rst16;
    private bool rst17;
    private bool rst18;
    private int idx19;
    private bool rst19;
    private bool rst20;
    private bool rst21;
    private bool rst22;
    private bool rst23;
    private int idx24;
    private bool rst24;
    private bool rst25;
    private bool rst26;
    private bool rst27;
    private bool rst28;
    private bool rst29;
    private bool rst30;
    /// <summary>
    /// Core.Init runs before base.Init, so the runtime is ready before the tree takes the agent.
    /// With reflectAgent true, the agent object itself is then passed to ReflectForwards, which
    /// skips a null target.
    /// </summary>
    internal BTBehaviourLibraryPetsT21(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Chains to the main constructor with reflectAgent true, so ReflectForwards is always called
    /// for the given agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT21(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// Number of the node most recently entered, written by SetActiveComponent at the start of
    /// every TickN. Children write it after their parent, so after a pass it names the last node
    /// reached, not the root. It is -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator currently being dispatched. It is -1 outside TickAgent and
    /// ResetAgent.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Set from outside through ActiveContext and returned to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Nodes write these through sender.LastTickedAction and sender.LastTickedDecorator right after
    /// each dispatch. Reset returns both to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// initN for decorator and action nodes: true means the next dispatch of that node is its
    /// first, so TickForwarded also runs the init forward. Decorator nodes clear it on their
    /// Running paths, and action nodes clear it only while the action returns Running. ResetN sets
    /// it back to true.
    /// </summary>
    private bool init2 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    /// <summary>
    /// Reference subtrees for nodes 12, 18, 21, 22, 26, 27, 28 and 30. Each node creates its own
    /// instance, so nodes 12, 22 and 30 share the T25 type but not an object, and nodes 18 and 21
    /// likewise share T19. Whatever state each subtree keeps between ticks therefore stays separate
    /// per node.
    /// </summary>
    private BTBehaviourLibraryPetsT25 ref12 = new BTBehaviourLibraryPetsT25();
    private bool init13 = true;
    private bool init15 = true;
    private bool init17 = true;
    private BTBehaviourLibraryPetsT19 ref18 = new BTBehaviourLibraryPetsT19();
    private bool init20 = true;
    private BTBehaviourLibraryPetsT19 ref21 = new BTBehaviourLibraryPetsT19();
    private BTBehaviourLibraryPetsT25 ref22 = new BTBehaviourLibraryPetsT25();
    private bool init23 = true;
    private bool init25 = true;
    private BTBehaviourLibraryPetsT23 ref26 = new BTBehaviourLibraryPetsT23();
    private BTBehaviourLibraryPetsT24 ref27 = new BTBehaviourLibraryPetsT24();
    private BTBehaviourLibraryPetsT20 ref28 = new BTBehaviourLibraryPetsT20();
    private bool init29 = true;
    private BTBehaviourLibraryPetsT25 ref30 = new BTBehaviourLibraryPetsT25();
    /// <summary>
    /// Only initialises the runtime. Unlike the agent constructors it calls neither base.Init nor
    /// ReflectForwards, so forwards for an instance built this way can come only from the
    /// Set*Forward methods or later calls.
    /// </summary>
    internal BTBehaviourLibraryPetsT21() {
        Behave.Runtime.Core.Init();
    }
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
    /// Casts straight to and from ContextType with no range check, so any int can be stored and
    /// read back.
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
    /// The setter also copies the value into lastTicked, as the LastTickedDecorator setter does, so
    /// LastTicked reports whichever of the two was written last. Action and decorator ids share
    /// that one number: it reads 41 after Tick2 runs and 23 after Tick8 runs.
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
    public override string Name {
        get {
            return "DOG/DogBehaviour";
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
    /// <summary>
    /// Set by SetActiveComponent. After a pass it holds the subtree of the last node entered, or
    /// null if that node has none.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    public override int DataSize {
        get {
            return 710;
        }
    }
    public override bool DebugAvailable {
        get {
            return false;
        }
    }
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    /// <summary>
    /// The setter discards its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Records the node number and selects the matching reference subtree for ActiveReferenceTree.
    /// Any node without one, which covers every sequence, decorator and action node, sets it to
    /// null. For example, Tick12 passes 12 and gets ref12, and the next node entered, such as
    /// Tick13, passes 13 and clears it.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
        case 12:
            activeReferenceTree = ref12;
            break;
        case 18:
            activeReferenceTree = ref18;
            break;
        case 21:
            activeReferenceTree = ref21;
            break;
        case 22:
            activeReferenceTree = ref22;
            break;
        case 26:
            activeReferenceTree = ref26;
            break;
        case 27:
            activeReferenceTree = ref27;
            break;
        case 28:
            activeReferenceTree = ref28;
            break;
        case 30:
            activeReferenceTree = ref30;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }
    /// <summary>
    /// Entry point for one pass. The agent and data are kept in fields so that any code reading
    /// this tree's ActiveAgent and ActiveData during the pass sees them. They are cleared once
    /// Tick0 returns, so no stale agent stays reachable between passes. The root result is returned
    /// unchanged, and a reset requested during the pass runs before that return.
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
        // Checked only after tickActive is false again, because while it is still true Reset would
        // merely raise the request a second time.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return r;
    }
    /// <summary>
    /// While a pass is running, Reset only raises resetRequest. Otherwise it clears the request,
    /// exposes the agent and data the same way Tick does while Reset0 rewinds the tree, then puts
    /// the last-ticked action, the decorator and the context back to Unknown. Reset0 itself does
    /// nothing if the root has not run since its last reset.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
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
    /// Runs one action or decorator. On a first tick the init forward runs first, and only a
    /// Failure from it matters: the call ends with Failure. Success or Running from init is ignored
    /// and the tick step still runs. The tick forward gives the result when it is set; otherwise
    /// the sender's ActiveAgent ticks. For example, with init true, an init forward returning
    /// Running and a tick forward returning Success, the result is Success.
    /// </summary>
    private static Behave.Runtime.BehaveResult TickForwarded(Behave.Runtime.TickForward initForward, Behave.Runtime.TickForward tickForward, bool init, Behave.Runtime.Tree sender) {
        if (init && initForward != null && initForward.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (tickForward != null) {
            return tickForward.Invoke(sender);
        }
        return sender.ActiveAgent.Tick(sender);
    }
    /// <summary>
    /// Maps an id to its forwards. The id and the string and float arguments are published in
    /// fields for the length of the call, so forwards and the agent can tell which node and which
    /// argument they serve. Afterwards they go back to -1, empty and 0. Twenty ids are accepted,
    /// more than the ten this tree's own nodes pass.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult r;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 4:
            r = TickForwarded(AIFDestroy, ATFDestroy, init, sender);
            break;
        case 5:
            r = TickForwarded(AIFDieEffect, ATFDieEffect, init, sender);
            break;
        case 10:
            r = TickForwarded(AIFFacePlayer, ATFFacePlayer, init, sender);
            break;
        case 17:
            r = TickForwarded(AIFNotifyDeath, ATFNotifyDeath, init, sender);
            break;
        case 18:
            r = TickForwarded(AIFPetLoseExperience, ATFPetLoseExperience, init, sender);
            break;
        case 19:
            r = TickForwarded(AIFSeekPlayer, ATFSeekPlayer, init, sender);
            break;
        case 20:
            r = TickForwarded(AIFSeekTarget, ATFSeekTarget, init, sender);
            break;
        case 21:
            r = TickForwarded(AIFStartAnimation, ATFStartAnimation, init, sender);
            break;
        case 23:
            r = TickForwarded(AIFStop, ATFStop, init, sender);
            break;
        case 25:
            r = TickForwarded(AIFTeleportToPlayer, ATFTeleportToPlayer, init, sender);
            break;
        case 26:
            r = TickForwarded(AIFWait, ATFWait, init, sender);
            break;
        case 27:
            r = TickForwarded(AIFWalkRandomDir, ATFWalkRandomDir, init, sender);
            break;
        case 29:
            r = TickForwarded(DIFDuration, DTFDuration, init, sender);
            break;
        case 36:
            r = TickForwarded(DIFWhileAlive, DTFWhileAlive, init, sender);
            break;
        case 39:
            r = TickForwarded(DIFWhileNotCreative, DTFWhileNotCreative, init, sender);
            break;
        case 41:
            r = TickForwarded(DIFWhilePlayerInRange, DTFWhilePlayerInRange, init, sender);
            break;
        case 42:
            r = TickForwarded(DIFWhilePlayerNotInRange, DTFWhilePlayerNotInRange, init, sender);
            break;
        case 44:
            r = TickForwarded(DIFWhileTargetInRange, DTFWhileTargetInRange, init, sender);
            break;
        case 45:
            r = TickForwarded(DIFWhileTargetIsLoot, DTFWhileTargetIsLoot, init, sender);
            break;
        case 47:
            r = TickForwarded(DIFWhileTargetNotInRange, DTFWhileTargetNotInRange, init, sender);
            break;
        // An unknown id logs an error and returns Failure, which the calling node then handles
        // like any failing child.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            r = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return r;
    }
    /// <summary>
    /// Looks up the reset forward for the id the same way TickAgent finds tick forwards. A forward
    /// that is found does the whole reset, and the method returns right after invoking it. With no
    /// forward, which includes unknown ids (not logged here, unlike in TickAgent), the sender's
    /// ActiveAgent gets the reset, and the published id and arguments are cleared afterwards.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        Behave.Runtime.ResetForward forward;
        switch (id) {
        case 4:
            forward = ARFDestroy;
            break;
        case 5:
            forward = ARFDieEffect;
            break;
        case 10:
            forward = ARFFacePlayer;
            break;
        case 17:
            forward = ARFNotifyDeath;
            break;
        case 18:
            forward = ARFPetLoseExperience;
            break;
        case 19:
            forward = ARFSeekPlayer;
            break;
        case 20:
            forward = ARFSeekTarget;
            break;
        case 21:
            forward = ARFStartAnimation;
            break;
        case 23:
            forward = ARFStop;
            break;
        case 25:
            forward = ARFTeleportToPlayer;
            break;
        case 26:
            forward = ARFWait;
            break;
        case 27:
            forward = ARFWalkRandomDir;
            break;
        case 29:
            forward = DRFDuration;
            break;
        case 36:
            forward = DRFWhileAlive;
            break;
        case 39:
            forward = DRFWhileNotCreative;
            break;
        case 41:
            forward = DRFWhilePlayerInRange;
            break;
        case 42:
            forward = DRFWhilePlayerNotInRange;
            break;
        case 44:
            forward = DRFWhileTargetInRange;
            break;
        case 45:
            forward = DRFWhileTargetIsLoot;
            break;
        case 47:
            forward = DRFWhileTargetNotInRange;
            break;
        default:
            forward = null;
            break;
        }
        if (forward != null) {
            forward.Invoke(sender);
            activeID = -1;
            return;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores an init forward in the AIF or DIF slot for the id and returns true. An id outside the
    /// twenty returns false and stores nothing. Passing null empties the slot, after which
    /// TickForwarded skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
        case 4:
            AIFDestroy = init;
            return true;
        case 5:
            AIFDieEffect = init;
            return true;
        case 10:
            AIFFacePlayer = init;
            return true;
        case 17:
            AIFNotifyDeath = init;
            return true;
        case 18:
            AIFPetLoseExperience = init;
            return true;
        case 19:
            AIFSeekPlayer = init;
            return true;
        case 20:
            AIFSeekTarget = init;
            return true;
        case 21:
            AIFStartAnimation = init;
            return true;
        case 23:
            AIFStop = init;
            return true;
        case 25:
            AIFTeleportToPlayer = init;
            return true;
        case 26:
            AIFWait = init;
            return true;
        case 27:
            AIFWalkRandomDir = init;
            return true;
        case 29:
            DIFDuration = init;
            return true;
        case 36:
            DIFWhileAlive = init;
            return true;
        case 39:
            DIFWhileNotCreative = init;
            return true;
        case 41:
            DIFWhilePlayerInRange = init;
            return true;
        case 42:
            DIFWhilePlayerNotInRange = init;
            return true;
        case 44:
            DIFWhileTargetInRange = init;
            return true;
        case 45:
            DIFWhileTargetIsLoot = init;
            return true;
        case 47:
            DIFWhileTargetNotInRange = init;
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Uses the same id table as SetInitForward, for tick forwards. A null slot makes TickForwarded
    /// hand the tick to the sender's agent.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
        case 4:
            ATFDestroy = tick;
            return true;
        case 5:
            ATFDieEffect = tick;
            return true;
        case 10:
            ATFFacePlayer = tick;
            return true;
        case 17:
            ATFNotifyDeath = tick;
            return true;
        case 18:
            ATFPetLoseExperience = tick;
            return true;
        case 19:
            ATFSeekPlayer = tick;
            return true;
        case 20:
            ATFSeekTarget = tick;
            return true;
        case 21:
            ATFStartAnimation = tick;
            return true;
        case 23:
            ATFStop = tick;
            return true;
        case 25:
            ATFTeleportToPlayer = tick;
            return true;
        case 26:
            ATFWait = tick;
            return true;
        case 27:
            ATFWalkRandomDir = tick;
            return true;
        case 29:
            DTFDuration = tick;
            return true;
        case 36:
            DTFWhileAlive = tick;
            return true;
        case 39:
            DTFWhileNotCreative = tick;
            return true;
        case 41:
            DTFWhilePlayerInRange = tick;
            return true;
        case 42:
            DTFWhilePlayerNotInRange = tick;
            return true;
        case 44:
            DTFWhileTargetInRange = tick;
            return true;
        case 45:
            DTFWhileTargetIsLoot = tick;
            return true;
        case 47:
            DTFWhileTargetNotInRange = tick;
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Uses the same id table again, for reset forwards. A null slot makes ResetAgent fall back to
    /// the sender's agent.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
        case 4:
            ARFDestroy = reset;
            return true;
        case 5:
            ARFDieEffect = reset;
            return true;
        case 10:
            ARFFacePlayer = reset;
            return true;
        case 17:
            ARFNotifyDeath = reset;
            return true;
        case 18:
            ARFPetLoseExperience = reset;
            return true;
        case 19:
            ARFSeekPlayer = reset;
            return true;
        case 20:
            ARFSeekTarget = reset;
            return true;
        case 21:
            ARFStartAnimation = reset;
            return true;
        case 23:
            ARFStop = reset;
            return true;
        case 25:
            ARFTeleportToPlayer = reset;
            return true;
        case 26:
            ARFWait = reset;
            return true;
        case 27:
            ARFWalkRandomDir = reset;
            return true;
        case 29:
            DRFDuration = reset;
            return true;
        case 36:
            DRFWhileAlive = reset;
            return true;
        case 39:
            DRFWhileNotCreative = reset;
            return true;
        case 41:
            DRFWhilePlayerInRange = reset;
            return true;
        case 42:
            DRFWhilePlayerNotInRange = reset;
            return true;
        case 44:
            DRFWhileTargetInRange = reset;
            return true;
        case 45:
            DRFWhileTargetIsLoot = reset;
            return true;
        case 47:
            DRFWhileTargetNotInRange = reset;
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Hands each of the twenty ids, with a name, to the base class. They are the same ids that
    /// TickAgent, ResetAgent and the Set*Forward switches accept. An id added to one of these must
    /// be added to all of them. A null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 27, "WalkRandomDirAction");
            base.ReflectForwards(target, 20, "SeekTargetAction");
            base.ReflectForwards(target, 19, "SeekPlayerAction");
            base.ReflectForwards(target, 5, "DieEffectAction");
            base.ReflectForwards(target, 25, "TeleportToPlayerAction");
            base.ReflectForwards(target, 17, "NotifyDeathAction");
            base.ReflectForwards(target, 18, "PetLoseExperienceAction");
            base.ReflectForwards(target, 4, "DestroyAction");
            base.ReflectForwards(target, 10, "FacePlayerAction");
            base.ReflectForwards(target, 29, "DurationDecorator");
            base.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
            base.ReflectForwards(target, 36, "WhileAliveDecorator");
        }
    }
    /// <summary>
    /// Passes every one of the sixty forward slots by ref to Resources.ClearDelegate together with
    /// the target, covering all three slots for each of the twenty ids. A forward slot added to the
    /// class needs its own line here, or it is left out of this sweep.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileAlive, target);
    }
    /// <summary>
    /// Root sequence of two children: node 29 (decorator 36 around the main branch, node 1), then
    /// node 28 (subtree ref28). As in every sequence except node 7, a child's success only moves
    /// idx0 forward and returns Running, so the next child starts on the next pass. For example, if
    /// decorator 36 fails, node 29 reports Success, idx0 becomes 1 and the pass ends Running. Later
    /// passes tick ref28 until it succeeds; idx0 then reaches 2, and the root resets and succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult r;
        switch (idx0) {
        case 0:
            r = Tick29(sender);
            break;
        case 1:
            r = Tick28(sender);
            break;
        // Covers an index outside 0..1: the sequence rewinds and reports Success instead of
        // ticking nothing. The increment below resets before the index can stay past the end.
        default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx0++;
            if (idx0 >= 2) {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        // Any child failure fails the whole sequence and rewinds it to its first child.
        case Behave.Runtime.BehaveResult.Failure:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Failure;
        // Running leaves idx0 unchanged, so the same child resumes on the next pass.
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets both children, not only the current one, so a partly finished branch is fully
    /// rewound. Their own rst flags keep this from touching branches that never ran.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset29(sender);
        Reset28(sender);
        rst0 = false;
    }
    /// <summary>
    /// Sequence under decorator 36: node 2 (decorator 41, float 15, around node 3), then node 23
    /// (decorator 42, float 15, around node 24).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult r;
        switch (idx1) {
        case 0:
            r = Tick2(sender);
            break;
        case 1:
            r = Tick23(sender);
            break;
        default:
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx1++;
            if (idx1 >= 2) {
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset23(sender);
        rst1 = false;
    }
    /// <summary>
    /// Pattern shared by every decorator node. The decorator id is dispatched with the node's init
    /// flag, and its result picks a path. On Success, the child is ticked and its Success or
    /// Failure is passed up with this node reset. On Failure, the node resets and reports Success,
    /// so the parent sequence moves on. On Running, the child is ticked and kept looping, and the
    /// node reports Running. Here id 41 with float 15 wraps node 3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult r = sender.TickAgent(41, init2, sender, string.Empty, 15f);
        // Written after the dispatch returns, so it replaces anything the forward wrote to
        // LastTickedDecorator during the call.
        sender.LastTickedDecorator = 41;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick3(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                // init2 is cleared only on Running paths. A finished child goes through Reset2,
                // which sets it back to true, so the next entry into this node counts as a first
                // tick again.
                init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        // The decorator's failure becomes Success here. For example, when decorator 41 fails, node
        // 1 still moves on to node 23 on the next pass.
        case Behave.Runtime.BehaveResult.Failure:
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        // While the decorator keeps running, a child that finishes is rewound with Reset3 alone
        // and its result is dropped. The child sequence therefore restarts for as long as the
        // decorator reports Running, and the decorator keeps its own state because init2 stays
        // false.
        default:
            switch (Tick3(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                break;
            }
            init2 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores the init flag, sends the decorator a reset with the same id and float it was ticked
    /// with, then rewinds the child.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(41, sender, string.Empty, 15f);
        Reset3(sender);
        rst2 = false;
    }
    /// <summary>
    /// Sequence of node 4 (decorator 47, float 10, around node 5), then node 13 (decorator 44,
    /// float 10, around node 14).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult r;
        switch (idx3) {
        case 0:
            r = Tick4(sender);
            break;
        case 1:
            r = Tick13(sender);
            break;
        default:
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx3++;
            if (idx3 >= 2) {
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        idx3 = 0;
        Reset4(sender);
        Reset13(sender);
        rst3 = false;
    }
    /// <summary>
    /// Decorator 47 with float 10 around sequence node 5, with the same branching as Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult r = sender.TickAgent(47, init4, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 47;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick5(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init4 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick5(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                break;
            }
            init4 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(47, sender, string.Empty, 10f);
        Reset5(sender);
        rst4 = false;
    }
    /// <summary>
    /// Sequence of node 6 (decorator 41, float 3), then node 11 (decorator 42, float 3, around
    /// subtree ref12).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult r;
        switch (idx5) {
        case 0:
            r = Tick6(sender);
            break;
        case 1:
            r = Tick11(sender);
            break;
        default:
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx5++;
            if (idx5 >= 2) {
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset11(sender);
        rst5 = false;
    }
    /// <summary>
    /// Id 41 is used by nodes 2, 6 and 25 with floats 15, 3 and 30. Here it takes 3 and wraps the
    /// three-action sequence node 7. Each of those nodes has its own init flag.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult r = sender.TickAgent(41, init6, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 41;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init6 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                break;
            }
            init6 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(41, sender, string.Empty, 3f);
        Reset7(sender);
        rst6 = false;
    }
    /// <summary>
    /// The only sequence that continues within the same pass: after a child succeeds, it calls
    /// itself again to start the next child at once instead of returning Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult r;
        switch (idx7) {
        case 0:
            r = Tick8(sender);
            break;
        case 1:
            r = Tick9(sender);
            break;
        case 2:
            r = Tick10(sender);
            break;
        default:
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx7++;
            if (idx7 >= 3) {
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // idx7 - 1 is the child that just succeeded. For example, action 23 succeeds, so idx7
            // becomes 1 and the recursion ticks action 21. It succeeds, idx7 becomes 2 and action
            // 10 is ticked. It succeeds, idx7 becomes 3, and the node resets and returns Success,
            // all in one pass. A child that returns Running instead ends the pass there.
            if (idx7 - 1 == 0) {
                return Tick7(sender);
            }
            if (idx7 - 1 == 1) {
                return Tick7(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds to action 23 and resets all three action nodes.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }
        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        rst7 = false;
    }
    /// <summary>
    /// Pattern shared by the action nodes. The action id is dispatched with the node's init flag
    /// and recorded as the last ticked action. Success and Failure both reset the node and pass
    /// through unchanged, and Running passes through with the node left as it is. Here id 23 takes
    /// no string and float 0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult r = sender.TickAgent(23, init8, sender, string.Empty, 0f);
        sender.LastTickedAction = 23;
        // Stays true after any finished result, so the next run of this node starts with its init
        // forward again. For example, results Running, Running, Success mean the three calls were
        // made with init true, false and false.
        init8 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        rst8 = false;
    }
    /// <summary>
    /// Action 21 with the string "idle". The string is published through ActiveStringParameter
    /// during the dispatch and is passed in the same way to the reset in Reset9.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult r = sender.TickAgent(21, init9, sender, "idle", 0f);
        sender.LastTickedAction = 21;
        init9 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent(21, sender, "idle", 0f);
        rst9 = false;
    }
    /// <summary>
    /// Action 10, the last step of node 7. Its success completes node 7 in the same pass as the
    /// earlier steps, if they finished too.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult r = sender.TickAgent(10, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 10;
        init10 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset10(Behave.Runtime.Tree sender) {
        if (!rst10) {
            return;
        }
        init10 = true;
        sender.ResetAgent(10, sender, string.Empty, 0f);
        rst10 = false;
    }
    /// <summary>
    /// Decorator 42 with float 3 around subtree node 12, with the same branching as Tick2. Its
    /// failure lets node 5 finish successfully.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult r = sender.TickAgent(42, init11, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 42;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick12(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick12(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                break;
            }
            init11 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset11(Behave.Runtime.Tree sender) {
        if (!rst11) {
            return;
        }
        init11 = true;
        sender.ResetAgent(42, sender, string.Empty, 3f);
        Reset12(sender);
        rst11 = false;
    }
    /// <summary>
    /// Pattern shared by the subtree nodes. The reference tree is ticked with the sender's current
    /// agent and data, and its result is passed up. Success or Failure also resets it, so the next
    /// entry starts the subtree from the beginning.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        Behave.Runtime.BehaveResult r = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the subtree with the sender's agent and data. This runs only if node 12 was ticked
    /// since its last reset.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
        if (!rst12) {
            return;
        }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    /// <summary>
    /// Decorator 44 with float 10 around sequence node 14. It is the second child of node 3 and is
    /// reached only after node 4 succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult r = sender.TickAgent(44, init13, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 44;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick14(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init13 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick14(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                break;
            }
            init13 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset13(Behave.Runtime.Tree sender) {
        if (!rst13) {
            return;
        }
        init13 = true;
        sender.ResetAgent(44, sender, string.Empty, 10f);
        Reset14(sender);
        rst13 = false;
    }
    /// <summary>
    /// Sequence of node 15 (decorator 39 around node 16), then node 19 (decorator 45 around ref21,
    /// followed by ref22).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult r;
        switch (idx14) {
        case 0:
            r = Tick15(sender);
            break;
        case 1:
            r = Tick19(sender);
            break;
        default:
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx14++;
            if (idx14 >= 2) {
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset14(Behave.Runtime.Tree sender) {
        if (!rst14) {
            return;
        }
        idx14 = 0;
        Reset15(sender);
        Reset19(sender);
        rst14 = false;
    }
    /// <summary>
    /// Decorator 39 with no arguments, with the same branching as Tick2. If it fails, node 14 moves
    /// on to node 19 on the next pass.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult r = sender.TickAgent(39, init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 39;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick16(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init15 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick16(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender);
                break;
            }
            init15 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset15(Behave.Runtime.Tree sender) {
        if (!rst15) {
            return;
        }
        init15 = true;
        sender.ResetAgent(39, sender, string.Empty, 0f);
        Reset16(sender);
        rst15 = false;
    }
    /// <summary>
    /// Sequence of node 17 (decorator 45 around ref18), then subtree node 30. Because a failing
    /// decorator counts as Success, ref30 still runs after decorator 45 fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        Behave.Runtime.BehaveResult r;
        switch (idx16) {
        case 0:
            r = Tick17(sender);
            break;
        case 1:
            r = Tick30(sender);
            break;
        default:
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx16++;
            if (idx16 >= 2) {
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset16(Behave.Runtime.Tree sender) {
        if (!rst16) {
            return;
        }
        idx16 = 0;
        Reset17(sender);
        Reset30(sender);
        rst16 = false;
    }
    /// <summary>
    /// Decorator 45 with no arguments. Node 20 uses the same id around a different subtree
    /// instance, and each node keeps its own init flag and reset state.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult r = sender.TickAgent(45, init17, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick18(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init17 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick18(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(sender);
                break;
            }
            init17 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset17(Behave.Runtime.Tree sender) {
        if (!rst17) {
            return;
        }
        init17 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset18(sender);
        rst17 = false;
    }
    /// <summary>
    /// Ticks subtree ref18 on behalf of decorator node 17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        Behave.Runtime.BehaveResult r = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset18(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset18(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset18(Behave.Runtime.Tree sender) {
        if (!rst18) {
            return;
        }
        ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }
    /// <summary>
    /// Sequence of node 20 (decorator 45 around ref21), then subtree node 22. As in node 16, ref22
    /// still runs after decorator 45 fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
        rst19 = true;
        SetActiveComponent(19);
        Behave.Runtime.BehaveResult r;
        switch (idx19) {
        case 0:
            r = Tick20(sender);
            break;
        case 1:
            r = Tick22(sender);
            break;
        default:
            Reset19(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx19++;
            if (idx19 >= 2) {
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset19(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset19(Behave.Runtime.Tree sender) {
        if (!rst19) {
            return;
        }
        idx19 = 0;
        Reset20(sender);
        Reset22(sender);
        rst19 = false;
    }
    /// <summary>
    /// Same id and arguments as Tick17, but wrapping subtree node 21.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
        rst20 = true;
        SetActiveComponent(20);
        Behave.Runtime.BehaveResult r = sender.TickAgent(45, init20, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick21(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init20 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset20(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick21(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset21(sender);
                break;
            }
            init20 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset20(Behave.Runtime.Tree sender) {
        if (!rst20) {
            return;
        }
        init20 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset21(sender);
        rst20 = false;
    }
    /// <summary>
    /// Ticks subtree ref21, which is a separate instance from ref18 even though both are of type
    /// T19.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) {
        rst21 = true;
        SetActiveComponent(21);
        Behave.Runtime.BehaveResult r = ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset21(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset21(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset21(Behave.Runtime.Tree sender) {
        if (!rst21) {
            return;
        }
        ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst21 = false;
    }
    /// <summary>
    /// Second child of node 19, reached on the pass after node 20 reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) {
        rst22 = true;
        SetActiveComponent(22);
        Behave.Runtime.BehaveResult r = ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset22(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset22(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset22(Behave.Runtime.Tree sender) {
        if (!rst22) {
            return;
        }
        ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst22 = false;
    }
    /// <summary>
    /// Decorator 42 with float 15 around node 24. It is the second child of node 1 and is entered
    /// on the pass after node 2 reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender) {
        rst23 = true;
        SetActiveComponent(23);
        Behave.Runtime.BehaveResult r = sender.TickAgent(42, init23, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 42;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick24(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init23 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset23(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick24(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset24(sender);
                break;
            }
            init23 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset23(Behave.Runtime.Tree sender) {
        if (!rst23) {
            return;
        }
        init23 = true;
        sender.ResetAgent(42, sender, string.Empty, 15f);
        Reset24(sender);
        rst23 = false;
    }
    /// <summary>
    /// Sequence of node 25 (decorator 41, float 30, around ref26), then subtree node 27.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender) {
        rst24 = true;
        SetActiveComponent(24);
        Behave.Runtime.BehaveResult r;
        switch (idx24) {
        case 0:
            r = Tick25(sender);
            break;
        case 1:
            r = Tick27(sender);
            break;
        default:
            Reset24(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            idx24++;
            if (idx24 >= 2) {
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset24(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset24(Behave.Runtime.Tree sender) {
        if (!rst24) {
            return;
        }
        idx24 = 0;
        Reset25(sender);
        Reset27(sender);
        rst24 = false;
    }
    /// <summary>
    /// Decorator 41 with float 30. If it fails, node 24 skips to ref27 on the next pass.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender) {
        rst25 = true;
        SetActiveComponent(25);
        Behave.Runtime.BehaveResult r = sender.TickAgent(41, init25, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 41;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick26(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init25 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset25(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick26(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset26(sender);
                break;
            }
            init25 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset25(Behave.Runtime.Tree sender) {
        if (!rst25) {
            return;
        }
        init25 = true;
        sender.ResetAgent(41, sender, string.Empty, 30f);
        Reset26(sender);
        rst25 = false;
    }
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender) {
        rst26 = true;
        SetActiveComponent(26);
        Behave.Runtime.BehaveResult r = ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset26(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset26(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset26(Behave.Runtime.Tree sender) {
        if (!rst26) {
            return;
        }
        ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst26 = false;
    }
    /// <summary>
    /// Second child of node 24. Its result decides how node 24, and so node 23, finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender) {
        rst27 = true;
        SetActiveComponent(27);
        Behave.Runtime.BehaveResult r = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset27(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset27(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset27(Behave.Runtime.Tree sender) {
        if (!rst27) {
            return;
        }
        ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst27 = false;
    }
    /// <summary>
    /// Second child of the root. It runs once node 29 reports Success, which includes the case
    /// where decorator 36 fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender) {
        rst28 = true;
        SetActiveComponent(28);
        Behave.Runtime.BehaveResult r = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset28(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset28(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset28(Behave.Runtime.Tree sender) {
        if (!rst28) {
            return;
        }
        ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst28 = false;
    }
    /// <summary>
    /// Decorator 36 wraps the whole main branch, node 1. While 36 keeps running, node 1 restarts
    /// each time it finishes. When 36 succeeds, node 1's outcome decides the root's first step.
    /// When it fails, the root moves on to node 28.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender) {
        rst29 = true;
        SetActiveComponent(29);
        Behave.Runtime.BehaveResult r = sender.TickAgent(36, init29, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 36;
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick1(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset29(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset29(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init29 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset29(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick1(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                break;
            }
            init29 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the whole main branch through Reset1 after resetting decorator 36. It is called from
    /// Reset0, so a root reset reaches every node below.
    /// </summary>
    private void Reset29(Behave.Runtime.Tree sender) {
        if (!rst29) {
            return;
        }
        init29 = true;
        sender.ResetAgent(36, sender, string.Empty, 0f);
        Reset1(sender);
        rst29 = false;
    }
    /// <summary>
    /// Subtree node 30, second child of node 16, ticked on the pass after node 17 reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender) {
        rst30 = true;
        SetActiveComponent(30);
        Behave.Runtime.BehaveResult r = ref30.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r) {
        case Behave.Runtime.BehaveResult.Success:
            Reset30(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset30(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset30(Behave.Runtime.Tree sender) {
        if (!rst30) {
            return;
        }
        ref30.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst30 = false;
    }
}
