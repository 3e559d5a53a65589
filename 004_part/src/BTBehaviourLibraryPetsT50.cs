/// <summary>
/// Runs a fixed behaviour tree named "LAVA/LavaDragonAttackSkillFly" as a state machine that can
/// pause and resume across calls. Tick drives Tick0, a two-step sequence: a stop action (id 23),
/// then Tick2, a ten-step sequence. That sequence starts an animation, toggles breath, alternates
/// four waits with three attack actions and ends with the nested tree in ref12. Each leaf
/// dispatches through sender.TickAgent/ResetAgent, which call the delegate registered for that
/// numeric id or fall back to the agent's own Tick/Reset. Sequence positions (idx0, idx2),
/// first-tick flags (initN) and needs-reset flags (rstN) persist in fields between calls. A Reset
/// that arrives during a tick is deferred via resetRequest.
/// </summary>
public class BTBehaviourLibraryPetsT50 : Behave.Runtime.Tree {
    /// <summary>
    /// Component number of the node being ticked, set by SetActiveComponent: 0 and 2 are the
    /// sequences, 12 the nested tree and the rest are leaves; -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched inside TickAgent/ResetAgent, readable through ActiveID by the forward
    /// delegates during the call; put back to -1 afterwards.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Per-leaf string and float arguments, exposed only while a TickAgent or ResetAgent call is in
    /// progress; TickAgent restores them to empty and 0 when it finishes.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are held only for the duration of Tick or Reset and are nulled afterwards, so
    /// ActiveAgent and ActiveData read null between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Set from Behave.Runtime.Resources.Time at the start of every Tick call.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of an action id or a decorator id was assigned last, since both
    /// LastTickedAction and LastTickedDecorator write it.
    /// </summary>
    private int lastTicked;
    private bool tickActive;
    /// <summary>
    /// Set by Reset when it is called during a tick; Tick checks it after the tree has finished
    /// evaluating.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Copy of the init argument of the most recent TickAgent call, exposed through TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// One first-tick flag per leaf component (3 to 11 plus 1). True means the next TickAgent call
    /// for that leaf starts a fresh run. The flag turns false once the leaf returns Running and
    /// true again on Success, Failure or reset. Components 2 and 12 need none because they are not
    /// leaves.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    /// <summary>
    /// Three delegates per handled id (init, tick, reset), all null until set by SetInitForward,
    /// SetTickForward or SetResetForward, and read only by TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFFlyRandomDir;
    private Behave.Runtime.TickForward ATFFlyRandomDir;
    private Behave.Runtime.ResetForward ARFFlyRandomDir;
    private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
    private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFEnableBreath;
    private Behave.Runtime.TickForward ATFEnableBreath;
    private Behave.Runtime.ResetForward ARFEnableBreath;
    private Behave.Runtime.TickForward AIFAttackSnowballs;
    private Behave.Runtime.TickForward ATFAttackSnowballs;
    private Behave.Runtime.ResetForward ARFAttackSnowballs;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    /// <summary>
    /// Index of the root sequence's current child: 0 runs Tick1 and 1 runs Tick2; Reset0 sets it
    /// back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN. ResetN returns early when
    /// the flag is false, so a node that already reset itself, or never ran, is not reset again.
    /// </summary>
    private bool rst0;
    private bool rst1;
    /// <summary>
    /// Index 0 to 9 into the inner sequence. The mapping to TickN is not numeric: index 4 runs
    /// Tick11 and index 8 runs Tick7.
    /// </summary>
    private int idx2;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    /// <summary>
    /// Nested tree created together with this one, ticked as the last step of the inner sequence
    /// and exposed as ActiveReferenceTree while component 12 is active.
    /// </summary>
    private BTBehaviourLibraryPetsT62 ref12 = new BTBehaviourLibraryPetsT62();
    public override System.Type LibraryActions {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    /// <summary>
    /// True only between the start and end of Tick, which is how Reset knows to defer.
    /// </summary>
    public override bool TickActive {
        get { return tickActive; }
    }

    /// <summary>
    /// The setter casts any int to the context enum without checking that it names a defined value.
    /// </summary>
    public override int ActiveContext {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    public override float Frequency {
        get { return 3.0f; }
    }

    public override int ActiveID {
        get { return activeID; }
    }

    public override string ActiveStringParameter {
        get { return activeStringParameter; }
    }

    public override float ActiveFloatParameter {
        get { return activeFloatParameter; }
    }

    public override Behave.Runtime.IAgent ActiveAgent {
        get { return activeAgent; }
    }

    public override object ActiveData {
        get { return activeData; }
    }

    public override int LastTicked {
        get { return lastTicked; }
    }

    /// <summary>
    /// Assigning also overwrites lastTicked, so LastTicked reflects this value until a decorator id
    /// is assigned.
    /// </summary>
    public override int LastTickedAction {
        get { return (int)lastTickedAction; }
        set {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        get { return (int)lastTickedDecorator; }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime {
        get { return lastTickTime; }
    }

    public override string Name {
        get { return "LAVA/LavaDragonAttackSkillFly"; }
    }

    public override string ToString() {
        return Name;
    }

    public override int ActiveComponent {
        get { return activeComponent; }
    }

    /// <summary>
    /// Reports the init flag of the latest TickAgent call, so a forward can tell whether it is
    /// handling a leaf's first tick.
    /// </summary>
    public override bool TickInit {
        get { return init; }
    }

    public override Behave.Runtime.Tree ActiveReferenceTree {
        get { return activeReferenceTree; }
    }

    public override int DataSize {
        get { return 179; }
    }

    public override bool DebugAvailable {
        get { return false; }
    }

    public override byte[] AssetData {
        get { return null; }
    }

    /// <summary>
    /// Always reports true; assignments are ignored.
    /// </summary>
    public override bool Plugged {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Records the component being ticked and keeps ActiveReferenceTree in step. Only id 12 maps to
    /// a tree (ref12); every other id clears it to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
        case 12:
            activeReferenceTree = ref12;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Builds the tree for an agent: initialises the runtime core, calls the base Init with the
    /// agent and, if reflectAgent is set, fills the forward delegates from the agent through
    /// ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT50(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();

        Init(agent);

        if (reflectAgent) {
            ReflectForwards(agent);
        }

    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryPetsT50(Behave.Runtime.IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Entry point for one evaluation pass. It marks the tree active, stores agent and data for the
    /// leaves to read, runs the root sequence and then clears that state. Any Reset requested
    /// meanwhile runs last, with the same agent, sender and data.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // The sender, not this tree, is passed down, so every leaf dispatches its action through
        // sender.TickAgent and reads sender.ActiveAgent and sender.ActiveData.
        var result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // Runs the reset deferred by a Reset call made during Tick0, after tickActive is false
        // again, so Reset does not just set the flag again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Returns every node to its starting state. During a tick it only records the request, because
    /// clearing idx0, idx2 and the init flags mid-evaluation would disturb the nodes still on the
    /// call stack.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if (tickActive) {
            // Don't reset right away. Set a flag and reset after tick has finished
            resetRequest = true;
            return;
        }
        // Agent and data are stored before Reset0 so the leaf resets it triggers can reach them
        // through the sender.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Once the nodes are reset, the last-ticked markers and the context go back to Unknown.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf tick by id. The id, init flag and parameters are published in fields
    /// first so the chosen delegate or the agent can read them, then cleared. Ids used by several
    /// leaves (26 by four leaves, 3 by three) share one delegate, which tells the leaves apart only
    /// by these parameters and the active component.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        var result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id) {
        case 23:
            // Same pattern in every case. The init delegate runs only on a leaf's first tick, and
            // only a Failure from it stops the call. Any other result falls through to the tick
            // delegate in the same call, and if no tick delegate is set, the sender's agent ticks
            // itself.
            if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStop != null) {
                result = ATFStop(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 21:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStartAnimation != null) {
                result = ATFStartAnimation(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 9:
            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFEvadeTarget != null) {
                result = ATFEvadeTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 12:
            if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFFlyRandomDir != null) {
                result = ATFFlyRandomDir(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 13:
            if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFFlyRandomDirHorisontal != null) {
                result = ATFFlyRandomDirHorisontal(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 26:
            if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFWait != null) {
                result = ATFWait(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 8:
            if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFEnableBreath != null) {
                result = ATFEnableBreath(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 3:
            if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFAttackSnowballs != null) {
                result = ATFAttackSnowballs(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 29:
            if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFDuration != null) {
                result = DTFDuration(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 34:
            if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFIfRandom != null) {
                result = DTFIfRandom(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // An id with no case here is logged as an evaluation error and reported as Failure.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        // Clearing after dispatch means ActiveID and the parameters read -1, empty and 0 between
        // leaf calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Dispatches one leaf reset by id. A registered reset delegate replaces the agent's own reset
    /// and returns at once. With no delegate, or for an id not listed, control falls through to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 23:
            if (ARFStop != null) {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 21:
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 9:
            if (ARFEvadeTarget != null) {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 12:
            if (ARFFlyRandomDir != null) {
                ARFFlyRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 13:
            if (ARFFlyRandomDirHorisontal != null) {
                ARFFlyRandomDirHorisontal(sender);
                activeID = -1;
                return;
            }
            break;
        case 26:
            if (ARFWait != null) {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 8:
            if (ARFEnableBreath != null) {
                ARFEnableBreath(sender);
                activeID = -1;
                return;
            }
            break;
        case 3:
            if (ARFAttackSnowballs != null) {
                ARFAttackSnowballs(sender);
                activeID = -1;
                return;
            }
            break;
        case 29:
            if (DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        case 34:
            if (DRFIfRandom != null) {
                DRFIfRandom(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached when the id has no reset delegate or is not one of the ten handled ids.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the init delegate for a handled id and returns true. For any other id nothing is
    /// stored and false is returned. Passing null removes a previously set delegate for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
        case 23:
            AIFStop = init;
            break;
        case 21:
            AIFStartAnimation = init;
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
        case 26:
            AIFWait = init;
            break;
        case 8:
            AIFEnableBreath = init;
            break;
        case 3:
            AIFAttackSnowballs = init;
            break;
        case 29:
            DIFDuration = init;
            break;
        case 34:
            DIFIfRandom = init;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward, but for the per-tick delegate consulted by TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
        case 23:
            ATFStop = tick;
            break;
        case 21:
            ATFStartAnimation = tick;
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
        case 26:
            ATFWait = tick;
            break;
        case 8:
            ATFEnableBreath = tick;
            break;
        case 3:
            ATFAttackSnowballs = tick;
            break;
        case 29:
            DTFDuration = tick;
            break;
        case 34:
            DTFIfRandom = tick;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same id table again, for the delegate ResetAgent calls in place of the agent's own reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
        case 23:
            ARFStop = reset;
            break;
        case 21:
            ARFStartAnimation = reset;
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
        case 26:
            ARFWait = reset;
            break;
        case 8:
            ARFEnableBreath = reset;
            break;
        case 3:
            ARFAttackSnowballs = reset;
            break;
        case 29:
            DRFDuration = reset;
            break;
        case 34:
            DRFIfRandom = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each of the ten ids this tree dispatches with a name and passes them to the base
    /// overload. A null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) return;
        ReflectForwards(target, 23, "StopAction");
        ReflectForwards(target, 21, "StartAnimationAction");
        ReflectForwards(target, 9, "EvadeTargetAction");
        ReflectForwards(target, 12, "FlyRandomDirAction");
        ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
        ReflectForwards(target, 26, "WaitAction");
        ReflectForwards(target, 8, "EnableBreathAction");
        ReflectForwards(target, 3, "AttackSnowballsAction");
        ReflectForwards(target, 29, "DurationDecorator");
        ReflectForwards(target, 34, "IfRandomDecorator");
    }

    /// <summary>
    /// Passes every one of the thirty forward fields by reference, together with target, to
    /// Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
    }

    /// <summary>
    /// Root sequence. It runs the current child, advances on Success, resets and fails on Failure,
    /// and otherwise reports Running so the next Tick resumes at the same child. If every step
    /// succeeds at once, a single Tick runs Stop, all ten inner steps and the nested tree before
    /// returning Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0) {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick2(sender);
            break;
        // Reached only if idx0 is outside 0 to 1; the sequence is restarted and reported as
        // succeeded.
        default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx0++;
            if (idx0 >= 2) {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // Calling Tick0 again starts the next child in the same pass, so Stop succeeding does
            // not cost an extra Tick before the inner sequence begins.
            switch (idx0) {
            case 1:
                return Tick0(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Puts the root back at its first child and resets both children. The rst0 guard makes
    /// repeated calls, such as the deferred one after Tick, do nothing once the root has been
    /// reset.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (rst0 == false) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf for the stop action (id 23) with no parameters. It reports the action as last ticked
    /// and passes Success or Failure up after resetting itself, so a finished leaf leaves no stale
    /// state.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        var result = sender.TickAgent(23, init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 23;
        // Once the action returns Running, later ticks pass init false, so the init delegate is
        // skipped until the leaf finishes or is reset.
        init1 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Rearms the first-tick flag and lets the action clean up through ResetAgent, but only if the
    /// leaf ran since the last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (rst1 == false) return;
        init1 = true;
        sender.ResetAgent(23, sender, string.Empty, 0.0f);
        rst1 = false;
    }

    /// <summary>
    /// Inner sequence of ten steps. Example: if the wait at index 1 (Tick4) returns Running, idx2
    /// stays 1 and init4 becomes false. The next Tick resumes at Tick0 with idx0 1, then here at
    /// index 1, calling Tick4 with init false. If a step fails, Reset2 sets idx2 to 0, so the next
    /// Tick starts over at Stop.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result;
        // Step order: animation, wait 0.1, breath, attack, wait 0.3 (Tick11), attack (Tick8), wait
        // 0.3 (Tick10), attack (Tick9), wait 1.0 (Tick7), nested tree.
        switch (idx2) {
        case 0:
            result = Tick3(sender);
            break;
        case 1:
            result = Tick4(sender);
            break;
        case 2:
            result = Tick5(sender);
            break;
        case 3:
            result = Tick6(sender);
            break;
        case 4:
            result = Tick11(sender);
            break;
        case 5:
            result = Tick8(sender);
            break;
        case 6:
            result = Tick10(sender);
            break;
        case 7:
            result = Tick9(sender);
            break;
        case 8:
            result = Tick7(sender);
            break;
        case 9:
            result = Tick12(sender);
            break;
        default:
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx2++;
            // Ten steps, so reaching index 10 means the whole sequence succeeded and is rewound
            // for its next run.
            if (idx2 >= 10) {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // Every index that still has a step is ticked again immediately, so consecutive
            // Successes all run within one pass.
            switch (idx2) {
            case 1:
                return Tick2(sender);
            case 2:
                return Tick2(sender);
            case 3:
                return Tick2(sender);
            case 4:
                return Tick2(sender);
            case 5:
                return Tick2(sender);
            case 6:
                return Tick2(sender);
            case 7:
                return Tick2(sender);
            case 8:
                return Tick2(sender);
            case 9:
                return Tick2(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets idx2 and then each child in step order. Children that already reset themselves on
    /// finishing skip the work through their rst guards.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (rst2 == false) return;
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset11(sender);
        Reset8(sender);
        Reset10(sender);
        Reset9(sender);
        Reset7(sender);
        Reset12(sender);
        rst2 = false;
    }

    /// <summary>
    /// Leaf for the animation action (id 21), passing "Fly breath fire" as the string parameter
    /// both when ticking and when resetting.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent(21, init3, sender, "Fly breath fire", 0.0f);
        sender.LastTickedAction = 21;
        init3 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender) {
        if (rst3 == false) return;
        init3 = true;
        sender.ResetAgent(21, sender, "Fly breath fire", 0.0f);
        rst3 = false;
    }

    /// <summary>
    /// Wait leaf (id 26) with float parameter 0.1; the same value is passed to ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        var result = sender.TickAgent(26, init4, sender, string.Empty, 0.1f);
        sender.LastTickedAction = 26;
        init4 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender) {
        if (rst4 == false) return;
        init4 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.1f);
        rst4 = false;
    }

    /// <summary>
    /// Leaf for the breath action (id 8) with the string parameter "True".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        var result = sender.TickAgent(8, init5, sender, "True", 0.0f);
        sender.LastTickedAction = 8;
        init5 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender) {
        if (rst5 == false) return;
        init5 = true;
        sender.ResetAgent(8, sender, "True", 0.0f);
        rst5 = false;
    }

    /// <summary>
    /// First of three attack leaves (id 3, no parameters), run as step index 3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        var result = sender.TickAgent(3, init6, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 3;
        init6 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender) {
        if (rst6 == false) return;
        init6 = true;
        sender.ResetAgent(3, sender, string.Empty, 0.0f);
        rst6 = false;
    }

    /// <summary>
    /// Wait leaf (id 26) with float 1.0, run as step index 8 just before the nested tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        var result = sender.TickAgent(26, init7, sender, string.Empty, 1.0f);
        sender.LastTickedAction = 26;
        init7 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender) {
        if (rst7 == false) return;
        init7 = true;
        sender.ResetAgent(26, sender, string.Empty, 1.0f);
        rst7 = false;
    }

    /// <summary>
    /// Attack leaf (id 3), run as step index 5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        var result = sender.TickAgent(3, init8, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 3;
        init8 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender) {
        if (rst8 == false) return;
        init8 = true;
        sender.ResetAgent(3, sender, string.Empty, 0.0f);
        rst8 = false;
    }

    /// <summary>
    /// Attack leaf (id 3), run as step index 7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        var result = sender.TickAgent(3, init9, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 3;
        init9 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset9(Behave.Runtime.Tree sender) {
        if (rst9 == false) return;
        init9 = true;
        sender.ResetAgent(3, sender, string.Empty, 0.0f);
        rst9 = false;
    }

    /// <summary>
    /// Wait leaf (id 26) with float 0.3, run as step index 6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        var result = sender.TickAgent(26, init10, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 26;
        init10 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.Tree sender) {
        if (rst10 == false) return;
        init10 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.3f);
        rst10 = false;
    }

    /// <summary>
    /// Wait leaf (id 26) with float 0.3, run as step index 4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        var result = sender.TickAgent(26, init11, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 26;
        init11 = result == Behave.Runtime.BehaveResult.Running ? false : true;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender) {
        if (rst11 == false) return;
        init11 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.3f);
        rst11 = false;
    }

    /// <summary>
    /// Last step: ticks the nested tree instead of an action. Its Running result is passed through,
    /// and Success or Failure resets it first.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        // The nested tree gets the sender's current agent and data. The sender is passed as its
        // sender too, so its own leaves dispatch through the same sender.
        var result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the nested tree with the sender's agent and data. It is skipped if the step has not
    /// run since its last reset.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
        if (rst12 == false) return;
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

    /// <summary>
    /// Builds the tree without an agent: only the runtime core is initialised, and neither the base
    /// Init nor ReflectForwards is called.
    /// </summary>
    internal BTBehaviourLibraryPetsT50() {
        Behave.Runtime.Core.Init();
    }
}
