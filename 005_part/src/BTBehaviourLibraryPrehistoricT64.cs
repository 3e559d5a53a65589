/*
 * Runs a fixed behaviour tree for one agent, advancing it by one step on each Tick call. Tick
 * stores the agent and data, then walks a root priority selector (Tick0) that picks one of three
 * sequences. Each leaf hands a library ID to TickAgent, which calls an init, tick or reset
 * delegate registered for that ID, or else falls back to the sender's active agent. Every node
 * keeps its cursor and its init and rst flags in fields, so a node that returned Running resumes
 * at the same child on the next Tick. A Reset that arrives during a Tick is put off until
 * evaluation ends, and the ResetN methods then clear node state from the root downward.
 */
using System;
using Behave.Runtime;
/// <summary>
/// Tree whose whole node state lives in numbered fields next to the TickN/ResetN pair that uses
/// them, so one instance holds the progress of one running evaluation.
/// </summary>
public class BTBehaviourLibraryPrehistoricT64 : Tree
{
    float activeFloatParameter;
    /// <summary>
    /// Set by Tick and Reset for the length of their evaluation, and put back to null before they
    /// return.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time captured at the start of the most recent Tick.
    /// </summary>
    float lastTickTime;
    int lastTicked;
    /// <summary>
    /// True only while Tick is evaluating the tree; Reset checks it to decide whether to put itself
    /// off.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set when Reset is called during a Tick; Tick runs the reset once evaluation has finished.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// Copy of the init argument of the TickAgent call in progress, exposed through TickInit; it
    /// keeps its last value after the call.
    /// </summary>
    bool init;
    /// <summary>
    /// Three delegates per library ID. The AIF (init) forward runs only when TickAgent gets init
    /// true, the ATF (tick) forward runs on every call, and the ARF (reset) forward runs in
    /// ResetAgent; each stays null until assigned.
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
    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;
    TickForward AIFRandomRotate;
    TickForward ATFRandomRotate;
    ResetForward ARFRandomRotate;
    /// <summary>
    /// The Duration decorator uses D-prefixed fields in the same three roles as the action fields
    /// above.
    /// </summary>
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    /// <summary>
    /// Index of the node most recently entered through SetActiveComponent; -1 until the first Tick.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Library ID of the TickAgent or ResetAgent call in progress; -1 outside those calls.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    /// <summary>
    /// Context and last-ticked values start as Unknown, and a completed Reset puts them back to
    /// Unknown.
    /// </summary>
    BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Core.Init runs before Init(agent). When reflectAgent is true, the agent is then handed to
    /// ReflectForwards as the target for all six library IDs.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT64(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest) { }
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT64(IAgent agent) : this(agent, true) { }
    /// <summary>
    /// Runs only Core.Init. No agent is initialised and no delegates are bound, so TickAgent falls
    /// back to the sender's active agent until forwards are set.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT64()
    {
        Core.Init();
    }
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
        }
    }
    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }
    /// <summary>
    /// Stored as ContextType and exposed as int; the setter casts the given int straight to the
    /// enum.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }
    public override float Frequency
    {
        get
        {
            return 3f;
        }
    }
    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }
    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }
    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }
    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }
    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }
    /// <summary>
    /// Writing this property, or LastTickedDecorator, also overwrites LastTicked, so LastTicked
    /// holds whichever ID was written last. For example, Tick10 writes decorator 25 and then Tick11
    /// writes action 16, which leaves LastTicked at 16.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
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
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }
    public override string Name
    {
        get
        {
            return "PREHISTORIC/SnakeWander";
        }
    }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }
    public override bool TickInit
    {
        get
        {
            return init;
        }
    }
    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }
    public override int DataSize
    {
        get
        {
            return 100;
        }
    }
    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Reports true whatever is assigned; the setter discards the value.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }
        set
        {
        }
    }
    /// <summary>
    /// Called at the start of every TickN, so ActiveComponent names the node being evaluated; any
    /// reference tree recorded earlier is dropped.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// Entry point for one evaluation step. The agent and data are visible through ActiveAgent and
    /// ActiveData only while Tick0 runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // tickActive must be set before Tick0 so that a Reset arriving mid-evaluation is only
        // recorded instead of clearing node state that Tick0 is still using.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The put-off reset runs with the same agent, sender and data as this tick. tickActive is
        // already false here, so Reset does not put itself off again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// During a Tick this only records the request. Otherwise it resets the root, which cascades
    /// through every node that has run since its last reset.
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
        // Last-ticked and context values are cleared only by a reset that actually runs, not by
        // one that was put off.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one leaf call by library ID. For a known ID with init true, an init forward that
    /// returns Failure makes the result Failure without ticking. Any other init result goes on to
    /// the tick forward if one is set, and otherwise to sender.ActiveAgent.Tick. So a successful
    /// init forward and the tick forward both run in the same call.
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
            case 20: /* Stop */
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
            case 19: /* StartAnimation */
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
            case 22: /* Wait */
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
            case 23: /* WalkRandomDir */
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 16: /* RandomRotate */
                if (init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFRandomRotate != null)
                {
                    result = ATFRandomRotate(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 25: /* Duration */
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
            // IDs other than the six above log an error and fail.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = BehaveResult.Failure;
                break;
        }
        // Put back to their idle values so the ActiveID and parameter properties only show values
        // while a call is in progress.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// A registered reset forward replaces the agent's Reset for that ID and returns at once.
    /// Otherwise sender.ActiveAgent.Reset is called; this includes unknown IDs, which have no
    /// default case and simply fall out of the switch.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 20: /* Stop */
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19: /* StartAnimation */
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22: /* Wait */
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23: /* WalkRandomDir */
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16: /* RandomRotate */
                if (ARFRandomRotate != null)
                {
                    ARFRandomRotate(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25: /* Duration */
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores the delegate in the slot for the ID, replacing any earlier one; passing null empties
    /// the slot. Returns false and stores nothing for IDs outside the six handled here.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 20:
                AIFStop = init;
                break;
            case 19:
                AIFStartAnimation = init;
                break;
            case 22:
                AIFWait = init;
                break;
            case 23:
                AIFWalkRandomDir = init;
                break;
            case 16:
                AIFRandomRotate = init;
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
    /// Same ID-to-slot mapping as SetInitForward, for the delegates called on every TickAgent call.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 20:
                ATFStop = tick;
                break;
            case 19:
                ATFStartAnimation = tick;
                break;
            case 22:
                ATFWait = tick;
                break;
            case 23:
                ATFWalkRandomDir = tick;
                break;
            case 16:
                ATFRandomRotate = tick;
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
    /// Same ID-to-slot mapping as SetInitForward, for the delegates called by ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 20:
                ARFStop = reset;
                break;
            case 19:
                ARFStartAnimation = reset;
                break;
            case 22:
                ARFWait = reset;
                break;
            case 23:
                ARFWalkRandomDir = reset;
                break;
            case 16:
                ARFRandomRotate = reset;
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
    /// A null target returns at once. Otherwise the three-argument overload is called once for each
    /// of the six IDs, each with its own fixed name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }
        ReflectForwards(target, 20, "StopAction");
        ReflectForwards(target, 19, "StartAnimationAction");
        ReflectForwards(target, 22, "WaitAction");
        ReflectForwards(target, 23, "WalkRandomDirAction");
        ReflectForwards(target, 16, "RandomRotateAction");
        ReflectForwards(target, 25, "DurationDecorator");
    }
    /// <summary>
    /// Passes each of the eighteen delegate fields by reference, together with target, to
    /// Resources.ClearDelegate, which can therefore rewrite the field itself.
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
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFRandomRotate, target);
        Resources.ClearDelegate<TickForward>(ref ATFRandomRotate, target);
        Resources.ClearDelegate<ResetForward>(ref ARFRandomRotate, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }
    /// <summary>
    /// Child chosen by the root selector: 1, 7 or 12 name the TickN to run, and 0 means none. While
    /// init0 is true, the next Tick chooses afresh.
    /// </summary>
    int idx0 = 0;
    bool init0 = true;
    bool rst0;
    BehaveResult Tick0(Tree sender)
    {
        // rst0 records that this node has run, so Reset0 does real work only after at least one
        // tick.
        rst0 = true;
        SetActiveComponent(0);
        // A choice is made only on the first tick after a reset. While the chosen child keeps
        // returning Running, init0 stays false and the same child is ticked again without asking
        // the agent.
        if (init0)
        {
            // Passes a fixed int array to SelectTopPriority and maps the returned PriorityType to
            // a child index. Any other value fails at once without calling a child.
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 0, 1, 2 }))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx0 = 7;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
                    idx0 = 12;
                    break;
                default:
                    return BehaveResult.Failure;
            }
        }
        // If idx0 names no child, result stays Failure.
        BehaveResult result = BehaveResult.Failure;
        switch (idx0)
        {
            case 1: /* PriorityOutput1 */
                result = Tick1(sender);
                break;
            case 7: /* PriorityOutput2 */
                result = Tick7(sender);
                break;
            case 12: /* PriorityOutput3 */
                result = Tick12(sender);
                break;
        }
        // A finished child resets the whole selector so that the next Tick chooses again; Running
        // keeps the current choice.
        switch (result)
        {
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init0 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Guarded by rst0 so that repeated resets do nothing. It resets all three children, not only
    /// the chosen one, and each child's own rst flag skips children that never ran.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset7(sender);
        Reset12(sender);
        rst0 = false;
    }
    /// <summary>
    /// Cursor of the Tick1 sequence: 0 is the Stop action, 1 the Tick3 selector and 2 the Wait
    /// action.
    /// </summary>
    int idx1 = 0;
    bool rst1;
    /// <summary>
    /// Sequence that runs at most one child per Tick. A child's Success moves idx1 on but still
    /// returns Running, so the next child starts on the following Tick. Trace: Stop succeeds (idx1
    /// 0→1, Running), the selector succeeds (1→2, Running), Wait succeeds (2→3, and 3 ≥ 3, so reset
    /// and Success), which takes at least three Ticks.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1)
        {
            case 0: /* Action */
                result = Tick2(sender);
                break;
            case 1: /* Priority */
                result = Tick3(sender);
                break;
            case 2: /* Wait */
                result = Tick6(sender);
                break;
            // An index past the last child counts as completion.
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 3)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any child failure sends the sequence back to its first child and fails it.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            // Running, or any other result, leaves idx1 unchanged so the same child is ticked
            // again.
            default:
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Guarded by rst1. It puts the cursor back to the first child and resets all three children,
    /// each of which returns at once if it has not run.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset6(sender);
        rst1 = false;
    }
    /// <summary>
    /// True when the next TickAgent call for this leaf should start the action afresh.
    /// </summary>
    bool init2 = true;
    bool rst2;
    /// <summary>
    /// Leaf for action 20 with no parameters. The call goes through sender.TickAgent, so the
    /// sender's forwards handle it. init2 turns false only while the action reports Running, so the
    /// init forward runs once per run. Success or Failure resets the leaf, which also calls
    /// ResetAgent for the same ID.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(20, init2, sender, string.Empty, 0);
        // Written after the call, which also sets LastTicked to 20.
        sender.LastTickedAction = 20;
        init2 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Guarded by rst2. It calls ResetAgent with the same ID and parameters that the tick used.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(20, sender, string.Empty, 0);
        rst2 = false;
    }
    /// <summary>
    /// Child chosen by the Tick3 selector: 4 or 5, and 0 when none has been chosen.
    /// </summary>
    int idx3 = 0;
    bool init3 = true;
    bool rst3;
    /// <summary>
    /// Two-way priority selector built like Tick0. It chooses only while init3 is true and keeps
    /// its choice while the child is Running.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (init3)
        {
            // A different fixed array from the root's; only two outputs map to children, and every
            // other value fails at once.
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx3 = 4;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx3 = 5;
                    break;
                default:
                    return BehaveResult.Failure;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        switch (idx3)
        {
            case 4: /* PriorityOutput1 */
                result = Tick4(sender);
                break;
            case 5: /* PriorityOutput2 */
                result = Tick5(sender);
                break;
        }
        // A finished child resets this selector so that its next entry chooses again.
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init3 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Guarded by rst3. It also resets both children, so whichever ran is cleared.
    /// </summary>
    void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        rst3 = false;
    }
    bool init4 = true;
    bool rst4;
    /// <summary>
    /// Same leaf pattern as Tick2, for action 19 with the string parameter "Roar".
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(19, init4, sender, "Roar", 0);
        sender.LastTickedAction = 19;
        init4 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// The reset repeats the "Roar" parameter so that ResetAgent sees the same arguments as
    /// TickAgent.
    /// </summary>
    void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(19, sender, "Roar", 0);
        rst4 = false;
    }
    bool init5 = true;
    bool rst5;
    /// <summary>
    /// Same leaf pattern as Tick2, for action 19 with the string parameter "Stand".
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(19, init5, sender, "Stand", 0);
        sender.LastTickedAction = 19;
        init5 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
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
        init5 = true;
        sender.ResetAgent(19, sender, "Stand", 0);
        rst5 = false;
    }
    bool init6 = true;
    bool rst6;
    /// <summary>
    /// Same leaf pattern as Tick2, for action 22 with float parameter 0.3; this is the last step of
    /// the Tick1 sequence.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(22, init6, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 22;
        init6 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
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
        init6 = true;
        // Passes the same 0.3 as the tick, so both calls get matching parameters.
        sender.ResetAgent(22, sender, string.Empty, 0.3f);
        rst6 = false;
    }
    /// <summary>
    /// Cursor of the Tick7 sequence: 0 is action 20, 1 is action 19 with "Stand", and 2 is the
    /// Duration decorator over RandomRotate.
    /// </summary>
    int idx7 = 0;
    bool rst7;
    /// <summary>
    /// Same one-child-per-Tick sequence as Tick1, so a full pass also takes at least three Ticks.
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result;
        switch (idx7)
        {
            case 0: /* Action */
                result = Tick8(sender);
                break;
            case 1: /* Action */
                result = Tick9(sender);
                break;
            case 2: /* Duration */
                result = Tick10(sender);
                break;
            default:
                Reset7(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx7++;
                if (idx7 >= 3)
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
    /// Guarded by rst7. It puts the cursor back to 0 and resets its three children.
    /// </summary>
    void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        rst7 = false;
    }
    bool init8 = true;
    bool rst8;
    /// <summary>
    /// Leaf for action 20 with no parameters; this is the first step of the Tick7 sequence.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(20, init8, sender, string.Empty, 0);
        sender.LastTickedAction = 20;
        init8 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(20, sender, string.Empty, 0);
        rst8 = false;
    }
    bool init9 = true;
    bool rst9;
    /// <summary>
    /// Leaf for action 19 with the string parameter "Stand"; this is the second step of the Tick7
    /// sequence.
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(19, init9, sender, "Stand", 0);
        sender.LastTickedAction = 19;
        init9 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(19, sender, "Stand", 0);
        rst9 = false;
    }
    /// <summary>
    /// True while the next decorator call should be an init call; it is cleared whenever Tick10
    /// returns Running.
    /// </summary>
    bool init10 = true;
    bool rst10;
    /// <summary>
    /// Wraps Tick11 in decorator 25 with float parameter 1. The decorator's own result decides
    /// whether the child's result is passed up, ignored, or replaced.
    /// </summary>
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(25, init10, sender, string.Empty, 1f);
        sender.LastTickedDecorator = 25;
        switch (result)
        {
            // Success: the child is ticked. A finished child result becomes the decorator's result
            // after a full reset. A Running child reaches the break, and the decorator reports
            // Running.
            case BehaveResult.Success:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset10(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset10(sender);
                        return BehaveResult.Failure;
                }
                break;
            // A failing decorator does not tick the child at all and reports Success, so the Tick7
            // sequence moves on.
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Success;
            // Running, or any other value: the child is ticked too, and its result is not passed
            // up. Trace: decorator Running and RandomRotate Success leaves the child reset, so on
            // the next Tick RandomRotate starts again with init true while Tick10 still returns
            // Running.
            default:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset11(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset11(sender);
                        break;
                }
                init10 = false;
                return BehaveResult.Running;
        }
        init10 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Guarded by rst10. It also resets the child Tick11, because Tick10 owns it.
    /// </summary>
    void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent(25, sender, string.Empty, 1f);
        Reset11(sender);
        rst10 = false;
    }
    bool init11 = true;
    bool rst11;
    /// <summary>
    /// Leaf for action 16 with no parameters. It is ticked only through Tick10, so it runs only
    /// while its decorator succeeds or keeps running.
    /// </summary>
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(16, init11, sender, string.Empty, 0);
        sender.LastTickedAction = 16;
        init11 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(16, sender, string.Empty, 0);
        rst11 = false;
    }
    /// <summary>
    /// Cursor of the Tick12 sequence: 0 is action 19 with "Move", 1 is the Duration decorator over
    /// WalkRandomDir, and 2 is action 20.
    /// </summary>
    int idx12 = 0;
    bool rst12;
    /// <summary>
    /// Same one-child-per-Tick sequence as Tick1, with the decorator in the middle step.
    /// </summary>
    BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result;
        switch (idx12)
        {
            case 0: /* Action */
                result = Tick13(sender);
                break;
            case 1: /* Duration */
                result = Tick14(sender);
                break;
            case 2: /* Action */
                result = Tick16(sender);
                break;
            default:
                Reset12(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx12++;
                if (idx12 >= 3)
                {
                    Reset12(sender);
                    return BehaveResult.Success;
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
    /// Guarded by rst12. It puts the cursor back to 0 and resets its three children.
    /// </summary>
    void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        idx12 = 0;
        Reset13(sender);
        Reset14(sender);
        Reset16(sender);
        rst12 = false;
    }
    bool init13 = true;
    bool rst13;
    /// <summary>
    /// Leaf for action 19 with the string parameter "Move"; this is the first step of the Tick12
    /// sequence.
    /// </summary>
    BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = sender.TickAgent(19, init13, sender, "Move", 0);
        sender.LastTickedAction = 19;
        init13 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset13(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset13(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        init13 = true;
        sender.ResetAgent(19, sender, "Move", 0);
        rst13 = false;
    }
    bool init14 = true;
    bool rst14;
    /// <summary>
    /// Same decorator logic as Tick10, using ID 25 with float parameter 1.5 around the child
    /// Tick15. A failing decorator here also reports Success, which moves the sequence on to
    /// Tick16.
    /// </summary>
    BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent(25, init14, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 25;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick15(sender))
                {
                    case BehaveResult.Success:
                        Reset14(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset14(sender);
                        return BehaveResult.Failure;
                }
                break;
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Success;
            default:
                switch (Tick15(sender))
                {
                    case BehaveResult.Success:
                        Reset15(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }
                init14 = false;
                return BehaveResult.Running;
        }
        init14 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Guarded by rst14. It resets the decorator with 1.5 and then its child Tick15.
    /// </summary>
    void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        init14 = true;
        sender.ResetAgent(25, sender, string.Empty, 1.5f);
        Reset15(sender);
        rst14 = false;
    }
    bool init15 = true;
    bool rst15;
    /// <summary>
    /// Leaf for action 23 with float parameter 1. It is ticked only from Tick14, and it restarts
    /// each time it finishes while the decorator is still Running.
    /// </summary>
    BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = sender.TickAgent(23, init15, sender, string.Empty, 1f);
        sender.LastTickedAction = 23;
        init15 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset15(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset15(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset15(Tree sender)
    {
        if (!rst15)
        {
            return;
        }
        init15 = true;
        sender.ResetAgent(23, sender, string.Empty, 1f);
        rst15 = false;
    }
    bool init16 = true;
    bool rst16;
    /// <summary>
    /// Leaf for action 20 with no parameters. Its Success brings idx12 to 3, which completes the
    /// Tick12 sequence and, through Tick0, the whole tree.
    /// </summary>
    BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = sender.TickAgent(20, init16, sender, string.Empty, 0);
        sender.LastTickedAction = 20;
        init16 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset16(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset16(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Guarded by rst16. It calls ResetAgent for action 20 with the same parameters as the tick.
    /// </summary>
    void Reset16(Tree sender)
    {
        if (!rst16)
        {
            return;
        }
        init16 = true;
        sender.ResetAgent(20, sender, string.Empty, 0);
        rst16 = false;
    }
}
