/*
 * Runs one behaviour tree as a hand-unrolled state machine. Tick and Reset enter the root node
 * methods Tick0 and Reset0, which call numbered child node methods. Their sequence indexes (idxN)
 * and init flags (initN) persist between calls, so a node that returned Running resumes where it
 * left off on the next tick. Leaf nodes do not act themselves; they call TickAgent and ResetAgent
 * on the sender tree, which route each numeric id to an installed delegate or else to the sender's
 * active agent, and two nodes run the nested trees ref10 and ref11 instead. Every node method
 * first records itself through SetActiveComponent and asks the debugger about a breakpoint, and a
 * Reset requested during a tick is deferred until Tick finishes.
 */
#pragma warning disable 1591

using Behave.Runtime;

using BL = BLBehaviourLibraryEpic;

/// <summary>
/// The overrides near the top expose per-tick state to the Behave runtime and debugger; the private
/// TickN/ResetN pairs further down hold the node logic, with node N's state kept in the fields
/// whose names end in N.
/// </summary>
public class BTBehaviourLibraryEpicT14 : Tree
{
    /// <summary>
    /// Both are written through the LastTickedAction and LastTickedDecorator setters, which also
    /// copy the value into lastTicked, and Reset puts both back to Unknown.
    /// </summary>
    private BL.ActionType lastTickedAction = BL.ActionType.Unknown;
    private BL.DecoratorType lastTickedDecorator = BL.DecoratorType.Unknown;
    /// <summary>
    /// activeFloatParameter, activeStringParameter and activeID hold the arguments of the TickAgent
    /// or ResetAgent call in progress and are cleared again before those methods return.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are set only for the duration of a Tick or Reset call and are
    /// null otherwise, so ActiveAgent and ActiveData read null between ticks.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;

    /// <summary>
    /// Stays -1 until the first node method calls SetActiveComponent; afterwards it keeps the
    /// number of the most recently entered node, even between ticks.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BL.ContextType activeContext = BL.ContextType.Unknown;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;

    /// <summary>
    /// True only while Tick is running Tick0; Reset reads it to decide whether it must defer
    /// itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives while tickActive is true, and consumed at the end of Tick,
    /// which then performs the reset.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Holds the init argument of the most recent TickAgent call and is exposed as TickInit; unlike
    /// activeID it is not cleared when TickAgent returns.
    /// </summary>
    private bool init;
    private bool m_DidRegisterDebug;

    /// <summary>
    /// idx0, idx1, idx4 and idx6 are the positions of the next child to run in the four sequence
    /// nodes; the rstN flags are set when node N is entered and cleared by ResetN, so a reset skips
    /// nodes that were never ticked since the last reset.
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
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;

    /// <summary>
    /// Each id handled in TickAgent has three slots: the AIF/DIF delegate runs only when the node
    /// starts, the ATF/DTF delegate runs on every tick, and the ARF/DRF delegate runs on reset; a
    /// null slot falls through to the next option or to the agent.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFSpawnChild;
    private TickForward ATFSpawnChild;
    private ResetForward ARFSpawnChild;
    private TickForward AIFLookAtTarget;
    private TickForward ATFLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private TickForward AIFJumpTowardTarget;
    private TickForward ATFJumpTowardTarget;
    private ResetForward ARFJumpTowardTarget;
    private TickForward AIFShivaEarthQuake;
    private TickForward ATFShivaEarthQuake;
    private ResetForward ARFShivaEarthQuake;
    private TickForward AIFEarthQuakeEffect;
    private TickForward ATFEarthQuakeEffect;
    private ResetForward ARFEarthQuakeEffect;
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
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    /// <summary>
    /// Exposed through Plugged; the breakpoint checks in the node methods read and clear this flag
    /// on the sender tree.
    /// </summary>
    private bool m_Plugged = true;

    /// <summary>
    /// initN is true when leaf or decorator node N should start fresh, is passed as the init
    /// argument of TickAgent, and goes back to true whenever ResetN runs.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    /// <summary>
    /// The two nested trees are built with their parameterless constructors, so they do not
    /// register with the debugger or run Init themselves; this tree ticks and resets them with its
    /// sender's agent and data.
    /// </summary>
    private BTBehaviourLibraryEpicT18 ref10 = new BTBehaviourLibraryEpicT18();
    private BTBehaviourLibraryEpicT16 ref11 = new BTBehaviourLibraryEpicT16();

    /// <summary>
    /// Order matters here: Core.Init runs first, the tree is registered with the debugger before
    /// Init(agent), and m_DidRegisterDebug is set so later SetActiveComponent calls push debugger
    /// updates.
    /// </summary>
    internal BTBehaviourLibraryEpicT14(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest) { }
        Behave.Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        Init(agent);

        // When reflectAgent is true, ReflectForwards binds delegates found on the agent itself, so
        // the agent's methods take precedence over the agent.Tick fallback.
        if (reflectAgent) ReflectForwards(agent);
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryEpicT14(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Used for nested reference trees: only Core.Init runs, so m_DidRegisterDebug stays false and
    /// SetActiveComponent never calls Debugging.Update for this instance.
    /// </summary>
    internal BTBehaviourLibraryEpicT14()
    {
        Core.Init();
    }

    public override System.Type LibraryActions { get { return typeof (BL.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the library's context enum but exchanged as an int, so any int can be written and
    /// is cast without a range check.
    /// </summary>
    public override int ActiveContext { get { return (int) activeContext; } set { activeContext = (BL.ContextType) value; } }

    public override float Frequency { get { return 3; } }

    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator overwrites lastTicked, so LastTicked
    /// reports whichever of the two was set most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int) lastTickedAction; } set { lastTickedAction = (BL.ActionType) value; lastTicked = (int) lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int) lastTickedDecorator; } set { lastTickedDecorator = (BL.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "EPIC/ShivaChase"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 609; } }

    /// <summary>
    /// Unregisters from the debugger when the object is finalized, pairing with the Register call
    /// in the agent constructor.
    /// </summary>
    ~BTBehaviourLibraryEpicT14()
    {
        Behave.Debugger.Debugging.Unregister(this);
    }

    public override bool DebugAvailable { get { return true; } }

    public override byte[] AssetData { get { return BL.TreeAssetData(14, this); } }

    public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

    /// <summary>
    /// Records node id as the active component and selects the nested tree for node 10 or 11,
    /// clearing ActiveReferenceTree for every other node, so the debugger can follow into the
    /// nested tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
            case 10: activeReferenceTree = ref10; break;
            case 11: activeReferenceTree = ref11; break;
            default: activeReferenceTree = null; break;
        }

        // A nested tree whose ID is still 0 is registered with the debugger; this check runs on
        // every entry into node 10 or 11.
        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }

        // Skipped for instances built with the parameterless constructor, because they never
        // registered themselves.
        if (m_DidRegisterDebug) Behave.Debugger.Debugging.Update(this);
    }

    /// <summary>
    /// Brackets the root node with the tick state: agent and data become visible through
    /// ActiveAgent and ActiveData, lastTickTime is stamped from Resources.Time, and tickActive
    /// blocks resets until Tick0 returns.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        var r = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset that arrived during Tick0, for example from a delegate, was only recorded; it is
        // carried out here after tickActive is false, and the result of the finished tick is still
        // returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return r;
    }

    /// <summary>
    /// Resets every entered node from the root down and then clears the last-ticked action,
    /// decorator and context. While a tick is in progress it only sets resetRequest, and Tick calls
    /// this method again afterwards.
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

        // Cleared after Reset0 because the node resets call ResetAgent but not the LastTicked
        // setters.
        lastTickedAction = BL.ActionType.Unknown;
        lastTickedDecorator = BL.DecoratorType.Unknown;
        activeContext = BL.ContextType.Unknown;
    }

    /// <summary>
    /// Routes a leaf or decorator id to its delegates or to sender.ActiveAgent.Tick; node methods
    /// call it on the sender tree, so when this tree is nested it is the sender's delegates that
    /// run. Returns Failure with a logged error for an unknown id, and the debugger may replace the
    /// result for action ids.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        var result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // Every case follows this pattern: on a starting tick the AIF/DIF delegate runs first
            // and a Failure from it ends the call; otherwise, or if it returned anything else, the
            // ATF/DTF delegate decides the result. For example, init true with both delegates set
            // runs the init delegate, then on Success also runs the tick delegate in the same call
            // and returns its result.
            case 13: // StartAnimationAction
                if (init && (AIFStartAnimation != null) && AIFStartAnimation(sender) == BehaveResult.Failure)
                { 
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else 
                {
                    // With no tick delegate the result comes from the sender's active agent, which
                    // Tick set before entering the root node.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 2: // AttackAction
                if (init && (AIFAttack != null) && AIFAttack(sender) == BehaveResult.Failure)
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
            case 12: // SpawnChildAction
                if (init && (AIFSpawnChild != null) && AIFSpawnChild(sender) == BehaveResult.Failure)
                { 
                    result = BehaveResult.Failure;
                }
                else if (ATFSpawnChild != null)
                {
                    result = ATFSpawnChild(sender);
                }
                else 
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8: // LookAtTargetAction
                if (init && (AIFLookAtTarget != null) && AIFLookAtTarget(sender) == BehaveResult.Failure)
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
            case 7: // JumpTowardTargetAction
                if (init && (AIFJumpTowardTarget != null) && AIFJumpTowardTarget(sender) == BehaveResult.Failure)
                { 
                    result = BehaveResult.Failure;
                }
                else if (ATFJumpTowardTarget != null)
                {
                    result = ATFJumpTowardTarget(sender);
                }
                else 
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 11: // ShivaEarthQuakeAction
                if (init && (AIFShivaEarthQuake != null) && AIFShivaEarthQuake(sender) == BehaveResult.Failure)
                { 
                    result = BehaveResult.Failure;
                }
                else if (ATFShivaEarthQuake != null)
                {
                    result = ATFShivaEarthQuake(sender);
                }
                else 
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5: // EarthQuakeEffectAction
                if (init && (AIFEarthQuakeEffect != null) && AIFEarthQuakeEffect(sender) == BehaveResult.Failure)
                { 
                    result = BehaveResult.Failure;
                }
                else if (ATFEarthQuakeEffect != null)
                {
                    result = ATFEarthQuakeEffect(sender);
                }
                else 
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 15: // StopAction
                if (init && (AIFStop != null) && AIFStop(sender) == BehaveResult.Failure)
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
            case 10: // SeekTargetAction
                if (init && (AIFSeekTarget != null) && AIFSeekTarget(sender) == BehaveResult.Failure)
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
            case 6: // EvadeTargetAction
                if (init && (AIFEvadeTarget != null) && AIFEvadeTarget(sender) == BehaveResult.Failure)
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
            case 19: // DurationDecorator
                if (init && (DIFDuration != null) && DIFDuration(sender) == BehaveResult.Failure)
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
            case 20: // IfRandomDecorator
                if (init && (DIFIfRandom != null) && DIFIfRandom(sender) == BehaveResult.Failure)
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
            // An id missing from this switch is logged as an error, returns Failure, and calls
            // neither an agent nor a delegate.
            default: 
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // The call parameters are cleared before the debugger override check, so the override sees
        // only sender and the action name.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;

        string s;

        // Only ids accepted by BL.IsAction are looked up, by their enum name; when the debugger
        // holds an override for that name on the sender, it replaces whatever the delegate or
        // agent returned.
        if (BL.IsAction(id))
        {
            s = ((BL.ActionType) id).ToString();

            if (Behave.Debugger.Debugging.HasOverride(sender, s))
            {
                result = Behave.Debugger.Debugging.GetOverride(sender, s);
            }
        }

        return result;
    }

    /// <summary>
    /// Mirrors TickAgent for resets: a registered ARF/DRF delegate for the id replaces the agent's
    /// Reset entirely and returns early, while an id without a delegate, including an unknown id,
    /// falls through to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // Each case resets activeID before its early return so ActiveID reads -1 once the
            // delegate has run.
            case 13:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFSpawnChild != null)
                {
                    ARFSpawnChild(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 7:
                if (ARFJumpTowardTarget != null)
                {
                    ARFJumpTowardTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if (ARFShivaEarthQuake != null)
                {
                    ARFShivaEarthQuake(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFEarthQuakeEffect != null)
                {
                    ARFEarthQuakeEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 15:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Reached when the id has no reset delegate or is not listed above; the agent then
        // receives the reset.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Installs or replaces the start-of-node delegate for a known id and returns true; an unknown
    /// id leaves every slot unchanged and returns false. Passing null clears the slot, so TickAgent
    /// falls back to the tick delegate or the agent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13: AIFStartAnimation = init; break;
            case 2: AIFAttack = init; break;
            case 12: AIFSpawnChild = init; break;
            case 8: AIFLookAtTarget = init; break;
            case 7: AIFJumpTowardTarget = init; break;
            case 11: AIFShivaEarthQuake = init; break;
            case 5: AIFEarthQuakeEffect = init; break;
            case 15: AIFStop = init; break;
            case 10: AIFSeekTarget = init; break;
            case 6: AIFEvadeTarget = init; break;
            case 19: DIFDuration = init; break;
            case 20: DIFIfRandom = init; break;
            default: return false;
        }

        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward, filling the per-tick slots that TickAgent prefers over
    /// agent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13: ATFStartAnimation = tick; break;
            case 2: ATFAttack = tick; break;
            case 12: ATFSpawnChild = tick; break;
            case 8: ATFLookAtTarget = tick; break;
            case 7: ATFJumpTowardTarget = tick; break;
            case 11: ATFShivaEarthQuake = tick; break;
            case 5: ATFEarthQuakeEffect = tick; break;
            case 15: ATFStop = tick; break;
            case 10: ATFSeekTarget = tick; break;
            case 6: ATFEvadeTarget = tick; break;
            case 19: DTFDuration = tick; break;
            case 20: DTFIfRandom = tick; break;
            default: return false;
        }

        return true;
    }

    /// <summary>
    /// Same id table again, filling the slots that ResetAgent calls instead of agent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13: ARFStartAnimation = reset; break;
            case 2: ARFAttack = reset; break;
            case 12: ARFSpawnChild = reset; break;
            case 8: ARFLookAtTarget = reset; break;
            case 7: ARFJumpTowardTarget = reset; break;
            case 11: ARFShivaEarthQuake = reset; break;
            case 5: ARFEarthQuakeEffect = reset; break;
            case 15: ARFStop = reset; break;
            case 10: ARFSeekTarget = reset; break;
            case 6: ARFEvadeTarget = reset; break;
            case 19: DRFDuration = reset; break;
            case 20: DRFIfRandom = reset; break;
            default: return false;
        }

        return true;
    }

    /// <summary>
    /// A null target is ignored; otherwise each of the twelve ids used by TickAgent is handed to
    /// the three-argument ReflectForwards overload together with its action or decorator name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }

        ReflectForwards(target, 13, "StartAnimationAction");
        ReflectForwards(target, 2, "AttackAction");
        ReflectForwards(target, 12, "SpawnChildAction");
        ReflectForwards(target, 8, "LookAtTargetAction");
        ReflectForwards(target, 7, "JumpTowardTargetAction");
        ReflectForwards(target, 11, "ShivaEarthQuakeAction");
        ReflectForwards(target, 5, "EarthQuakeEffectAction");
        ReflectForwards(target, 15, "StopAction");
        ReflectForwards(target, 10, "SeekTargetAction");
        ReflectForwards(target, 6, "EvadeTargetAction");
        ReflectForwards(target, 19, "DurationDecorator");
        ReflectForwards(target, 20, "IfRandomDecorator");
    }

    /// <summary>
    /// Passes each of the 36 delegate fields by reference to Resources.ClearDelegate together with
    /// target, covering the init, tick and reset slot of every id.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFSpawnChild, target);
        Resources.ClearDelegate(ref ATFSpawnChild, target);
        Resources.ClearDelegate(ref ARFSpawnChild, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref AIFJumpTowardTarget, target);
        Resources.ClearDelegate(ref ATFJumpTowardTarget, target);
        Resources.ClearDelegate(ref ARFJumpTowardTarget, target);
        Resources.ClearDelegate(ref AIFShivaEarthQuake, target);
        Resources.ClearDelegate(ref ATFShivaEarthQuake, target);
        Resources.ClearDelegate(ref ARFShivaEarthQuake, target);
        Resources.ClearDelegate(ref AIFEarthQuakeEffect, target);
        Resources.ClearDelegate(ref ATFEarthQuakeEffect, target);
        Resources.ClearDelegate(ref ARFEarthQuakeEffect, target);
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
        Resources.ClearDelegate(ref DIFIfRandom, target);
        Resources.ClearDelegate(ref DTFIfRandom, target);
        Resources.ClearDelegate(ref DRFIfRandom, target);
    }

    /// <summary>
    /// Root sequence over nodes 1, 4 and 6. It runs at most one child per call and returns Running
    /// after a child succeeds, so finishing the whole tree takes at least three Tick calls; a
    /// failing child resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            // When the debugger wants a break here, the sender is unplugged; if it was plugged
            // this tick returns Running without touching any child, and if it was already
            // unplugged the node goes on normally.
            var plugged = sender.Plugged;
            sender.Plugged = false;

            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;

        // idx0 survives between ticks, so a child that returned Running is resumed here on the
        // next call instead of restarting from the first child.
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick4(sender);
                break;
            case 2:
                result = Tick6(sender);
                break;
            // An index past the last child can only remain from outside changes; the sequence then
            // resets itself and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                idx0++;

                // Trace: idx0 0 succeeds and becomes 1 and the tick returns Running; idx0 2
                // succeeds and becomes 3, which reaches the child count, so Reset0 runs and the
                // root returns Success.
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Any result other than Success or Failure, such as Running, leaves idx0 unchanged so
            // the same child runs again next tick.
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// The rst0 guard makes repeated resets cheap: Tick0 sets it on entry, and only then are idx0
    /// and the three child subtrees reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset6(sender);
        // Cleared last so that the child resets above run while the flag still marks this node as
        // entered.
        rst0 = false;
    }

    /// <summary>
    /// Sequence of node 2 then node 3 with the same one-child-per-tick behaviour as the root:
    /// success of node 2 returns Running and node 3 runs on the following tick.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;

        switch (idx1)
        {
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

        switch (result)
        {
            case BehaveResult.Success:
                idx1++;

                // Two children, so idx1 reaching 2 means the whole sequence succeeded and its
                // state is reset before reporting Success.
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets its index and both leaf children only when Tick1 has run since the last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf running action 13 with the string parameter "Walk" through the sender's TickAgent,
    /// passing init2 so the action learns whether this is its first tick.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        var runningResult = sender.TickAgent(13, init2, sender, "Walk", 0);
        // Recorded on the sender, which is this tree or an outer tree when this one is nested, so
        // LastTicked is reported on the tree that owns the delegates.
        sender.LastTickedAction = 13;
        // Stays false only while the action keeps returning Running; any finished result makes the
        // next TickAgent call a starting one again.
        init2 = runningResult != BehaveResult.Running;

        switch (runningResult)
        {
            case BehaveResult.Success:
                // Finishing in either direction resets the leaf, which sends the action its
                // ResetAgent call before the result goes up.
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
    /// Puts init2 back and forwards a reset for action 13 with the same "Walk" parameter the tick
    /// used, so a reset delegate receives the same arguments.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent(13, sender, "Walk", .0f);

        rst2 = false;
    }

    /// <summary>
    /// Leaf running action 10 with an empty string and float parameter 2, resuming with init3 false
    /// while the action reports Running.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        // The float parameter 2 reaches the action through ActiveFloatParameter during the
        // TickAgent call; Reset3 repeats the same value.
        var runningResult = sender.TickAgent(10, init3, sender, string.Empty, 2);
        sender.LastTickedAction = 10;
        init3 = runningResult != BehaveResult.Running;

        switch (runningResult)
        {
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

    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(10, sender, string.Empty, 2.0f);

        rst3 = false;
    }

    /// <summary>
    /// Sequence of node 5 then node 11; unlike Tick0 and Tick1 it moves to the next child in the
    /// same tick after a success, so a finished node 5 is followed at once by node 11.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;

        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick11(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                // The recursive call below re-enters this method for the next child, which also
                // repeats SetActiveComponent and the breakpoint check; with two children it
                // recurses at most once per tick.
                idx4++;

                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }

                // Continue with the next child in the same tick
                return Tick4(sender);
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the index, leaf node 5 and the nested tree behind node 11.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        idx4 = 0;
        Reset5(sender);
        Reset11(sender);
        rst4 = false;
    }

    /// <summary>
    /// Leaf running action 15 with no parameters, following the same init and reset rules as the
    /// other leaves.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        var runningResult = sender.TickAgent(15, init5, sender, string.Empty, 0);
        sender.LastTickedAction = 15;
        init5 = runningResult != BehaveResult.Running;

        switch (runningResult)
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

    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        sender.ResetAgent(15, sender, string.Empty, .0f);

        rst5 = false;
    }

    /// <summary>
    /// Three-child sequence over nodes 7, 8 and 10 that, like Tick4, continues with the next child
    /// in the same tick after a success.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;

        switch (idx6)
        {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick8(sender);
                break;
            case 2:
                result = Tick10(sender);
                break;
            default:
                Reset6(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                // Trace: node 7 succeeds, idx6 becomes 1 and node 8 runs in this same call; if
                // node 8 returns Running, idx6 stays 1 and the next tick starts at node 8.
                idx6++;

                if (idx6 >= 3)
                {
                    Reset6(sender);
                    return BehaveResult.Success;
                }

                // Continue with the next child in the same tick
                return Tick6(sender);
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the index and all three children, including the decorator subtree and the nested tree
    /// at node 10.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset10(sender);
        rst6 = false;
    }

    /// <summary>
    /// Same action and "Walk" parameter as node 2, but with its own init7 flag, so the two leaves
    /// track their start state separately.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        var runningResult = sender.TickAgent(13, init7, sender, "Walk", 0);
        sender.LastTickedAction = 13;
        init7 = runningResult != BehaveResult.Running;

        switch (runningResult)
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

    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent(13, sender, "Walk", .0f);

        rst7 = false;
    }

    /// <summary>
    /// Decorator 19 with float parameter 1 wrapping leaf node 9. The decorator's own TickAgent
    /// result chooses what happens to the child, and its init flag is cleared only when this node
    /// keeps running.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        // The decorator is ticked first on every call, even while its child is still running.
        var decoratorResult = sender.TickAgent(19, init8, sender, string.Empty, 1);
        sender.LastTickedDecorator = 19;

        switch (decoratorResult)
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
                    default:
                        // The child is still running, so the decorator is marked as started and
                        // the next tick calls it with init false.
                        init8 = false;
                        return BehaveResult.Running;
                }
            // A failing decorator skips its child and reports Success, so the enclosing sequence
            // carries on with node 10 instead of failing.
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Success;
            // While the decorator itself reports Running, the child is ticked, and a child that
            // finishes is reset so it starts over on the next tick while the decorator keeps the
            // node Running.
            default:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset9(sender);
                        break;
                }

                init8 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator through ResetAgent with the same parameter as its tick and then the
    /// wrapped leaf, both guarded by their rst flags.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }

        init8 = true;
        sender.ResetAgent(19, sender, string.Empty, 1.0f);
        Reset9(sender);

        rst8 = false;
    }

    /// <summary>
    /// Leaf running action 6 with float parameter 1; it is reached only through the decorator in
    /// Tick8.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        var runningResult = sender.TickAgent(6, init9, sender, string.Empty, 1);
        sender.LastTickedAction = 6;
        init9 = runningResult != BehaveResult.Running;

        switch (runningResult)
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

    /// <summary>
    /// Also called from Tick8 when the child finishes under a still-running decorator, which clears
    /// init9 state without resetting the decorator.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }

        init9 = true;
        sender.ResetAgent(6, sender, string.Empty, 1.0f);

        rst9 = false;
    }

    /// <summary>
    /// Runs the nested tree ref10 with the sender's current agent and data instead of calling
    /// TickAgent, and passes its result up unchanged.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        // The nested tree receives this node's sender as its sender, so its own leaves dispatch
        // through that tree's TickAgent and delegates.
        var runningResult = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (runningResult)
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
    /// Resets the nested tree with the sender's agent and data; during a Reset call on this tree
    /// those are the values Reset has just set.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }

        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }

    /// <summary>
    /// Runs the nested tree ref11 in the same way as node 10 runs ref10, as the second child of the
    /// node 4 sequence.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);

        // Breakpoint
        if (Behave.Debugger.Debugging.ShouldBreak(this, 11))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged)
            {
                return BehaveResult.Running;
            }
        }

        var runningResult = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);

        switch (runningResult)
        {
            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref11 only when node 11 was entered since the last reset, then clears its flag.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }

        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
}
