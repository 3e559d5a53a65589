using Behave.Debugger;
using Behave.Runtime;
using System;

/// @cond BEHAVE_EXCLUDE_FROM_DOXYGEN

//////////////////////////////////////////////////////////////////////////////////////////
// Behave library tree class, responsible for all evaluation of the natively exported tree.
public class BTBehaviourLibraryEpicT2 : Tree
{
    ///////////////////////////////////////////////////////////////////////////////////////////
    internal BTBehaviourLibraryEpicT2(IAgent agent, bool reflectAgent)
    {
        // Registration with the debugger comes before Init, so the debugger tracks this instance
        // from construction. The flag lets SetActiveComponent push updates only for registered
        // instances.
        Core.Init();

        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;

        this.Init(agent);

        // With reflectAgent true, methods on the agent whose names match the node types are bound
        // as handlers automatically.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// @cond BEHAVE_FORCE_DOXYGEN_INCLUDE
    internal BTBehaviourLibraryEpicT2(IAgent agent) : this(agent, true)
    {

    }
    /// @endcond

    ///////////////////////////////////////////////////////////////////////////////////////////
    // Override for base tree class implementation.
    ///////////////////////////////////////////////////////////////////////////////////////////

    /// @cond BEHAVE_EXCLUDE_FROM_DOXYGEN
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0f;
    IAgent activeAgent = null;
    object activeData = null;
    BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    Tree activeReferenceTree = null;
    
    float lastTickTime = 0;
    int lastTicked = -1;
    BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
    BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
    
    bool tickActive = false;
    bool resetRequest = false;
    bool init = false;
    bool m_DidRegisterDebug = false;
    bool m_Plugged = true;

    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;
    TickForward AIFSpawnChild;
    TickForward ATFSpawnChild;
    ResetForward ARFSpawnChild;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward AIFJumpTowardTarget;
    TickForward ATFJumpTowardTarget;
    ResetForward ARFJumpTowardTarget;
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    TickForward DIFIfRandom;
    TickForward DTFIfRandom;
    ResetForward DRFIfRandom;
    /// @endcond

    /// <summary>
    /// Constructor for root trees. This will initialize the tree asset and set up any per instance memory required.
    /// </summary>
    /// 
    internal BTBehaviourLibraryEpicT2()
    {
        // This root constructor neither registers with the debugger nor binds handlers, so
        // debugger updates in SetActiveComponent are skipped.
        Core.Init();
    }

    ///////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns the type associated with the external enumeration declaring Actions exported by this tree.
    /// @note This will return null if this tree doesn't declare any Action.
    /// </summary>
	public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryEpic.ActionType);
        }
    }

    ///////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns the tick state flag, returns true if currently ticking.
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

    public override float Frequency
    {
        get
        {
            // Frequency is fixed at 3.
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
        set
        {
            lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value;
            // lastTicked mirrors whichever was set more recently, action or decorator. Action and
            // decorator ids share one number space.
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
            return "EPIC/AragogChase";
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
            // DataSize is a fixed value and is independent of the per-instance fields.
            return 590;
        }
    }

    ~BTBehaviourLibraryEpicT2()
    {
        // Utilize the debug interface, if attached to unregister this tree instance.
        Debugging.Unregister(this);
    }

    public override bool DebugAvailable
    {
        get
        {
            return true;
        }
    }

    public override byte[] AssetData
    {
        get
        {
            // Index 2 selects this tree's asset data within the library.
            return BLBehaviourLibraryEpic.TreeAssetData(2, this);
        }
    }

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

    void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (activeComponent)
        {
            // Components 6 and 11 are the nodes that hold referenced sub-trees. Every other
            // component has no active reference tree.
            case 6:
                {
                    activeReferenceTree = ref6;
                } break;
            case 11:
                {
                    activeReferenceTree = ref11;
                } break;
            default:
                {
                    activeReferenceTree = null;
                } break;
        }

        // A referenced tree whose ID is 0 is registered with the debugger when it becomes active.
        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Debugging.RegisterReferenceTree(activeReferenceTree);
        }

        // Ensure the debugger is aware of the latest activeComponent
        if (m_DidRegisterDebug) Debugging.Update(this);
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    // Tick - Internal function not intended for general usage. User code should call Tick(IAgent agent)
    /// <summary>
    /// Evaluate the associated behavior tree.
    /// </summary>
    /// @note This function is not intended for normal usage of the Behave library pack, and won't prioritize @ref IAgent agents specified.
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // While tickActive is true, Reset calls are deferred. A reset requested by a handler
        // during Tick0 runs only after evaluation unwinds, so node state is never cleared
        // mid-evaluation.
        tickActive = true;

        activeAgent = agent;
        activeData = data;

        // LastTickTime records the start of the evaluation, not its end.
        lastTickTime = Resources.Time;

        var val = Tick0(sender);

        // Agent and data are cleared after the tick so that ActiveAgent and ActiveData are null
        // outside evaluation.
        activeData = null;
        activeAgent = null;

        tickActive = false;

        // The deferred reset receives the same agent and data as this tick, and runs after the
        // tick flag is cleared so it is not deferred again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return val;
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    // Reset
    /// <summary>
    /// Reset the associated behavior tree.
    /// </summary>
    /// @note This function is not intended for normal usage, and should only be called by the @ref Agent to reset its associated trees.
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Defer reset until done with the tick if already active.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // A pending deferred request is consumed here, so a direct reset also cancels it.
        resetRequest = false;

        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;
        // Tracking state is cleared after the node resets, because those resets go through
        // ResetAgent, which may update it.
        lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult status = BehaveResult.Success;

        // Update active ID
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 13: // StartAnimationAction
                {
                    // The init handler is tried only on a node's first tick. Its Failure
                    // short-circuits the tick handler, and any other result lets the tick handler
                    // decide the status. The same pattern repeats for every id below.
                    if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFStartAnimation != null)
                        {
                            status = ATFStartAnimation(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 2: // AttackAction
                {
                    if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFAttack != null)
                        {
                            status = ATFAttack(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 12: // SpawnChildAction
                {
                    if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFSpawnChild != null)
                        {
                            status = ATFSpawnChild(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 8: // LookAtTargetAction
                {
                    if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFLookAtTarget != null)
                        {
                            status = ATFLookAtTarget(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 7: // JumpTowardTargetAction
                {
                    if (init && AIFJumpTowardTarget != null && AIFJumpTowardTarget(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFJumpTowardTarget != null)
                        {
                            status = ATFJumpTowardTarget(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 15: // StopAction
                {
                    if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFStop != null)
                        {
                            status = ATFStop(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 10: // SeekTargetAction
                {
                    if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFSeekTarget != null)
                        {
                            status = ATFSeekTarget(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 6: // EvadeTargetAction
                {
                    if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (ATFEvadeTarget != null)
                        {
                            status = ATFEvadeTarget(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;

            case 19: // DurationDecorator
                {
                    if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFDuration != null)
                        {
                            status = DTFDuration(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;
                
            case 20: // IfRandomDecorator
                {
                    if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                    {
                        status = BehaveResult.Failure;
                    }
                    else
                    {
                        if (DTFIfRandom != null)
                        {
                            status = DTFIfRandom(sender);
                        }
                        else
                        {
                            // If tick forward isn't implemented, fallback to forwarding the tick to active agent.
                            status = sender.ActiveAgent.Tick(sender);
                        }
                    }
                } break;
            
            // Unknown ids are logged and treated as failure, so a mismatched tree and handler
            // table stops the branch instead of stalling it.
            default:

                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                status = BehaveResult.Failure;
                break;
        }

        // Per-call parameters are cleared after the handler, so the properties describe only the
        // call in progress.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        // A debugger override replaces the real result for actions only; decorators always keep
        // their own status.
        if (BLBehaviourLibraryEpic.IsAction(id))
        {
            string actionName = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
            if (Debugging.HasOverride(sender, actionName))
            {
                status = Debugging.GetOverride(sender, actionName);
            }
        }

        return status;
    }

    // Reset
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Update active ID
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 13: // StartAnimationAction
                {
                    // A registered reset handler replaces the default agent reset entirely and
                    // returns early. In that case the string and float parameters keep their
                    // values until the next call.
                    if (ARFStartAnimation != null)
                    {
                        ARFStartAnimation(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 2: // AttackAction
                {
                    if (ARFAttack != null)
                    {
                        ARFAttack(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 12: // SpawnChildAction
                {
                    if (ARFSpawnChild != null)
                    {
                        ARFSpawnChild(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 8: // LookAtTargetAction
                {
                    if (ARFLookAtTarget != null)
                    {
                        ARFLookAtTarget(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 7: // JumpTowardTargetAction
                {
                    if (ARFJumpTowardTarget != null)
                    {
                        ARFJumpTowardTarget(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 15: // StopAction
                {
                    if (ARFStop != null)
                    {
                        ARFStop(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 10: // SeekTargetAction
                {
                    if (ARFSeekTarget != null)
                    {
                        ARFSeekTarget(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 6: // EvadeTargetAction
                {
                    if (ARFEvadeTarget != null)
                    {
                        ARFEvadeTarget(sender);
                        activeID = -1;
                        return;
                    }
                } break;

            case 19: // DurationDecorator
                {
                    if (DRFDuration != null)
                    {
                        DRFDuration(sender);
                        activeID = -1;
                        return;
                    }
                } break;
                
            case 20: // IfRandomDecorator
                {
                    if (DRFIfRandom != null)
                    {
                        DRFIfRandom(sender);
                        activeID = -1;
                        return;
                    }
                } break;
            
        }

        // No external reset implemented, by default, reset the agent.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Each Set*Forward returns false for ids this tree does not declare, so the caller can tell a
    /// handler was not stored. Passing null removes the handler and restores the agent fallback.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13: // StartAnimationAction
                {
                    AIFStartAnimation = init;
                } return true;

            case 2: // AttackAction
                {
                    AIFAttack = init;
                } return true;

            case 12: // SpawnChildAction
                {
                    AIFSpawnChild = init;
                } return true;

            case 8: // LookAtTargetAction
                {
                    AIFLookAtTarget = init;
                } return true;

            case 7: // JumpTowardTargetAction
                {
                    AIFJumpTowardTarget = init;
                } return true;

            case 15: // StopAction
                {
                    AIFStop = init;
                } return true;

            case 10: // SeekTargetAction
                {
                    AIFSeekTarget = init;
                } return true;

            case 6: // EvadeTargetAction
                {
                    AIFEvadeTarget = init;
                } return true;

            case 19: // DurationDecorator
                {
                    DIFDuration = init;
                } return true;
                
            case 20: // IfRandomDecorator
                {
                    DIFIfRandom = init;
                } return true;
            
        }
        return false;
    }
    
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13: // StartAnimationAction
                {
                    ATFStartAnimation = tick;
                } return true;

            case 2: // AttackAction
                {
                    ATFAttack = tick;
                } return true;

            case 12: // SpawnChildAction
                {
                    ATFSpawnChild = tick;
                } return true;

            case 8: // LookAtTargetAction
                {
                    ATFLookAtTarget = tick;
                } return true;

            case 7: // JumpTowardTargetAction
                {
                    ATFJumpTowardTarget = tick;
                } return true;

            case 15: // StopAction
                {
                    ATFStop = tick;
                } return true;

            case 10: // SeekTargetAction
                {
                    ATFSeekTarget = tick;
                } return true;

            case 6: // EvadeTargetAction
                {
                    ATFEvadeTarget = tick;
                } return true;

            case 19: // DurationDecorator
                {
                    DTFDuration = tick;
                } return true;
                
            case 20: // IfRandomDecorator
                {
                    DTFIfRandom = tick;
                } return true;
            
        }
        return false;
    }
    
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13: // StartAnimationAction
                {
                    ARFStartAnimation = reset;
                } return true;

            case 2: // AttackAction
                {
                    ARFAttack = reset;
                } return true;

            case 12: // SpawnChildAction
                {
                    ARFSpawnChild = reset;
                } return true;

            case 8: // LookAtTargetAction
                {
                    ARFLookAtTarget = reset;
                } return true;

            case 7: // JumpTowardTargetAction
                {
                    ARFJumpTowardTarget = reset;
                } return true;

            case 15: // StopAction
                {
                    ARFStop = reset;
                } return true;

            case 10: // SeekTargetAction
                {
                    ARFSeekTarget = reset;
                } return true;

            case 6: // EvadeTargetAction
                {
                    ARFEvadeTarget = reset;
                } return true;

            case 19: // DurationDecorator
                {
                    DRFDuration = reset;
                } return true;
                
            case 20: // IfRandomDecorator
                {
                    DRFIfRandom = reset;
                } return true;
            
        }
        return false;
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    // Helpers

    /// <summary>
    /// Automatically assign forward for explicit action/composite nodes that are declared on this tree, searches for corresponding method names on
    /// this target instance. target will not retained and should be valid for the duration of this function call only.
    /// </summary>
    /// <param name="target">An instance of an object.</param>
    public override void ReflectForwards(object target)
    {
        // A null target is ignored. Each id is matched by a method name equal to its action or
        // decorator type name.
        if (target == null) return;

        ReflectForwards(target, 13, "StartAnimationAction"); // StartAnimationAction
        ReflectForwards(target, 2, "AttackAction"); // AttackAction
        ReflectForwards(target, 12, "SpawnChildAction"); // SpawnChildAction
        ReflectForwards(target, 8, "LookAtTargetAction"); // LookAtTargetAction
        ReflectForwards(target, 7, "JumpTowardTargetAction"); // JumpTowardTargetAction
        ReflectForwards(target, 15, "StopAction"); // StopAction
        ReflectForwards(target, 10, "SeekTargetAction"); // SeekTargetAction
        ReflectForwards(target, 6, "EvadeTargetAction"); // EvadeTargetAction
        ReflectForwards(target, 19, "DurationDecorator"); // DurationDecorator
        ReflectForwards(target, 20, "IfRandomDecorator"); // IfRandomDecorator
    }

    /// <summary>
    /// Only delegates bound to target are removed; handlers from other objects stay attached.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFStartAnimation, target); // StartAnimationAction
        Resources.ClearDelegate(ref ATFStartAnimation, target); // StartAnimationAction
        Resources.ClearDelegate(ref ARFStartAnimation, target); // StartAnimationAction
        Resources.ClearDelegate(ref AIFAttack, target); // AttackAction
        Resources.ClearDelegate(ref ATFAttack, target); // AttackAction
        Resources.ClearDelegate(ref ARFAttack, target); // AttackAction
        Resources.ClearDelegate(ref AIFSpawnChild, target); // SpawnChildAction
        Resources.ClearDelegate(ref ATFSpawnChild, target); // SpawnChildAction
        Resources.ClearDelegate(ref ARFSpawnChild, target); // SpawnChildAction
        Resources.ClearDelegate(ref AIFLookAtTarget, target); // LookAtTargetAction
        Resources.ClearDelegate(ref ATFLookAtTarget, target); // LookAtTargetAction
        Resources.ClearDelegate(ref ARFLookAtTarget, target); // LookAtTargetAction
        Resources.ClearDelegate(ref AIFJumpTowardTarget, target); // JumpTowardTargetAction
        Resources.ClearDelegate(ref ATFJumpTowardTarget, target); // JumpTowardTargetAction
        Resources.ClearDelegate(ref ARFJumpTowardTarget, target); // JumpTowardTargetAction
        Resources.ClearDelegate(ref AIFStop, target); // StopAction
        Resources.ClearDelegate(ref ATFStop, target); // StopAction
        Resources.ClearDelegate(ref ARFStop, target); // StopAction
        Resources.ClearDelegate(ref AIFSeekTarget, target); // SeekTargetAction
        Resources.ClearDelegate(ref ATFSeekTarget, target); // SeekTargetAction
        Resources.ClearDelegate(ref ARFSeekTarget, target); // SeekTargetAction
        Resources.ClearDelegate(ref AIFEvadeTarget, target); // EvadeTargetAction
        Resources.ClearDelegate(ref ATFEvadeTarget, target); // EvadeTargetAction
        Resources.ClearDelegate(ref ARFEvadeTarget, target); // EvadeTargetAction
        Resources.ClearDelegate(ref DIFDuration, target); // DurationDecorator
        Resources.ClearDelegate(ref DTFDuration, target); // DurationDecorator
        Resources.ClearDelegate(ref DRFDuration, target); // DurationDecorator
        Resources.ClearDelegate(ref DIFIfRandom, target); // IfRandomDecorator
        Resources.ClearDelegate(ref DTFIfRandom, target); // IfRandomDecorator
        Resources.ClearDelegate(ref DRFIfRandom, target); // IfRandomDecorator
    }

    /// @endcond
    ///////////////////////////////////////////////////////////////////////////////////////////
    // Tick
    int idx0 = 0;
    bool rst0 = false;
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        
        // Before
        if (Debugging.ShouldBreak(this, 0)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        BehaveResult status;
        switch (idx0)
        {
            case 0:
                status = Tick1(sender);
                break;
            case 1:
                status = Tick4(sender);
                break;
            case 2:
                status = Tick7(sender);
                break;
            default:
                // An index past the last child means the sequence already finished; it is reset
                // and reported as Success instead of ticking nothing.
                Reset0(sender);
                return BehaveResult.Success;
        }
        
        // newstate
        
        switch (status)
        {
            case BehaveResult.Success:
                // idx0 advances only on Success, and the next child is ticked on the following
                // call, not in this one.
                idx0++;
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return BehaveResult.Success; // <- after the last child of a root has returned.
                }
                break;
            case BehaveResult.Failure:
                Reset0(sender);
                // On Failure the whole root sequence restarts from the first child on the next
                // tick.
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
        
        return BehaveResult.Running;
    }

    // Reset
    void Reset0(Tree sender)
    {
        // rst flags mark nodes ticked since their last reset. Reset skips untouched subtrees, so
        // their reset handlers are never called for nodes that never started.
        if (!rst0) return;
        
        idx0 = 0;
        // Children are reset in order, and each reset is a no-op unless that child was ticked.
        Reset1(sender);Reset4(sender);Reset7(sender);

        rst0 = false;
    }

    // Composite - Sequence
    int idx1 = 0;
    bool rst1 = false;
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        
        // Before
        if (Debugging.ShouldBreak(this, 1)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        BehaveResult status;
        switch (idx1)
        {
            case 0:
                status = Tick2(sender);
                break;
            case 1:
                status = Tick3(sender);
                break;
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
        
        // newstate
        
        switch (status)
        {
            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success; // <- after the last child of a root has returned.
                }
                break;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
        
        return BehaveResult.Running;
    }

    // Reset
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        
        idx1 = 0;
        Reset2(sender);Reset3(sender);

        rst1 = false;
    }

    // Action - StartAnimationAction - "run"
    bool init2 = true;
    bool rst2 = false;
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        
        // Before - No op
        if (Debugging.ShouldBreak(this, 2)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        // The action is ticked with the "run" string parameter. LastTickedAction is set after the
        // call, so the debugger sees the action that just ran even when the call itself changed
        // it.
        var status = sender.TickAgent(13, init2, sender, "run", 0f); sender.LastTickedAction = 13;
        // init2 stays false only while the action keeps returning Running. Any finished result
        // makes the next tick count as a fresh start, so the init handler runs again.
        init2 = (status != BehaveResult.Running);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(13, sender, "run", 0f);

        rst2 = false;
    }

    // Action - SeekTargetAction - &quot;&quot;
    bool init3 = true;
    bool rst3 = false;
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        
        // Before - No op
        if (Debugging.ShouldBreak(this, 3)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        // Action
        var status = sender.TickAgent(10, init3, sender, string.Empty, 2f); sender.LastTickedAction = 10;
        init3 = (status != BehaveResult.Running);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(10, sender, string.Empty, 2f);

        rst3 = false;
    }

    // Composite - Sequence
    int idx4 = 0;
    bool rst4 = false;
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        
        // Before
        if (Debugging.ShouldBreak(this, 4)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        BehaveResult status;
        switch (idx4)
        {
            case 0:
                status = Tick5(sender);
                break;
            case 1:
                status = Tick6(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }
        
        // newstate
        
        switch (status)
        {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return BehaveResult.Success; // <- after the last child of a root has returned.
                }
                else if(idx4 == 1) // evaluate this function directly to avoid building excessively large treelets, no loops
                {
                    return Tick4(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset4(Tree sender)
    {
        if (!rst4) return;
        
        idx4 = 0;
        Reset5(sender);Reset6(sender);

        rst4 = false;
    }

    // Action - StopAction - &quot;&quot;
    bool init5 = true;
    bool rst5 = false;
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        
        // Before - No op
        if (Debugging.ShouldBreak(this, 5)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        // Action
        var status = sender.TickAgent(15, init5, sender, string.Empty, 0f); sender.LastTickedAction = 15;
        init5 = (status != BehaveResult.Running);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(15, sender, string.Empty, 0f);

        rst5 = false;
    }

    // Referenced Tree - &lt;BTBehaviourLibraryEpicT3&gt;
    bool rst6 = false;
    /// <summary>
    /// Referenced trees are created once with this instance and keep their own state across ticks;
    /// Reset6 resets them rather than replacing them.
    /// </summary>
    BTBehaviourLibraryEpicT3 ref6 = new BTBehaviourLibraryEpicT3();
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        
        // Before
        if (Debugging.ShouldBreak(this, 6)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        // The sub-tree runs under the current agent and data, which are set only for the duration
        // of Tick. That is why Tick and Reset must bracket all node calls.
        var status = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset6(Tree sender)
    {
        if (!rst6) return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        rst6 = false;
    }

    // Composite - Sequence
    int idx7 = 0;
    bool rst7 = false;
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        
        // Before
        if (Debugging.ShouldBreak(this, 7)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        BehaveResult status;
        switch (idx7)
        {
            case 0:
                status = Tick8(sender);
                break;
            case 1:
                status = Tick9(sender);
                break;
            case 2:
                status = Tick11(sender);
                break;
            default:
                Reset7(sender);
                return BehaveResult.Success;
        }
        
        // newstate
        
        switch (status)
        {
            case BehaveResult.Success:
                idx7++;
                if (idx7 >= 3)
                {
                    Reset7(sender);
                    return BehaveResult.Success; // <- after the last child of a root has returned.
                }
                else if(idx7 == 1)
                {
                    return Tick7(sender);
                } else if(idx7 == 2)
                {
                    return Tick7(sender);
                }
                break;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
        
        return BehaveResult.Running;
    }

    // Reset
    void Reset7(Tree sender)
    {
        if (!rst7) return;
        
        idx7 = 0;
        Reset8(sender);Reset9(sender);Reset11(sender);

        rst7 = false;
    }

    // Action - StartAnimationAction - "run"
    bool init8 = true;
    bool rst8 = false;
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        
        // Before - No op
        if (Debugging.ShouldBreak(this, 8)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        var status = sender.TickAgent(13, init8, sender, "run", 0f); sender.LastTickedAction = 13;
        init8 = (status != BehaveResult.Running);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset8(Tree sender)
    {
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent(13, sender, "run", 0f);

        rst8 = false;
    }

    // Decorator - DurationDecorator - ""
    bool init9 = true;
    bool rst9 = false;
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        
        // Before - No op
        if (Debugging.ShouldBreak(this, 9)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        // The decorator is ticked with float parameter 1, which the duration handler reads as
        // ActiveFloatParameter. Unlike the actions, init9 is not updated from this result; the
        // branches below handle it.
        var status = sender.TickAgent(19, init9, sender, string.Empty, 1f); sender.LastTickedDecorator = 19;
        switch (status)
        {
            case BehaveResult.Success:
                // A Success from the duration decorator means its time window is still open, so
                // the evade child is ticked and its result ends the decorator. The decorator's own
                // Running result falls to the default branch below.
                switch (Tick10(sender))
                {
                    case BehaveResult.Success:
                        Reset9(sender);
                        return BehaveResult.Success; // <- after the last child of a root has returned.
                    case BehaveResult.Failure:
                        Reset9(sender);
                        return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
                    default:
                        init9 = false;
                        return BehaveResult.Running;
                }
            
            // A Failure from the duration decorator ends the window and is reported upward as
            // Success. A timed evade therefore counts as completed when its time runs out, and the
            // sequence moves on to the second sub-behaviour.
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            default:
                // While the decorator reports Running, the evade child is ticked every pass. If
                // the child finishes early it is only reset and will restart on the next pass, so
                // the decorator alone decides when this step ends.
                switch (Tick10(sender))
                {
                    case BehaveResult.Success:
                    Reset10(sender);
                    break;
                    case BehaveResult.Failure:
                    Reset10(sender);
                    break;
                }
                // init9 drops to false only after the first pass, so the duration handler sees
                // init == true exactly once per window. Reset9 sets it back to true.
                init9 = false;
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset9(Tree sender)
    {
        if (!rst9) return;
        // Reset9 also resets the evade child. Otherwise a window that ended mid-evade would leave
        // init10 false, and the next window's first evade tick would skip its init handler.
        init9 = true;
        sender.ResetAgent(19, sender, string.Empty, 1f);
        Reset10(sender);
        rst9 = false;
    }

    // Action - EvadeTargetAction - ""
    bool init10 = true;
    bool rst10 = false;
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        
        // Before - No op
        if (Debugging.ShouldBreak(this, 10)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        // Action
        var status = sender.TickAgent(6, init10, sender, string.Empty, 1f); sender.LastTickedAction = 6;
        init10 = (status != BehaveResult.Running);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset10(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset10(Tree sender)
    {
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent(6, sender, string.Empty, 1f);

        rst10 = false;
    }

    // Referenced Tree - &lt;BTBehaviourLibraryEpicT5&gt;
    bool rst11 = false;
    BTBehaviourLibraryEpicT5 ref11 = new BTBehaviourLibraryEpicT5();
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        
        // Before
        if (Debugging.ShouldBreak(this, 11)) { var p = sender.Plugged; sender.Plugged = false; if (p) return BehaveResult.Running; }

        var status = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        
        switch (status)
        {
            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success; // <- after the last child of a root has returned.
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure; // <- don't reset when leaving the state here as a stack will be popped from the library.
            default:
                return BehaveResult.Running;
        }
    }

    // Reset
    void Reset11(Tree sender)
    {
        if (!rst11) return;
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);

        rst11 = false;
    }
}

/// @endcond
