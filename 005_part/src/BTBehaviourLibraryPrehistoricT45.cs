/*
 * Runs a fixed behaviour tree named "PREHISTORIC/BasiliskBehaviour" for one agent. The tree is
 * built as nested Tick/Reset method pairs: Tick enters Tick0, which walks down through sequences,
 * condition decorators and referenced subtree objects, and Reset0 unwinds the same pairs.
 * Decorator conditions and actions are resolved by numeric id in TickAgent and ResetAgent. These
 * call init, tick and reset delegates installed through the Set*Forward methods or
 * ReflectForwards, and fall back to the sender's active agent when a slot is empty. Each node
 * keeps its own progress fields, so a Running result resumes at the same child on the next Tick,
 * and a Reset requested during a tick is deferred until Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree implementation with nodes numbered 0 to 14. SetActiveComponent records which node is
/// executing, idxN fields hold sequence positions, initN flags mark a decorator's first tick, and
/// rstN flags mark nodes whose state must be undone on reset.
/// </summary>
public class BTBehaviourLibraryPrehistoricT45 : Tree
{
    /// <summary>
    /// Number of the node whose Tick method ran most recently, written only by SetActiveComponent
    /// with values 0 to 14. It stays -1 until the first tick and is not cleared afterwards.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id currently being dispatched by TickAgent or ResetAgent, and -1 between those calls.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float parameters of the dispatch in progress. TickAgent resets them to empty and
    /// 0 when it finishes.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    /// <summary>
    /// Agent and data are set only while Tick or Reset is running and are nulled again before those
    /// methods return.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Subtree object belonging to the active node, or null when that node is not a subtree
    /// reference (see SetActiveComponent).
    /// </summary>
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Set only through the ActiveContext setter, and put back to Unknown at the end of every
    /// completed Reset.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Value of Resources.Time captured at the start of each Tick, before any node runs.
    /// </summary>
    private float lastTickTime = 0;
	/// <summary>
	/// Shared by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// id was set last. Reset does not clear it, unlike the two typed fields.
	/// </summary>
	private int lastTicked = 0;

    /// <summary>
    /// True only while Tick0 is on the stack. Reset checks it so that a reset arriving from inside
    /// a tick is postponed rather than tearing down nodes that are mid-execution.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a tick. Tick performs the reset once Tick0 has returned, and
    /// Reset clears the flag when it actually runs.
    /// </summary>
    private bool resetRequest = false;

    /// <summary>
    /// Initialises the shared core, binds the agent through the base class and, if asked, reflects
    /// forward delegates from that agent by method name, so actions and decorators can be served by
    /// the agent's own methods.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT45(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }
    /// <summary>
    /// Reflects forwards by default.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT45(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Copy of the init flag passed to the most recent TickAgent call, exposed through TickInit.
    /// TickAgent does not clear it when it finishes.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// Forward delegates come in triples per id: the IF slot runs on the first tick of a run, the
    /// TF slot on every tick, and the RF slot on reset. The A prefix covers the ids ReflectForwards
    /// binds to "…Action" names, and the D prefix covers "…Decorator" names. A null slot makes
    /// TickAgent and ResetAgent fall back to sender.ActiveAgent.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward AIFRandomRotate = null;
    private TickForward ATFRandomRotate = null;
    private ResetForward ARFRandomRotate = null;
    private TickForward AIFSeekTarget = null;
    private TickForward ATFSeekTarget = null;
    private ResetForward ARFSeekTarget = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFEvadeTarget = null;
    private TickForward ATFEvadeTarget = null;
    private ResetForward ARFEvadeTarget = null;
    private TickForward AIFDieEffect = null;
    private TickForward ATFDieEffect = null;
    private ResetForward ARFDieEffect = null;
    private TickForward AIFNotifyDeath = null;
    private TickForward ATFNotifyDeath = null;
    private ResetForward ARFNotifyDeath = null;
    private TickForward AIFAdjustExperience = null;
    private TickForward ATFAdjustExperience = null;
    private ResetForward ARFAdjustExperience = null;
    private TickForward AIFDestroy = null;
    private TickForward ATFDestroy = null;
    private ResetForward ARFDestroy = null;
    /// <summary>
    /// Decorator slots. These are consulted when nodes 1, 3, 5, 7, 9 and 11 call TickAgent and
    /// ResetAgent with ids 31, 33, 36, 35, 32 and 34.
    /// </summary>
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFWhileAlive = null;
    private TickForward DTFWhileAlive = null;
    private ResetForward DRFWhileAlive = null;
    private TickForward DIFWhileNotCreative = null;
    private TickForward DTFWhileNotCreative = null;
    private ResetForward DRFWhileNotCreative = null;
    private TickForward DIFWhileTargetNotInRange = null;
    private TickForward DTFWhileTargetNotInRange = null;
    private ResetForward DRFWhileTargetNotInRange = null;
    private TickForward DIFWhileTargetInRange = null;
    private TickForward DTFWhileTargetInRange = null;
    private ResetForward DRFWhileTargetInRange = null;
    private TickForward DIFWhileHealth = null;
    private TickForward DTFWhileHealth = null;
    private ResetForward DRFWhileHealth = null;
    private TickForward DIFWhileNotHealth = null;
    private TickForward DTFWhileNotHealth = null;
    private ResetForward DRFWhileNotHealth = null;

    /// <summary>
    /// Initialises only the shared core. It binds no agent and reflects no forwards, so every
    /// forward slot stays null until set explicitly.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT45()
    {
        Core.Init();
    }

    /// <summary>
    /// Enum type the library uses for action ids, the same type LastTickedAction casts through.
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the enum but exposed as int. Any int is accepted and cast without a range check.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
    /// <summary>
    /// Constant tick frequency reported to the runtime. This class does not use the value itself.
    /// </summary>
    public override float Frequency { get { return 3f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Besides recording the action, the setter copies the same number into lastTicked.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Called by the decorator nodes right after each TickAgent call with the id they just
    /// evaluated. It also overwrites lastTicked.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "PREHISTORIC/BasiliskBehaviour"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// Fixed metadata. No debug support is offered and no asset bytes are attached.
    /// </summary>
    public override int DataSize { get { return 552; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reports true, and the setter discards any assigned value.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records the executing node and, for the five nodes that wrap another tree object (6, 10, 12,
    /// 13, 14), exposes that object through ActiveReferenceTree. For example,
    /// SetActiveComponent(10) makes ActiveReferenceTree return ref10, while SetActiveComponent(9)
    /// sets it to null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
        case 6:
            activeReferenceTree = ref6;
            break;
        case 10:
            activeReferenceTree = ref10;
            break;
        case 12:
            activeReferenceTree = ref12;
            break;
        case 13:
            activeReferenceTree = ref13;
            break;
        case 14:
            activeReferenceTree = ref14;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }
    /// <summary>
    /// Entry point for one evaluation step. It publishes the agent and data for the duration of the
    /// call, runs the root sequence once, then withdraws them. Its result is the root's result:
    /// Running while any leaf or subtree is still working, and Success or Failure once the whole
    /// tree has finished and reset itself.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
        tickActive = true;

        activeAgent = agent;
        activeData = data;
        // The timestamp is taken before Tick0, so nodes that read LastTickTime during this step
        // see the current step's time.
        lastTickTime = Resources.Time;

        BehaveResult r = Tick0(sender);

        // The agent and data are cleared before any deferred reset, and Reset then republishes
        // them from its own arguments.
        activeData = null;
        activeAgent = null;

        tickActive = false;

        // Performs a reset that was requested during Tick0. For example, if a forward calls Reset
        // on this tree mid-tick, Reset only sets resetRequest; the real Reset0 runs here with the
        // same agent, sender and data, after tickActive is false.
        if (resetRequest) Reset(agent, sender, data);

        return r;
    }
    /// <summary>
    /// Returns every node to its initial state. Reset0 cascades through the rstN flags, so only
    /// branches that were ticked since their last reset are touched, and their decorators'
    /// ResetAgent and subtrees' Reset are called.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
	{
        // A call made while Tick is running only queues the request; Tick honours it after Tick0
        // returns.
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

        // The last-ticked fields and the context are cleared only after Reset0, so reset forwards
        // invoked during the cascade can still read them.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches an action or decorator id to its forwards. If init is true and an init forward
    /// exists and returns Failure, the result is Failure and no tick forward runs; any other init
    /// result is discarded. Otherwise the tick forward's result is returned, or, when no tick
    /// forward is set, sender.ActiveAgent.Tick(sender). For example, id 31 with init true, a
    /// DIFWhileAlive returning Success and no DTFWhileAlive ends in
    /// sender.ActiveAgent.Tick(sender).
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
        {
            BehaveResult r = BehaveResult.Success;
            // The id and parameters are exposed through ActiveID and the parameter properties
            // while the forward or agent runs, so a shared handler can tell which node called it.
            activeID = id;
            this.init = init;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch (id)
            {
            
                case 20:
                    // Each case follows the same pattern for its own triple of slots: init check
                    // first, then tick forward, then the agent fallback.
                    if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFStop != null) r = ATFStop(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 19:
                    if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFStartAnimation != null) r = ATFStartAnimation(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 22:
                    if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFWait != null) r = ATFWait(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 23:
                    if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFWalkRandomDir != null) r = ATFWalkRandomDir(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 16:
                    if (init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFRandomRotate != null) r = ATFRandomRotate(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 17:
                    if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFSeekTarget != null) r = ATFSeekTarget(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 2:
                    if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFAttack != null) r = ATFAttack(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 9:
                    if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFEvadeTarget != null) r = ATFEvadeTarget(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 6:
                    if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFDieEffect != null) r = ATFDieEffect(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 15:
                    if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFNotifyDeath != null) r = ATFNotifyDeath(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 1:
                    if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFAdjustExperience != null) r = ATFAdjustExperience(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 5:
                    if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (ATFDestroy != null) r = ATFDestroy(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                // Cases 25 and later are the decorator ids. Of these, 31 to 36 are evaluated by
                // this tree's own nodes; 25 has slots here but no node in this file ticks it.
                case 25:
                    if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFDuration != null) r = DTFDuration(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 31:
                    if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFWhileAlive != null) r = DTFWhileAlive(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 33:
                    if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFWhileNotCreative != null) r = DTFWhileNotCreative(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 36:
                    if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFWhileTargetNotInRange != null) r = DTFWhileTargetNotInRange(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 35:
                    if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFWhileTargetInRange != null) r = DTFWhileTargetInRange(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 32:
                    if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFWhileHealth != null) r = DTFWhileHealth(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                case 34:
                    if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) r = BehaveResult.Failure; 
                    else if (DTFWhileNotHealth != null) r = DTFWhileNotHealth(sender); 
                    else r = sender.ActiveAgent.Tick(sender);
                    break;
                // An id with no case is reported through Resources.LogError and treated as a
                // failed node.
                default:
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    r = BehaveResult.Failure;
                    break;
                }
            // The dispatch state is cleared after each call. The init flag is left as it was.
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0;

            return r;
        }
	/// <summary>
	/// Reset counterpart of TickAgent. For a known id with a reset forward set, only that forward
	/// runs. Otherwise, including for unknown ids, the sender's active agent is reset instead.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
        {
            activeID = id;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch (id)
            {
            
                case 20:
                    // On this early-return path only activeID is cleared. The string and float
                    // parameters keep their values until the next TickAgent or ResetAgent
                    // overwrites them.
                    if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                    break;
                case 19:
                    if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                    break;
                case 22:
                    if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
                    break;
                case 23:
                    if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
                    break;
                case 16:
                    if (ARFRandomRotate != null) { ARFRandomRotate(sender); activeID = -1; return; }
                    break;
                case 17:
                    if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
                    break;
                case 2:
                    if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
                    break;
                case 9:
                    if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
                    break;
                case 6:
                    if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
                    break;
                case 15:
                    if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
                    break;
                case 1:
                    if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
                    break;
                case 5:
                    if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
                    break;
                case 25:
                    if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
                    break;
                case 31:
                    if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
                    break;
                case 33:
                    if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
                    break;
                case 36:
                    if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
                    break;
                case 35:
                    if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
                    break;
                case 32:
                    if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
                    break;
                case 34:
                    if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
                    break;
                }
            // Fallback used when no reset forward is set for the id, including ids that have no
            // case above.
            sender.ActiveAgent.Reset(sender);
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0;
        }
    /// <summary>
    /// Stores an init forward for a known id and returns true. It returns false and stores nothing
    /// for any other id. Passing null clears the slot, after which TickAgent skips the init check
    /// for that id.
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
                case 17:
                    AIFSeekTarget = init;
                    break;
                case 2:
                    AIFAttack = init;
                    break;
                case 9:
                    AIFEvadeTarget = init;
                    break;
                case 6:
                    AIFDieEffect = init;
                    break;
                case 15:
                    AIFNotifyDeath = init;
                    break;
                case 1:
                    AIFAdjustExperience = init;
                    break;
                case 5:
                    AIFDestroy = init;
                    break;
                case 25:
                    DIFDuration = init;
                    break;
                case 31:
                    DIFWhileAlive = init;
                    break;
                case 33:
                    DIFWhileNotCreative = init;
                    break;
                case 36:
                    DIFWhileTargetNotInRange = init;
                    break;
                case 35:
                    DIFWhileTargetInRange = init;
                    break;
                case 32:
                    DIFWhileHealth = init;
                    break;
                case 34:
                    DIFWhileNotHealth = init;
                    break;
                default:
                    // Unknown ids are reported back to the caller instead of being logged.
                    return false;
                }
            return true;
        }
    /// <summary>
    /// Same id mapping as SetInitForward, but for the per-tick slot. A null tick forward makes
    /// TickAgent fall back to sender.ActiveAgent.Tick.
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
                case 17:
                    ATFSeekTarget = tick;
                    break;
                case 2:
                    ATFAttack = tick;
                    break;
                case 9:
                    ATFEvadeTarget = tick;
                    break;
                case 6:
                    ATFDieEffect = tick;
                    break;
                case 15:
                    ATFNotifyDeath = tick;
                    break;
                case 1:
                    ATFAdjustExperience = tick;
                    break;
                case 5:
                    ATFDestroy = tick;
                    break;
                case 25:
                    DTFDuration = tick;
                    break;
                case 31:
                    DTFWhileAlive = tick;
                    break;
                case 33:
                    DTFWhileNotCreative = tick;
                    break;
                case 36:
                    DTFWhileTargetNotInRange = tick;
                    break;
                case 35:
                    DTFWhileTargetInRange = tick;
                    break;
                case 32:
                    DTFWhileHealth = tick;
                    break;
                case 34:
                    DTFWhileNotHealth = tick;
                    break;
                default:
                    return false;
                }
            return true;
        }
    /// <summary>
    /// Same id mapping for reset slots. A null reset forward makes ResetAgent fall back to
    /// sender.ActiveAgent.Reset.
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
                case 17:
                    ARFSeekTarget = reset;
                    break;
                case 2:
                    ARFAttack = reset;
                    break;
                case 9:
                    ARFEvadeTarget = reset;
                    break;
                case 6:
                    ARFDieEffect = reset;
                    break;
                case 15:
                    ARFNotifyDeath = reset;
                    break;
                case 1:
                    ARFAdjustExperience = reset;
                    break;
                case 5:
                    ARFDestroy = reset;
                    break;
                case 25:
                    DRFDuration = reset;
                    break;
                case 31:
                    DRFWhileAlive = reset;
                    break;
                case 33:
                    DRFWhileNotCreative = reset;
                    break;
                case 36:
                    DRFWhileTargetNotInRange = reset;
                    break;
                case 35:
                    DRFWhileTargetInRange = reset;
                    break;
                case 32:
                    DRFWhileHealth = reset;
                    break;
                case 34:
                    DRFWhileNotHealth = reset;
                    break;
                default:
                    return false;
                }
            return true;
        }
    /// <summary>
    /// Asks the base class to bind each id to the method on target named after its action or
    /// decorator, one call per id handled in TickAgent. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 20, "StopAction");
            ReflectForwards(target, 19, "StartAnimationAction");
            ReflectForwards(target, 22, "WaitAction");
            ReflectForwards(target, 23, "WalkRandomDirAction");
            ReflectForwards(target, 16, "RandomRotateAction");
            ReflectForwards(target, 17, "SeekTargetAction");
            ReflectForwards(target, 2, "AttackAction");
            ReflectForwards(target, 9, "EvadeTargetAction");
            ReflectForwards(target, 6, "DieEffectAction");
            ReflectForwards(target, 15, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 5, "DestroyAction");
            ReflectForwards(target, 25, "DurationDecorator");
            ReflectForwards(target, 31, "WhileAliveDecorator");
            ReflectForwards(target, 33, "WhileNotCreativeDecorator");
            ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 32, "WhileHealthDecorator");
            ReflectForwards(target, 34, "WhileNotHealthDecorator");
        }
    }

    /// <summary>
    /// Clears all 57 forward slots through Resources.ClearDelegate, passing target with each slot
    /// so that delegates bound to that object can be removed; all three slots of every id are
    /// covered.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFRandomRotate, target);
        Resources.ClearDelegate(ref ATFRandomRotate, target);
        Resources.ClearDelegate(ref ARFRandomRotate, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFDieEffect, target);
        Resources.ClearDelegate(ref ATFDieEffect, target);
        Resources.ClearDelegate(ref ARFDieEffect, target);
        Resources.ClearDelegate(ref AIFNotifyDeath, target);
        Resources.ClearDelegate(ref ATFNotifyDeath, target);
        Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Resources.ClearDelegate(ref AIFAdjustExperience, target);
        Resources.ClearDelegate(ref ATFAdjustExperience, target);
        Resources.ClearDelegate(ref ARFAdjustExperience, target);
        Resources.ClearDelegate(ref AIFDestroy, target);
        Resources.ClearDelegate(ref ATFDestroy, target);
        Resources.ClearDelegate(ref ARFDestroy, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFWhileAlive, target);
        Resources.ClearDelegate(ref DTFWhileAlive, target);
        Resources.ClearDelegate(ref DRFWhileAlive, target);
        Resources.ClearDelegate(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate(ref DRFWhileNotCreative, target);
        Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
    }
    
    /// <summary>
    /// Position in the root sequence: 0 runs node 1, and 1 runs node 14. It only holds 0 or 1
    /// between ticks, because reaching 2 triggers Reset0.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Set whenever node 0 ticks. Reset0 does nothing while it is false, which keeps repeated
    /// resets from cascading into untouched branches.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Root sequence of node 1 then node 14. A child's Success advances idx0 but returns Running,
    /// so the next child starts on the following Tick. For example, if both children succeed
    /// immediately, Tick returns Running on the first step and Success on the second, after Reset0
    /// has rewound idx0 to 0. Any child Failure resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult r;
        switch (idx0)
        {
        case 0: r = Tick1(sender); break;
        case 1: r = Tick14(sender); break;
        // Position outside the two children: resets and reports Success without ticking anything.
        default: Reset0(sender); return BehaveResult.Success;
        }
        switch (r)
        {
        case BehaveResult.Success:
            idx0++;
            if (idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            // Running after a child succeeds gives each child its own step; it does not mean that
            // child is still working.
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the sequence and resets both children. Each child's own rst flag decides whether it
    /// has anything to undo.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
    	Reset1(sender);
    	Reset14(sender);
        rst0 = false;
    }
    
    /// <summary>
    /// True until the decorator first yields Running. It is passed to TickAgent so the init forward
    /// for id 31 runs only on the first tick of a run, and Reset1 sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool rst1 = false;
    /// <summary>
    /// Decorator node on id 31 guarding node 2. If the condition succeeds, node 2 runs and its
    /// result is returned. If the condition fails, the node resets and returns Success, not
    /// Failure. If the condition is Running, node 2 still runs, but the node returns Running
    /// whatever node 2 yields. For example, a Failure from id 31 makes Tick0 move on to node 14 on
    /// the next step.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Goes through sender, not this instance. When another tree ticks this one, that tree's
        // TickAgent and its forwards resolve id 31.
        BehaveResult r = sender.TickAgent(31, init1, sender, string.Empty, 0);
        // Reported after evaluation, so LastTickedDecorator names the condition just checked even
        // though node 2 may then run.
        sender.LastTickedDecorator = 31;
        switch (r)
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
                init1 = false;
                return BehaveResult.Running;
            }
        // The condition's Failure is turned into Success, so the parent sequence continues instead
        // of aborting.
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
        // While the condition reports Running, a child that finishes is reset on its own (Reset2,
        // not Reset1), so it restarts on the next tick while the decorator keeps its state and
        // init1 stays false.
        default:
            switch (Tick2(sender))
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
    /// The decorator is reset through sender before its child, and its init flag is restored so the
    /// next run calls the init forward again.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(31, sender, string.Empty, 0);
    	Reset2(sender);
        rst1 = false;
    }
    
    /// <summary>
    /// Position in node 2's sequence: 0 runs node 3, and 1 runs subtree node 13.
    /// </summary>
    private int idx2 = 0;
    private bool rst2 = false;
    /// <summary>
    /// Sequence of node 3 then node 13, with the same step-per-child rule as Tick0: a child's
    /// Success returns Running until idx2 reaches 2, and any Failure resets and fails.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult r;
        switch (idx2)
        {
        case 0: r = Tick3(sender); break;
        case 1: r = Tick13(sender); break;
        default: Reset2(sender); return BehaveResult.Success;
        }
        switch (r)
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
        default: return BehaveResult.Running;
        }
    }
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        idx2 = 0;
    	Reset3(sender);
    	Reset13(sender);
        rst2 = false;
    }
    
    /// <summary>
    /// First-tick flag for the id 33 decorator, cleared on Running and restored by Reset3.
    /// </summary>
    private bool init3 = true;
    private bool rst3 = false;
    /// <summary>
    /// Decorator node on id 33 guarding node 4, with the same result mapping as Tick1: condition
    /// Failure becomes Success, and a Running condition keeps the node Running whatever node 4
    /// returns.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult r = sender.TickAgent(33, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 33;
        switch (r)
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
            switch (Tick4(sender))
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
    /// Resets the id 33 decorator through sender, then node 4.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
    	Reset4(sender);
        rst3 = false;
    }
    
    /// <summary>
    /// Position in node 4's sequence: 0 runs node 5, and 1 runs node 7.
    /// </summary>
    private int idx4 = 0;
    private bool rst4 = false;
    /// <summary>
    /// Sequence of node 5 then node 7. Because both children are decorators that turn a failed
    /// condition into Success, the sequence moves on when a condition is not met. For example, if
    /// id 36 fails on the first step, idx4 becomes 1 and node 7 evaluates id 35 on the next step.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult r;
        switch (idx4)
        {
        case 0: r = Tick5(sender); break;
        case 1: r = Tick7(sender); break;
        default: Reset4(sender); return BehaveResult.Success;
        }
        switch (r)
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
        default: return BehaveResult.Running;
        }
    }
    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        idx4 = 0;
    	Reset5(sender);
    	Reset7(sender);
        rst4 = false;
    }
    
    /// <summary>
    /// First-tick flag for the id 36 decorator, cleared on Running and restored by Reset5.
    /// </summary>
    private bool init5 = true;
    private bool rst5 = false;
    /// <summary>
    /// Decorator node on id 36 with float parameter 9, guarding subtree node 6. The 9 is handed to
    /// the forward through ActiveFloatParameter, so TickAgent and ResetAgent must receive the same
    /// value, as they do here and in Reset5.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult r = sender.TickAgent(36, init5, sender, string.Empty, 9);
        sender.LastTickedDecorator = 36;
        switch (r)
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
            switch (Tick6(sender))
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
    /// Resets the id 36 decorator with the same float parameter used when ticking, then subtree
    /// node 6.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(36, sender, string.Empty, 9);
    	Reset6(sender);
        rst5 = false;
    }
    
    /// <summary>
    /// Separate subtree instance owned by this tree. Its progress is kept inside the object, apart
    /// from the other instance of the same type in ref13.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT49 ref6 = new BTBehaviourLibraryPrehistoricT49();
    private bool rst6 = false;
    /// <summary>
    /// Runs the subtree one step with the sender's agent and data and passes its result straight
    /// through. A finished subtree is reset right away so that its next tick starts from the
    /// beginning.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult r = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r)
        {
        case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the subtree only if it has been ticked since its last reset, using the sender's
    /// current agent and data.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    
    /// <summary>
    /// First-tick flag for the id 35 decorator, cleared on Running and restored by Reset7.
    /// </summary>
    private bool init7 = true;
    private bool rst7 = false;
    /// <summary>
    /// Decorator node on id 35, also with float parameter 9, guarding the node 8 sequence. The
    /// result mapping is the same as in Tick1.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult r = sender.TickAgent(35, init7, sender, string.Empty, 9);
        sender.LastTickedDecorator = 35;
        switch (r)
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
            switch (Tick8(sender))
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
    /// Resets the id 35 decorator with the same float parameter, then node 8.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(35, sender, string.Empty, 9);
    	Reset8(sender);
        rst7 = false;
    }
    
    /// <summary>
    /// Position in node 8's sequence: 0 runs node 9, and 1 runs node 11.
    /// </summary>
    private int idx8 = 0;
    private bool rst8 = false;
    /// <summary>
    /// Sequence of node 9 then node 11, stepping one child per tick on Success and failing on the
    /// first child Failure.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult r;
        switch (idx8)
        {
        case 0: r = Tick9(sender); break;
        case 1: r = Tick11(sender); break;
        default: Reset8(sender); return BehaveResult.Success;
        }
        switch (r)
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
        default: return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender)
    {
        if (!rst8) return;
        idx8 = 0;
    	Reset9(sender);
    	Reset11(sender);
        rst8 = false;
    }
    
    /// <summary>
    /// First-tick flag for the id 32 decorator, cleared on Running and restored by Reset9.
    /// </summary>
    private bool init9 = true;
    private bool rst9 = false;
    /// <summary>
    /// Decorator node on id 32 with float parameter 0.22, guarding subtree node 10. Node 11 checks
    /// id 34 with the same parameter, and each failed check counts as Success for the enclosing
    /// sequence.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult r = sender.TickAgent(32, init9, sender, string.Empty, 0.22f);
        sender.LastTickedDecorator = 32;
        switch (r)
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
            switch (Tick10(sender))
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
    /// Resets the id 32 decorator with its float parameter, then subtree node 10.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.22f);
    	Reset10(sender);
        rst9 = false;
    }
    
    /// <summary>
    /// Subtree ticked by node 10 and exposed through ActiveReferenceTree while that node is active.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT46 ref10 = new BTBehaviourLibraryPrehistoricT46();
    private bool rst10 = false;
    /// <summary>
    /// Passes the subtree's result through and resets it once it has finished.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult r = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r)
        {
        case BehaveResult.Success:
            Reset10(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset10(sender);
            return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Only acts if node 10 ran since the last reset.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10) return;
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    
    /// <summary>
    /// First-tick flag for the id 34 decorator, cleared on Running and restored by Reset11.
    /// </summary>
    private bool init11 = true;
    private bool rst11 = false;
    /// <summary>
    /// Decorator node on id 34 with float parameter 0.22, guarding subtree node 12. The result
    /// mapping is the same as in Tick1.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult r = sender.TickAgent(34, init11, sender, string.Empty, 0.22f);
        sender.LastTickedDecorator = 34;
        switch (r)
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
            switch (Tick12(sender))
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
    /// Resets the id 34 decorator with its float parameter, then subtree node 12.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11) return;
        init11 = true;
        sender.ResetAgent(34, sender, string.Empty, 0.22f);
    	Reset12(sender);
        rst11 = false;
    }
    
    /// <summary>
    /// Subtree ticked by node 12.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT48 ref12 = new BTBehaviourLibraryPrehistoricT48();
    private bool rst12 = false;
    /// <summary>
    /// Passes the subtree's result through and resets it once it has finished.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult r = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r)
        {
        case BehaveResult.Success:
            Reset12(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Only acts if node 12 ran since the last reset.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12) return;
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    
    /// <summary>
    /// Second instance of the type used for ref6, run as the last child of node 2's sequence after
    /// node 3 has succeeded.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT49 ref13 = new BTBehaviourLibraryPrehistoricT49();
    private bool rst13 = false;
    /// <summary>
    /// Passes the subtree's result through. It runs only on the step after node 3 has succeeded,
    /// because Tick2 advances one child per tick.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult r = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r)
        {
        case BehaveResult.Success:
            Reset13(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset13(sender);
            return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Only acts if node 13 ran since the last reset.
    /// </summary>
    private void Reset13(Tree sender)
    {
        if (!rst13) return;
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    
    /// <summary>
    /// Subtree run as the second child of the root sequence, reached after node 1 succeeds,
    /// including when the id 31 condition fails.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT47 ref14 = new BTBehaviourLibraryPrehistoricT47();
    private bool rst14 = false;
    /// <summary>
    /// Passes the subtree's result through. Its Success completes the root sequence, so Tick0
    /// resets the whole tree and returns Success.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult r = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r)
        {
        case BehaveResult.Success:
            Reset14(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset14(sender);
            return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Last reset in the cascade from Reset0. It only acts if node 14 ran since the last reset.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14) return;
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }
}
