using System;

using Behave.Runtime;

/// <summary>
/// Generated behaviour tree named "PHENIX/PhenixBehaviour". The root sequence runs the WhileAlive
/// branch (node 1) and then reference tree ref14. Node 1 guards a sequence of the WhileNotCreative
/// branch (node 3) and then ref13. Node 3 guards a sequence of two branches: "fly to target while
/// out of range" (ref10), then "act while in range" (IfNotFlying leads to ref11, IfFlying leads to
/// ref12).
/// </summary>
public class BTBehaviourLibraryPrehistoricT36 : Tree {

    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    /// <summary>
    /// -1 means no component is being processed. SetActiveComponent overwrites it on every node
    /// tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 outside TickAgent/ResetAgent. Both methods set it to -1 again before returning.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Holds whichever of action or decorator ID was set last, because both setters write here.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick0 is running. Reset uses it to defer itself until the tick unwinds.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick. Tick honours it after Tick0 returns, so the subtree
    /// is never reset underneath a running tick.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Mirrors the init flag of the TickAgent call in progress and is exposed through TickInit.
    /// </summary>
    private bool init;

    // Action 10 - FlyAction
    // ----------------------

    private TickForward AIFFly;

    private TickForward ATFFly;

    private ResetForward ARFFly;

    // Action 13 - JumpAction
    // ----------------------

    private TickForward AIFJump;

    private TickForward ATFJump;

    private ResetForward ARFJump;

    // Action 19 - StartAnimationAction
    // --------------------------------

    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    // Action 7 - DragonSeekTargetAction
    // ---------------------------------

    private TickForward AIFDragonSeekTarget;

    private TickForward ATFDragonSeekTarget;

    private ResetForward ARFDragonSeekTarget;

    // Action 17 - SeekTargetAction
    // ----------------------------

    private TickForward AIFSeekTarget;

    private TickForward ATFSeekTarget;

    private ResetForward ARFSeekTarget;

    // Action 21 - StopFlyingAction
    // ----------------------------

    private TickForward AIFStopFlying;

    private TickForward ATFStopFlying;

    private ResetForward ARFStopFlying;

    // Action 20 - StopAction
    // ----------------------

    private TickForward AIFStop;

    private TickForward ATFStop;

    private ResetForward ARFStop;

    // Action 22 - WaitAction
    // ----------------------

    private TickForward AIFWait;

    private TickForward ATFWait;

    private ResetForward ARFWait;

    // Action 6 - DieEffectAction
    // --------------------------

    private TickForward AIFDieEffect;

    private TickForward ATFDieEffect;

    private ResetForward ARFDieEffect;

    // Action 15 - NotifyDeathAction
    // -----------------------------

    private TickForward AIFNotifyDeath;

    private TickForward ATFNotifyDeath;

    private ResetForward ARFNotifyDeath;

    // Action 1 - AdjustExperienceAction
    // ---------------------------------

    private TickForward AIFAdjustExperience;

    private TickForward ATFAdjustExperience;

    private ResetForward ARFAdjustExperience;

    // Action 5 - DestroyAction
    // ------------------------

    private TickForward AIFDestroy;

    private TickForward ATFDestroy;

    private ResetForward ARFDestroy;

    // Action 8 - EnableBreathAction
    // -----------------------------

    private TickForward AIFEnableBreath;

    private TickForward ATFEnableBreath;

    private ResetForward ARFEnableBreath;

    // Action 23 - WalkRandomDirAction
    // -------------------------------

    private TickForward AIFWalkRandomDir;

    private TickForward ATFWalkRandomDir;

    private ResetForward ARFWalkRandomDir;

    // Action 11 - FlyRandomDirAction
    // ------------------------------

    private TickForward AIFFlyRandomDir;

    private TickForward ATFFlyRandomDir;

    private ResetForward ARFFlyRandomDir;

    // Action 12 - FlyRandomDirHorisontalAction
    // ----------------------------------------

    private TickForward AIFFlyRandomDirHorisontal;

    private TickForward ATFFlyRandomDirHorisontal;

    private ResetForward ARFFlyRandomDirHorisontal;

    // Action 2 - AttackAction
    // -----------------------

    private TickForward AIFAttack;

    private TickForward ATFAttack;

    private ResetForward ARFAttack;

    // Action 3 - AttackSnowballsAction
    // --------------------------------

    private TickForward AIFAttackSnowballs;

    private TickForward ATFAttackSnowballs;

    private ResetForward ARFAttackSnowballs;

    // Action 9 - EvadeTargetAction
    // ----------------------------

    private TickForward AIFEvadeTarget;

    private TickForward ATFEvadeTarget;

    private ResetForward ARFEvadeTarget;

    // Decorator 29 - IfRandomDecorator
    // --------------------------------

    private TickForward DIFIfRandom;

    private TickForward DTFIfRandom;

    private ResetForward DRFIfRandom;

    // Decorator 28 - IfNotFlyingDecorator
    // -----------------------------------

    private TickForward DIFIfNotFlying;

    private TickForward DTFIfNotFlying;

    private ResetForward DRFIfNotFlying;

    // Decorator 26 - IfFlyingDecorator
    // --------------------------------

    private TickForward DIFIfFlying;

    private TickForward DTFIfFlying;

    private ResetForward DRFIfFlying;

    // Decorator 30 - IfTargetHighDecorator
    // ------------------------------------

    private TickForward DIFIfTargetHigh;

    private TickForward DTFIfTargetHigh;

    private ResetForward DRFIfTargetHigh;

    // Decorator 27 - IfGroundedDecorator
    // ----------------------------------

    private TickForward DIFIfGrounded;

    private TickForward DTFIfGrounded;

    private ResetForward DRFIfGrounded;

    // Decorator 25 - DurationDecorator
    // --------------------------------

    private TickForward DIFDuration;

    private TickForward DTFDuration;

    private ResetForward DRFDuration;

    // Decorator 31 - WhileAliveDecorator
    // ----------------------------------

    private TickForward DIFWhileAlive;

    private TickForward DTFWhileAlive;

    private ResetForward DRFWhileAlive;

    // Decorator 33 - WhileNotCreativeDecorator
    // ----------------------------------------

    private TickForward DIFWhileNotCreative;

    private TickForward DTFWhileNotCreative;

    private ResetForward DRFWhileNotCreative;

    // Decorator 36 - WhileTargetNotInRangeDecorator
    // ---------------------------------------------

    private TickForward DIFWhileTargetNotInRange;

    private TickForward DTFWhileTargetNotInRange;

    private ResetForward DRFWhileTargetNotInRange;

    // Decorator 35 - WhileTargetInRangeDecorator
    // ------------------------------------------

    private TickForward DIFWhileTargetInRange;

    private TickForward DTFWhileTargetInRange;

    private ResetForward DRFWhileTargetInRange;

    /// <summary>
    /// Construct a new BTBehaviourLibraryPrehistoricT36 object
    /// </summary>
    /// <param name="agent">The agent that will use this instance, or null if the agent wil be used on multiple instances of this tree</param>
    /// <param name="reflectAgent">Whether to copy forwards from the agent, or to postpone this until later</param>
    internal BTBehaviourLibraryPrehistoricT36(IAgent agent, bool reflectAgent) {
        // Core.Init must run before any forwards are reflected. The parameterless constructor
        // calls it as well.
        Core.Init();
        Init(agent);
        if (reflectAgent) {
            // With reflectAgent false the forwards stay null, and TickAgent falls back to
            // sender.ActiveAgent.Tick until ReflectForwards is called.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Construct a new behaviour tree.
    /// </summary>
    /// <param name="agent">The agent that will use this instance, or null if the agent will be used on multiple instances of this tree</param>
    internal BTBehaviourLibraryPrehistoricT36(IAgent agent) : this(agent, true) {
    }

    // Init variables
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;

    // Local trees
    private BTBehaviourLibraryPrehistoricT42 ref10 = new BTBehaviourLibraryPrehistoricT42();
    private BTBehaviourLibraryPrehistoricT37 ref11 = new BTBehaviourLibraryPrehistoricT37();
    private BTBehaviourLibraryPrehistoricT38 ref12 = new BTBehaviourLibraryPrehistoricT38();
    private BTBehaviourLibraryPrehistoricT42 ref13 = new BTBehaviourLibraryPrehistoricT42();
    private BTBehaviourLibraryPrehistoricT39 ref14 = new BTBehaviourLibraryPrehistoricT39();

    /// <summary>
    /// Construct a new behaviour tree.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT36() {
        Core.Init();
    }

    /// <summary>
    /// Returns the available actions, or null if there are no settable actions
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
        }
    }

    /// <summary>
    /// Returns true iff tick active
    /// </summary>
    public override bool TickActive {
        get {
            return tickActive;
        }
    }

    /// <summary>
    /// Returns the active context
    /// </summary>
    public override int ActiveContext {
        get {
            return (int)activeContext;
        }
        set {
            activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
        }
    }

    /// <summary>
    /// Returns the desired tick frequency, or zero if ticked externally
    /// </summary>
    public override float Frequency {
        // Requested tick rate of 3 per unit of time, so the tree is not meant to be ticked every
        // frame.
        get {
            return 3.0f;
        }
    }

    /// <summary>
    /// Returns the ID of the active agent component, or -1 if there is not a current request
    /// Valid during Tick and Reset withing this tree only
    /// </summary>
    public override int ActiveID {
        get {
            return activeID;
        }
    }

    /// <summary>
    /// Returns the the parameter string passed to tick, or null if the string was null
    /// Valid during Tick and Reset withing this tree only
    /// </summary>
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }

    /// <summary>
    /// Returns the the parameter float passed to tick
    /// Valid during Tick and Reset withing this tree only
    /// </summary>
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }

    /// <summary>
    /// Returns the the agent passed to tick or reset
    /// Valid during Tick and Reset withing this tree only
    /// </summary>
    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }

    /// <summary>
    /// Returns the the data object passed to tick or reset
    /// Valid during Tick and Reset withing this tree only
    /// </summary>
    public override object ActiveData {
        get {
            return activeData;
        }
    }

    /// <summary>
    /// Returns the the last ticked structure ID, or -1 if reset
    /// </summary>
    public override int LastTicked {
        get {
            return lastTicked;
        }
    }

    /// <summary>
    /// Returns the the last ticked action structure ID, or Unknown if unavailable
    /// </summary>
    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        set {
            lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
            // Keeps LastTicked consistent with whichever of the two setters ran last.
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Returns the the last ticked decorator structure ID, or Unknown if unavailable
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
            // Overwrites any action ID stored in lastTicked, because the decorators set this after
            // every TickAgent call.
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Returns last tick time
    /// </summary>
    public override float LastTickTime {
        get {
            return lastTickTime;
        }
    }

    /// <summary>
    /// Returns the name of this tree
    /// </summary>
    public override string Name {
        get {
            return "PHENIX/PhenixBehaviour";
        }
    }

    /// <summary>
    /// Returns a textual representation of the name of this tree
    /// </summary>
    public override string ToString() {
        return Name;
    }

    /// <summary>
    /// Returns the ID of the component being processed in the current agent component, or -1 if there is not a current request
    /// Valid during all references to component functors
    /// </summary>
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }

    /// <summary>
    /// Returns true iff tick indicated first evaluation after node entry
    /// </summary>
    public override bool TickInit {
        get {
            return init;
        }
    }

    /// <summary>
    /// Returns the the active reference tree (previously set by SetActiveComponent)
    /// Valid during Tick and Reset withing this tree only
    /// </summary>
    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }

    /// <summary>
    /// Returns the size of the models data structure
    /// </summary>
    public override int DataSize {
        get {
            // Fixed size reported to the runtime. It is not derived from any field shown here.
            return 1368;
        }
    }

    /// <summary>
    /// Returns true iff this tree supports debug
    /// </summary>
    public override bool DebugAvailable {
        get {
            return false;
        }
    }

    /// <summary>
    /// Returns the data generated for storage in the asset folder to support tree comms
    /// </summary>
    public override byte[] AssetData {
        get {
            return null;
        }
    }

    /// <summary>
    /// Get or set whether the tree is plugged in
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }

    /// <summary>
    /// Sets the active component information for the current active structure
    /// </summary>
    /// <param name="id">The component ID to set it to</param>
    private void SetActiveComponent(int id) {
        // Set before the switch, so ActiveComponent is valid even for IDs that have no reference
        // tree.
        activeComponent = id;
        switch (id) {
            case 10:
                activeReferenceTree = ref10;
                break;
            case 11:
                activeReferenceTree = ref11;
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
            // Nodes 0 to 9 are sequences or decorators, not reference trees, so they clear the
            // active reference tree.
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Ticks the agent according to the API
    /// </summary>
    /// <param name="agent">The agent to be ticked</param>
    /// <param name="sender">The tree being ticked</param>
    /// <param name="data">The runtime-specific data to be passed to subsidiary nodes</param>
    /// <returns>The tick result</returns>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // Order matters here. The flag must be set before Tick0 so that any Reset called from
        // inside the tick is deferred rather than run re-entrantly.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Records the start time of this tick, not its end.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        // Context is cleared before the deferred reset. Reset installs the same agent and data
        // again itself.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Handles a Reset requested during Tick0. It runs only now that tickActive is false, so it
        // is not deferred a second time.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Allow the tree to reset any state it maintains
    /// </summary>
    /// <param name="agent">The agent to be ticked</param>
    /// <param name="sender">The tree being reset</param>
    /// <param name="data">The runtime-specific data to be passed to subsidiary nodes</param>
    public override void Reset(IAgent agent, Tree sender, object data) {
        // Called mid-tick, the reset is only recorded. Tick performs it after Tick0 returns.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless node 0 was ticked since its last reset, because rst0 guards
        // it.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Reset local variables
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Tick the specified component of the agent
    /// </summary>
    /// <param name="id">The ID of the agent component to be ticked</param>
    /// <param name="init">True if the tick indicates first evaluation after node entry</param>
    /// <param name="sender">The tree being ticked</param>
    /// <param name="stringParameter">The parameter string of the component to be ticked, or null</param>
    /// <param name="floatParameter">The parameter float of the component to be ticked</param>
    /// <returns>The tick result</returns>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        // Unreachable as the final value. Every case and the default assign result.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 10:
                // The init forward runs only on the first evaluation after node entry. If it
                // fails, the tick forward is skipped for this call. If it succeeds or runs, the
                // tick forward is still called in the same TickAgent call.
                if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFFly != null)
                    result = ATFFly(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 13:
                if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFJump != null)
                    result = ATFJump(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 19:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 7:
                if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDragonSeekTarget != null)
                    result = ATFDragonSeekTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 17:
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 21:
                if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStopFlying != null)
                    result = ATFStopFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 20:
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 22:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 6:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDieEffect != null)
                    result = ATFDieEffect(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 15:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFNotifyDeath != null)
                    result = ATFNotifyDeath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 1:
                if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFAdjustExperience != null)
                    result = ATFAdjustExperience(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 5:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFDestroy != null)
                    result = ATFDestroy(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 8:
                if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFEnableBreath != null)
                    result = ATFEnableBreath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 23:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFWalkRandomDir != null)
                    result = ATFWalkRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 11:
                if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFFlyRandomDir != null)
                    result = ATFFlyRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 12:
                if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFFlyRandomDirHorisontal != null)
                    result = ATFFlyRandomDirHorisontal(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 2:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFAttack != null)
                    result = ATFAttack(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 3:
                if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFAttackSnowballs != null)
                    result = ATFAttackSnowballs(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 9:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 29:
                if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfRandom != null)
                    result = DTFIfRandom(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 28:
                if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfNotFlying != null)
                    result = DTFIfNotFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 26:
                if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfFlying != null)
                    result = DTFIfFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 30:
                if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfTargetHigh != null)
                    result = DTFIfTargetHigh(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 27:
                if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFIfGrounded != null)
                    result = DTFIfGrounded(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 25:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 31:
                if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFWhileAlive != null)
                    result = DTFWhileAlive(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 33:
                if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFWhileNotCreative != null)
                    result = DTFWhileNotCreative(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 36:
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFWhileTargetNotInRange != null)
                    result = DTFWhileTargetNotInRange(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 35:
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if (DTFWhileTargetInRange != null)
                    result = DTFWhileTargetInRange(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // IDs not in this tree are logged and treated as Failure, so an enclosing sequence
            // resets.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Per-call context is cleared so that ActiveID, ActiveStringParameter and
        // ActiveFloatParameter are only valid inside the call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Reset the specified component of the agent
    /// </summary>
    /// <param name="id">The ID of the agent component to be reset</param>
    /// <param name="sender">The tree being reset</param>
    /// <param name="stringParameter">The parameter string of the component to be reset, or null</param>
    /// <param name="floatParameter">The parameter float of the component to be reset</param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 10:
                // With a bound reset forward the method returns early, and only activeID is
                // cleared on that path.
                if (ARFFly != null) {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFJump != null) {
                    ARFJump(sender);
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
            case 7:
                if (ARFDragonSeekTarget != null) {
                    ARFDragonSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if (ARFSeekTarget != null) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if (ARFStopFlying != null) {
                    ARFStopFlying(sender);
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
            case 22:
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFDieEffect != null) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 15:
                if (ARFNotifyDeath != null) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if (ARFAdjustExperience != null) {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFDestroy != null) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if (ARFEnableBreath != null) {
                    ARFEnableBreath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if (ARFFlyRandomDir != null) {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFFlyRandomDirHorisontal != null) {
                    ARFFlyRandomDirHorisontal(sender);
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
            case 3:
                if (ARFAttackSnowballs != null) {
                    ARFAttackSnowballs(sender);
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
            case 29:
                if (DRFIfRandom != null) {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 28:
                if (DRFIfNotFlying != null) {
                    DRFIfNotFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26:
                if (DRFIfFlying != null) {
                    DRFIfFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30:
                if (DRFIfTargetHigh != null) {
                    DRFIfTargetHigh(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if (DRFIfGrounded != null) {
                    DRFIfGrounded(sender);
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
            case 31:
                if (DRFWhileAlive != null) {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 33:
                if (DRFWhileNotCreative != null) {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 36:
                if (DRFWhileTargetNotInRange != null) {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 35:
                if (DRFWhileTargetInRange != null) {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached for unbound IDs and for IDs this tree does not know. The agent's generic Reset
        // receives them, with no error logged.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Set the functor of the specified structure (not necessarily a leaf node)
    /// </summary>
    /// <param name="id">The ID of the structure to set the functor of</param>
    /// <param name="init">The forward</param>
    /// <returns>True on success</returns>
    public override bool SetInitForward(int id, TickForward init) {
        // Accepts only IDs used in this tree. It returns false for anything else, so callers can
        // tell whether the forward was stored.
        switch (id) {
            case 10:
                AIFFly = init;
                break;
            case 13:
                AIFJump = init;
                break;
            case 19:
                AIFStartAnimation = init;
                break;
            case 7:
                AIFDragonSeekTarget = init;
                break;
            case 17:
                AIFSeekTarget = init;
                break;
            case 21:
                AIFStopFlying = init;
                break;
            case 20:
                AIFStop = init;
                break;
            case 22:
                AIFWait = init;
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
            case 8:
                AIFEnableBreath = init;
                break;
            case 23:
                AIFWalkRandomDir = init;
                break;
            case 11:
                AIFFlyRandomDir = init;
                break;
            case 12:
                AIFFlyRandomDirHorisontal = init;
                break;
            case 2:
                AIFAttack = init;
                break;
            case 3:
                AIFAttackSnowballs = init;
                break;
            case 9:
                AIFEvadeTarget = init;
                break;
            case 29:
                DIFIfRandom = init;
                break;
            case 28:
                DIFIfNotFlying = init;
                break;
            case 26:
                DIFIfFlying = init;
                break;
            case 30:
                DIFIfTargetHigh = init;
                break;
            case 27:
                DIFIfGrounded = init;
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
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Set the functor of the specified structure (not necessarily a leaf node)
    /// </summary>
    /// <param name="id">The ID of the structure to set the functor of</param>
    /// <param name="tick">The forward</param>
    /// <returns>True on success</returns>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
            case 10:
                ATFFly = tick;
                break;
            case 13:
                ATFJump = tick;
                break;
            case 19:
                ATFStartAnimation = tick;
                break;
            case 7:
                ATFDragonSeekTarget = tick;
                break;
            case 17:
                ATFSeekTarget = tick;
                break;
            case 21:
                ATFStopFlying = tick;
                break;
            case 20:
                ATFStop = tick;
                break;
            case 22:
                ATFWait = tick;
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
            case 8:
                ATFEnableBreath = tick;
                break;
            case 23:
                ATFWalkRandomDir = tick;
                break;
            case 11:
                ATFFlyRandomDir = tick;
                break;
            case 12:
                ATFFlyRandomDirHorisontal = tick;
                break;
            case 2:
                ATFAttack = tick;
                break;
            case 3:
                ATFAttackSnowballs = tick;
                break;
            case 9:
                ATFEvadeTarget = tick;
                break;
            case 29:
                DTFIfRandom = tick;
                break;
            case 28:
                DTFIfNotFlying = tick;
                break;
            case 26:
                DTFIfFlying = tick;
                break;
            case 30:
                DTFIfTargetHigh = tick;
                break;
            case 27:
                DTFIfGrounded = tick;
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
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Set the functor of the specified structure (not necessarily a leaf node)
    /// </summary>
    /// <param name="id">The ID of the structure to set the functor of</param>
    /// <param name="reset">The forward</param>
    /// <returns>True on success</returns>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
            case 10:
                ARFFly = reset;
                break;
            case 13:
                ARFJump = reset;
                break;
            case 19:
                ARFStartAnimation = reset;
                break;
            case 7:
                ARFDragonSeekTarget = reset;
                break;
            case 17:
                ARFSeekTarget = reset;
                break;
            case 21:
                ARFStopFlying = reset;
                break;
            case 20:
                ARFStop = reset;
                break;
            case 22:
                ARFWait = reset;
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
            case 8:
                ARFEnableBreath = reset;
                break;
            case 23:
                ARFWalkRandomDir = reset;
                break;
            case 11:
                ARFFlyRandomDir = reset;
                break;
            case 12:
                ARFFlyRandomDirHorisontal = reset;
                break;
            case 2:
                ARFAttack = reset;
                break;
            case 3:
                ARFAttackSnowballs = reset;
                break;
            case 9:
                ARFEvadeTarget = reset;
                break;
            case 29:
                DRFIfRandom = reset;
                break;
            case 28:
                DRFIfNotFlying = reset;
                break;
            case 26:
                DRFIfFlying = reset;
                break;
            case 30:
                DRFIfTargetHigh = reset;
                break;
            case 27:
                DRFIfGrounded = reset;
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
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Reflect functors from the target and use them in the tree
    /// </summary>
    /// <param name="target">If not null, the target of the functor references, otherwise null to remove references</param>
    public override void ReflectForwards(object target) {
        // A null target leaves every forward unchanged. ResetForwards is the way to remove them.
        if(target != null) {
            // The IDs here must match the IDs in the TickAgent, ResetAgent and Set*Forward
            // switches. A mismatch makes the forward bind to the wrong node.
            ReflectForwards(target, 10, "FlyAction");
            ReflectForwards(target, 13, "JumpAction");
            ReflectForwards(target, 19, "StartAnimationAction");
            ReflectForwards(target, 7, "DragonSeekTargetAction");
            ReflectForwards(target, 17, "SeekTargetAction");
            ReflectForwards(target, 21, "StopFlyingAction");
            ReflectForwards(target, 20, "StopAction");
            ReflectForwards(target, 22, "WaitAction");
            ReflectForwards(target, 6, "DieEffectAction");
            ReflectForwards(target, 15, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 5, "DestroyAction");
            ReflectForwards(target, 8, "EnableBreathAction");
            ReflectForwards(target, 23, "WalkRandomDirAction");
            ReflectForwards(target, 11, "FlyRandomDirAction");
            ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
            ReflectForwards(target, 2, "AttackAction");
            ReflectForwards(target, 3, "AttackSnowballsAction");
            ReflectForwards(target, 9, "EvadeTargetAction");
            ReflectForwards(target, 29, "IfRandomDecorator");
            ReflectForwards(target, 28, "IfNotFlyingDecorator");
            ReflectForwards(target, 26, "IfFlyingDecorator");
            ReflectForwards(target, 30, "IfTargetHighDecorator");
            ReflectForwards(target, 27, "IfGroundedDecorator");
            ReflectForwards(target, 25, "DurationDecorator");
            ReflectForwards(target, 31, "WhileAliveDecorator");
            ReflectForwards(target, 33, "WhileNotCreativeDecorator");
            ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
        }
    }

    /// <summary>
    /// Reset forwards in the tree
    /// </summary>
    /// <param name="target">The target of the functor references to reset</param>
    public override void ResetForwards(object target) {
        // Clears each forward only where it refers to target. Forwards bound to other objects are
        // kept.
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ARFFly, target);
        Resources.ClearDelegate(ref AIFJump, target);
        Resources.ClearDelegate(ref ATFJump, target);
        Resources.ClearDelegate(ref ARFJump, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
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
        Resources.ClearDelegate(ref AIFEnableBreath, target);
        Resources.ClearDelegate(ref ATFEnableBreath, target);
        Resources.ClearDelegate(ref ARFEnableBreath, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFAttackSnowballs, target);
        Resources.ClearDelegate(ref ATFAttackSnowballs, target);
        Resources.ClearDelegate(ref ARFAttackSnowballs, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref DIFIfRandom, target);
        Resources.ClearDelegate(ref DTFIfRandom, target);
        Resources.ClearDelegate(ref DRFIfRandom, target);
        Resources.ClearDelegate(ref DIFIfNotFlying, target);
        Resources.ClearDelegate(ref DTFIfNotFlying, target);
        Resources.ClearDelegate(ref DRFIfNotFlying, target);
        Resources.ClearDelegate(ref DIFIfFlying, target);
        Resources.ClearDelegate(ref DTFIfFlying, target);
        Resources.ClearDelegate(ref DRFIfFlying, target);
        Resources.ClearDelegate(ref DIFIfTargetHigh, target);
        Resources.ClearDelegate(ref DTFIfTargetHigh, target);
        Resources.ClearDelegate(ref DRFIfTargetHigh, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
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
    }

    // idx0 implements the sequence tick order, starting at zero
    private int idx0 = 0;
    // rst0 prevents the sequence being reset multiple times per tick
    private bool rst0 = false;
    // rst1 prevents decorator if been reset multiple times per tick
    private bool rst1 = false;
    // idx2 implements the sequence tick order, starting at zero
    private int idx2 = 0;
    // rst2 prevents the sequence being reset multiple times per tick
    private bool rst2 = false;
    // rst3 prevents decorator if been reset multiple times per tick
    private bool rst3 = false;
    // idx4 implements the sequence tick order, starting at zero
    private int idx4 = 0;
    // rst4 prevents the sequence being reset multiple times per tick
    private bool rst4 = false;
    // rst5 prevents decorator if been reset multiple times per tick
    private bool rst5 = false;
    // rst6 prevents decorator if been reset multiple times per tick
    private bool rst6 = false;
    // idx7 implements the sequence tick order, starting at zero
    private int idx7 = 0;
    // rst7 prevents the sequence being reset multiple times per tick
    private bool rst7 = false;
    // rst8 prevents decorator if been reset multiple times per tick
    private bool rst8 = false;
    // rst9 prevents decorator if been reset multiple times per tick
    private bool rst9 = false;
    // rst10 implements idempotency for the subtree used by component 10
    private bool rst10 = false;
    // rst11 implements idempotency for the subtree used by component 11
    private bool rst11 = false;
    // rst12 implements idempotency for the subtree used by component 12
    private bool rst12 = false;
    // rst13 implements idempotency for the subtree used by component 13
    private bool rst13 = false;
    // rst14 implements idempotency for the subtree used by component 14
    private bool rst14 = false;

    /// <summary>
    /// Ticks the sequence at node 0
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick0(Tree sender) {
        // Marks the subtree dirty so that the next Reset0 actually resets it. A reset then clears
        // the flag, which makes further resets no-ops.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        // Determine index of current node to tick
        switch (idx0) {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick14(sender);
                break;
            // An index past the end resets the sequence and counts as completed.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result) {
            case BehaveResult.Success:
                // Only one child runs per tick. After the first child succeeds the sequence
                // returns Running, and the second child runs on the next tick. Example: node 1
                // succeeds at tick 1 (Running), then ref14 succeeds at tick 2 (Success).
                idx0++;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any child failure resets the whole sequence, so it restarts from the first child
            // next time.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at node 0
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset0(Tree sender) {
        // The guard makes the reset idempotent. Nested resets reach the same node from several
        // paths in one tick without calling the agent twice.
        if(rst0) {
            idx0 = 0;
            Reset1(sender);
            Reset14(sender);
            rst0 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 1 of type WhileAliveDecorator
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // The decorator is evaluated on every tick, not only on entry. Its result decides whether
        // the child runs.
        BehaveResult result = sender.TickAgent(31, init1, sender, string.Empty, 0f);
        // Set after TickAgent, so LastTicked names this decorator even when the agent's tick ran
        // an action forward.
        sender.LastTickedDecorator = 31;
        switch(result) {
            case BehaveResult.Success:
                switch (Tick2(sender)) {
                    case BehaveResult.Success:
                        // The child's result is passed up, and the decorator resets so that it
                        // re-enters fresh next time.
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        // Stays false only while the branch keeps running, so the agent sees init
                        // as true just once per entry.
                        init1 = false;
                        return BehaveResult.Running;
                }
                break;
            // A failing decorator skips its branch and reports Success. The enclosing sequence
            // then moves on instead of failing. Example: once the creature is no longer alive,
            // node 1 returns Success and the root advances to ref14.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // A Running decorator still ticks its child. A finished child is reset and restarted,
            // so the decorator loops it for as long as the decorator keeps running.
            default:
                switch (Tick2(sender)) {
                    case BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case BehaveResult.Failure:
                        // Failure of the child is handled like success. The child is reset and the
                        // decorator keeps running.
                        goto case BehaveResult.Success;
                }
                init1 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at decorator 1
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset1(Tree sender) {
        if(rst1) {
            init1 = true;
            // Runs before Reset2 so that the agent's decorator state is cleared before the child
            // subtree's state.
            sender.ResetAgent(31, sender, string.Empty, 0f);
            Reset2(sender);
            rst1 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 2 of type Sequence
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result;
        switch (idx2) {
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
        switch (result) {
            case BehaveResult.Success:
                idx2++;
                if (idx2 >= 2) {
                    Reset2(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at node 2
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset2(Tree sender) {
        if(rst2) {
            idx2 = 0;
            Reset3(sender);
            Reset13(sender);
            rst2 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 3 of type WhileNotCreativeDecorator
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        // Same pattern as Tick1. A failure here skips the sequence (nodes 4 to 12), and the parent
        // sequence goes on to ref13.
        BehaveResult result = sender.TickAgent(33, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 33;
        switch(result) {
            case BehaveResult.Success:
                switch (Tick4(sender)) {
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
                break;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            default:
                // While the agent reports Running, the inner sequence is ticked repeatedly and
                // restarted each time it finishes.
                switch (Tick4(sender)) {
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        goto case BehaveResult.Success;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at decorator 3
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset3(Tree sender) {
        if(rst3) {
            init3 = true;
            sender.ResetAgent(33, sender, string.Empty, 0f);
            Reset4(sender);
            rst3 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 4 of type Sequence
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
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
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at node 4
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset4(Tree sender) {
        if(rst4) {
            idx4 = 0;
            Reset5(sender);
            Reset6(sender);
            rst4 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 5 of type WhileTargetNotInRangeDecorator
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        // 30 is passed as the float parameter, which the agent reads through ActiveFloatParameter.
        // The same value must be given to ResetAgent and to node 6 so that both range checks use
        // one threshold.
        BehaveResult result = sender.TickAgent(36, init5, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 36;
        switch(result) {
            case BehaveResult.Success:
                switch (Tick10(sender)) {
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
                break;
            // If the target is already in range on entry, this branch reports Success without
            // running ref10, and the sequence advances to node 6 on the next tick.
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
            default:
                // While the decorator is Running the fly tree ref10 keeps being ticked. Each time
                // it finishes it is reset, so it starts again.
                switch (Tick10(sender)) {
                    case BehaveResult.Success:
                        Reset10(sender);
                        break;
                    case BehaveResult.Failure:
                        goto case BehaveResult.Success;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at decorator 5
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset5(Tree sender) {
        if(rst5) {
            init5 = true;
            // Must pass the same 30 as the tick call, because the agent's reset sees it as
            // ActiveFloatParameter.
            sender.ResetAgent(36, sender, string.Empty, 30f);
            Reset10(sender);
            rst5 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 6 of type WhileTargetInRangeDecorator
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        // Uses the same range value of 30 as node 5, so the two branches hand over at one
        // threshold.
        BehaveResult result = sender.TickAgent(35, init6, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 35;
        switch(result) {
            case BehaveResult.Success:
                switch (Tick7(sender)) {
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                    default:
                        init6 = false;
                        return BehaveResult.Running;
                }
                break;
            // Once the target leaves range this branch reports Success, and sequence 4 completes
            // and resets. The next pass starts again at node 5.
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;
            default:
                switch (Tick7(sender)) {
                    case BehaveResult.Success:
                        Reset7(sender);
                        break;
                    case BehaveResult.Failure:
                        goto case BehaveResult.Success;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at decorator 6
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset6(Tree sender) {
        if(rst6) {
            init6 = true;
            sender.ResetAgent(35, sender, string.Empty, 30f);
            Reset7(sender);
            rst6 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 7 of type Sequence
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result;
        switch (idx7) {
            case 0:
                // IfNotFlying (ref11) runs first, then IfFlying (ref12), each on its own tick. A
                // decorator that fails counts as Success, so only the branch that matches the
                // creature's state does any work.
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
    /// Resets subtree rooted at node 7
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset7(Tree sender) {
        if(rst7) {
            idx7 = 0;
            Reset8(sender);
            Reset9(sender);
            rst7 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 8 of type IfNotFlyingDecorator
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(28, init8, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 28;
        switch(result) {
            case BehaveResult.Success:
                switch (Tick11(sender)) {
                    case BehaveResult.Success:
                        Reset8(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        return BehaveResult.Failure;
                    default:
                        init8 = false;
                        return BehaveResult.Running;
                }
                break;
            case BehaveResult.Failure:
                // When the creature is flying this check fails. That counts as Success, and the
                // sequence advances to the IfFlying branch.
                Reset8(sender);
                return BehaveResult.Success;
            default:
                switch (Tick11(sender)) {
                    case BehaveResult.Success:
                        Reset11(sender);
                        break;
                    case BehaveResult.Failure:
                        goto case BehaveResult.Success;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at decorator 8
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset8(Tree sender) {
        if(rst8) {
            init8 = true;
            sender.ResetAgent(28, sender, string.Empty, 0f);
            Reset11(sender);
            rst8 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 9 of type IfFlyingDecorator
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(26, init9, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 26;
        switch(result) {
            case BehaveResult.Success:
                switch (Tick12(sender)) {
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
                break;
            case BehaveResult.Failure:
                // When the creature is grounded this check fails. That counts as Success, and
                // sequence 7 then completes.
                Reset9(sender);
                return BehaveResult.Success;
            default:
                switch (Tick12(sender)) {
                    case BehaveResult.Success:
                        Reset12(sender);
                        break;
                    case BehaveResult.Failure:
                        goto case BehaveResult.Success;
                }
                init9 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets subtree rooted at decorator 9
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset9(Tree sender) {
        if(rst9) {
            init9 = true;
            sender.ResetAgent(26, sender, string.Empty, 0f);
            Reset12(sender);
            rst9 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 10, a reference to another tree
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        // The referenced tree receives this tree's current agent and data. These are only set
        // while Tick is running, so Tick10 must only be reached from within Tick0.
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
            // A finished reference tree is reset at once, so its next tick starts from the
            // beginning.
            case BehaveResult.Failure:
                Reset10(sender);
                return result;
        }
        return result;
    }

    /// <summary>
    /// Resets subtree rooted at node 10
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset10(Tree sender) {
        if(rst10) {
            // sender.ActiveAgent is null outside a tick. When this runs from a deferred Reset,
            // Reset has already installed the agent again.
            ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst10 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 11, a reference to another tree
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset11(sender);
                return result;
        }
        return result;
    }

    /// <summary>
    /// Resets subtree rooted at node 11
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset11(Tree sender) {
        if(rst11) {
            ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst11 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 12, a reference to another tree
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset12(sender);
                return result;
        }
        return result;
    }

    /// <summary>
    /// Resets subtree rooted at node 12
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset12(Tree sender) {
        if(rst12) {
            ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst12 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 13, a reference to another tree
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset13(sender);
                return result;
        }
        return result;
    }

    /// <summary>
    /// Resets subtree rooted at node 13
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset13(Tree sender) {
        if(rst13) {
            ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst13 = false; // tag the subtree as reset
        }
    }

    /// <summary>
    /// Tick wrapper for component 14, a reference to another tree
    /// </summary>
    /// <param name="sender">The tree being ticked</param>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset14(sender);
                return result;
        }
        return result;
    }

    /// <summary>
    /// Resets subtree rooted at node 14
    /// </summary>
    /// <param name="sender">The tree being reset</param>
    private void Reset14(Tree sender) {
        if(rst14) {
            ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
            rst14 = false; // tag the subtree as reset
        }
    }

}
