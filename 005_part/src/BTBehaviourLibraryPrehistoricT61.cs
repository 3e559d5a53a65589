/*
 * Runs a fixed behaviour tree for one agent, stepping through nested two-step sequences,
 * condition-style decorators and five sub-trees, advancing at most one sequence child per tick.
 * Tick and Reset are the entry points: they store the agent and data, walk the private TickN and
 * ResetN node methods, then clear what they stored. A Reset that arrives during a Tick is held
 * back until the walk ends. Each decorator node calls TickAgent and ResetAgent on the sender tree.
 * There, a numeric id is routed to an optional init, tick or reset handler stored through the
 * three Set…Forward methods or ReflectForwards, or else to the sender's active agent. Per-node
 * progress lives in idx, init and rst fields, and each ResetN puts them back to their starting
 * values.
 */
using System;

using Behave.Runtime;

#pragma warning disable 1591

/// <summary>
/// Node layout by component number: 0 sequences 1 and 14; 1 wraps 2 with decorator id 31; 2
/// sequences 3 and 13; 3 wraps 4 with id 33; 4 sequences 5 and 7; 5 wraps reference tree 6 with id
/// 36; 7 wraps 8 with id 35; 8 sequences 9 and 11; 9 wraps reference tree 10 with id 32; 11 wraps
/// reference tree 12 with id 34; 13 and 14 are reference trees.
/// </summary>
public class BTBehaviourLibraryPrehistoricT61 : Tree
{
    #region Fields

    #region ActiveTemp

    /// <summary>
    /// -1 until SetActiveComponent first runs. After that it holds the number of the last node
    /// entered, and Tick does not clear it when it returns.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Set by TickAgent and ResetAgent for the span of one dispatch and put back to -1 afterwards,
    /// so ActiveID reads -1 between dispatches.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Together with the string parameter below, it holds the value passed to the current dispatch
    /// so that handlers can read it. TickAgent puts both back to 0 and empty on exit.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Set only while Tick or Reset is running and nulled before they return, so ActiveAgent is
    /// null between calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// The sub-tree instance of the current reference node, or null when the current node is not a
    /// reference node.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Readable and writable through ActiveContext; Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

    #endregion
    #region LastTemp

    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Mirrors, as an int, whichever of LastTickedAction or LastTickedDecorator was assigned
    /// through its property most recently.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

    #endregion
    #region InitTemp

    /// <summary>
    /// True only for the span of Tick. Reset checks it and records a request instead of resetting
    /// nodes in the middle of the walk.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true. Tick replays that Reset after the
    /// walk, and Reset clears the flag.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the current or most recent TickAgent call, exposed as TickInit;
    /// it is not cleared on exit.
    /// </summary>
    private bool init = false;

    #endregion
    #region ActionTemp

    #region IFActionTemp

    /// <summary>
    /// Handlers called by TickAgent only when its init argument is true. A Failure from one ends
    /// the dispatch with Failure before the tick handler for that id runs.
    /// </summary>
    private TickForward AIFStop;
    private TickForward AIFStartAnimation;
    private TickForward AIFWait;
    private TickForward AIFWalkRandomDir;
    private TickForward AIFRandomRotate;
    private TickForward AIFSeekTarget;
    private TickForward AIFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward AIFDieEffect;
    private TickForward AIFNotifyDeath;
    private TickForward AIFAdjustExperience;
    private TickForward AIFDestroy;

    #endregion
    #region TFActionTemp

    /// <summary>
    /// Handlers whose result becomes TickAgent's result. When one is null, the dispatch falls back
    /// to ticking the sender's active agent.
    /// </summary>
    private TickForward ATFStop;
    private TickForward ATFStartAnimation;
    private TickForward ATFWait;
    private TickForward ATFWalkRandomDir;
    private TickForward ATFRandomRotate;
    private TickForward ATFSeekTarget;
    private TickForward ATFAttack;
    private TickForward ATFEvadeTarget;
    private TickForward ATFDieEffect;
    private TickForward ATFNotifyDeath;
    private TickForward ATFAdjustExperience;
    private TickForward ATFDestroy;

    #endregion
    #region RFActionTemp

    /// <summary>
    /// Called by ResetAgent instead of resetting the sender's active agent.
    /// </summary>
    private ResetForward ARFStop;
    private ResetForward ARFStartAnimation;
    private ResetForward ARFWait;
    private ResetForward ARFWalkRandomDir;
    private ResetForward ARFRandomRotate;
    private ResetForward ARFSeekTarget;
    private ResetForward ARFAttack;
    private ResetForward ARFEvadeTarget;
    private ResetForward ARFDieEffect;
    private ResetForward ARFNotifyDeath;
    private ResetForward ARFAdjustExperience;
    private ResetForward ARFDestroy;

    #endregion
    #endregion
    #region DecoratorTemp

    #region IFDecoratorTemp

    /// <summary>
    /// Same three-way split as the action handlers above, here for the seven decorator ids.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DIFWhileAlive;
    private TickForward DIFWhileNotCreative;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DIFWhileHealth;
    private TickForward DIFWhileNotHealth;

    #endregion
    #region TFDecoratorTemp

    private TickForward DTFDuration;
    private TickForward DTFWhileAlive;
    private TickForward DTFWhileNotCreative;
    private TickForward DTFWhileTargetNotInRange;
    private TickForward DTFWhileTargetInRange;
    private TickForward DTFWhileHealth;
    private TickForward DTFWhileNotHealth;

    #endregion
    #region RFDecoratorTemp

    private ResetForward DRFDuration;
    private ResetForward DRFWhileAlive;
    private ResetForward DRFWhileNotCreative;
    private ResetForward DRFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetInRange;
    private ResetForward DRFWhileHealth;
    private ResetForward DRFWhileNotHealth;

    #endregion
    #endregion
    #region TreeTemp

    /// <summary>
    /// One flag per decorator node, passed as TickAgent's init argument. It is true until the node
    /// returns Running once, and the node's Reset sets it back to true, so init handlers get
    /// init=true once per activation.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    /// <summary>
    /// Each reference node owns its own sub-tree instance. ref6 and ref13 share a type but are
    /// separate objects, so their progress is tracked independently.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT64 ref6 = new BTBehaviourLibraryPrehistoricT64();
    private bool init7 = true;
    private bool init9 = true;
    private BTBehaviourLibraryPrehistoricT62 ref10 = new BTBehaviourLibraryPrehistoricT62();
    private bool init11 = true;
    private BTBehaviourLibraryPrehistoricT63 ref12 = new BTBehaviourLibraryPrehistoricT63();
    private BTBehaviourLibraryPrehistoricT64 ref13 = new BTBehaviourLibraryPrehistoricT64();
    private BTBehaviourLibraryPrehistoricT54 ref14 = new BTBehaviourLibraryPrehistoricT54();

    #endregion

    #endregion

    /// <summary>
    /// Core.Init runs before the base Init. With reflectAgent true, handlers are then looked up on
    /// the agent through ReflectForwards, which does nothing for a null agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT61(IAgent agent, bool reflectAgent)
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
    /// Shortcut that always reflects handlers from the agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT61(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Runs Core.Init only, with no Init and no handler lookup. Until handlers are stored, every
    /// dispatch falls back to the sender's active agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT61()
    {
        Core.Init();
    }

    #region Properties

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
    public override bool TickActive { get { return this.tickActive; } }
    /// <summary>
    /// The setter casts any int into the context enum without a range check, as C# enum casts
    /// allow.
    /// </summary>
    public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
    public override float Frequency { get { return 3.0f; } }
    public override int ActiveID { get { return this.activeID; } }
    public override string ActiveStringParameter { get { return this.activeStringParameter; } }
    public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return this.activeAgent; } }
    public override object ActiveData { get { return this.activeData; } }
    public override int LastTicked { get { return this.lastTicked; } }
    /// <summary>
    /// Assigning an action also overwrites LastTicked with the same int, so LastTicked follows
    /// whichever of action or decorator was set last. The decorator nodes below set the decorator
    /// form on the sender after each dispatch.
    /// </summary>
    public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
    public override float LastTickTime { get { return this.lastTickTime; } }
    public override string Name { get { return "PREHISTORIC/SnakeBehaviour"; } }
    public override string ToString() { return this.Name; }
    public override int ActiveComponent { get { return this.activeComponent; } }
    /// <summary>
    /// Reflects the init argument of the current or most recent TickAgent call.
    /// </summary>
    public override bool TickInit { get { return this.init; } }
    public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
    public override int DataSize { get { return 530; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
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

    #endregion
    #region Methods

    #region Tick Users

    /// <summary>
    /// Records the node number entered and, for the five reference nodes (6, 10, 12, 13, 14), the
    /// sub-tree instance that node ticks; any other number clears activeReferenceTree. Every TickN
    /// calls this first, on this instance rather than on the sender.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 6:
                this.activeReferenceTree = ref6;
                break;
            case 10:
                this.activeReferenceTree = ref10;
                break;
            case 12:
                this.activeReferenceTree = ref12;
                break;
            case 13:
                this.activeReferenceTree = ref13;
                break;
            case 14:
                this.activeReferenceTree = ref14;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Order matters here. The agent and data are stored and tickActive is raised before the walk,
    /// so nested Reset calls are deferred. They are cleared again before the deferred Reset runs,
    /// and that Reset stores its own copy.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // Tick0 is handed the caller's sender, not this. Decorator dispatches and reference-tree
        // ticks below therefore go through the sender's TickAgent, ActiveAgent and ActiveData.
        BehaveResult treeResult = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset requested during the walk is replayed here with the same agent, sender and data;
        // it does not change treeResult.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return treeResult;
    }

    /// <summary>
    /// While a Tick is in progress the request is only recorded, and Tick performs it afterwards.
    /// Otherwise idx, init and rst fields would be rewritten while TickN methods up the call stack
    /// are still using them.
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
        // Reset0 descends only into nodes whose rst flag is set. On a tree not ticked since its
        // last reset, only the last-ticked and context fields below change.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // The fields are written directly rather than through the properties, so lastTicked keeps
        // its previous value.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Routes one decorator or action id to its handlers. For each known id: when init is true and
    /// an init handler exists and returns Failure, the result is Failure and the tick handler is
    /// skipped. Otherwise the tick handler's result is returned or, with no tick handler, the
    /// result of sender.ActiveAgent.Tick(sender). Example: id 32, init true, init handler Success,
    /// tick handler Running gives Running.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // The id and parameters are stored before the switch, so handlers can read them through
        // ActiveID, ActiveStringParameter and ActiveFloatParameter while they run.
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 20:
                if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFStop != null)
                {
                    result = this.ATFStop(sender);
                }
                else
                {
                    // Fallback when no tick handler is set; sender.ActiveAgent must be non-null
                    // here or the call throws. Every other case repeats this three-branch pattern
                    // with its own fields.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 19:
                if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFStartAnimation != null)
                {
                    result = this.ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 22:
                if (init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFWait != null)
                {
                    result = this.ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 23:
                if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFWalkRandomDir != null)
                {
                    result = this.ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 16:
                if (init && this.AIFRandomRotate != null && this.AIFRandomRotate(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFRandomRotate != null)
                {
                    result = this.ATFRandomRotate(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 17:
                if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFSeekTarget != null)
                {
                    result = this.ATFSeekTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 2:
                if (init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFAttack != null)
                {
                    result = this.ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 9:
                if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFEvadeTarget != null)
                {
                    result = this.ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 6:
                if (init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFDieEffect != null)
                {
                    result = this.ATFDieEffect(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 15:
                if (init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFNotifyDeath != null)
                {
                    result = this.ATFNotifyDeath(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 1:
                if (init && this.AIFAdjustExperience != null && this.AIFAdjustExperience(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFAdjustExperience != null)
                {
                    result = this.ATFAdjustExperience(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.ATFDestroy != null)
                {
                    result = this.ATFDestroy(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 25:
                if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFDuration != null)
                {
                    result = this.DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 31:
                if (init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFWhileAlive != null)
                {
                    result = this.DTFWhileAlive(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 33:
                if (init && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFWhileNotCreative != null)
                {
                    result = this.DTFWhileNotCreative(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 36:
                if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFWhileTargetNotInRange != null)
                {
                    result = this.DTFWhileTargetNotInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 35:
                if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFWhileTargetInRange != null)
                {
                    result = this.DTFWhileTargetInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 32:
                if (init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFWhileHealth != null)
                {
                    result = this.DTFWhileHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 34:
                if (init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (this.DTFWhileNotHealth != null)
                {
                    result = this.DTFWhileNotHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Unknown ids are logged and fail rather than falling back to the agent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Runs after every case, including the error case, so these values are visible only inside
        // the dispatch.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Mirror of TickAgent for resets: a reset handler, when present, replaces the call to
    /// sender.ActiveAgent.Reset(sender). Unlike TickAgent, an unknown id is not an error and goes
    /// to the agent reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 20:
                if (this.ARFStop != null)
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    // Fallback when no reset handler is set; each other case repeats this pair
                    // with its own field.
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 19:
                if (this.ARFStartAnimation != null)
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 22:
                if (this.ARFWait != null)
                {
                    this.ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 23:
                if (this.ARFWalkRandomDir != null)
                {
                    this.ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 16:
                if (this.ARFRandomRotate != null)
                {
                    this.ARFRandomRotate(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 17:
                if (this.ARFSeekTarget != null)
                {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 2:
                if (this.ARFAttack != null)
                {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 9:
                if (this.ARFEvadeTarget != null)
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 6:
                if (this.ARFDieEffect != null)
                {
                    this.ARFDieEffect(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 15:
                if (this.ARFNotifyDeath != null)
                {
                    this.ARFNotifyDeath(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 1:
                if (this.ARFAdjustExperience != null)
                {
                    this.ARFAdjustExperience(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 5:
                if (this.ARFDestroy != null)
                {
                    this.ARFDestroy(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 25:
                if (this.DRFDuration != null)
                {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 31:
                if (this.DRFWhileAlive != null)
                {
                    this.DRFWhileAlive(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 33:
                if (this.DRFWhileNotCreative != null)
                {
                    this.DRFWhileNotCreative(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 36:
                if (this.DRFWhileTargetNotInRange != null)
                {
                    this.DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 35:
                if (this.DRFWhileTargetInRange != null)
                {
                    this.DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 32:
                if (this.DRFWhileHealth != null)
                {
                    this.DRFWhileHealth(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            case 34:
                if (this.DRFWhileNotHealth != null)
                {
                    this.DRFWhileNotHealth(sender);
                    this.activeID = -1;
                    return;
                }
                else
                {
                    sender.ActiveAgent.Reset(sender);
                }
                break;
            // Ids with no case, including -1, go straight to the agent reset without logging.
            default:
                sender.ActiveAgent.Reset(sender);
                break;
        }
        // Reached only after a fallback to the agent's Reset, because every handler branch has
        // already returned.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the handler for a known id and returns true; an unknown id stores nothing and returns
    /// false. Passing null for a known id removes the handler, so TickAgent skips the init step for
    /// that id. The nineteen ids are the same set that TickAgent, ResetAgent, ReflectForwards and
    /// the other two setters handle.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 20:
                this.AIFStop = init;
                break;
            case 19:
                this.AIFStartAnimation = init;
                break;
            case 22:
                this.AIFWait = init;
                break;
            case 23:
                this.AIFWalkRandomDir = init;
                break;
            case 16:
                this.AIFRandomRotate = init;
                break;
            case 17:
                this.AIFSeekTarget = init;
                break;
            case 2:
                this.AIFAttack = init;
                break;
            case 9:
                this.AIFEvadeTarget = init;
                break;
            case 6:
                this.AIFDieEffect = init;
                break;
            case 15:
                this.AIFNotifyDeath = init;
                break;
            case 1:
                this.AIFAdjustExperience = init;
                break;
            case 5:
                this.AIFDestroy = init;
                break;
            case 25:
                this.DIFDuration = init;
                break;
            case 31:
                this.DIFWhileAlive = init;
                break;
            case 33:
                this.DIFWhileNotCreative = init;
                break;
            case 36:
                this.DIFWhileTargetNotInRange = init;
                break;
            case 35:
                this.DIFWhileTargetInRange = init;
                break;
            case 32:
                this.DIFWhileHealth = init;
                break;
            case 34:
                this.DIFWhileNotHealth = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same ids and return rule as SetInitForward. A null tick handler makes TickAgent fall back to
    /// sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 20:
                this.ATFStop = tick;
                break;
            case 19:
                this.ATFStartAnimation = tick;
                break;
            case 22:
                this.ATFWait = tick;
                break;
            case 23:
                this.ATFWalkRandomDir = tick;
                break;
            case 16:
                this.ATFRandomRotate = tick;
                break;
            case 17:
                this.ATFSeekTarget = tick;
                break;
            case 2:
                this.ATFAttack = tick;
                break;
            case 9:
                this.ATFEvadeTarget = tick;
                break;
            case 6:
                this.ATFDieEffect = tick;
                break;
            case 15:
                this.ATFNotifyDeath = tick;
                break;
            case 1:
                this.ATFAdjustExperience = tick;
                break;
            case 5:
                this.ATFDestroy = tick;
                break;
            case 25:
                this.DTFDuration = tick;
                break;
            case 31:
                this.DTFWhileAlive = tick;
                break;
            case 33:
                this.DTFWhileNotCreative = tick;
                break;
            case 36:
                this.DTFWhileTargetNotInRange = tick;
                break;
            case 35:
                this.DTFWhileTargetInRange = tick;
                break;
            case 32:
                this.DTFWhileHealth = tick;
                break;
            case 34:
                this.DTFWhileNotHealth = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same ids and return rule. A null reset handler makes ResetAgent fall back to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 20:
                this.ARFStop = reset;
                break;
            case 19:
                this.ARFStartAnimation = reset;
                break;
            case 22:
                this.ARFWait = reset;
                break;
            case 23:
                this.ARFWalkRandomDir = reset;
                break;
            case 16:
                this.ARFRandomRotate = reset;
                break;
            case 17:
                this.ARFSeekTarget = reset;
                break;
            case 2:
                this.ARFAttack = reset;
                break;
            case 9:
                this.ARFEvadeTarget = reset;
                break;
            case 6:
                this.ARFDieEffect = reset;
                break;
            case 15:
                this.ARFNotifyDeath = reset;
                break;
            case 1:
                this.ARFAdjustExperience = reset;
                break;
            case 5:
                this.ARFDestroy = reset;
                break;
            case 25:
                this.DRFDuration = reset;
                break;
            case 31:
                this.DRFWhileAlive = reset;
                break;
            case 33:
                this.DRFWhileNotCreative = reset;
                break;
            case 36:
                this.DRFWhileTargetNotInRange = reset;
                break;
            case 35:
                this.DRFWhileTargetInRange = reset;
                break;
            case 32:
                this.DRFWhileHealth = reset;
                break;
            case 34:
                this.DRFWhileNotHealth = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each of the nineteen handled ids with a member name and passes both, with the target,
    /// to the base overload; a null target does nothing. A new id has to be added here and also in
    /// the three setters, TickAgent, ResetAgent and ResetForwards.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 20, "StopAction");
            base.ReflectForwards(target, 19, "StartAnimationAction");
            base.ReflectForwards(target, 22, "WaitAction");
            base.ReflectForwards(target, 23, "WalkRandomDirAction");
            base.ReflectForwards(target, 16, "RandomRotateAction");
            base.ReflectForwards(target, 17, "SeekTargetAction");
            base.ReflectForwards(target, 2, "AttackAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            base.ReflectForwards(target, 6, "DieEffectAction");
            base.ReflectForwards(target, 15, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 5, "DestroyAction");
            base.ReflectForwards(target, 25, "DurationDecorator");
            base.ReflectForwards(target, 31, "WhileAliveDecorator");
            base.ReflectForwards(target, 33, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 32, "WhileHealthDecorator");
            base.ReflectForwards(target, 34, "WhileNotHealthDecorator");
        }
    }

    /// <summary>
    /// Passes every handler field, three per id and 57 in all, by reference to
    /// Resources.ClearDelegate together with target, so the call can replace the stored delegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref this.AIFStop, target);
        Resources.ClearDelegate(ref this.ATFStop, target);
        Resources.ClearDelegate(ref this.ARFStop, target);
        Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate(ref this.AIFWait, target);
        Resources.ClearDelegate(ref this.ATFWait, target);
        Resources.ClearDelegate(ref this.ARFWait, target);
        Resources.ClearDelegate(ref this.AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref this.ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref this.ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref this.AIFRandomRotate, target);
        Resources.ClearDelegate(ref this.ATFRandomRotate, target);
        Resources.ClearDelegate(ref this.ARFRandomRotate, target);
        Resources.ClearDelegate(ref this.AIFSeekTarget, target);
        Resources.ClearDelegate(ref this.ATFSeekTarget, target);
        Resources.ClearDelegate(ref this.ARFSeekTarget, target);
        Resources.ClearDelegate(ref this.AIFAttack, target);
        Resources.ClearDelegate(ref this.ATFAttack, target);
        Resources.ClearDelegate(ref this.ARFAttack, target);
        Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate(ref this.AIFDieEffect, target);
        Resources.ClearDelegate(ref this.ATFDieEffect, target);
        Resources.ClearDelegate(ref this.ARFDieEffect, target);
        Resources.ClearDelegate(ref this.AIFNotifyDeath, target);
        Resources.ClearDelegate(ref this.ATFNotifyDeath, target);
        Resources.ClearDelegate(ref this.ARFNotifyDeath, target);
        Resources.ClearDelegate(ref this.AIFAdjustExperience, target);
        Resources.ClearDelegate(ref this.ATFAdjustExperience, target);
        Resources.ClearDelegate(ref this.ARFAdjustExperience, target);
        Resources.ClearDelegate(ref this.AIFDestroy, target);
        Resources.ClearDelegate(ref this.ATFDestroy, target);
        Resources.ClearDelegate(ref this.ARFDestroy, target);
        Resources.ClearDelegate(ref this.DIFDuration, target);
        Resources.ClearDelegate(ref this.DTFDuration, target);
        Resources.ClearDelegate(ref this.DRFDuration, target);
        Resources.ClearDelegate(ref this.DIFWhileAlive, target);
        Resources.ClearDelegate(ref this.DTFWhileAlive, target);
        Resources.ClearDelegate(ref this.DRFWhileAlive, target);
        Resources.ClearDelegate(ref this.DIFWhileNotCreative, target);
        Resources.ClearDelegate(ref this.DTFWhileNotCreative, target);
        Resources.ClearDelegate(ref this.DRFWhileNotCreative, target);
        Resources.ClearDelegate(ref this.DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref this.DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref this.DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref this.DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref this.DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref this.DRFWhileTargetInRange, target);
        Resources.ClearDelegate(ref this.DIFWhileHealth, target);
        Resources.ClearDelegate(ref this.DTFWhileHealth, target);
        Resources.ClearDelegate(ref this.DRFWhileHealth, target);
        Resources.ClearDelegate(ref this.DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref this.DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref this.DRFWhileNotHealth, target);
    }

    #endregion
    #region Tree Ticks

    #region Root

    /// <summary>
    /// Index of the root sequence's current child: 0 runs Tick1, 1 runs Tick14.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// rstN is set when node N is ticked and cleared when ResetN finishes. ResetN returns at once
    /// while it is false, so a reset walks only into nodes that have run since their last reset.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool rst10 = false;
    private bool rst11 = false;
    private bool rst12 = false;
    private bool rst13 = false;
    private bool rst14 = false;

    /// <summary>
    /// Two-child sequence that advances at most one child per call: a child's Success moves idx0 on
    /// but still returns Running, so the next Tick starts the following child. Example: on tick 1,
    /// Tick1 succeeds, idx0 becomes 1 and Running is returned. On tick 2, Tick14 succeeds, idx0
    /// becomes 2, Reset0 runs and Success is returned. Any child Failure resets the sequence and
    /// fails.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
                case 1:
                result = Tick14(sender);
                break;
            // Reachable only if idx0 is outside 0 and 1; it resets and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        // A Running child falls through here with idx0 unchanged, so the same child is ticked
        // again next time.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets idx0 and then both children; each child's own rst guard makes its reset a no-op if
    /// that child has not been entered.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        // Cleared last, so a repeat call stops at the guard.
        rst0 = false;
    }

    #endregion
    #region WhileAliveDecorator

    /// <summary>
    /// Decorator node whose condition is the sender's dispatch of id 31. On Success it ticks the
    /// child, passes on the child's final result and resets itself. On Failure it resets and
    /// reports Success, so the parent sequence moves on instead of failing. On Running it still
    /// ticks the child but reports Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true on the first tick after a reset, so the dispatch can run the id's init
        // handler.
        BehaveResult result = sender.TickAgent(31, init1, sender, string.Empty, 0);
        // Written after the dispatch through the sender's setter, which also updates the sender's
        // LastTicked.
        sender.LastTickedDecorator = 31;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        // From here on the dispatch gets init false until Reset1 runs.
                        init1 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            default:
                // A Running dispatch does not gate the child. The child is ticked anyway, and its
                // Success or Failure only resets the child sequence so it starts over; this node
                // stays Running.
                BehaveResult treeResult = Tick2(sender);
                switch (treeResult)
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Order: init1 is restored, the sender's reset dispatch for id 31 runs, then the child
    /// sequence is reset. Tick1 calls this whenever it finishes, so the id 31 reset handler runs
    /// once per completed activation.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(31, sender, string.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }

    #endregion
    #region SequenceComposite

    /// <summary>
    /// 0 selects Tick3, 1 selects Tick13.
    /// </summary>
    private int idx2 = 0;

    /// <summary>
    /// Same one-child-per-tick sequence rule as Tick0, over decorator node 3 and reference node 13.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result;
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
                case 1:
                result = Tick13(sender);
                break;
            default:
                Reset2(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Cascades into both children. Reached from Tick2 itself, from Reset1, and from Tick1 when
    /// this sequence finishes while the id 31 dispatch reports Running.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset13(sender);
        rst2 = false;
    }

    #endregion
    #region WhileNotCreativeDecorator

    /// <summary>
    /// Same decorator shape as Tick1 with id 33 and init3. When the dispatch fails, sequence 4 is
    /// abandoned and Tick2 counts the node as a success, moving on to node 13 on the next tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(33, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 33;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick4(sender))
                {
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
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            default:
                BehaveResult treeResult = Tick4(sender);
                switch (treeResult)
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init3, runs the id 33 reset dispatch, then resets sequence 4.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
        Reset4(sender);
        rst3 = false;
    }

    #endregion
    #region SequenceComposite

    /// <summary>
    /// 0 selects Tick5, 1 selects Tick7.
    /// </summary>
    private int idx4 = 0;

    /// <summary>
    /// Runs node 5 and then node 7, one per tick, so the two range decorators are never both ticked
    /// in the same call.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
                case 1:
                result = Tick7(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets idx4 and then nodes 5 and 7, each behind its own rst guard.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    #endregion
    #region WhileTargetNotInRangeDecorator

    /// <summary>
    /// Decorator with id 36 and a float parameter of 10, which handlers read through the sender's
    /// ActiveFloatParameter; its child is reference node 6.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // Reset5 passes the same 10f, so tick and reset handlers for id 36 see the same parameter.
        BehaveResult result = sender.TickAgent(36, init5, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 36;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                        Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                    default:
                        init5 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
            default:
                BehaveResult treeResult = Tick6(sender);
                switch (treeResult)
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init5, runs the id 36 reset dispatch with 10f, then resets reference node 6.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(36, sender, string.Empty, 10f);
        Reset6(sender);
        rst5 = false;
    }

    #endregion
    #region ReferenceTree

    /// <summary>
    /// Ticks sub-tree ref6 with the sender's agent and data and with the sender as its sender. A
    /// finished result resets the sub-tree at once through Reset6, while Running leaves it where it
    /// is for the next tick.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // The sender's ActiveAgent and ActiveData have to be set at this point; they are read from
        // the sender, not from this instance's fields.
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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

    /// <summary>
    /// Guarded by rst6, so ref6.Reset is called only if Tick6 has run since the last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    #endregion
    #region WhileTargetInRangeDecorator

    /// <summary>
    /// Decorator with id 35 and parameter 10, wrapping sequence 8. Failure of its dispatch is
    /// reported as Success, which finishes sequence 4 successfully because this is its last child.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(35, init7, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 35;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick8(sender))
                {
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
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Success;
            default:
                BehaveResult treeResult = Tick8(sender);
                switch (treeResult)
                {
                    case BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init7, runs the id 35 reset dispatch with 10f, then resets sequence 8.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(35, sender, string.Empty, 10f);
        Reset8(sender);
        rst7 = false;
    }

    #endregion
    #region SequenceComposite

    /// <summary>
    /// 0 selects Tick9, 1 selects Tick11.
    /// </summary>
    private int idx8 = 0;

    /// <summary>
    /// Sequence of node 9, which wraps reference tree 10, then node 11, which wraps reference tree
    /// 12; as in the other sequences, a Failure from either resets both.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result;
        switch (idx8)
        {
            case 0:
                result = Tick9(sender);
                break;
                case 1:
                result = Tick11(sender);
                break;
            default:
                Reset8(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx8++;
                if (idx8 >= 2)
                {
                    Reset8(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }

    #endregion
    #region WhileHealthDecorator

    /// <summary>
    /// Decorator with id 32 and parameter 0.5; Reset9's dispatch passes the same 0.5.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(32, init9, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick10(sender))
                {
                    case BehaveResult.Success:
                        Reset9(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset9(sender);
                        return BehaveResult.Failure;
                    default:
                        init9 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Success;
            default:
                BehaveResult treeResult = Tick10(sender);
                switch (treeResult)
                {
                    case BehaveResult.Success:
                        Reset10(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset10(sender);
                        break;
                }
                init9 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init9, runs the id 32 reset dispatch with 0.5f, then resets reference node 10.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.5f);
        Reset10(sender);
        rst9 = false;
    }

    #endregion
    #region ReferenceTree

    /// <summary>
    /// Same pattern as Tick6 for sub-tree ref10.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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

    /// <summary>
    /// Guarded by rst10 like Reset6.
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

    #endregion
    #region WhileNotHealthDecorator

    /// <summary>
    /// Decorator with id 34 and parameter 0.5 wrapping reference tree 12. It is reached only after
    /// node 9 has reported Success to sequence 8, since idx8 advances only on Success.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(34, init11, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 34;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick12(sender))
                {
                    case BehaveResult.Success:
                        Reset11(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset11(sender);
                        return BehaveResult.Failure;
                    default:
                        init11 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Success;
            default:
                BehaveResult treeResult = Tick12(sender);
                switch (treeResult)
                {
                    case BehaveResult.Success:
                        Reset12(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset12(sender);
                        break;
                }
                init11 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores init11, runs the id 34 reset dispatch with 0.5f, then resets reference node 12.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(34, sender, string.Empty, 0.5f);
        Reset12(sender);
        rst11 = false;
    }

    #endregion
    #region ReferenceTree

    /// <summary>
    /// Same pattern as Tick6 for sub-tree ref12.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset12(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

    #endregion
    #region ReferenceTree

    /// <summary>
    /// Second step of sequence 2, reached only after node 3 reports Success; it ticks ref13, a
    /// separate instance from ref6.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    #endregion
    #region ReferenceTree

    /// <summary>
    /// Second step of the root sequence, reached only after node 1 reports Success, which includes
    /// the case where the id 31 dispatch fails.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset14(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst14, so ref14.Reset is called only if Tick14 has run since the last reset.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }

    #endregion

    #endregion

    #endregion
}
