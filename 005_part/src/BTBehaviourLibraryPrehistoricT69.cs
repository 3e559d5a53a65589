/*
 * Runs a fixed behaviour tree for one agent on each Tick call, through a chain of private TickN
 * methods that keep their progress between calls in idxN, initN and rstN fields. The root priority
 * selector picks one of two branches. The first branch is another selector over three three-step
 * sequences, and the second is a two-step sequence ending in a decorated walk. Every leaf ends in
 * sender.TickAgent, which calls a delegate registered through SetInitForward or SetTickForward, or
 * else the agent's own Tick. ResetN methods mirror the TickN methods and clear a subtree's state,
 * and a Reset that arrives during a Tick is deferred until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT69 : Behave.Runtime.Tree
{
    /// <summary>
    /// Id of the node last entered by a TickN method, set only through SetActiveComponent; it stays
    /// -1 until the first tick, and Reset does not restore it.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action or decorator id of the TickAgent or ResetAgent call in progress, or -1 outside such a
    /// call.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0.0f;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    /// <summary>
    /// Set from Resources.Time at the start of every Tick call and never cleared.
    /// </summary>
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Holds the id written most recently through either the LastTickedAction or the
    /// LastTickedDecorator setter.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset reads it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a tick; Tick then runs the deferred Reset once Tick0
    /// returns.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, exposed as TickInit; TickAgent does
    /// not clear it when it returns.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// One flag per selector, leaf or decorator node: true means the next tick starts the node
    /// afresh. A node clears its flag when it returns Running, and its ResetN sets the flag back.
    /// </summary>
    private bool init0 = true;
    private bool init1 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init11 = true;
    private bool init12 = true;
    private bool init13 = true;
    private bool init15 = true;
    private bool init16 = true;
    private bool init17 = true;
    /// <summary>
    /// Per-id delegates stored by SetInitForward and SetTickForward. TickAgent calls the init
    /// delegate only on a node's first tick and then the tick delegate, falling back to the agent
    /// when the tick delegate is null.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop = null;
    private Behave.Runtime.TickForward ATFStop = null;
    private Behave.Runtime.TickForward AIFStartAnimation = null;
    private Behave.Runtime.TickForward ATFStartAnimation = null;
    private Behave.Runtime.TickForward AIFWait = null;
    private Behave.Runtime.TickForward ATFWait = null;
    private Behave.Runtime.TickForward AIFWalkRandomDir = null;
    private Behave.Runtime.TickForward ATFWalkRandomDir = null;
    private Behave.Runtime.TickForward DIFDuration = null;
    private Behave.Runtime.TickForward DTFDuration = null;
    /// <summary>
    /// Per-id delegates stored by SetResetForward; ResetAgent calls them in place of the agent's
    /// Reset.
    /// </summary>
    private Behave.Runtime.ResetForward ARFStop = null;
    private Behave.Runtime.ResetForward ARFStartAnimation = null;
    private Behave.Runtime.ResetForward ARFWait = null;
    private Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    private Behave.Runtime.ResetForward DRFDuration = null;
    /// <summary>
    /// idxN is the child index that a selector or sequence resumes at. rstN is set when node N is
    /// ticked and cleared by ResetN, so ResetN does nothing for a node that has not been ticked
    /// since its last reset.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    private int idx2 = 0;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private int idx6 = 0;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    private int idx10 = 0;
    private bool rst10 = false;
    private bool rst11 = false;
    private bool rst12 = false;
    private bool rst13 = false;
    private int idx14 = 0;
    private bool rst14 = false;
    private bool rst15 = false;
    private bool rst16 = false;
    private bool rst17 = false;

    /// <summary>
    /// Runs Core.Init before Init(agent) and binds forwards by reflection on the agent only when
    /// reflectAgent is true. Any id left without a delegate makes TickAgent and ResetAgent fall
    /// back to the agent's own Tick and Reset.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT69(Behave.Runtime.IAgent agent, bool reflectAgent): base()
    {
        Behave.Runtime.Core.Init();
        if (resetRequest)
        {
        }
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryPrehistoricT69(Behave.Runtime.IAgent agent): this(agent, true)
    {
    }

    /// <summary>
    /// Only runs Core.Init: no agent is initialised and no forwards are reflected.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT69(): base()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Exposes ActionType, whose values are the ids that TickAgent accepts.
    /// </summary>
    public override System.Type LibraryActions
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

    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }

        // Casts any int to ContextType without comparing it with the enum's members; Reset sets it
        // back to Unknown.
        set
        {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }

    public override float Frequency
    {
        get
        {
            return 3.0f;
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

    public override Behave.Runtime.IAgent ActiveAgent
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

        // Setting either this property or LastTickedDecorator also overwrites lastTicked, so
        // LastTicked reports whichever was set last. For example, Tick16 writes decorator 25 and
        // Tick17 then writes action 23, which leaves LastTicked at 23.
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

    /// <summary>
    /// Also returned by ToString.
    /// </summary>
    public override string Name
    {
        get
        {
            return "PREHISTORIC/TRexWander";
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

    public override Behave.Runtime.Tree ActiveReferenceTree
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
            return 102;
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
    /// The getter always returns true and the setter discards its value.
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
    /// Records the node id; the switch has only a default case, so activeReferenceTree is set to
    /// null for every id.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Publishes agent, data and time for one pass through Tick0, then clears agent and data again,
    /// so ActiveAgent and ActiveData are null between ticks.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset called while tickActive was true was only flagged; it runs here after tickActive
        // has been cleared, so it is not deferred a second time.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // During a tick the request is only recorded, and Tick calls Reset again once Tick0 has
        // returned.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 descends only into nodes whose rst flag is set, so only nodes ticked since their
        // last reset reach ResetAgent.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // The last-ticked ids and the context go back to Unknown, but lastTicked and lastTickTime
        // keep their values, because the fields are written directly and not through the setters.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator tick by id, exposing the id, the init flag and both
    /// parameters through the Active* properties while it runs.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 20:
                // The init delegate is called only when init is true, and only a Failure from it
                // ends the tick. Success or Running falls through to the tick delegate, or to the
                // agent's Tick when no tick delegate is set. For example, with init true and an
                // init delegate that returns Success for id 20, ATFStop still runs.
                if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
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
            case 19:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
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
            case 22:
                if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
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
            case 23:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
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
            // Decorator id 25 follows the same order of init delegate, tick delegate and agent
            // fallback as the action ids; Tick16 decides what its result means for the child.
            case 25:
                if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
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
            // Any id other than the five above is logged and treated as Failure.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }

        // Cleared on every path through the switch, so the Active* values have meaning only during
        // the call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// A registered reset delegate replaces the agent's Reset for its id. That early return clears
    /// activeID but leaves the string and float parameters as they were set here until the next
    /// TickAgent or ResetAgent call.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 20:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }
            case 19:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }
            case 22:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }
            case 23:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }
            case 25:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }
            default:
                break;
        }

        // Also reached for ids that have no case, so an unknown id still resets the agent and logs
        // no error.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the delegate for a known id and returns true; an unknown id changes no field and
    /// returns false. Passing null clears that id, which restores the fallback to the agent in
    /// TickAgent.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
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
            case 25:
                DIFDuration = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same id table as SetInitForward; a stored delegate replaces the agent's Tick in
    /// TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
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
            case 25:
                DTFDuration = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same id table; a stored delegate replaces the agent's Reset in ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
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
            case 25:
                DRFDuration = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// A null target returns early. Otherwise each of the five ids is passed to the base overload
    /// together with the name of its ActionType or DecoratorType member.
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
        ReflectForwards(target, 25, "DurationDecorator");
    }

    /// <summary>
    /// Passes each of the fifteen delegate fields by reference, together with target, to
    /// Resources.ClearDelegate, which can therefore assign a new value to the field.
    /// </summary>
    public override void ResetForwards(object target)
    {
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
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
    }

    /// <summary>
    /// Root priority selector: on a fresh start it asks the agent to choose between the branch at
    /// Tick1 and the branch at Tick14. It then keeps ticking the chosen branch without asking again
    /// for as long as that branch returns Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
        {
            // The agent's answer is cast to PriorityType: PriorityOutput1 picks Tick1 and
            // PriorityOutput2 picks Tick14. Unknown or any other value fails the root at once
            // without calling Reset0.
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0,1,0,2 }))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx0 = 14;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }

        // If idx0 holds neither 1 nor 14, no child runs and the result stays Failure.
        result = Behave.Runtime.BehaveResult.Failure;
        switch (idx0)
        {
            case 1:
                result = Tick1(sender);
                break;
            case 14:
                result = Tick14(sender);
                break;
        }

        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Success and Failure both reset everything below the root, so the next Tick
                    // chooses a branch again.
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            case Behave.Runtime.BehaveResult.Running:
                {
                    // Clearing init0 skips the priority query on the next tick, so the same idx0
                    // child resumes.
                    init0 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
            default:
                return Behave.Runtime.BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Guarded by rst0, so a root that has not been ticked since its last reset does no work. It
    /// restores init0 and idx0, then resets both branches, whose own rst guards skip any branch
    /// that did not run.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        rst0 = false;
    }

    /// <summary>
    /// Second priority selector, with the same pattern as Tick0; its three outputs map to the
    /// sequences at Tick2, Tick6 and Tick10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst1 = true;
        SetActiveComponent(1);
        if (init1)
        {
            switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0,1,2,0,1,2 }))
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx1 = 2;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx1 = 6;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
                    idx1 = 10;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }

        result = Behave.Runtime.BehaveResult.Failure;
        switch (idx1)
        {
            case 2:
                result = Tick2(sender);
                break;
            case 6:
                result = Tick6(sender);
                break;
            case 10:
                result = Tick10(sender);
                break;
        }

        // Running is the only result that keeps the chosen sequence for the next tick; any
        // finished result resets the selector and its sequences.
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            case Behave.Runtime.BehaveResult.Running:
                {
                    init1 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
            default:
                return Behave.Runtime.BehaveResult.Failure;
        }
    }

    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset6(sender);
        Reset10(sender);
        rst1 = false;
    }

    /// <summary>
    /// Sequence of Stop, StartAnimation with "Roar", and Wait with 0.5. idx2 is the child to run,
    /// and it advances by one on each child Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst2 = true;
        SetActiveComponent(2);
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick4(sender);
                break;
            case 2:
                result = Tick5(sender);
                break;
            // Any idx2 other than 0, 1 or 2 resets the sequence and ends it as a Success.
            default:
            {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // A child Success normally returns Running, so the next child starts on the
                    // next Tick. The exception is after child 1, where idx2 - 1 == 1 recurses at
                    // once. Trace: Stop succeeds, idx2 becomes 1, and Running is returned. On the
                    // next tick Roar succeeds, idx2 becomes 2, and the recursion starts Wait in
                    // the same tick. When Wait later succeeds, idx2 becomes 3 and the sequence
                    // returns Success.
                    idx2++;
                    if (idx2 >= 3)
                    {
                        Reset2(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    if (idx2 - 1 == 1)
                    {
                        return Tick2(sender);
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            // A Failure from any child fails the whole sequence and resets all three children, so
            // the next run starts again from Stop.
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            // Running, and any other result, leaves idx2 where it is.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Clears idx2 and resets the three leaves; a leaf that has not run since its last reset skips
    /// its ResetAgent call.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        rst2 = false;
    }

    /// <summary>
    /// Leaf for action 20 with empty parameters: it ticks through sender.TickAgent and records the
    /// id on sender.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst3 = true;
        SetActiveComponent(3);
        result = sender.TickAgent(20, init3, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 20;
        // init3 stays false only while the action reports Running. TickAgent therefore receives
        // init true on the first tick and after every finish, and false while the action
        // continues.
        init3 = !(result == Behave.Runtime.BehaveResult.Running);
        // A finished action is reset right away, which calls sender.ResetAgent for it even on
        // Success.
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Skipped unless Tick3 has run since the last reset; it calls ResetAgent with the same id and
    /// parameters as the tick, so a reset delegate sees the same Active* values.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.0f);
        rst3 = false;
    }

    /// <summary>
    /// Same leaf pattern for action 19 with "Roar" as the string parameter; Reset4 passes the same
    /// string back to ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst4 = true;
        SetActiveComponent(4);
        result = sender.TickAgent(19, init4, sender, "Roar", 0.0f);
        sender.LastTickedAction = 19;
        init4 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(19, sender, "Roar", 0.0f);
        rst4 = false;
    }

    /// <summary>
    /// Leaf for action 22 with float 0.5 and an empty string; as with every leaf here, any result
    /// other than Success or Failure is reported as Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst5 = true;
        SetActiveComponent(5);
        result = sender.TickAgent(22, init5, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 22;
        init5 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(22, sender, string.Empty, 0.5f);
        rst5 = false;
    }

    /// <summary>
    /// Same sequence shape and the same in-tick jump after child 1 as Tick2, but child 1 plays
    /// "Whip Tail".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst6 = true;
        SetActiveComponent(6);
        switch (idx6)
        {
            case 0:
                result = Tick7(sender);
                break;
            case 1:
                result = Tick8(sender);
                break;
            case 2:
                result = Tick9(sender);
                break;
            default:
            {
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    idx6++;
                    if (idx6 >= 3)
                    {
                        Reset6(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    if (idx6 - 1 == 1)
                    {
                        return Tick6(sender);
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        rst6 = false;
    }

    /// <summary>
    /// Stop leaf of the Tick6 sequence; it has its own init7 and rst7, so its state is separate
    /// from Tick3 and Tick11 even though all three tick action 20.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst7 = true;
        SetActiveComponent(7);
        result = sender.TickAgent(20, init7, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 20;
        init7 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.0f);
        rst7 = false;
    }

    /// <summary>
    /// Action 19 leaf with "Whip Tail".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst8 = true;
        SetActiveComponent(8);
        result = sender.TickAgent(19, init8, sender, "Whip Tail", 0.0f);
        sender.LastTickedAction = 19;
        init8 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(19, sender, "Whip Tail", 0.0f);
        rst8 = false;
    }

    /// <summary>
    /// Wait leaf with float 0.5 that ends the Tick6 sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst9 = true;
        SetActiveComponent(9);
        result = sender.TickAgent(22, init9, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 22;
        init9 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(22, sender, string.Empty, 0.5f);
        rst9 = false;
    }

    /// <summary>
    /// Sequence of Stop, "Stand", and Wait with 0.3. Unlike Tick2 and Tick6 it never recurses, so
    /// each child Success costs a tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst10 = true;
        SetActiveComponent(10);
        switch (idx10)
        {
            case 0:
                result = Tick11(sender);
                break;
            case 1:
                result = Tick12(sender);
                break;
            case 2:
                result = Tick13(sender);
                break;
            default:
            {
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Trace: if Stop, Stand and Wait each succeed on their first tick, this
                    // returns Running, Running and then Success, so the sequence takes at least
                    // three Tick calls.
                    idx10++;
                    if (idx10 >= 3)
                    {
                        Reset10(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset10(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        idx10 = 0;
        Reset11(sender);
        Reset12(sender);
        Reset13(sender);
        rst10 = false;
    }

    /// <summary>
    /// Stop leaf of the Tick10 sequence, with its own init11 and rst11.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst11 = true;
        SetActiveComponent(11);
        result = sender.TickAgent(20, init11, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 20;
        init11 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.0f);
        rst11 = false;
    }

    /// <summary>
    /// Action 19 leaf with "Stand".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst12 = true;
        SetActiveComponent(12);
        result = sender.TickAgent(19, init12, sender, "Stand", 0.0f);
        sender.LastTickedAction = 19;
        init12 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset12(Behave.Runtime.Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent(19, sender, "Stand", 0.0f);
        rst12 = false;
    }

    /// <summary>
    /// Wait leaf with float 0.3, shorter than the 0.5 used by Tick5 and Tick9.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst13 = true;
        SetActiveComponent(13);
        result = sender.TickAgent(22, init13, sender, string.Empty, 0.3f);
        sender.LastTickedAction = 22;
        init13 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset13(Behave.Runtime.Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        init13 = true;
        sender.ResetAgent(22, sender, string.Empty, 0.3f);
        rst13 = false;
    }

    /// <summary>
    /// Two-step sequence: the "Walk" animation leaf, then the decorated random walk at Tick16;
    /// idx14 reaching 2 ends it with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst14 = true;
        SetActiveComponent(14);
        switch (idx14)
        {
            case 0:
                result = Tick15(sender);
                break;
            case 1:
                result = Tick16(sender);
                break;
            default:
            {
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }

        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Like Tick10, it returns Running after the first child succeeds, so the
                    // decorator starts on the following tick.
                    idx14++;
                    if (idx14 >= 2)
                    {
                        Reset14(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset14(sender);
                    return Behave.Runtime.BehaveResult.Failure;
                }
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the Walk leaf and the decorator, and the decorator in turn resets its child.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        idx14 = 0;
        Reset15(sender);
        Reset16(sender);
        rst14 = false;
    }

    /// <summary>
    /// Action 19 leaf with "Walk".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst15 = true;
        SetActiveComponent(15);
        result = sender.TickAgent(19, init15, sender, "Walk", 0.0f);
        sender.LastTickedAction = 19;
        init15 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset15(Behave.Runtime.Tree sender)
    {
        if (!rst15)
        {
            return;
        }
        init15 = true;
        sender.ResetAgent(19, sender, "Walk", 0.0f);
        rst15 = false;
    }

    /// <summary>
    /// Decorator 25 with float 1.5, wrapped around the leaf at Tick17; the decorator is ticked
    /// first each time, and its result decides how the child's result is used.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst16 = true;
        SetActiveComponent(16);
        result = sender.TickAgent(25, init16, sender, string.Empty, 1.5f);
        // Recorded through LastTickedDecorator; on this class that setter also overwrites
        // lastTicked.
        sender.LastTickedDecorator = 25;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // On decorator Success the child's result is passed up: Success or Failure
                    // resets the decorator and the child, and Running keeps both.
                    switch (Tick17(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                        {
                            Reset16(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        case Behave.Runtime.BehaveResult.Failure:
                        {
                            Reset16(sender);
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                        default:
                        {
                            init16 = false;
                            return Behave.Runtime.BehaveResult.Running;
                        }
                    }
                }
            // A decorator Failure resets the decorator and the child and is reported upward as
            // Success, so Tick14 counts the step as done.
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset16(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
            default:
                {
                    // While the decorator is Running the child is still ticked. If the child
                    // finishes, only the child is reset, and the node keeps returning Running.
                    // Trace: the decorator is Running and the child succeeds, so Reset17 runs and
                    // Running is returned; on the next tick the child starts again with init17
                    // true.
                    switch (Tick17(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                        case Behave.Runtime.BehaveResult.Failure:
                        {
                            Reset17(sender);
                            break;
                        }
                    }

                    // init16 goes false whenever the node returns Running, so later decorator
                    // ticks pass init false until Reset16 runs.
                    init16 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator id 25 through ResetAgent before resetting its child.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender)
    {
        if (!rst16)
        {
            return;
        }
        init16 = true;
        sender.ResetAgent(25, sender, string.Empty, 1.5f);
        Reset17(sender);
        rst16 = false;
    }

    /// <summary>
    /// Action 23 leaf with float 0.5, ticked only from Tick16.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
    {
        Behave.Runtime.BehaveResult result;
        rst17 = true;
        SetActiveComponent(17);
        result = sender.TickAgent(23, init17, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 23;
        init17 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Called from Tick17, from Reset16 and directly from the Running branch of Tick16; the rst17
    /// guard makes every call after the first do nothing until Tick17 runs again.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender)
    {
        if (!rst17)
        {
            return;
        }
        init17 = true;
        sender.ResetAgent(23, sender, string.Empty, 0.5f);
        rst17 = false;
    }
}
