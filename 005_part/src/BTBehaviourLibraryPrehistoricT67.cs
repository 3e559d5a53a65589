/*
 * A behaviour tree named "PREHISTORIC/TRexChase" that runs as a fixed nest of private Tick/Reset
 * method pairs, one pair per node, rooted at Tick0 and Reset0. Tick stores the agent and data for
 * the duration of one pass, walks the root sequence and clears them again. Leaf nodes call back
 * into the sender tree's TickAgent and ResetAgent, which hand each action or decorator ID to a
 * registered delegate or fall back to the sender's active agent. Sequence positions (idx fields),
 * "needs reset" flags (rst fields) and first-tick flags (init fields) carry state from one tick to
 * the next.
 */
using Behave.Runtime;
using System;
public class BTBehaviourLibraryPrehistoricT67: Tree {
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Set to Resources.Time at the start of every Tick and exposed through LastTickTime.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds the most recent value written through either the LastTickedAction or the
    /// LastTickedDecorator setter, so it reflects whichever was set last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running Tick0; Reset checks it to decide whether to run now or
    /// defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick runs the deferred reset once the tick has
    /// finished and the per-tick fields are cleared.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag of the current TickAgent call, exposed as TickInit so a forward can tell a
    /// first tick from a continuing one.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each group of three delegates holds the init, tick and reset forwards stored for one ID by
    /// SetInitForward, SetTickForward and SetResetForward. A null delegate makes TickAgent or
    /// ResetAgent fall back to the sender's active agent for that step.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    /// <summary>
    /// An idxN field is the index of the child that sequence node N is running. An rstN field is
    /// true once node N has been ticked and stays true until ResetN has run, so a reset of an
    /// untouched node does nothing.
    /// </summary>
    private int idx0;
    private bool rst0;
    private int idx1;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private int idx7;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    /// <summary>
    /// Repeats the field initialisers, then calls Core.Init before Init(agent), so the core is
    /// ready before the tree is bound to its agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT67(IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        // The initN flags start true so that the first TickAgent call for each leaf is made with
        // init set, which lets the init forward run.
        init2 = true;
        init3 = true;
        init5 = true;
        // Node 6 delegates to this separate tree instance. SetActiveComponent exposes that
        // instance as ActiveReferenceTree while node 6 is active.
        ref6 = new BTBehaviourLibraryPrehistoricT68();
        init8 = true;
        init9 = true;
        init10 = true;
        Core.Init();
        Init(agent);
        // Passing false leaves all forwards null until they are registered through the Set*Forward
        // methods or ReflectForwards.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Binds forwards from the agent by default.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT67(IAgent agent) : this(agent, true) {
    }
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private BTBehaviourLibraryPrehistoricT68 ref6 = new BTBehaviourLibraryPrehistoricT68();
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    /// <summary>
    /// Only calls Core.Init. It neither calls Init with an agent nor binds forwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT67() {
        Core.Init();
    }
    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
        }
    }
    public override bool TickActive {
        get {
            return tickActive;
        }
    }
    /// <summary>
    /// The context is stored as the library enum, so any int written here is cast into that enum
    /// and read back as its int value.
    /// </summary>
    public override int ActiveContext {
        get {
            return (int) (activeContext);
        }
        set {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value;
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
    /// Writing an action also overwrites lastTicked. For example, setting 19 makes both
    /// LastTickedAction and LastTicked read 19.
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int) (lastTickedAction);
        }
        set {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType) value;
            lastTicked = (int) (lastTickedAction);
        }
    }
    /// <summary>
    /// Same pattern as LastTickedAction: the decorator value also becomes lastTicked. After Tick9
    /// sets 25 and Tick10 then sets action 9, LastTicked reads 9.
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return (int) (lastTickedDecorator);
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType) value;
            lastTicked = (int) (lastTickedDecorator);
        }
    }
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }
    public override string Name {
        get {
            return "PREHISTORIC/TRexChase";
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
            return 484;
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
    /// Always reads true; assignments are accepted and discarded.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Records the node currently being ticked. Only component 6 has a reference tree; every other
    /// ID clears ActiveReferenceTree to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
        case 6:
            activeReferenceTree = ref6;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }
    /// <summary>
    /// The agent and data are only valid during Tick0, because nodes read them back through
    /// sender.ActiveAgent and sender.ActiveData. They are cleared afterwards so they are not held
    /// between ticks.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset issued from inside the tick only raised resetRequest. It is carried out here,
        // after tickActive is false, so that Reset0 does not run while Tick0 is still on the
        // stack.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Reset0 is guarded by rst0, so resetting a tree that has not been ticked since its last reset
    /// only clears the last-ticked and context fields.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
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
        // These are cleared only after Reset0, because the leaf resets inside Reset0 run while the
        // old values are still in place.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches a leaf's ID to its forwards. On an init tick, an init forward returning Failure
    /// ends the step with Failure and skips the tick forward. Otherwise the tick forward's result
    /// is used, or, when no tick forward is set, the result of the sender's active agent's Tick.
    /// The ID and the string and float parameters are readable through the Active properties only
    /// for the duration of the call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 17:
            if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else {
                if (ATFSeekTarget != null) {
                    result = ATFSeekTarget(sender);
                } else {
                    // The fallback when no tick forward is set for this ID. It requires
                    // sender.ActiveAgent to be non-null, which Tick ensures while a pass is
                    // running.
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 19:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else {
                if (ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 2:
            if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else {
                if (ATFAttack != null) {
                    result = ATFAttack(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 20:
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else {
                if (ATFStop != null) {
                    result = ATFStop(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 9:
            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else {
                if (ATFEvadeTarget != null) {
                    result = ATFEvadeTarget(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 25:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else {
                if (DTFDuration != null) {
                    result = DTFDuration(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        // Any ID not handled by this tree is logged and treated as a failed step rather than
        // thrown.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // Reset to the values the constructor gives, so ActiveID reads -1 outside any agent call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// A registered reset forward fully replaces the agent fallback for that ID. In that case the
    /// method returns right after the call, and only activeID is put back to -1.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 17:
            if (ARFSeekTarget != null) {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 19:
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 2:
            if (ARFAttack != null) {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;
        case 20:
            if (ARFStop != null) {
                ARFStop(sender);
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
        case 25:
            if (DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached for IDs without a reset forward and for unknown IDs, so every call ends in
        // either a forward or an agent reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Returns false for any ID this tree does not use, leaving all forwards unchanged. Passing
    /// null for a known ID removes that init forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
        case 17:
            AIFSeekTarget = init;
            break;
        case 19:
            AIFStartAnimation = init;
            break;
        case 2:
            AIFAttack = init;
            break;
        case 20:
            AIFStop = init;
            break;
        case 9:
            AIFEvadeTarget = init;
            break;
        case 25:
            DIFDuration = init;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
        case 17:
            ATFSeekTarget = tick;
            break;
        case 19:
            ATFStartAnimation = tick;
            break;
        case 2:
            ATFAttack = tick;
            break;
        case 20:
            ATFStop = tick;
            break;
        case 9:
            ATFEvadeTarget = tick;
            break;
        case 25:
            DTFDuration = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
        case 17:
            ARFSeekTarget = reset;
            break;
        case 19:
            ARFStartAnimation = reset;
            break;
        case 2:
            ARFAttack = reset;
            break;
        case 20:
            ARFStop = reset;
            break;
        case 9:
            ARFEvadeTarget = reset;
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
    /// Pairs each of the six IDs this tree uses with its name through the three-argument overload.
    /// A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) {
            return;
        }
        ReflectForwards(target, 19, "StartAnimationAction");
        ReflectForwards(target, 2, "AttackAction");
        ReflectForwards(target, 20, "StopAction");
        ReflectForwards(target, 17, "SeekTargetAction");
        ReflectForwards(target, 9, "EvadeTargetAction");
        ReflectForwards(target, 25, "DurationDecorator");
    }
    /// <summary>
    /// Passes each of the eighteen delegate fields by reference to Resources.ClearDelegate together
    /// with the target.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
    }
    /// <summary>
    /// Root sequence over nodes 1, 4 and 7. It advances by at most one child per tick. For example,
    /// when Tick1 succeeds, idx0 becomes 1 and Running is returned, so Tick4 starts on the next
    /// tick. The sequence succeeds once idx0 reaches 3 and fails as soon as any child fails.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick4(sender);
            break;
        case 2:
            result = Tick7(sender);
            break;
        // An index outside 0 to 2 is treated as a finished sequence: the root resets and reports
        // Success.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch (result) {
        case BehaveResult.Success:
            idx0++;
            if (idx0 >= 3) {
                Reset0(sender);
                return BehaveResult.Success;
            } else {
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets every child, not only the active one. The children's own rst guards make this cheap
    /// for children that never ran.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset7(sender);
        rst0 = false;
    }
    /// <summary>
    /// Sequence of the "Walk" animation leaf followed by the seek leaf. Like the root, it returns
    /// Running after each successful child instead of starting the next child in the same tick.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1) {
        case 0:
            result = Tick2(sender);
            break;
        case 1:
            result = Tick3(sender);
            break;
        default:
            Reset1(sender);
            return BehaveResult.Success;
        }
        switch (result) {
        case BehaveResult.Success:
            idx1++;
            if (idx1 >= 2) {
                Reset1(sender);
                return BehaveResult.Success;
            } else {
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    /// <summary>
    /// Action 19 with string parameter "Walk". The init flag passed in decides whether TickAgent
    /// runs the init forward first.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(19, init2, sender, "Walk", 0f);
        sender.LastTickedAction = 19;
        // A finished result, whether Success or Failure, makes the next call an init call again;
        // Running keeps later calls as continuation ticks.
        init2 = result != BehaveResult.Running;
        switch (result) {
        case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores the init flag before calling ResetAgent with the same ID and parameters used when
    /// ticking, so the forward sees matching values.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(19, sender, "Walk", 0f);
        rst2 = false;
    }
    /// <summary>
    /// Action 17 with float parameter 3, which forwards read through ActiveFloatParameter during
    /// the call.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(17, init3, sender, string.Empty, 3f);
        sender.LastTickedAction = 17;
        init3 = result != BehaveResult.Running;
        switch (result) {
        case BehaveResult.Success:
            Reset3(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset3(Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(17, sender, string.Empty, 3f);
        rst3 = false;
    }
    /// <summary>
    /// Sequence of the stop action followed by the referenced tree in node 6.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch (idx4) {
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
        switch (result) {
        case BehaveResult.Success:
            idx4++;
            if (idx4 >= 2) {
                Reset4(sender);
                return BehaveResult.Success;
            } else {
                // After the first child succeeds (idx4 goes from 0 to 1), Tick4 calls itself so
                // the referenced tree is ticked in the same pass instead of waiting one tick.
                if (idx4 - 1 == 0) {
                    return Tick4(sender);
                }
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset4(Tree sender) {
        if (!rst4) {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        rst4 = false;
    }
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(20, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = 20;
        init5 = result != BehaveResult.Running;
        switch (result) {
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
    private void Reset5(Tree sender) {
        if (!rst5) {
            return;
        }
        init5 = true;
        sender.ResetAgent(20, sender, string.Empty, 0f);
        rst5 = false;
    }
    /// <summary>
    /// Runs the referenced tree with the sender's current agent and data, and maps its result the
    /// same way as the action leaves.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        var result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the referenced tree with the sender's agent and data. During a Reset these are the
    /// values Reset put into activeAgent and activeData.
    /// </summary>
    private void Reset6(Tree sender) {
        if (!rst6) {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    /// <summary>
    /// Sequence of the "Run" animation leaf followed by the decorated evade leaf. As in Tick4,
    /// success of the first child re-enters Tick7 so the decorator starts in the same tick.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result;
        switch (idx7) {
        case 0:
            result = Tick8(sender);
            break;
        case 1:
            result = Tick9(sender);
            break;
        default:
            Reset7(sender);
            return BehaveResult.Success;
        }
        switch (result) {
        case BehaveResult.Success:
            idx7++;
            if (idx7 >= 2) {
                Reset7(sender);
                return BehaveResult.Success;
            } else {
                if (idx7 - 1 == 0) {
                    return Tick7(sender);
                } else {
                    if (idx7 - 1 == 1) {
                        return Tick7(sender);
                    }
                    return BehaveResult.Running;
                }
            }
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset7(Tree sender) {
        if (!rst7) {
            return;
        }
        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        rst7 = false;
    }
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(19, init8, sender, "Run", 0f);
        sender.LastTickedAction = 19;
        init8 = result != BehaveResult.Running;
        switch (result) {
        case BehaveResult.Success:
            Reset8(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender) {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(19, sender, "Run", 0f);
        rst8 = false;
    }
    /// <summary>
    /// Decorator 25 with float parameter 1 wraps the evade action in node 10. The decorator's
    /// result chooses how the child's result is used, and init9 becomes false once the decorator
    /// keeps running.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(25, init9, sender, string.Empty, 1f);
        sender.LastTickedDecorator = 25;
        // When the decorator succeeds, the child's outcome becomes this node's outcome. A child
        // that is still running keeps the node Running.
        switch (result) {
        case BehaveResult.Success:
            switch (Tick10(sender)) {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
            default:
                init9 = false;
                break;
            }
            break;
        // A failing decorator ends the node with Success, so the enclosing sequence still
        // advances.
        case BehaveResult.Failure:
            Reset9(sender);
            return BehaveResult.Success;
        // While the decorator is running, the child keeps being ticked. A child that finishes is
        // reset so that it starts again with an init tick on the next pass, and the node stays
        // Running.
        default:
            switch (Tick10(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset10(sender);
                break;
            }
            init9 = false;
            break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Also resets the wrapped evade leaf, since Reset7 resets nodes 8 and 9 but never node 10
    /// directly.
    /// </summary>
    private void Reset9(Tree sender) {
        if (!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent(25, sender, string.Empty, 1f);
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Action 9, the evade target step, ticked only by Tick9.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(9, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 9;
        init10 = result != BehaveResult.Running;
        switch (result) {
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
    private void Reset10(Tree sender) {
        if (!rst10) {
            return;
        }
        init10 = true;
        sender.ResetAgent(9, sender, string.Empty, 0f);
        rst10 = false;
    }
}
