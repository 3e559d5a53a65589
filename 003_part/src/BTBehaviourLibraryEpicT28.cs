/*
 * Runs one fixed behaviour tree as a chain of nested node methods. Each node keeps its progress in
 * the index and flag fields at the end of the class, so a Running result can resume on the next
 * Tick. Tick sets the active agent and data, runs the root Tick0, then clears them, and a Reset
 * that arrives during a tick waits until the tick ends. Decorator work goes through
 * sender.TickAgent and sender.ResetAgent, which look up per-id init, tick and reset delegates and
 * fall back to the active agent when a slot is empty. Five leaf nodes tick separate subtree
 * objects held in ref fields, and SetActiveComponent tells the debugger which node and subtree are
 * current.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// A Tree whose node layout is fixed in code. Tick0 is a two-step sequence. Its first step nests
/// decorators 21, 23, 26, 25, 22 and 24 around subtrees ref6, ref10, ref12 and ref13, and its
/// second step runs ref14.
/// </summary>
public class BTBehaviourLibraryEpicT28 : Tree
{
    // -- Buffered variables for manual (agent) ticking
    int activeComponent = -1;
    /// <summary>
    /// Id, string and float parameter of the TickAgent or ResetAgent call in progress. TickAgent
    /// puts them back to -1, empty and 0 when it finishes, so a forward called from there can read
    /// them only during its own call.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter;
    /// <summary>
    /// Set only for the length of Tick or Reset and nulled afterwards. No constructor sets them, so
    /// outside those calls ActiveAgent and ActiveData return null.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    /// <summary>
    /// Holds whatever int the ActiveContext setter stores, cast to the enum. Reset puts it back to
    /// Unknown.
    /// </summary>
    BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;

    /// <summary>
    /// Subtree ticked by the node in activeComponent when that node is one of the five ref leaves,
    /// otherwise null.
    /// </summary>
    Tree activeReferenceTree;

    /// <summary>
    /// Taken from Resources.Time at the start of each Tick, before any node runs.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Integer of whichever of LastTickedAction or LastTickedDecorator was set last. Reset puts the
    /// two enums back to Unknown but leaves this value as it was.
    /// </summary>
    int lastTicked;
    BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
    BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
    /// <summary>
    /// tickActive is true only while Tick runs. If Reset is called during a tick, it only raises
    /// resetRequest, so node state is not cleared in the middle of a traversal that is still using
    /// it.
    /// </summary>
    bool tickActive;
    bool resetRequest;
    
    /// <summary>
    /// Init flag from the latest TickAgent call, exposed by TickInit. It is not cleared when the
    /// call ends.
    /// </summary>
    bool init;

    /// <summary>
    /// Becomes true only in the agent constructor, after registering with Debugging.
    /// SetActiveComponent calls Debugging.Update only when it is set.
    /// </summary>
    bool m_DidRegisterDebug;
    /// <summary>
    /// Returned and stored by Plugged. Node methods read and clear Plugged on sender when a debug
    /// break is hit, so this field matters when this tree is the sender.
    /// </summary>
    bool m_Plugged = true;
    /// <summary>
    /// Each initN starts true and is set back to true by ResetN. Decorator N therefore gets
    /// init=true on its first tick after a reset and init=false on later ticks while its node keeps
    /// running.
    /// </summary>
    bool init1 = true;
bool init3 = true;
bool init5 = true;
/// <summary>
/// Subtree objects ticked by leaf nodes 6, 10, 12, 13 and 14. ref6 and ref13 are two separate
/// objects of the same class, so each keeps its own progress and reset state.
/// </summary>
BTBehaviourLibraryEpicT32 ref6 = new BTBehaviourLibraryEpicT32();
bool init7 = true;
bool init9 = true;
BTBehaviourLibraryEpicT29 ref10 = new BTBehaviourLibraryEpicT29();
bool init11 = true;
BTBehaviourLibraryEpicT31 ref12 = new BTBehaviourLibraryEpicT31();
BTBehaviourLibraryEpicT32 ref13 = new BTBehaviourLibraryEpicT32();
BTBehaviourLibraryEpicT30 ref14 = new BTBehaviourLibraryEpicT30();

    #region AIF/ATF/ARF
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;

    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;

    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;

    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;

    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;

    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;

    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;

    TickForward AIFDieEffect;
    TickForward ATFDieEffect;
    ResetForward ARFDieEffect;

    TickForward AIFNotifyDeath;
    TickForward ATFNotifyDeath;
    ResetForward ARFNotifyDeath;

    TickForward AIFAdjustExperience;
    TickForward ATFAdjustExperience;
    ResetForward ARFAdjustExperience;

    TickForward AIFDestroy;
    TickForward ATFDestroy;
    ResetForward ARFDestroy;

    TickForward AIFStartAnimationOnce;
    TickForward ATFStartAnimationOnce;
    ResetForward ARFStartAnimationOnce;

    /// <summary>
    /// D-prefixed slots belong to decorator ids 19 and 21 to 26. The A-prefixed slots above belong
    /// to action ids 1 to 4, 6, 9, 10 and 13 to 17.
    /// </summary>
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;

    TickForward DIFWhileAlive;
    TickForward DTFWhileAlive;
    ResetForward DRFWhileAlive;

    TickForward DIFWhileNotCreative;
    TickForward DTFWhileNotCreative;
    ResetForward DRFWhileNotCreative;

    TickForward DIFWhileTargetNotInRange;
    TickForward DTFWhileTargetNotInRange;
    ResetForward DRFWhileTargetNotInRange;

    TickForward DIFWhileTargetInRange;
    TickForward DTFWhileTargetInRange;
    ResetForward DRFWhileTargetInRange;

    TickForward DIFWhileHealth;
    TickForward DTFWhileHealth;
    ResetForward DRFWhileHealth;

    TickForward DIFWhileNotHealth;
    TickForward DTFWhileNotHealth;
    ResetForward DRFWhileNotHealth;
    #endregion

    /// <summary>
    /// Runs Core.Init, registers this tree and agent with Debugging, then calls Init with the
    /// agent. Forwards are bound from the agent afterwards, and only when reflectAgent is true.
    /// Setting m_DidRegisterDebug here is what lets SetActiveComponent send debugger updates later.
    /// </summary>
    internal BTBehaviourLibraryEpicT28(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        Init(agent);

        if (reflectAgent)
            ReflectForwards(agent);
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true, so forwards are always read
    /// from the agent.
    /// </summary>
    internal BTBehaviourLibraryEpicT28(IAgent agent)
        : this(agent, true)
    {
    }
    /// <summary>
    /// Only runs Core.Init: no agent, no debug registration and no forwards. m_DidRegisterDebug
    /// stays false, so SetActiveComponent skips Debugging.Update for such an object, and every
    /// forward slot is null until set.
    /// </summary>
    internal BTBehaviourLibraryEpicT28()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryEpic.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }
    /// <summary>
    /// The setter casts any int to ContextType. Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryEpic.ContextType)value; }
    }
    public override float Frequency
    {
        get { return 3f; }
    }

    public override int ActiveID
    {
        get { return activeID; }
    }
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }
    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTicked
    {
        get { return lastTicked; }
    }
    /// <summary>
    /// The setter stores the enum and copies its integer into lastTicked. The node methods in this
    /// class never set it; they set only LastTickedDecorator, and always on sender.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Like LastTickedAction, the setter copies the value into lastTicked, so LastTicked reports
    /// this id right after a decorator node runs.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set 
        {
            lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    /// <summary>
    /// Only updated at the start of Tick, not by TickAgent or Reset.
    /// </summary>
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

    public override string Name
    {
        get { return "EPIC/WerewolfBehaviour"; }
    }
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Last node id passed to SetActiveComponent. After a Tick returns it still names the node
    /// entered last, because nothing resets it.
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>
    /// Reports the init flag passed to the most recent TickAgent. Forwards can read it during their
    /// call to tell a first decorator tick from a continuing one.
    /// </summary>
    public override bool TickInit
    {
        get { return init; }
    }
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override int DataSize
    {
        get { return 536; }
    }

    /// <summary>
    /// Records the current node id, picks the ref subtree that node ticks, or null for ids without
    /// one, and informs the debugger. Each TickN calls it first, so during a traversal it moves
    /// from outer to inner nodes. Example: the first call of Tick0 sets 0, then 1, 2, 3, 4, 5 and
    /// 6, where it selects ref6.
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

        // A subtree is handed to Debugging.RegisterReferenceTree only while its ID is 0. The check
        // runs again on every entry into one of the five ref nodes.
        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
            Debugging.RegisterReferenceTree(activeReferenceTree);

        // Trees made with the parameterless constructor never registered, so only agent-built
        // trees send updates here.
        if (m_DidRegisterDebug)
            Debugging.Update(this);
    }

    /// <summary>
    /// Calls Debugging.Unregister when the object is finalized, whichever constructor created it.
    /// </summary>
    ~BTBehaviourLibraryEpicT28()
    {
        Debugging.Unregister(this);
    }

    public override bool DebugAvailable
    {
        get { return true; }
    }

    /// <summary>
    /// Each read calls BLBehaviourLibraryEpic.TreeAssetData with 28 and this tree.
    /// </summary>
    public override byte[] AssetData
    {
        get { return BLBehaviourLibraryEpic.TreeAssetData(28, this); }
    }

    public override bool Plugged
    {
        get { return m_Plugged; }
        set { m_Plugged = value; }
    }

    /// <summary>
    /// Sets the active agent and data only around Tick0 and clears them before returning. Tick0 and
    /// its children are handed sender, not this tree. As a result, agent calls, decorator dispatch
    /// and subtree ticks all use sender's TickAgent, ActiveAgent and ActiveData, and
    /// LastTickedDecorator is written on sender.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult __result__ = Tick0(sender);
        // Cleared even when Tick0 returned Running, so no agent or data reference is kept between
        // ticks.
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset called during Tick0 only raised resetRequest. It is carried out here, once
        // tickActive is false, with the same agent, sender and data. The result computed before
        // the reset is still returned.
        if (resetRequest)
            Reset(agent, sender, data);

        return __result__;
    }
    /// <summary>
    /// Clears all node state through Reset0, then sets the last-ticked action, last-ticked
    /// decorator and context back to Unknown. Reset0 does nothing if Tick0 has not run since the
    /// last reset.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Inside a tick the node indices and flags are still in use, so the reset waits until the
        // end of Tick.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // Clearing the request first means a Reset made outside any tick also cancels a request
        // left pending.
        resetRequest = false;
        // Reset sets its own active agent and data around Reset0, as Tick does, and nulls them
        // afterwards.
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    }

    #region Tree Lookup Methods
    /// <summary>
    /// Runs the work for one node id. It stores the id and parameters, calls the init forward when
    /// init is true, then the tick forward, or sender.ActiveAgent.Tick when no tick forward is set.
    /// Node methods call it on sender with their own initN flag and fixed parameters.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult __result__ = BehaveResult.Success;
        activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                // With init true, an init forward that returns Running ends the call with Running
                // and skips the tick step. Any other init result, or no init forward, goes on to
                // the tick step in the same call. Example: the init forward returns Success and
                // the tick forward returns Failure, so the call returns Failure.
                if (init)
                {
                    if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFStartAnimation != null)
                        {
                            __result__ = ATFStartAnimation(sender);
                        }
                        else
                        {
                            // Fallback when no tick forward is set. It uses sender's ActiveAgent,
                            // which Tick sets only while a tick runs.
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    // On later ticks (init false) the init forward is not called at all, only the
                    // tick forward or the agent fallback.
                    if (ATFStartAnimation != null)
                    {
                        __result__ = ATFStartAnimation(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 15:
                if (init)
                {
                    if (AIFStop != null && AIFStop(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFStop != null)
                        {
                            __result__ = ATFStop(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFStop != null)
                    {
                        __result__ = ATFStop(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 16:
                if (init)
                {
                    if (AIFWait != null && AIFWait(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFWait != null)
                        {
                            __result__ = ATFWait(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFWait != null)
                    {
                        __result__ = ATFWait(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 17:
                if (init)
                {
                    if (AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFWalkRandomDir != null)
                        {
                            __result__ = ATFWalkRandomDir(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFWalkRandomDir != null)
                    {
                        __result__ = ATFWalkRandomDir(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 2:
                if (init)
                {
                    if (AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFAttack != null)
                        {
                            __result__ = ATFAttack(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFAttack != null)
                    {
                        __result__ = ATFAttack(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 10:
                if (init)
                {
                    if (AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFSeekTarget != null)
                        {
                            __result__ = ATFSeekTarget(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFSeekTarget != null)
                    {
                        __result__ = ATFSeekTarget(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 6:
                if (init)
                {
                    if (AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFEvadeTarget != null)
                        {
                            __result__ = ATFEvadeTarget(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFEvadeTarget != null)
                    {
                        __result__ = ATFEvadeTarget(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 4:
                if (init)
                {
                    if (AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFDieEffect != null)
                        {
                            __result__ = ATFDieEffect(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFDieEffect != null)
                    {
                        __result__ = ATFDieEffect(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 9:
                if (init)
                {
                    if (AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFNotifyDeath != null)
                        {
                            __result__ = ATFNotifyDeath(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFNotifyDeath != null)
                    {
                        __result__ = ATFNotifyDeath(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 1:
                if (init)
                {
                    if (AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFAdjustExperience != null)
                        {
                            __result__ = ATFAdjustExperience(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFAdjustExperience != null)
                    {
                        __result__ = ATFAdjustExperience(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 3:
                if (init)
                {
                    if (AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFDestroy != null)
                        {
                            __result__ = ATFDestroy(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFDestroy != null)
                    {
                        __result__ = ATFDestroy(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 14:
                if (init)
                {
                    if (AIFStartAnimationOnce != null && AIFStartAnimationOnce(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (ATFStartAnimationOnce != null)
                        {
                            __result__ = ATFStartAnimationOnce(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (ATFStartAnimationOnce != null)
                    {
                        __result__ = ATFStartAnimationOnce(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            // Decorator ids go through the same init, tick and fallback steps as action ids, using
            // the D slots.
            case 19:
                if (init)
                {
                    if (DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFDuration != null)
                        {
                            __result__ = DTFDuration(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFDuration != null)
                    {
                        __result__ = DTFDuration(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 21:
                if (init)
                {
                    if (DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFWhileAlive != null)
                        {
                            __result__ = DTFWhileAlive(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileAlive != null)
                    {
                        __result__ = DTFWhileAlive(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 23:
                if (init)
                {
                    if (DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFWhileNotCreative != null)
                        {
                            __result__ = DTFWhileNotCreative(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileNotCreative != null)
                    {
                        __result__ = DTFWhileNotCreative(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 26:
                if (init)
                {
                    if (DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFWhileTargetNotInRange != null)
                        {
                            __result__ = DTFWhileTargetNotInRange(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileTargetNotInRange != null)
                    {
                        __result__ = DTFWhileTargetNotInRange(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 25:
                if (init)
                {
                    if (DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFWhileTargetInRange != null)
                        {
                            __result__ = DTFWhileTargetInRange(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileTargetInRange != null)
                    {
                        __result__ = DTFWhileTargetInRange(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 22:
                if (init)
                {
                    if (DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFWhileHealth != null)
                        {
                            __result__ = DTFWhileHealth(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileHealth != null)
                    {
                        __result__ = DTFWhileHealth(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 24:
                if (init)
                {
                    if (DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running)
                    {
                        __result__ = BehaveResult.Running;
                    }
                    else
                    {
                        if (DTFWhileNotHealth != null)
                        {
                            __result__ = DTFWhileNotHealth(sender);
                        }
                        else
                        {
                            __result__ = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if (DTFWhileNotHealth != null)
                    {
                        __result__ = DTFWhileNotHealth(sender);
                    }
                    else
                    {
                        __result__ = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            // An unknown id logs an error and gives Failure. The decorator nodes in this class
            // treat a decorator Failure as a skip and report Success to their parent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                __result__ = BehaveResult.Failure;
                break;
        }
        // Parameters are back to their defaults before the debug override check below runs.
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        this.activeID = -1;

        // Only action ids are checked for a debugger override by action name. The forwards above
        // have already run, so their effects stay; only the returned value changes.
        if (BLBehaviourLibraryEpic.IsAction(id))
        {
            string Name = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
            if (Debugging.HasOverride(sender, Name))
            {
                return Debugging.GetOverride(sender, Name);
            }
        }

        return __result__;
    }
    /// <summary>
    /// Resets one node id. If a reset forward is registered, it is called and the method returns at
    /// once. Otherwise, including for unknown ids, sender.ActiveAgent.Reset is called. Unlike
    /// TickAgent, an unknown id logs no error.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            // Each listed id that has a reset forward clears activeID after calling it and returns
            // without reaching the agent fallback.
            case 13:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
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
            case 16:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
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
            case 4:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 9:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 3:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 14:
                if (ARFStartAnimationOnce != null)
                {
                    ARFStartAnimationOnce(sender);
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
            case 21:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 22:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when the id has no reset forward or is not listed above.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores a delegate in the init slot for a known id and returns true. Unknown ids return false
    /// and change nothing. Passing null empties the slot, after which TickAgent skips the init step
    /// for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13:
                AIFStartAnimation = init;
                break;
            case 15:
                AIFStop = init;
                break;
            case 16:
                AIFWait = init;
                break;
            case 17:
                AIFWalkRandomDir = init;
                break;
            case 2:
                AIFAttack = init;
                break;
            case 10:
                AIFSeekTarget = init;
                break;
            case 6:
                AIFEvadeTarget = init;
                break;
            case 4:
                AIFDieEffect = init;
                break;
            case 9:
                AIFNotifyDeath = init;
                break;
            case 1:
                AIFAdjustExperience = init;
                break;
            case 3:
                AIFDestroy = init;
                break;
            case 14:
                AIFStartAnimationOnce = init;
                break;
            case 19:
                DIFDuration = init;
                break;
            case 21:
                DIFWhileAlive = init;
                break;
            case 23:
                DIFWhileNotCreative = init;
                break;
            case 26:
                DIFWhileTargetNotInRange = init;
                break;
            case 25:
                DIFWhileTargetInRange = init;
                break;
            case 22:
                DIFWhileHealth = init;
                break;
            case 24:
                DIFWhileNotHealth = init;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Uses the same id table as SetInitForward. A null here makes TickAgent fall back to
    /// sender.ActiveAgent.Tick for that id.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13:
                ATFStartAnimation = tick;
                break;
            case 15:
                ATFStop = tick;
                break;
            case 16:
                ATFWait = tick;
                break;
            case 17:
                ATFWalkRandomDir = tick;
                break;
            case 2:
                ATFAttack = tick;
                break;
            case 10:
                ATFSeekTarget = tick;
                break;
            case 6:
                ATFEvadeTarget = tick;
                break;
            case 4:
                ATFDieEffect = tick;
                break;
            case 9:
                ATFNotifyDeath = tick;
                break;
            case 1:
                ATFAdjustExperience = tick;
                break;
            case 3:
                ATFDestroy = tick;
                break;
            case 14:
                ATFStartAnimationOnce = tick;
                break;
            case 19:
                DTFDuration = tick;
                break;
            case 21:
                DTFWhileAlive = tick;
                break;
            case 23:
                DTFWhileNotCreative = tick;
                break;
            case 26:
                DTFWhileTargetNotInRange = tick;
                break;
            case 25:
                DTFWhileTargetInRange = tick;
                break;
            case 22:
                DTFWhileHealth = tick;
                break;
            case 24:
                DTFWhileNotHealth = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    /// <summary>
    /// Uses the same id table. A null here sends ResetAgent for that id to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13:
                ARFStartAnimation = reset;
                break;
            case 15:
                ARFStop = reset;
                break;
            case 16:
                ARFWait = reset;
                break;
            case 17:
                ARFWalkRandomDir = reset;
                break;
            case 2:
                ARFAttack = reset;
                break;
            case 10:
                ARFSeekTarget = reset;
                break;
            case 6:
                ARFEvadeTarget = reset;
                break;
            case 4:
                ARFDieEffect = reset;
                break;
            case 9:
                ARFNotifyDeath = reset;
                break;
            case 1:
                ARFAdjustExperience = reset;
                break;
            case 3:
                ARFDestroy = reset;
                break;
            case 14:
                ARFStartAnimationOnce = reset;
                break;
            case 19:
                DRFDuration = reset;
                break;
            case 21:
                DRFWhileAlive = reset;
                break;
            case 23:
                DRFWhileNotCreative = reset;
                break;
            case 26:
                DRFWhileTargetNotInRange = reset;
                break;
            case 25:
                DRFWhileTargetInRange = reset;
                break;
            case 22:
                DRFWhileHealth = reset;
                break;
            case 24:
                DRFWhileNotHealth = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Hands each of the 19 node ids, with its handler name, to the three-argument ReflectForwards
    /// overload; a null target does nothing. The 12 names ending in Action belong to ids with A
    /// slots, and the 7 ending in Decorator to ids with D slots.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 13, "StartAnimationAction");
            ReflectForwards(target, 15, "StopAction");
            ReflectForwards(target, 16, "WaitAction");
            ReflectForwards(target, 17, "WalkRandomDirAction");
            ReflectForwards(target, 2, "AttackAction");
            ReflectForwards(target, 10, "SeekTargetAction");
            ReflectForwards(target, 6, "EvadeTargetAction");
            ReflectForwards(target, 4, "DieEffectAction");
            ReflectForwards(target, 9, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 3, "DestroyAction");
            ReflectForwards(target, 14, "StartAnimationOnceAction");
            ReflectForwards(target, 19, "DurationDecorator");
            ReflectForwards(target, 21, "WhileAliveDecorator");
            ReflectForwards(target, 23, "WhileNotCreativeDecorator");
            ReflectForwards(target, 26, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 25, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 22, "WhileHealthDecorator");
            ReflectForwards(target, 24, "WhileNotHealthDecorator");
        }
    }
    /// <summary>
    /// Passes each of the 57 forward slots, three per node id, by reference to
    /// Resources.ClearDelegate together with target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);

        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);

        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);

        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);

        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);

        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);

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

        Resources.ClearDelegate(ref AIFStartAnimationOnce, target);
        Resources.ClearDelegate(ref ATFStartAnimationOnce, target);
        Resources.ClearDelegate(ref ARFStartAnimationOnce, target);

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
    #endregion
    #region Tick/Reset
    /// <summary>
    /// Root node, a two-step sequence in which idx0 selects Tick1 or Tick14. A Success from a step
    /// advances idx0 and returns Running, so the next step runs on the next Tick call; a Failure
    /// resets the node and fails. Example: Tick1 succeeds, so idx0 becomes 1 and the call returns
    /// Running. On the next call Tick14 succeeds, idx0 reaches 2, Reset0 runs and the result is
    /// Success.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        // Each TickN sets rstN first. ResetN returns at once while rstN is false, so resetting a
        // branch that never ran skips its ResetAgent and subtree Reset calls.
        rst0 = true;
        SetActiveComponent( 0 );
        BehaveResult result;
        // Every node opens with this check. When the debugger reports a break here and sender was
        // plugged, sender is unplugged and this tick stops with Running. On the next tick Plugged
        // is already false, so the node runs past the break.
        if (Debugging.ShouldBreak(this, 0)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick14(sender); break;
            // idx0 is reset as soon as it reaches 2, so this case, if ever reached, resets the
            // node and returns Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        // Running from a step falls through this switch and is returned as Running without moving
        // idx0.
        switch (result)
        {
            case BehaveResult.Success:
                // The step that just succeeded is not reset here, but Reset0 resets both steps
                // once the sequence ends.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                break;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets idx0 back to 0 and resets both steps, then drops rst0. Each step does its own work only
    /// if it ran since its last reset.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        rst0 = false;
    }
    /// <summary>
    /// Decorator node for id 21 around Tick2. On decorator Success the child is ticked and its
    /// finished result ends this node. On decorator Failure the node resets and returns Success,
    /// skipping the child. On Running the child is ticked, but the node keeps returning Running.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent( 1 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 1)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        // Goes through sender, so sender's forwards or agent handle id 21. init1 is true on the
        // first tick after a reset.
        result = sender.TickAgent(21, init1, sender, string.Empty, 0f);
        // Recorded on sender right after the decorator call and before the child runs, so a
        // failing decorator is also recorded.
        sender.LastTickedDecorator = 21;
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
                }
                // Child still running: init1 is cleared so the next decorator call passes
                // init=false.
                init1 = false;
                return BehaveResult.Running;
            // Decorator Failure becomes Success for the parent. This lets the root sequence go on
            // to Tick14 instead of failing.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // Any other decorator result, Running included. The child still ticks, but its outcome
            // never ends this node. A finished child is reset alone, so it starts over next tick
            // while the decorator keeps running. Example: the decorator returns Running and Tick2
            // returns Success, so Reset2 runs and Tick1 returns Running.
            default:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init1 back to true, resets decorator 21 through sender.ResetAgent, then resets the
    /// child. The whole method is skipped if the node has not ticked since its last reset.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(21, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Sequence of Tick3 then Tick13, using idx2 the same way Tick0 uses idx0. Its Success or
    /// Failure is what decorator 21 passes up when it succeeded.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent( 2 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 2)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        switch (idx2)
        {
            case 0: result = Tick3(sender); break;
            case 1: result = Tick13(sender); break;
            default: Reset2(sender); return BehaveResult.Success;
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
                break;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        // idx2 returns to 0, so a restarted Tick1 begins again at Tick3.
        idx2 = 0;
        Reset3(sender);
        Reset13(sender);
        rst2 = false;
    }
    /// <summary>
    /// Decorator 23 around the inner sequence Tick4, with the same Success, Failure and Running
    /// handling as Tick1.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent( 3 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 3)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        // Called with an empty string and 0, the same values Reset3 passes to ResetAgent.
        result = sender.TickAgent(23, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 23;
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
                }
                init3 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            default:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }
    void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Sequence of Tick5 then Tick7. A decorator Failure in a step maps to Success, so a step whose
    /// decorator fails still moves the sequence to its next step. Example: decorator 26 fails, so
    /// Tick5 returns Success, idx4 becomes 1, and the next call ticks Tick7.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent( 4 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 4)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        switch (idx4)
        {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick7(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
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
                break;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset4(Tree sender)
    {
        if (!rst4) { return; }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    /// <summary>
    /// Decorator 26 around subtree ref6, passing 12f as the float parameter here and in Reset5.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent( 5 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 5)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = sender.TickAgent(26, init5, sender, string.Empty, 12f);
        sender.LastTickedDecorator = 26;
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
                }
                init5 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
            // Decorator 26 still running: ref6 ticks every time, and a ref6 that finishes is reset
            // by Reset6 so it starts again on the next call.
            default:
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }
    void Reset5(Tree sender)
    {
        if (!rst5) { return; }
        init5 = true;
        // Uses the same float value as the tick call, so reset and tick forwards for id 26 see
        // matching parameters.
        sender.ResetAgent(26, sender, string.Empty, 12f);
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Leaf node that ticks ref6 with sender's agent, sender and data, so the subtree sends its own
    /// agent calls through the same sender. A finished subtree is reset at once; Running is passed
    /// up unchanged.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent( 6 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 6)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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
    /// Resets ref6 with sender's active agent and data, only if Tick6 ran since the last reset.
    /// </summary>
    void Reset6(Tree sender)
    {
        if (!rst6) { return; }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    /// <summary>
    /// Decorator 25 around the inner sequence Tick8, passing 12f as its float parameter on tick and
    /// on reset.
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent( 7 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 7)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = sender.TickAgent(25, init7, sender, string.Empty, 12f);
        sender.LastTickedDecorator = 25;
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
                }
                init7 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Decorator 25 failing makes Tick7 succeed, which ends Tick4's sequence with
                // Success on that call.
                Reset7(sender);
                return BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return BehaveResult.Running;
        }
    }
    void Reset7(Tree sender)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent(25, sender, string.Empty, 12f);
        Reset8(sender);
        rst7 = false;
    }
    /// <summary>
    /// Sequence of decorator nodes Tick9 and Tick11, advanced through idx8 in the same way as
    /// Tick0.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent( 8 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 8)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        switch (idx8)
        {
            case 0: result = Tick9(sender); break;
            case 1: result = Tick11(sender); break;
            default: Reset8(sender); return BehaveResult.Success;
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
                break;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset8(Tree sender)
    {
        if (!rst8) { return; }
        // idx8 returns to 0, and both decorators below get their init flags back through their own
        // resets.
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }
    /// <summary>
    /// Decorator 22 around ref10, passing 0.2f as its float parameter on tick and on reset.
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent( 9 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 9)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        // init9 is true only on the first tick since Reset9, or since construction.
        result = sender.TickAgent(22, init9, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 22;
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
                }
                init9 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Success;
            default:
                switch (Tick10(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset10(sender);
                        break;
                }
                init9 = false;
                return BehaveResult.Running;
        }
    }
    void Reset9(Tree sender)
    {
        if (!rst9) { return; }
        init9 = true;
        sender.ResetAgent(22, sender, string.Empty, 0.2f);
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Ticks ref10 the same way Tick6 ticks ref6, resetting it as soon as it succeeds or fails.
    /// </summary>
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent( 10 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 10)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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
    void Reset10(Tree sender)
    {
        if (!rst10) { return; }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    /// <summary>
    /// Decorator 24 around ref12, passing 0.2f as its float parameter on tick and on reset.
    /// </summary>
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent( 11 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 11)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = sender.TickAgent(24, init11, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 24;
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
                }
                init11 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Decorator 24 failing makes this final step of Tick8 succeed, so Tick8 finishes
                // with Success on that call.
                Reset11(sender);
                return BehaveResult.Success;
            default:
                switch (Tick12(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset12(sender);
                        break;
                }
                init11 = false;
                return BehaveResult.Running;
        }
    }
    void Reset11(Tree sender)
    {
        if (!rst11) { return; }
        init11 = true;
        sender.ResetAgent(24, sender, string.Empty, 0.2f);
        Reset12(sender);
        rst11 = false;
    }
    /// <summary>
    /// Ticks ref12 with sender's agent and data, and resets it once it finishes.
    /// </summary>
    BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent( 12 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 12)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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
    void Reset12(Tree sender)
    {
        if (!rst12) { return; }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    /// <summary>
    /// Second step of the Tick2 sequence. It ticks ref13, an object separate from ref6 even though
    /// both are of the same class.
    /// </summary>
    BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent( 13 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 13)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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
    void Reset13(Tree sender)
    {
        if (!rst13) { return; }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    /// <summary>
    /// Second step of the root sequence. It is reached only after Tick1 succeeded, which includes
    /// the case where decorator 21 failed and Tick1 reported Success.
    /// </summary>
    BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent( 14 );
        BehaveResult result;
        if (Debugging.ShouldBreak(this, 14)) {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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
    /// Called from Reset0 after Reset1, so the branch under Tick1 is cleared before ref14.
    /// </summary>
    void Reset14(Tree sender)
    {
        if (!rst14) { return; }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }
    #endregion
    /// <summary>
    /// Node progress state. idxN is the current step of sequence node N, and rstN marks that node N
    /// has ticked since its last reset. All fields start at 0 and false, so the first Tick begins
    /// at the first step and the first reset does nothing.
    /// </summary>
    int idx0;
    bool rst0;
    bool rst1;
    int idx2;
    bool rst2;
    bool rst3;
    int idx4;
    bool rst4;
    bool rst5;
    bool rst6;
    bool rst7;
    int idx8;
    bool rst8;
    bool rst9;
    bool rst10;
    bool rst11;
    bool rst12;
    bool rst13;
    bool rst14;
}
