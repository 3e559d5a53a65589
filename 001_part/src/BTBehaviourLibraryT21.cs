/*
 * Runs a fixed behaviour tree for one agent and also routes action and decorator IDs to their
 * handlers. Tick stores the agent and data, then walks Tick0 through Tick8: a two-step sequence
 * whose steps are each guarded by a decorator, the first wrapping subtree ref2, the second
 * wrapping a further two-step sequence of decorator-guarded subtrees ref6 and ref8. Decorator
 * calls go through sender.TickAgent and sender.ResetAgent, which in this class choose a registered
 * forward delegate, else a BABehaviourLibrary_BehaviourImpl method, else the agent. The rst flags
 * mark nodes ticked since their last reset, so resets only unwind touched nodes; a Reset requested
 * mid-tick waits until Tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// BTBehaviourLibraryT21: MOB/HugoAgressive
/// </summary>
public class BTBehaviourLibraryT21 : Tree
{
    /// <summary>
    /// Float argument of the handler call in progress; TickAgent and ResetAgent set it before
    /// dispatch and put it back to 0 afterwards, so a handler reads it through ActiveFloatParameter
    /// only during its own call.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent of the Tick or Reset in progress; both this and activeData are null outside those
    /// calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Subtree exposed through ActiveReferenceTree; SetActiveComponent points it at ref2, ref6 or
    /// ref8 when node 2, 6 or 8 becomes active and sets it to null for every other node.
    /// </summary>
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Node number last passed to SetActiveComponent, -1 before the first tick; it is not cleared
    /// when a tick ends.
    /// </summary>
    private int 	activeComponent = -1;
    /// <summary>
    /// Resources.Time sampled at the start of each Tick, before any node runs.
    /// </summary>
    private float 	lastTickTime = 0;
    /// <summary>
    /// ID of the action or decorator that TickAgent or ResetAgent is dispatching right now, -1 when
    /// neither is.
    /// </summary>
    private int   	activeID = -1;
    /// <summary>
    /// Holds whichever of lastTickedAction or lastTickedDecorator was assigned most recently, as an
    /// int.
    /// </summary>
    private int   	lastTicked = 0;
    private string  activeStringParameter = String.Empty;
    private BLBehaviourLibrary.ContextType  activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType   lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// True only while Tick is walking the nodes; Reset checks it to decide whether to defer
    /// itself.
    /// </summary>
    private bool 	tickActive = false;
    /// <summary>
    /// Set when Reset arrives during a tick; Tick calls Reset again once tickActive is false, and
    /// that call clears the flag.
    /// </summary>
    private bool    resetRequest = false;
    /// <summary>
    /// The init flag of the most recent TickAgent call, exposed as TickInit; TickAgent does not
    /// clear it when it returns.
    /// </summary>
    private bool 	init = false;
    /// <summary>
    /// Forward delegates, three per handled ID: the IF field runs when TickAgent gets init true,
    /// the TF field runs on every tick, and the RF field runs on reset. Names starting with A
    /// belong to actions and with D to decorators. A null field makes TickAgent and ResetAgent fall
    /// back to the agent's own methods.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward AIFSeekTarget = null;
    private TickForward ATFSeekTarget = null;
    private ResetForward ARFSeekTarget = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFEvadeTarget = null;
    private TickForward ATFEvadeTarget = null;
    private ResetForward ARFEvadeTarget = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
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
    /// Cursor of the sequence in Tick0: 0 runs Tick1, 1 runs Tick3; Reset0 puts it back to 0.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// An rst flag is true once its node has been ticked and stays true until that node's Reset
    /// method runs. Each Reset method returns at once while its flag is false, so untouched nodes
    /// never reach their handlers or subtrees on reset.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// An init flag is passed as the init argument for the decorator in the matching Tick method.
    /// It is true until that node's first tick and goes back to true in the node's Reset method.
    /// </summary>
    private bool init1 = true; private bool rst1 = false;
    /// <summary>
    /// Subtree instances are created here with their parameterless constructors and kept for the
    /// tree's whole life; Tick2, Tick6 and Tick8 tick them with the sender and the sender's
    /// ActiveAgent and ActiveData.
    /// </summary>
    private bool rst2 = false; private BTBehaviourLibraryT26 ref2 = new BTBehaviourLibraryT26();
    private bool init3 = true; private bool rst3 = false;
    /// <summary>
    /// Cursor of the inner sequence in Tick4: 0 runs Tick5, 1 runs Tick7; Reset4 puts it back to 0.
    /// </summary>
    private int idx4 = 0;
    private bool rst4 = false;
    private bool init5 = true; private bool rst5 = false;
    private bool rst6 = false; private BTBehaviourLibraryT23 ref6 = new BTBehaviourLibraryT23();
    private bool init7 = true; private bool rst7 = false;
    private bool rst8 = false; private BTBehaviourLibraryT25 ref8 = new BTBehaviourLibraryT25();

    /// <summary>
    /// Constructor for BTBehaviourLibraryT21
    /// Initialize is called internally by the constructor
    /// </summary>
    internal BTBehaviourLibraryT21(IAgent agent, bool reflectAgent)
    {
        // Core.Init runs before base.Init(agent); with reflectAgent true the agent is then handed
        // to ReflectForwards. The BABehaviourLibrary_BehaviourImpl overload passes false, and such
        // an agent is still reached through the casts in TickAgent and ResetAgent.
        Behave.Runtime.Core.Init(); if (resetRequest) { }
        base.Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }

    /// <summary>
    /// Constructor for BTBehaviourLibraryT21
    /// </summary>
    internal BTBehaviourLibraryT21(IAgent agent) : this(agent, true) { }
    /// <summary>
    /// Constructor for BTBehaviourLibraryT21
    /// </summary>
    internal BTBehaviourLibraryT21(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) { }
    /// <summary>
    /// Constructor for BTBehaviourLibraryT21, to be used as a reference tree
    /// </summary>
    internal BTBehaviourLibraryT21()
    {
        // This overload skips base.Init and ReflectForwards; this class builds its own subtrees
        // (ref2, ref6, ref8) with their parameterless constructors and hands each one the agent on
        // every Tick call.
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Reports the enum type whose values name the actions this library dispatches.
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }

    public override bool TickActive { get { return tickActive; } }

    /// <summary>
    /// Stored as the enum but exposed as an int; Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }

    /// <summary>
    /// The tickrate at which the BehaviourTree is updated
    /// </summary>
    public override float Frequency { get { return 5; } }

    /// <summary>
    /// The ID identifying the active Action or Decorator
    /// </summary>
    public override int ActiveID { get { return activeID; } }

    /// <summary>
    /// The string parameter for the active Action
    /// </summary>
    public override string ActiveStringParameter { get { return activeStringParameter; } }

    /// <summary>
    /// The float parameter for the active Action or Decorator
    /// </summary>
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    /// <summary>
    /// The IAgent that invoked the current Tick
    /// </summary>
    public override IAgent ActiveAgent { get { return activeAgent; } }

    /// <summary>
    /// The data object that was passed in the current Tick
    /// </summary>
    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// The lastTicked decorator or action
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// The lastTicked action
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }

    /// <summary>
    /// The lastTicked decorator
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    /// <summary>
    /// The time at which the BehaviourTree was initiated
    /// In case of a subtree this would be the time of the parent tree tick
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// Name of the tree: MOB/HugoAgressive
    /// </summary>
    public override string Name { get { return "MOB/HugoAgressive"; } }

    /// <summary>
    /// Returns the fixed tree name, so a printed tree shows its name instead of its type.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// The ID of the active Action or Decorator
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// Exposes the init flag of the latest TickAgent call, letting a handler tell a node's first
    /// tick from later ones.
    /// </summary>
    public override bool TickInit { get { return init; } }

    /// <summary>
    /// Non-null only while node 2, 6 or 8 was the last one passed to SetActiveComponent.
    /// </summary>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 284; } }

    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// No debug data or serialized asset comes with this tree; both getters return constants.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// Always reports true; any assigned value is discarded.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records which node of Tick0 to Tick8 is running and exposes the matching subtree, if any.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        // Node numbers here are the positions of Tick0 to Tick8, not action or decorator IDs; only
        // the three subtree nodes map to a reference tree.
        switch (id)
        {
            case 6: activeReferenceTree = ref6; break;
            case 8: activeReferenceTree = ref8; break;
            case 2: activeReferenceTree = ref2; break;
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Entry point for one tick: it stores the call context, walks the nodes through Tick0 and
    /// returns that node's result.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The stored agent and data are what ActiveAgent and ActiveData report while the walk
        // runs.
        tickActive = true; activeAgent = agent; activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time; BehaveResult res = Tick0(sender);
        // State is cleared before the deferred reset, so Reset sees tickActive false and runs at
        // once instead of deferring again.
        activeData = null; activeAgent = null; tickActive = false; if (resetRequest) Reset(agent, sender, data);
        return res;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset that arrives during a tick only sets resetRequest; Tick performs it after the
        // walk ends, so node state is not torn down mid-walk.
        if (tickActive) { resetRequest = true; return; } resetRequest = false;
        activeAgent = agent; activeData = data;
        // Reset0 cascades through every node ticked since the last reset, resetting subtrees and
        // calling ResetAgent for the decorators that ran.
        Reset0(sender);
        activeData = null; activeAgent = null; lastTickedAction = BLBehaviourLibrary.ActionType.Unknown; lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown; activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Executes the tick-impl for the indicated Action
    /// </summary>
    /// <returns>True if the Action has been completed in a single frame</returns>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Success is only a starting value; every handled case overwrites it and the default case
        // sets Failure.
        BehaveResult result = BehaveResult.Success;
         // The ID, init flag and parameters are stored so handlers can read them through ActiveID,
         // TickInit, ActiveStringParameter and ActiveFloatParameter.
         activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        // Each case follows one order. On init, it calls the init forward if set, else the impl
        // Init method if the agent is a BABehaviourLibrary_BehaviourImpl; a Running result there
        // ends the call with Running and skips the tick step. Then it calls the tick forward if
        // set, else the impl Tick method, else the agent's generic Tick. Example: ID 58 with init
        // true on an impl agent with no forwards runs InitWhileTargetNotInRangeDecorator, then
        // TickWhileTargetNotInRangeDecorator, in the same call.
        switch (id)
        {
            // A break inside the nested if leaves the whole switch, which is how a Running init
            // result skips the tick step.
            case 29: //Action0 - Stop
                {
                    if (init) {
                        if (AIFStop != null) { if (AIFStop(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    // The generic agent fallback exists only for the tick step; an agent that is
                    // neither forwarded nor an impl gets no init call.
                    if (ATFStop != null) result = ATFStop(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 33: //Action1 - Wait
                {
                    if (init) {
                        if (AIFWait != null) { if (AIFWait(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (ATFWait != null) result = ATFWait(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 27: //Action2 - StartAnimation
                {
                    if (init) {
                        if (AIFStartAnimation != null) { if (AIFStartAnimation(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 34: //Action3 - WalkRandomDir
                {
                    if (init) {
                        if (AIFWalkRandomDir != null) { if (AIFWalkRandomDir(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 24: //Action4 - SeekTarget
                {
                    if (init) {
                        if (AIFSeekTarget != null) { if (AIFSeekTarget(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorators use the same pattern as actions; the float the caller passes (10 for IDs
            // 58 and 54, 0.5 for 45 and 48 in this tree) reaches the handler through
            // ActiveFloatParameter.
            case 36: //Decorator0 - Duration
                {
                    if (init) {
                        if (DIFDuration != null) { if (DIFDuration(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (DTFDuration != null) result = DTFDuration(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 3: //Action5 - Attack
                {
                    if (init) {
                        if (AIFAttack != null) { if (AIFAttack(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (ATFAttack != null) result = ATFAttack(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12: //Action6 - EvadeTarget
                {
                    if (init) {
                        if (AIFEvadeTarget != null) { if (AIFEvadeTarget(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 58: //Decorator1 - WhileTargetNotInRange
                {
                    if (init) {
                        if (DIFWhileTargetNotInRange != null) { if (DIFWhileTargetNotInRange(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 54: //Decorator2 - WhileTargetInRange
                {
                    if (init) {
                        if (DIFWhileTargetInRange != null) { if (DIFWhileTargetInRange(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 45: //Decorator3 - WhileHealth
                {
                    if (init) {
                        if (DIFWhileHealth != null) { if (DIFWhileHealth(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (DTFWhileHealth != null) result = DTFWhileHealth(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 48: //Decorator4 - WhileNotHealth
                {
                    if (init) {
                        if (DIFWhileNotHealth != null) { if (DIFWhileNotHealth(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Running) { result = BehaveResult.Running; break; } }
                    }
                    if (DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender);
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                break;

            default:
                {
                    // Any ID outside the twelve handled ones is logged and fails the node.
                    Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                }
                break;
        }
        // Every path leaves the switch by break, so these call-scoped values are cleared even when
        // init returned Running; the init flag is left as it is.
        activeID = -1; activeStringParameter = String.Empty; activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets the indicated Action, only called for leaf-Actions
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // ID and parameters are stored for the reset handlers; there is no init flag on reset.
        activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        // A reset forward handles the whole reset and returns early, skipping the generic agent
        // Reset below. Without a forward, an impl agent gets its specific Reset method and then,
        // like any agent, the generic Reset.
        switch (id)
        {
            case 29: //Action0 - Stop
                {
                    if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }
                break;
            case 33: //Action1 - Wait
                {
                    if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                }
                break;
            case 27: //Action2 - StartAnimation
                {
                    if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;
            case 34: //Action3 - WalkRandomDir
                {
                    if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                }
                break;
            case 24: //Action4 - SeekTarget
                {
                    if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
                }
                break;
            case 36: //Decorator0 - Duration
                {
                    if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
                }
                break;
            case 3: //Action5 - Attack
                {
                    if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                }
                break;
            case 12: //Action6 - EvadeTarget
                {
                    if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                }
                break;
            case 58: //Decorator1 - WhileTargetNotInRange
                {
                    if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
                }
                break;
            case 54: //Decorator2 - WhileTargetInRange
                {
                    if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
                }
                break;
            case 45: //Decorator3 - WhileHealth
                {
                    if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
                }
                break;
            case 48: //Decorator4 - WhileNotHealth
                {
                    if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
                }
                break;
        }
        // Reached for impl agents, for other agents and for unknown IDs alike; unknown IDs are not
        // logged here, unlike in TickAgent.
        sender.ActiveAgent.Reset(sender);
        activeID = -1; activeStringParameter = String.Empty; activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the init delegate for a handled ID and returns true; for any other ID it stores
    /// nothing and returns false. Passing null clears the forward, so TickAgent falls back to the
    /// agent's methods.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 29: AIFStop = init; break;
            case 33: AIFWait = init; break;
            case 27: AIFStartAnimation = init; break;
            case 34: AIFWalkRandomDir = init; break;
            case 24: AIFSeekTarget = init; break;
            case 36: DIFDuration = init; break;
            case 3: AIFAttack = init; break;
            case 12: AIFEvadeTarget = init; break;
            case 58: DIFWhileTargetNotInRange = init; break;
            case 54: DIFWhileTargetInRange = init; break;
            case 45: DIFWhileHealth = init; break;
            case 48: DIFWhileNotHealth = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same twelve-ID table as SetInitForward, for the step TickAgent runs on every tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 29: ATFStop = tick; break;
            case 33: ATFWait = tick; break;
            case 27: ATFStartAnimation = tick; break;
            case 34: ATFWalkRandomDir = tick; break;
            case 24: ATFSeekTarget = tick; break;
            case 36: DTFDuration = tick; break;
            case 3: ATFAttack = tick; break;
            case 12: ATFEvadeTarget = tick; break;
            case 58: DTFWhileTargetNotInRange = tick; break;
            case 54: DTFWhileTargetInRange = tick; break;
            case 45: DTFWhileHealth = tick; break;
            case 48: DTFWhileNotHealth = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same twelve-ID table for reset forwards, which ResetAgent calls instead of the agent's own
    /// reset methods.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 29: ARFStop = reset; break;
            case 33: ARFWait = reset; break;
            case 27: ARFStartAnimation = reset; break;
            case 34: ARFWalkRandomDir = reset; break;
            case 24: ARFSeekTarget = reset; break;
            case 36: DRFDuration = reset; break;
            case 3: ARFAttack = reset; break;
            case 12: ARFEvadeTarget = reset; break;
            case 58: DRFWhileTargetNotInRange = reset; break;
            case 54: DRFWhileTargetInRange = reset; break;
            case 45: DRFWhileHealth = reset; break;
            case 48: DRFWhileNotHealth = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// For a non-null target, passes each of the twelve handled IDs to the ReflectForwards overload
    /// with a name matching the suffix of the Init, Tick and Reset methods that TickAgent and
    /// ResetAgent call on BABehaviourLibrary_BehaviourImpl; a null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 29, "StopAction");
            ReflectForwards(target, 33, "WaitAction");
            ReflectForwards(target, 27, "StartAnimationAction");
            ReflectForwards(target, 34, "WalkRandomDirAction");
            ReflectForwards(target, 24, "SeekTargetAction");
            ReflectForwards(target, 3, "AttackAction");
            ReflectForwards(target, 12, "EvadeTargetAction");
            ReflectForwards(target, 36, "DurationDecorator");
            ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 45, "WhileHealthDecorator");
            ReflectForwards(target, 48, "WhileNotHealthDecorator");
        }
    }

    /// <summary>
    /// Passes all 36 forward fields by reference, together with target, to Resources.ClearDelegate,
    /// so that helper can overwrite the stored delegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
    }

    /// <summary>
    /// Root node: a two-step sequence over Tick1 and Tick3 driven by idx0.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // rst0 marks the sequence for Reset0 before any child runs.
        rst0 = true; SetActiveComponent(0); BehaveResult result;
        // An idx0 outside 0 and 1 resets the sequence and counts as Success.
        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick3(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // A child success advances the cursor but returns Running, so the next child starts on
            // the next Tick. Example: tick 1, Tick1 succeeds, idx0 becomes 1, Running; tick 2,
            // Tick3 succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
            case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } break;
            // Any child failure fails the whole sequence and sends it back to the first child.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }

    private void Reset0(Tree sender)
    {
        // Resets children in order, each guarded by its own rst flag, then clears rst0.
        if (!rst0) return ; idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false; ;
    }

    private BehaveResult Tick1(Tree sender)
    {
        // Decorator 58 is ticked with float 10 and init1, which is true only on this node's first
        // tick since its last reset.
        rst1 = true; ; SetActiveComponent(1); BehaveResult res0 = sender.TickAgent(58, init1, sender, String.Empty, 10);
        // Records decorator 58 as the sender's last ticked decorator right after the call.
        sender.LastTickedDecorator = 58;
        // Decorator Success runs the subtree; its Success or Failure resets this node and is
        // passed up, and its Running keeps the node Running with init1 false. Decorator Failure
        // resets the node and reports Success, so the enclosing sequence moves on. Decorator
        // Running also ticks the subtree, but a finished subtree only resets the subtree and the
        // node stays Running, so the subtree restarts on the next tick.
        switch (res0)
        {
            case BehaveResult.Success: switch (Tick2(sender)) { case BehaveResult.Success: Reset1(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure; } init1 = false; break;
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
            default: switch (Tick2(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset2(sender); break; } init1 = false; return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }

    private void Reset1(Tree sender)
    {
        // Resets the decorator with the same ID and float as its tick, then resets the subtree.
        if (!rst1) return ; init1 = true; sender.ResetAgent(58, sender, String.Empty, 10);
        Reset2(sender);
        rst1 = false; ;
    }

    private BehaveResult Tick2(Tree sender)
    {
        // The subtree is ticked with the sender and the sender's agent and data, so it works on
        // the same agent as the enclosing walk.
        rst2 = true; SetActiveComponent(2); BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            // A finished subtree is reset here, so the next Tick2 starts it from the beginning.
            case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private void Reset2(Tree sender)
    {
        // Resets ref2 only if Tick2 ran since the last reset.
        if (!rst2) return ; ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst2 = false;
    }

    private BehaveResult Tick3(Tree sender)
    {
        // Same decorator pattern as Tick1, for decorator 54 with float 10, wrapping the inner
        // sequence Tick4 instead of a subtree.
        rst3 = true; ; SetActiveComponent(3); BehaveResult res0 = sender.TickAgent(54, init3, sender, String.Empty, 10);
        sender.LastTickedDecorator = 54;
        switch (res0)
        {
            case BehaveResult.Success: switch (Tick4(sender)) { case BehaveResult.Success: Reset3(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure; } init3 = false; break;
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
            // While decorator 54 is Running and the inner sequence finishes, only Reset4 runs,
            // putting idx4 back to 0 so the sequence repeats from Tick5.
            default: switch (Tick4(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset4(sender); break; } init3 = false; return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        // ResetAgent gets ID 54 and float 10, the same as the tick, before the inner sequence is
        // reset.
        if (!rst3) return ; init3 = true; sender.ResetAgent(54, sender, String.Empty, 10);
        Reset4(sender);
        rst3 = false; ;
    }

    private BehaveResult Tick4(Tree sender)
    {
        // Inner two-step sequence with the same cursor rules as Tick0: idx4 0 runs Tick5, 1 runs
        // Tick7.
        rst4 = true; SetActiveComponent(4); BehaveResult result;
        switch (idx4)
        {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick7(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            // Example: Tick5 succeeds, idx4 becomes 1 and Running is returned; on a later tick
            // Tick7 succeeds, idx4 becomes 2, Reset4 runs and Success goes up to Tick3.
            case BehaveResult.Success: idx4++; if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; } break;
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        // Resets both children, each guarded by its own rst flag, then clears rst4.
        if (!rst4) return ; idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false; ;
    }

    private BehaveResult Tick5(Tree sender)
    {
        // Decorator 45 with float 0.5 guards subtree ref6; a decorator Failure is reported as
        // Success, so Tick4 moves on to Tick7 on the next tick.
        rst5 = true; ; SetActiveComponent(5); BehaveResult res0 = sender.TickAgent(45, init5, sender, String.Empty, 0.5f);
        sender.LastTickedDecorator = 45;
        switch (res0)
        {
            case BehaveResult.Success: switch (Tick6(sender)) { case BehaveResult.Success: Reset5(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure; } init5 = false; break;
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
            // While decorator 45 is Running, a finished ref6 is reset and ticked again from the
            // start on the next tick.
            default: switch (Tick6(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset6(sender); break; } init5 = false; return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        // ResetAgent gets the same ID 45 and float 0.5 used for the tick.
        if (!rst5) return ; init5 = true; sender.ResetAgent(45, sender, String.Empty, 0.5f);
        Reset6(sender);
        rst5 = false; ;
    }

    private BehaveResult Tick6(Tree sender)
    {
        // Same as Tick2, for subtree ref6.
        rst6 = true; SetActiveComponent(6); BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private void Reset6(Tree sender)
    {
        // Resets ref6 only if Tick6 ran since the last reset.
        if (!rst6) return ; ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst6 = false;
    }

    private BehaveResult Tick7(Tree sender)
    {
        // Decorator 48 with float 0.5 guards subtree ref8; its Success completes the inner
        // sequence, after which Tick4 resets and succeeds.
        rst7 = true; ; SetActiveComponent(7); BehaveResult res0 = sender.TickAgent(48, init7, sender, String.Empty, 0.5f);
        sender.LastTickedDecorator = 48;
        switch (res0)
        {
            case BehaveResult.Success: switch (Tick8(sender)) { case BehaveResult.Success: Reset7(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure; } init7 = false; break;
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
            // While decorator 48 is Running, a finished ref8 is reset and ticked again from the
            // start on the next tick.
            default: switch (Tick8(sender)) { case BehaveResult.Success: case BehaveResult.Failure: Reset8(sender); break; } init7 = false; return BehaveResult.Running;
        }
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        // ResetAgent gets the same ID 48 and float 0.5 used for the tick.
        if (!rst7) return ; init7 = true; sender.ResetAgent(48, sender, String.Empty, 0.5f);
        Reset8(sender);
        rst7 = false; ;
    }

    private BehaveResult Tick8(Tree sender)
    {
        // Same as Tick2, for subtree ref8.
        rst8 = true; SetActiveComponent(8); BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    private void Reset8(Tree sender)
    {
        // Last link of the reset chain, which Reset0 reaches through Reset3, Reset4 and Reset7.
        if (!rst8) return ; ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst8 = false;
    }
}
