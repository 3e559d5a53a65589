/*
 * Runs a single behaviour tree as a hand-written node hierarchy. The tree is a four-step sequence:
 * a priority choice between a "jump" and a "taunt" StartAnimation, then a SpawnChild action, then
 * a Duration decorator around LookAtTarget, then an IfRandom decorator around an inner sequence of
 * a Duration-wrapped JumpTowardTarget followed by Attack. Tick sets the agent and data, walks down
 * through Tick0 to Tick11, and clears them again; each TickN has a matching ResetN. Leaf nodes
 * call back into sender.TickAgent and sender.ResetAgent, which run either a registered forward
 * delegate or the agent's own Tick or Reset. Progress persists between ticks in the idx, init and
 * rst fields.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryEpicT5 : Tree
{
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0. Reset reads it to decide whether to defer itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives during a tick, so Tick can run the reset once evaluation
    /// has unwound.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Holds the init flag of the TickAgent call in progress, exposed through TickInit.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Id of the node most recently entered through SetActiveComponent; -1 until the first node is
    /// ticked.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the leaf currently inside TickAgent or ResetAgent, and -1 between calls.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
    private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
    /// <summary>
    /// Debug break handling clears this on the sender to pause evaluation; see the ShouldBreak
    /// blocks in each TickN.
    /// </summary>
    private bool m_Plugged = true;
    // init tracking
    private bool init1 = true;
    /// <summary>
    /// The initN flags give the init argument for node N's next TickAgent call. They are true
    /// before a node starts and after it finishes, and false while it reports Running, so the init
    /// forward runs only on a node's first tick.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;

    // delegates
    private bool m_DidRegisterDebug = false;
    /// <summary>
    /// Forward delegates, three per node type: an init forward (IF), a tick forward (TF) and a
    /// reset forward (RF). They are null until set through the SetXForward methods or
    /// ReflectForwards, and TickAgent and ResetAgent fall back to the agent when they are null.
    /// </summary>
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFSpawnChild = null;
    private TickForward ATFSpawnChild = null;
    private ResetForward ARFSpawnChild = null;
    private TickForward AIFLookAtTarget = null;
    private TickForward ATFLookAtTarget = null;
    private ResetForward ARFLookAtTarget = null;
    private TickForward AIFJumpTowardTarget = null;
    private TickForward ATFJumpTowardTarget = null;
    private ResetForward ARFJumpTowardTarget = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFIfRandom = null;
    private TickForward DTFIfRandom = null;
    private ResetForward DRFIfRandom = null;

    // sequence trackers
    private int idx0 = 0;
    /// <summary>
    /// The rstN flags record that node N has been ticked since its last reset. ResetN returns at
    /// once when its flag is false, so nodes that never ran get no ResetAgent call.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Holds the branch picked by the priority selector: 2 means Tick2 and 3 means Tick3. It is 0
    /// when no branch is chosen.
    /// </summary>
    private int idx1 = 0;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    /// <summary>
    /// Position in the inner sequence: 0 means Tick9, 1 means Tick11.
    /// </summary>
    private int idx8 = 0;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool rst10 = false;
    private bool rst11 = false;

    /// <summary>
    /// Registers with the debugger before Init, so m_DidRegisterDebug is already true when later
    /// ticks reach SetActiveComponent. Forwards are reflected from the agent only when reflectAgent
    /// is true.
    /// </summary>
    internal BTBehaviourLibraryEpicT5(IAgent agent, bool reflectAgent)
    {
        // base inits
        Core.Init();

        // Register debugging
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        // init
        Init(agent);

        // reflect
        if(reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Convenience overload that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryEpicT5(IAgent agent) : this(agent, true) {}

    /// <summary>
    /// Does not register with the debugger, so m_DidRegisterDebug stays false and
    /// SetActiveComponent never calls Debugging.Update for instances built this way.
    /// </summary>
    internal BTBehaviourLibraryEpicT5() : base()
    {
        // base inits
        Core.Init();
    }

    // accessors
    public override System.Type LibraryActions {
        get
        {
            return typeof(BLBehaviourLibraryEpic.ActionType);
        }
    }
    /// <summary>
    /// Reports whether a tick is in progress.
    /// </summary>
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
        set
        {
            activeContext = (BLBehaviourLibraryEpic.ContextType)value;
        }
    }
    /// <summary>
    /// Fixed value of 3 for this tree.
    /// </summary>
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
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as a
    /// plain int.
    /// </summary>
    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }
    /// <summary>
    /// The setter also overwrites lastTicked. After an action leaf runs, LastTicked therefore
    /// reports that action's id.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Like LastTickedAction, this setter overwrites lastTicked, so a decorator tick replaces any
    /// earlier action id there.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value;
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
            return "EPIC/AragogSpecialAttack";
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
            return 88;
        }
    }

    /// <summary>
    /// Runs for every instance, including ones built with the parameterless constructor that never
    /// called Debugging.Register.
    /// </summary>
    ~BTBehaviourLibraryEpicT5()
    {
        // force this reference to be unregistered in the debugger
        Debugging.Unregister(this);
    }
    public override bool DebugAvailable
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Asks the library for this tree's asset bytes, keyed by its TreeType value and passing this
    /// tree.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return BLBehaviourLibraryEpic.TreeAssetData((int)BLBehaviourLibraryEpic.TreeType.EPIC_AragogSpecialAttack, this);
        }
    }
    /// <summary>
    /// The ShouldBreak blocks read and clear this on the sender to pause evaluation.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return m_Plugged;
        }
        set
        {
            m_Plugged = value;
        }
    }

    // method definitions
    private void SetActiveComponent(int id)
    {
        // Records which node is being evaluated so the debugger can show it. It is called at the
        // start of every TickN.
        activeComponent = id;
        activeReferenceTree = null;
        if(activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Debugging.RegisterReferenceTree(activeReferenceTree);
        }
        // update debugging
        if(m_DidRegisterDebug)
        {
            // Only instances built with the registering constructor push updates to the debugger.
            Debugging.Update(this);
        }
    }


    /// <summary>
    /// The agent and data are stored only for the length of this call and set back to null
    /// afterwards. Any reset requested during the tick is applied once the tick has finished.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamps the tick time, exposed through LastTickTime.
        lastTickTime = Resources.Time;

        // generic behaviour
        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;


        // Reset sets this flag when a node calls it during evaluation. tickActive is false by now,
        // so this Reset call actually runs.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }
    /// <summary>
    /// A call made during Tick only sets resetRequest and returns. Otherwise it resets the whole
    /// tree from the root down, with the agent and data set just for that pass, and clears the
    /// last-ticked and context values.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(tickActive)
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
        // The reset leaves lastTicked untouched, so LastTicked can still hold an older id after
        // this point.
        lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    }
    /// <summary>
    /// Runs one leaf, action or decorator, by id. The parameters are stored in the active fields
    /// during the call and cleared afterwards. An unknown id logs an error and returns Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Failure;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Every case uses the same pattern. On an init call, a Running result from the init
        // forward ends the case with Running. Otherwise the tick forward runs if set, or
        // sender.ActiveAgent.Tick if not. A non-Running init result therefore falls through to the
        // tick in the same call.
        switch(id)
        {
        case 13:
            // StartAnimationAction
            if(init)
            {
                // For example, with init true and an init forward that returns Success, the code
                // goes on to call the tick forward or the agent, and that result is returned.
                if(AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFStartAnimation != null)
            {
                result = ATFStartAnimation(sender);
            }
            else
            {
                // With no tick forward, sender.ActiveAgent must be non-null. When sender is this
                // tree, that is the agent stored by Tick.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 12:
            // SpawnChildAction
            if(init)
            {
                if(AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFSpawnChild != null)
            {
                result = ATFSpawnChild(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 8:
            // LookAtTargetAction
            if(init)
            {
                if(AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFLookAtTarget != null)
            {
                result = ATFLookAtTarget(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 7:
            // JumpTowardTargetAction
            if(init)
            {
                if(AIFJumpTowardTarget != null && AIFJumpTowardTarget(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFJumpTowardTarget != null)
            {
                result = ATFJumpTowardTarget(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 19:
            // DurationDecorator
            if(init)
            {
                if(DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(DTFDuration != null)
            {
                result = DTFDuration(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 20:
            // IfRandomDecorator
            if(init)
            {
                if(DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(DTFIfRandom != null)
            {
                result = DTFIfRandom(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 2:
            // AttackAction
            if(init)
            {
                if(AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
                {
                    result = BehaveResult.Running;
                    break;
                }
            }
            if(ATFAttack != null)
            {
                result = ATFAttack(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // Ids outside the seven handled here reach this branch.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // Cleared before the override check, so the debugger lookup does not see this call's
        // parameters.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        // apply overrides if set
        if(BLBehaviourLibraryEpic.IsAction(id))
        {
            // Decorator ids skip this check. For action ids, the enum name of the id looks up a
            // debugger override, which replaces the computed result.
            string name = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
            if(Debugging.HasOverride(sender, name))
            {
                result = Debugging.GetOverride(sender, name);
            }
        }

        return result;
    }
    /// <summary>
    /// Uses the reset forward for the id if one is set, and returns early. Otherwise, including for
    /// unknown ids, it calls the agent's Reset through the sender.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch(id)
        {
        case 13:
            // StartAnimationAction
            if(ARFStartAnimation != null)
            {
                // The early return clears only activeID; the string and float parameters stay
                // until the next call sets them.
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 12:
            // SpawnChildAction
            if(ARFSpawnChild != null)
            {
                ARFSpawnChild(sender);
                activeID = -1;
                return;
            }
            break;
        case 8:
            // LookAtTargetAction
            if(ARFLookAtTarget != null)
            {
                ARFLookAtTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 7:
            // JumpTowardTargetAction
            if(ARFJumpTowardTarget != null)
            {
                ARFJumpTowardTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 19:
            // DurationDecorator
            if(DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        case 20:
            // IfRandomDecorator
            if(DRFIfRandom != null)
            {
                DRFIfRandom(sender);
                activeID = -1;
                return;
            }
            break;
        case 2:
            // AttackAction
            if(ARFAttack != null)
            {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;
        default:
            break;
        }
        // Reached when no reset forward is registered for the id, or the id is not one of the
        // seven.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores or replaces the init forward for a known id and returns true. An unknown id changes
    /// nothing and returns false. Passing null clears the forward, so TickAgent skips the init
    /// step.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
        case 13:
            // StartAnimationAction
            AIFStartAnimation = init;
            break;
        case 12:
            // SpawnChildAction
            AIFSpawnChild = init;
            break;
        case 8:
            // LookAtTargetAction
            AIFLookAtTarget = init;
            break;
        case 7:
            // JumpTowardTargetAction
            AIFJumpTowardTarget = init;
            break;
        case 19:
            // DurationDecorator
            DIFDuration = init;
            break;
        case 20:
            // IfRandomDecorator
            DIFIfRandom = init;
            break;
        case 2:
            // AttackAction
            AIFAttack = init;
            break;
        // Returns false so the caller can tell that this tree has no node of that id.
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping as SetInitForward, for the per-tick delegate. A null value makes TickAgent
    /// fall back to the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
        case 13:
            // StartAnimationAction
            ATFStartAnimation = tick;
            break;
        case 12:
            // SpawnChildAction
            ATFSpawnChild = tick;
            break;
        case 8:
            // LookAtTargetAction
            ATFLookAtTarget = tick;
            break;
        case 7:
            // JumpTowardTargetAction
            ATFJumpTowardTarget = tick;
            break;
        case 19:
            // DurationDecorator
            DTFDuration = tick;
            break;
        case 20:
            // IfRandomDecorator
            DTFIfRandom = tick;
            break;
        case 2:
            // AttackAction
            ATFAttack = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Same id mapping, for the delegate ResetAgent calls instead of the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
        case 13:
            // StartAnimationAction
            ARFStartAnimation = reset;
            break;
        case 12:
            // SpawnChildAction
            ARFSpawnChild = reset;
            break;
        case 8:
            // LookAtTargetAction
            ARFLookAtTarget = reset;
            break;
        case 7:
            // JumpTowardTargetAction
            ARFJumpTowardTarget = reset;
            break;
        case 19:
            // DurationDecorator
            DRFDuration = reset;
            break;
        case 20:
            // IfRandomDecorator
            DRFIfRandom = reset;
            break;
        case 2:
            // AttackAction
            ARFAttack = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Does nothing for a null target. Otherwise it hands the base overload each node id together
    /// with its type name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            // Order here does not matter for evaluation; each call targets a distinct id.
            ReflectForwards(target, 13 /*StartAnimationAction*/, "StartAnimationAction" );
            ReflectForwards(target, 2 /*AttackAction*/, "AttackAction" );
            ReflectForwards(target, 12 /*SpawnChildAction*/, "SpawnChildAction" );
            ReflectForwards(target, 8 /*LookAtTargetAction*/, "LookAtTargetAction" );
            ReflectForwards(target, 7 /*JumpTowardTargetAction*/, "JumpTowardTargetAction" );
            ReflectForwards(target, 19 /*DurationDecorator*/, "DurationDecorator" );
            ReflectForwards(target, 20 /*IfRandomDecorator*/, "IfRandomDecorator" );
        }
    }
    /// <summary>
    /// Passes each of the 21 forward fields by ref, together with target, to
    /// Resources.ClearDelegate, so that call can replace the field's value.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFSpawnChild, target);
        Resources.ClearDelegate<TickForward>(ref ATFSpawnChild, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild, target);
        Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFJumpTowardTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFJumpTowardTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFJumpTowardTarget, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
    }

    // behaviour methods
    private BehaveResult Tick0(Tree sender)
    {
        // Sets the flag before anything else, so a later Reset0 also resets the children, even
        // when this tick returns early at a debug break.
        rst0 = true;
        SetActiveComponent(0);
        // sequence
        if(Debugging.ShouldBreak(this, 0))
        {
            // If the sender was plugged, the first break unplugs it and returns Running without
            // evaluating. A tick arriving while it is still unplugged passes through and evaluates
            // normally.
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;
        // Runs only the current step. idx0 0 to 3 maps to Tick1, Tick4, Tick5 and Tick7.
        switch(idx0)
        {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick4(sender);
            break;
        case 2:
            result = Tick5(sender);
            break;
        case 3:
            result = Tick7(sender);
            break;
        // Only reachable if idx0 is already past the last step when this is entered; that is
        // treated as a finished sequence.
        default:
            // max reached, reset and return success
            Reset0(sender);
            return BehaveResult.Success;
        }

        switch(result)
        {
        case BehaveResult.Success:
            // next in sequence
            idx0++;
            // A child's success moves on by one step per tick. For example, after Tick4 succeeds
            // idx0 becomes 2 and the sequence returns Running, and Tick5 runs on the next tick.
            // When Tick7 succeeds, idx0 reaches 4 and the whole sequence resets and succeeds.
            if(idx0 >= 4)
            {
                // max reached, reset and return success
                Reset0(sender);
                return BehaveResult.Success;
            }
            // hasn't reached end of sequence, return running
            return BehaveResult.Running;
        // Any child failure resets all four children and the index, so the next tick starts again
        // at Tick1.
        case BehaveResult.Failure:
            // sequence failed, reset and return failure
            Reset0(sender);
            return BehaveResult.Failure;
        }
        // child still running
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets children whether or not they ran; each child's own rst flag skips the ones that did
    /// not.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset5(sender);
        Reset7(sender);
        rst0 = false;
    }

    /// <summary>
    /// Priority selector: picks one of two StartAnimation leaves on its first tick and keeps
    /// ticking that leaf until it finishes.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // priority selector
        if(Debugging.ShouldBreak(this, 1))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }

        // init1 is false while the chosen child is Running, so the selection is not repeated
        // mid-run.
        if(init1)
        {
            // The agent decides the branch from the sender and this fixed array. PriorityOutput1
            // selects the "jump" animation leaf and PriorityOutput2 the "taunt" one.
            switch((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
            {
            case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
                idx1 = 2;
                break;
            case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
                idx1 = 3;
                break;
            // With no selection it fails at once without calling Reset1, so init1 stays true and
            // the next tick asks the agent again.
            case BLBehaviourLibraryEpic.PriorityType.Unknown:
            default:
                return BehaveResult.Failure;
            }
        }

        BehaveResult result = BehaveResult.Failure;
        switch(idx1)
        {
        case 2:
            result = Tick2(sender);
            break;
        case 3:
            result = Tick3(sender);
            break;
        }
        // The chosen child's final result passes straight up, and Reset1 clears the selection so
        // the next entry chooses afresh.
        switch(result)
        {
        case BehaveResult.Success:
            Reset1(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;
        // Clearing init1 pins the branch held in idx1 for the following ticks.
        case BehaveResult.Running:
            init1 = false;
            return BehaveResult.Running;
        }

        return BehaveResult.Failure;
    }

    /// <summary>
    /// Sets init1 back to true and clears idx1, so the next tick asks the agent again, then resets
    /// both candidate branches.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(!rst1) { return; }
        // Restoring init1 makes the next entry ask the agent for a priority again.
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf: StartAnimation with the string parameter "jump".
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // action
        if(Debugging.ShouldBreak(this, 2))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // init2 is true on the first tick of a run. This lets TickAgent call the init forward once
        // before the leaf starts Running.
        BehaveResult result = sender.TickAgent(13 /*StartAnimationAction*/,init2, sender, "jump", 0f);
        sender.LastTickedAction = 13 /*StartAnimationAction*/;
        // The next call is an init call again only once this one has finished.
        init2 = (result != BehaveResult.Running);
        switch(result)
        {
        case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if(!rst2) { return; }
        init2 = true;
        sender.ResetAgent(13 /*StartAnimationAction*/, sender, "jump", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Leaf: the same StartAnimation id as Tick2, but with the string parameter "taunt".
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // action
        if(Debugging.ShouldBreak(this, 3))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // init3 tracks this leaf separately from Tick2, so switching branches never carries an
        // init state across.
        BehaveResult result = sender.TickAgent(13 /*StartAnimationAction*/,init3, sender, "taunt", 0f);
        sender.LastTickedAction = 13 /*StartAnimationAction*/;
        init3 = (result != BehaveResult.Running);
        switch(result)
        {
        case BehaveResult.Success:
            Reset3(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if(!rst3) { return; }
        init3 = true;
        sender.ResetAgent(13 /*StartAnimationAction*/, sender, "taunt", 0f);
        rst3 = false;
    }

    /// <summary>
    /// Leaf: SpawnChild, with a string and float parameter passed through TickAgent to the forward
    /// or agent.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // action
        if(Debugging.ShouldBreak(this, 4))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // Same init pattern: init4 is cleared while Running and restored once the leaf finishes or
        // is reset.
        BehaveResult result = sender.TickAgent(12 /*SpawnChildAction*/,init4, sender, "MobsPrefabs/Spider", 5f);
        sender.LastTickedAction = 12 /*SpawnChildAction*/;
        init4 = (result != BehaveResult.Running);
        switch(result)
        {
        case BehaveResult.Success:
            Reset4(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        if(!rst4) { return; }
        init4 = true;
        sender.ResetAgent(12 /*SpawnChildAction*/, sender, "MobsPrefabs/Spider", 5f);
        rst4 = false;
    }

    /// <summary>
    /// Decorator: Duration with a float parameter of 0.5, wrapping the LookAtTarget leaf in Tick6.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // decorator
        if(Debugging.ShouldBreak(this, 5))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // The decorator itself is ticked every time, with init5 marking its first tick. Its result
        // decides how the child is handled below.
        BehaveResult result = sender.TickAgent(19 /*DurationDecorator*/,init5, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 19 /*DurationDecorator*/;

        // On Success, the child's final result becomes this node's result. A Running child keeps
        // the decorator Running, and init5 is cleared so the decorator is not re-initialised.
        switch(result)
        {
        case BehaveResult.Success:
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            }
            init5 = false;
            return BehaveResult.Running;
        // A failing decorator does not fail the parent sequence: it resets and returns Success, so
        // the sequence moves on to Tick7.
        case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Success;
        }

        // While the decorator is still Running, the child is ticked as well. A child that finishes
        // is reset alone, so it starts over on the next tick, and the decorator stays Running.
        switch(Tick6(sender))
        {
        case BehaveResult.Success:
        case BehaveResult.Failure:
            Reset6(sender);
            break;
        }

        // child still running
        init5 = false;
        // Reached for a Running decorator, or for any result other than Success and Failure.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator through ResetAgent, then the wrapped leaf.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if(!rst5) { return; }
        init5 = true;
        sender.ResetAgent(19 /*DurationDecorator*/, sender, string.Empty, 0.5f);
        // Reset6 returns at once if the child has not run since its last reset.
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Leaf: LookAtTarget with a float parameter of 0.5.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // action
        if(Debugging.ShouldBreak(this, 6))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // init6 is true on this leaf's first tick, and on the first tick after each restart forced
        // by the Duration decorator.
        BehaveResult result = sender.TickAgent(8 /*LookAtTargetAction*/,init6, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 8 /*LookAtTargetAction*/;
        init6 = (result != BehaveResult.Running);
        switch(result)
        {
        case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if(!rst6) { return; }
        init6 = true;
        sender.ResetAgent(8 /*LookAtTargetAction*/, sender, string.Empty, 0.5f);
        rst6 = false;
    }

    /// <summary>
    /// Decorator: IfRandom with a float parameter of 0.5, wrapping the inner sequence in Tick8. It
    /// follows the same result rules as Tick5.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // decorator
        if(Debugging.ShouldBreak(this, 7))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // init7 is true only on the decorator's first tick after a reset.
        BehaveResult result = sender.TickAgent(20 /*IfRandomDecorator*/,init7, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 20 /*IfRandomDecorator*/;

        switch(result)
        {
        case BehaveResult.Success:
            switch(Tick8(sender))
            {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            }
            init7 = false;
            return BehaveResult.Running;
        // As in Tick5, a decorator failure becomes Success. The outer sequence then completes
        // without running the jump and attack steps.
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Success;
        }

        switch(Tick8(sender))
        {
        case BehaveResult.Success:
        case BehaveResult.Failure:
            Reset8(sender);
            break;
        }

        // child still running
        init7 = false;
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if(!rst7) { return; }
        init7 = true;
        sender.ResetAgent(20 /*IfRandomDecorator*/, sender, string.Empty, 0.5f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Inner sequence: the Duration-wrapped JumpTowardTarget in Tick9, then Attack in Tick11.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        // sequence
        if(Debugging.ShouldBreak(this, 8))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;
        // idx8 0 selects Tick9 and 1 selects Tick11. Any other value counts as a finished
        // sequence.
        switch(idx8)
        {
        case 0:
            result = Tick9(sender);
            break;
        case 1:
            result = Tick11(sender);
            break;
        default:
            // max reached, reset and return success
            Reset8(sender);
            return BehaveResult.Success;
        }

        switch(result)
        {
        case BehaveResult.Success:
            // next in sequence
            idx8++;
            // When Tick9 succeeds, idx8 becomes 1 and the sequence returns Running, so Attack
            // starts on the next tick. When Tick11 succeeds, idx8 becomes 2 and the sequence
            // resets and succeeds.
            if(idx8 >= 2)
            {
                // max reached, reset and return success
                Reset8(sender);
                return BehaveResult.Success;
            }
            // evaluate next node
            if(idx8 - 1 == 1)
            {
                return Tick8(sender);
            }
            // hasn't reached end of sequence, return running
            return BehaveResult.Running;
        case BehaveResult.Failure:
            // sequence failed, reset and return failure
            Reset8(sender);
            return BehaveResult.Failure;
        }
        // child still running
        return BehaveResult.Running;
    }

    /// <summary>
    /// Clears the step index and resets both children that have run.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if(!rst8) { return; }
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }

    /// <summary>
    /// Decorator: Duration with a float parameter of 0.8, wrapping the JumpTowardTarget leaf in
    /// Tick10. It follows the same result rules as Tick5.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        // decorator
        if(Debugging.ShouldBreak(this, 9))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // init9 is true on the decorator's first tick after a reset.
        BehaveResult result = sender.TickAgent(19 /*DurationDecorator*/,init9, sender, string.Empty, 0.8f);
        sender.LastTickedDecorator = 19 /*DurationDecorator*/;

        switch(result)
        {
        case BehaveResult.Success:
            switch(Tick10(sender))
            {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
            }
            init9 = false;
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset9(sender);
            return BehaveResult.Success;
        }

        // While the decorator runs, a finished jump is reset and started again on the next tick.
        switch(Tick10(sender))
        {
        case BehaveResult.Success:
        case BehaveResult.Failure:
            Reset10(sender);
            break;
        }

        // child still running
        init9 = false;
        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if(!rst9) { return; }
        init9 = true;
        sender.ResetAgent(19 /*DurationDecorator*/, sender, string.Empty, 0.8f);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// Leaf: JumpTowardTarget with the string parameter "jump" and a float parameter of 2.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // action
        if(Debugging.ShouldBreak(this, 10))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // init10 is true on the first tick and after each restart forced by the enclosing Duration
        // decorator.
        BehaveResult result = sender.TickAgent(7 /*JumpTowardTargetAction*/,init10, sender, "jump", 2f);
        sender.LastTickedAction = 7 /*JumpTowardTargetAction*/;
        init10 = (result != BehaveResult.Running);
        switch(result)
        {
        case BehaveResult.Success:
            Reset10(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset10(Tree sender)
    {
        if(!rst10) { return; }
        init10 = true;
        sender.ResetAgent(7 /*JumpTowardTargetAction*/, sender, "jump", 2f);
        rst10 = false;
    }

    /// <summary>
    /// Leaf: Attack with an empty string and a zero float. It is the last step of the inner
    /// sequence.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        // action
        if(Debugging.ShouldBreak(this, 11))
        {
            bool nPlugged = sender.Plugged;
            sender.Plugged = false;
            if(nPlugged)
            {
                return BehaveResult.Running;
            }
        }
        // Its Success or Failure decides the result of Tick8, and through the IfRandom decorator
        // the result of the outer sequence's last step.
        BehaveResult result = sender.TickAgent(2 /*AttackAction*/,init11, sender, string.Empty, 0f);
        sender.LastTickedAction = 2 /*AttackAction*/;
        init11 = (result != BehaveResult.Running);
        switch(result)
        {
        case BehaveResult.Success:
            Reset11(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Calls ResetAgent only if the attack has been ticked since its last reset.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if(!rst11) { return; }
        init11 = true;
        sender.ResetAgent(2 /*AttackAction*/, sender, string.Empty, 0f);
        rst11 = false;
    }

}
