/*
 * Runs a fixed behaviour tree named FLYING/BatWander for one agent, advancing it one step per Tick
 * call. Tick stores the agent and data for the call, then enters Tick0, a priority choice between
 * two sequences. The first sequence stops, plays one of two animations and waits. The second
 * stops, starts a flying animation, flies in random directions under a Duration decorator and
 * stops again. Each numbered TickN/ResetN pair keeps its own init, index and rst fields, so a node
 * that returns Running resumes where it left off on the next Tick. Leaves call TickAgent and
 * ResetAgent on the sender tree; this class's versions dispatch by id to bound delegates, or fall
 * back to the agent's own Tick and Reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT4 : Tree
{

#region Local data

    /// <summary>
    /// Number of the node most recently entered, written by SetActiveComponent at the start of
    /// every TickN. It stays -1 until the first tick, and neither Tick nor Reset clears it
    /// afterwards.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator that TickAgent or ResetAgent is dispatching right now. Every
    /// exit path of both methods sets it back to -1, so ActiveID reads -1 outside a forward call.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0;
    BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    IAgent activeAgent = null;
    object activeData = null;
    Tree activeReferenceTree = null;
    /// <summary>
    /// Set from Resources.Time at the start of every Tick, before any node runs, so a forward can
    /// read LastTickTime as the time of the current tick.
    /// </summary>
    float lastTickTime = 0;
    /// <summary>
    /// Holds whichever of the last action or the last decorator was assigned most recently, because
    /// both the LastTickedAction and LastTickedDecorator setters overwrite it.
    /// </summary>
    int lastTicked = 0;
    BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset checks it to tell a call made from within a tick
    /// apart from one made between ticks.
    /// </summary>
    bool tickActive = false;
    /// <summary>
    /// Set when Reset is called mid-tick. Tick checks it after Tick0 returns and performs the
    /// postponed reset then.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the TickAgent call in progress, exposed through TickInit. It is
    /// not cleared when TickAgent returns.
    /// </summary>
    bool init = false;
    /// <summary>
    /// While true, the next Tick0 call picks a branch through SelectTopPriority. It goes false
    /// while the chosen branch reports Running, and Reset0 sets it back to true.
    /// </summary>
    bool init0 = true;

#endregion // Local data

    /// <summary>
    /// Core.Init runs first, then Init sets up the agent. With reflectAgent true, the agent's own
    /// methods are bound as forwards right away. With false, forwards have to come from
    /// SetInitForward, SetTickForward, SetResetForward or a later ReflectForwards call; otherwise
    /// TickAgent and ResetAgent fall back to the agent's Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT4(IAgent agent, bool reflectAgent) : base()
    {
        Core.Init();

        // Setup agent
        Init(agent);

        // Reflect methods
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection switched on, so the agent's matching
    /// methods become forwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT4(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Only Core.Init runs here. Init is not called and no forwards are bound, so until some are
    /// set every leaf falls through to the agent's own Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT4() : base()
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
    /// Stored as the library's ContextType. The setter casts any int without a range check, and
    /// Reset puts the context back to Unknown.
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
            return 3;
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

    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        // Besides storing the action, the setter copies its number into lastTicked. Example, when
        // sender is this tree: Tick10 sets the decorator Duration and then Tick11 sets
        // FlyRandomDir, so LastTicked ends up with FlyRandomDir's value.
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
        // Mirrors the action setter. A decorator assignment overwrites lastTicked in the same way,
        // so LastTicked reports the later of the two assignments.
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
            return "FLYING/BatWander";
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
            return 86;
        }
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
    /// Reads as true no matter what; assigned values are discarded.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { /* cannot set */ }
    }

    /// <summary>
    /// Called at the top of every TickN with that node's number. The switch has only a default
    /// branch, so activeReferenceTree is always reset to null and no node of this tree refers to
    /// another tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Wraps one step of the whole tree. Agent and data are visible through ActiveAgent and
    /// ActiveData only while Tick0 runs, and a reset requested during the step is applied once it
    /// finishes.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Set before Tick0 so that a Reset call made by a forward during this tick is queued
        // rather than resetting node state in the middle of evaluation.
        tickActive = true;

        // Update local data
        activeAgent = agent;
        activeData = data;
        // The tick time is recorded even if Tick0 fails straight away, so LastTickTime reflects
        // every call.
        lastTickTime = Resources.Time;

        // Execute tick
        BehaveResult result = Tick0(sender);

        // Reset local data
        activeData = null;
        // Cleared after the step, so ActiveAgent and ActiveData read null between ticks.
        activeAgent = null;
        tickActive = false;

        // Check for reset request
        if (resetRequest)
        {
            // The queued reset runs only now, with tickActive already false, so Reset takes its
            // normal path. It receives the same agent, sender and data as the tick that requested
            // it, while the already computed result is still returned.
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// A call made while Tick is running only sets resetRequest and returns. Otherwise Reset0 runs,
    /// with agent and data exposed for its duration, and the last ticked action, decorator and
    /// context go back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            // The reset is postponed rather than lost: Tick applies it after Tick0 returns.
            resetRequest = true;
            return;
        }
        resetRequest = false;

        // Update local data
        activeAgent = agent;
        activeData = data;

        // Reset library
        Reset0(sender);

        // Reset local data
        activeData = null;
        activeAgent = null;
        // Only the enum fields are cleared. lastTicked, activeComponent and lastTickTime keep
        // their last values.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf or decorator by id. The id, init flag and parameters are exposed through
    /// ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter while a forward runs. The
    /// result comes from the bound forward, or from the sender's agent when no forward is bound.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Setup HotSpot forwards
        BehaveResult result = BehaveResult.Success;
        // Stored before the switch so that any forward called below can read these values through
        // the Active properties.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Tick node
        switch ((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            // Every case uses the same order. On an init call, a bound init forward that returns
            // Failure fails the node without calling the tick forward. Any other init result goes
            // on to the tick forward in the same call. With no tick forward bound, the sender's
            // agent ticks itself.
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
            { // Calls forward [AIFStop, ATFStop]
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
                    // Fallback when no tick forward is bound for Stop. The agent is taken from the
                    // sender tree, not from this tree's activeAgent.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            { // Calls forward [AIFStartAnimation, ATFStartAnimation]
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
            }
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
            { // Calls forward [AIFWait, ATFWait]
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
            }
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            { // Calls forward [AIFFlyRandomDir, ATFFlyRandomDir]
                if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFlyRandomDir != null)
                {
                    result = ATFFlyRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // The Duration decorator id is cast into ActionType so it can share this switch. This
            // compiles only while its number differs from every action case above, because C#
            // rejects duplicate case labels.
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            { // Calls forward [DIFDuration, DTFDuration]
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
            }
            default:
            {
                // An id that is neither one of the four actions nor Duration is logged and fails
                // the node, and no forward or agent method is called.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
        }

        // Reset HotSpot forwards
        activeID = -1;
        // Cleared on every path out, including the invalid-id path, so the Active properties go
        // back to their defaults between calls.
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// Resets one leaf or decorator by id. A bound reset forward replaces the agent's own Reset.
    /// Without one, and for ids that match no case, sender.ActiveAgent.Reset runs instead.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Setup HotSpot forwards
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Reset node
        switch ((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
            { // Calls forward [ARFStop]
                if (ARFStop != null)
                {
                    // On this early return only activeID is cleared. The string and float
                    // parameters keep the values set above until the next TickAgent or ResetAgent
                    // call overwrites them.
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            { // Calls forward [ARFStartAnimation]
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
            { // Calls forward [ARFWait]
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            { // Calls forward [ARFFlyRandomDir]
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            { // Calls forward [DRFDuration]
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // Reached when the matching reset forward is null, or when the id matches no case, since
        // this switch has no default branch.
        sender.ActiveAgent.Reset(sender);

        // Reset HotSpot forwards
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Assignment replaces any earlier delegate rather than combining with it, and null unbinds it,
    /// which makes TickAgent skip the init check. Ids outside the five known ones return false and
    /// change nothing.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch ((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.Stop: { AIFStop = init; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: { AIFStartAnimation = init; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.Wait: { AIFWait = init; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: { AIFFlyRandomDir = init; break; }
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: { DIFDuration = init; break; }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Binds the delegate whose result TickAgent returns for this id. While it is null, TickAgent
    /// uses sender.ActiveAgent.Tick instead. Unknown ids return false and bind nothing.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch ((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.Stop: { ATFStop = tick; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: { ATFStartAnimation = tick; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.Wait: { ATFWait = tick; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: { ATFFlyRandomDir = tick; break; }
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: { DTFDuration = tick; break; }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Binds the delegate ResetAgent calls for this id in place of the agent's Reset. Unknown ids
    /// return false and leave every forward as it was.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch ((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.Stop: { ARFStop = reset; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation: { ARFStartAnimation = reset; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.Wait: { ARFWait = reset; break; }
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir: { ARFFlyRandomDir = reset; break; }
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration: { DRFDuration = reset; break; }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Asks the base overload to bind forwards for each of the five ids, keyed by the name given
    /// with each. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, "FlyRandomDirAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
        }
    }

    /// <summary>
    /// Hands each of the 15 forward delegates to Resources.ClearDelegate together with the target,
    /// covering the init, tick and reset delegate of each of the five ids.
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
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }

    /// <summary>
    /// One init, one tick and one reset delegate per id, filled by SetInitForward, SetTickForward,
    /// SetResetForward, ReflectForwards or removed by ResetForwards. A null entry sends the call to
    /// the agent's default.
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
    TickForward AIFFlyRandomDir;
    TickForward ATFFlyRandomDir;
    ResetForward ARFFlyRandomDir;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    /// <summary>
    /// Node number of the branch Tick0 chose: 1 or 7. Zero means nothing is chosen, and the
    /// dispatch below then leaves the result at Failure.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// True once Tick0 has run since the last Reset0. While it is false, Reset0 returns at once, so
    /// repeated resets cost nothing.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// Root priority selector. On a fresh start it asks the agent for the top priority and maps the
    /// two known outputs to Tick1 or Tick7. It then ticks that branch. A finished branch resets the
    /// whole root, while a running branch is ticked again on the next call without a new selection.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        // Marked before anything can return, so Reset0 can clean up even after an early Failure
        // from the selection.
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
        {
            // The four-element array is passed to the agent as it stands, and the int it returns
            // is cast to PriorityType. Only PriorityOutput1 and PriorityOutput2 lead to a branch.
            BLBehaviourLibraryPrehistoric.PriorityType priority = (BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new []
            {
                0,
                1,
                0,
                2
            });
            switch (priority)
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                {
                    idx0 = 1;
                    break;
                }
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                {
                    idx0 = 7;
                    break;
                }
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                {
                    // Fails without calling Reset0. init0 is still true, so the next tick asks for
                    // a priority again.
                    return BehaveResult.Failure;
                }
                default:
                {
                    return BehaveResult.Failure;
                }
            }
        }
        // Stays Failure only if idx0 holds neither 1 nor 7. That cannot happen after a successful
        // selection, but it can when init0 is false after an external change.
        BehaveResult result = BehaveResult.Failure;
        switch (idx0)
        {
            case 1: result = Tick1(sender); break;
            case 7: result = Tick7(sender); break;
            default: break;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                // Finishing either way resets the root and both branches, so the next Tick starts
                // over with a new priority selection.
                Reset0(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset0(sender);
                return BehaveResult.Failure;
            }
            case BehaveResult.Running:
            {
                // Keeping init0 false pins the current branch. Example: Tick1 returns Running
                // after its Stop succeeds, so the next tick goes straight to Tick1 even if the
                // agent's priorities have changed.
                init0 = false;
                return BehaveResult.Running;
            }
            default:
            {
                return BehaveResult.Failure;
            }
        }
    }

    /// <summary>
    /// Resets both branches whatever idx0 was. The branch that never ran since its last reset has
    /// rst false and returns at once.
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
        rst0 = false;
    }

    int idx1 = 0;
    bool rst1 = false;
    /// <summary>
    /// Sequence of three children: Tick2 (Stop), Tick3 (animation choice) and Tick6 (Wait). idx1
    /// remembers the current child across ticks. A child's success only moves idx1 on and returns
    /// Running, so at most one child finishes per call.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        switch (idx1)
        {
            case 0: {
                BehaveResult result = Tick2(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        // Example: a run where every child succeeds at once takes three ticks.
                        // idx1 goes from 0 to 1 with Running, from 1 to 2 with Running, then from
                        // 2 to 3, which fails the idx1 < 3 test, resets the sequence and returns
                        // Success.
                        idx1++;
                        if (idx1 < 3)
                        {
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset1(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        // Any child failing fails the whole sequence and resets it, so the next
                        // attempt starts again from Tick2.
                        Reset1(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        // A running child keeps idx1 unchanged, so the same child is ticked again
                        // on the next call.
                        return BehaveResult.Running;
                    }
                }
            }
            case 1: {
                BehaveResult result = Tick3(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx1++;
                        if (idx1 < 3)
                        {
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset1(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        Reset1(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        return BehaveResult.Running;
                    }
                }
            }
            case 2: {
                BehaveResult result = Tick6(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx1++;
                        if (idx1 < 3)
                        {
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset1(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        Reset1(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        return BehaveResult.Running;
                    }
                }
            }
            // Reached only if idx1 leaves the range 0 to 2. The sequence then resets and reports
            // Success.
            default:
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Puts the sequence back at its first child and resets all three children. Children that were
    /// never ticked skip their reset through their own rst flags.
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
    /// Sent to TickAgent as init. It is true on the first call and after any completed run, and
    /// false while Stop is still running.
    /// </summary>
    bool init2 = true;
    bool rst2 = false;
    /// <summary>
    /// Leaf for the Stop action with an empty string and 0. Success or Failure resets the leaf,
    /// which lets the agent or reset forward clean up, and passes the result up. Running is passed
    /// up unchanged.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
        // Example: a Running result sets init2 to false, so the next call is a continuation and
        // TickAgent skips the init forward. A Success or Failure sets it to true for the next
        // fresh start.
        init2 = result != BehaveResult.Running;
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
    /// Resets the action with the same id and parameters it was ticked with, so a reset forward
    /// reads the same ActiveStringParameter and ActiveFloatParameter as the tick did.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
        rst2 = false;
    }

    bool init3 = true;
    int idx3 = 0;
    bool rst3 = false;
    /// <summary>
    /// Priority selector inside the first sequence. PriorityOutput1 leads to Tick4 ("Fly in place")
    /// and PriorityOutput2 to Tick5 ("Roar"). The choice is made only when init3 is true and is
    /// kept while the chosen child runs.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (init3)
        {
            // The four-element array is passed as it stands, and the returned int is cast to
            // PriorityType. An Unknown or unmapped result fails this selector, and through it
            // Tick1.
            BLBehaviourLibraryPrehistoric.PriorityType priority = (BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new []
            {
                0,
                1,
                0,
                1
            });
            switch (priority)
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                {
                    idx3 = 4;
                    break;
                }
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                {
                    idx3 = 5;
                    break;
                }
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                {
                    return BehaveResult.Failure;
                }
                default:
                {
                    return BehaveResult.Failure;
                }
            }
        }
        BehaveResult result = BehaveResult.Failure;
        switch (idx3)
        {
            case 4: result = Tick4(sender); break;
            case 5: result = Tick5(sender); break;
            default: break;
        }
        switch (result)
        {
            case BehaveResult.Success:
            {
                Reset3(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset3(sender);
                return BehaveResult.Failure;
            }
            case BehaveResult.Running:
            {
                // Holds the chosen animation while it runs, so the next tick skips the selection
                // and resumes Tick4 or Tick5.
                init3 = false;
                return BehaveResult.Running;
            }
            default:
            {
                return BehaveResult.Failure;
            }
        }
    }

    /// <summary>
    /// Clears the choice and resets both animation leaves. Only the leaf that actually ran since
    /// its last reset calls ResetAgent.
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
    bool rst4 = false;
    /// <summary>
    /// StartAnimation leaf with "Fly in place" as the string parameter, which the forward reads
    /// through ActiveStringParameter. Completion resets the leaf, and Running sets init4 to false
    /// so the animation is not restarted.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Fly in place", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
        init4 = result != BehaveResult.Running;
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

    void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly in place", 0);
        rst4 = false;
    }

    bool init5 = true;
    bool rst5 = false;
    /// <summary>
    /// The same StartAnimation leaf as Tick4, but with "Roar" as the string parameter. Completion
    /// resets it and Running sets init5 to false.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init5, sender, "Roar", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
        init5 = result != BehaveResult.Running;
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
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Roar", 0);
        rst5 = false;
    }

    bool init6 = true;
    bool rst6 = false;
    /// <summary>
    /// Wait leaf whose float parameter is 0.5, readable through ActiveFloatParameter while the
    /// forward runs. The same value goes to ResetAgent in Reset6.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 0.5f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
        init6 = result != BehaveResult.Running;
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
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.5f);
        rst6 = false;
    }

    int idx7 = 0;
    bool rst7 = false;
    /// <summary>
    /// Sequence of four children: Tick8 (Stop), Tick9 ("Fly forward"), Tick10 (Duration over
    /// FlyRandomDir) and Tick12 (Stop). Each success moves idx7 on and normally returns Running.
    /// The success of the child at index 1 instead ticks the next child in the same call.
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        switch (idx7)
        {
            case 0: {
                BehaveResult result = Tick8(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx7++;
                        if (idx7 < 4)
                        {
                            {
                                // changeID marks the child index after which the sequence
                                // continues without waiting. Example: Tick8 succeeds, so idx7
                                // becomes 1; 1 - 1 = 0, which is not 1, so the sequence returns
                                // Running.
                                int changeID = 1;
                                if (idx7 - 1 == changeID)
                                {
                                    return Tick7(sender);
                                }
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset7(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        Reset7(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        return BehaveResult.Running;
                    }
                }
            }
            case 1: {
                BehaveResult result = Tick9(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx7++;
                        if (idx7 < 4)
                        {
                            {
                                // Here the check matches: Tick9 succeeds, so idx7 becomes 2, and 2
                                // - 1 equals changeID. Tick7 recurses and starts the Duration
                                // decorator in the same tick as the animation.
                                int changeID = 1;
                                if (idx7 - 1 == changeID)
                                {
                                    // The recursion runs through the normal entry, so rst7 and the
                                    // active component are set again, and the result of Tick10
                                    // becomes this call's result.
                                    return Tick7(sender);
                                }
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset7(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        Reset7(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        return BehaveResult.Running;
                    }
                }
            }
            case 2: {
                BehaveResult result = Tick10(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx7++;
                        if (idx7 < 4)
                        {
                            {
                                // After Tick10 succeeds, idx7 becomes 3, and 3 - 1 is not
                                // changeID, so Tick12 waits for the next tick.
                                int changeID = 1;
                                if (idx7 - 1 == changeID)
                                {
                                    return Tick7(sender);
                                }
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            Reset7(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        Reset7(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        return BehaveResult.Running;
                    }
                }
            }
            case 3: {
                BehaveResult result = Tick12(sender);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        idx7++;
                        if (idx7 < 4)
                        {
                            {
                                int changeID = 1;
                                if (idx7 - 1 == changeID)
                                {
                                    return Tick7(sender);
                                }
                            }
                            return BehaveResult.Running;
                        }
                        else
                        {
                            // idx7 reaches 4 only after Tick12 succeeds. The sequence then resets
                            // itself and all four children, and reports Success to Tick0.
                            Reset7(sender);
                            return BehaveResult.Success;
                        }
                    }
                    case BehaveResult.Failure:
                    {
                        Reset7(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        return BehaveResult.Running;
                    }
                }
            }
            default:
            {
                Reset7(sender);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Returns the sequence to its first child and resets the four children. Reset10 also resets
    /// the FlyRandomDir leaf beneath it.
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
        Reset12(sender);
        rst7 = false;
    }

    bool init8 = true;
    bool rst8 = false;
    /// <summary>
    /// Stop leaf at the head of the second sequence, following the same init, completion and reset
    /// pattern as Tick2.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init8, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
        init8 = result != BehaveResult.Running;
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
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
        rst8 = false;
    }

    bool init9 = true;
    bool rst9 = false;
    /// <summary>
    /// StartAnimation leaf with "Fly forward". Its success is the one that makes Tick7 start the
    /// Duration decorator without waiting for the next tick.
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init9, sender, "Fly forward", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
        init9 = result != BehaveResult.Running;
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
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly forward", 0);
        rst9 = false;
    }

    bool init10 = true;
    bool rst10 = false;
    /// <summary>
    /// Duration decorator around Tick11. The decorator is ticked with 1.5 as its float parameter,
    /// and its result decides how the child is treated. While the decorator runs, the child is
    /// ticked every call and restarted whenever it finishes. Once the decorator succeeds, the
    /// child's own result completes the node.
    /// </summary>
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init10, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
        switch (result)
        {
            case BehaveResult.Success:
            {
                // The decorator succeeded, so the child gets one more tick in the same call, and
                // its result becomes the node's result.
                BehaveResult childResult = Tick11(sender);
                switch (childResult)
                {
                    case BehaveResult.Success:
                    {
                        Reset10(sender);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset10(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        // The child is still running, so the node continues. init10 goes false and
                        // the decorator is not ticked as a fresh start next time.
                        init10 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            case BehaveResult.Failure:
            {
                // A failing decorator resets the node and its child but reports Success, so the
                // sequence moves on to Tick12.
                Reset10(sender);
                return BehaveResult.Success;
            }
            default:
            {
                {
                    // The decorator is still running, so the child is ticked. If the child
                    // finishes, only the child is reset. Example: FlyRandomDir succeeds, Reset11
                    // sets init11 to true, and the next tick starts a new random flight while the
                    // decorator keeps running.
                    BehaveResult childResult = Tick11(sender);
                    switch (childResult)
                    {
                        case BehaveResult.Success:
                        case BehaveResult.Failure:
                        {
                            Reset11(sender);
                        }
                        break;
                    }
                }
                // The node stays Running whatever the child returned, because only the decorator
                // decides when the loop ends.
                init10 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets the decorator with its 1.5 parameter, then the child leaf, so neither one resumes
    /// mid-run the next time Tick10 is entered.
    /// </summary>
    void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1.5f);
        Reset11(sender);
        rst10 = false;
    }

    bool init11 = true;
    bool rst11 = false;
    /// <summary>
    /// FlyRandomDir leaf with 0.7 as its float parameter. It follows the same pattern as the other
    /// leaves, and Tick10 may reset it on its own whenever it finishes.
    /// </summary>
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, init11, sender, string.Empty, 0.7f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir;
        init11 = result != BehaveResult.Running;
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
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, sender, string.Empty, 0.7f);
        rst11 = false;
    }

    bool init12 = true;
    bool rst12 = false;
    /// <summary>
    /// Final Stop leaf of the second sequence. Its success brings idx7 to 4 and completes Tick7.
    /// </summary>
    BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init12, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
        init12 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset12(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Like the other leaf resets, it calls ResetAgent only when the leaf has been ticked since its
    /// last reset.
    /// </summary>
    void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
        rst12 = false;
    }
}
