/*
 * Runs one fixed behaviour tree. A root sequence first ticks the Stop action. It then runs a
 * priority selector, which asks the agent for a top priority and picks one of two attack
 * sequences; the longer one ends by ticking a nested reference tree. Every leaf calls TickAgent or
 * ResetAgent on the sender tree, which dispatch by action or decorator id to init, tick and reset
 * delegates held in fields, falling back to the agent when a delegate is unset. Progress between
 * Tick calls lives in the idx, init and rst fields, and a Reset requested during a tick is
 * deferred until the root returns.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPrehistoricT18 : Tree
{
    /// <summary>
    /// Number of the node most recently entered, written only by SetActiveComponent; it starts at
    /// -1 and is not cleared when a tick ends, so after Tick returns it still names the last node
    /// that ran.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id being dispatched inside TickAgent or ResetAgent; both set it back to -1 before returning,
    /// so outside those calls it reads -1.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// String argument of the leaf currently inside TickAgent, such as an animation name, exposed
    /// through ActiveStringParameter; TickAgent empties it again before returning.
    /// </summary>
    string activeStringParameter = string.Empty;
    /// <summary>
    /// Float argument of the current leaf, such as a wait length of 0.1 or 0.3, exposed through
    /// ActiveFloatParameter and zeroed when TickAgent finishes.
    /// </summary>
    float activeFloatParameter = 0.0f;
    /// <summary>
    /// Agent and data passed to Tick or Reset, held only while that call runs and set back to null
    /// afterwards.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    /// <summary>
    /// Nested tree exposed while node 17 is the active component; SetActiveComponent sets it to
    /// null for every other node.
    /// </summary>
    Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick, before any node runs.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
    /// two was written most recently.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// True only while Tick is running the root; Reset checks it and, when set, defers itself
    /// instead of rewinding state in the middle of evaluation.
    /// </summary>
    bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick runs that Reset with the same agent, sender
    /// and data right after the root returns.
    /// </summary>
    bool resetRequest;
    /// <summary>
    /// Copy of the init argument most recently passed to TickAgent, exposed through TickInit; true
    /// means the current leaf is starting rather than resuming.
    /// </summary>
    bool init;
    #region LastTicked
    /// <summary>
    /// Reset sets the context, the last action and the last decorator back to Unknown.
    /// </summary>
    BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Start flags, one per leaf. While true, the next TickAgent call for that leaf runs its init
    /// forward first; the leaf clears the flag while it reports Running, and its Reset sets it
    /// again. init2 belongs to the priority selector and controls when it re-selects a branch.
    /// Sequence nodes 0, 3 and 13 and reference node 17 have no flag.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init4 = true;
    bool init5 = true;
    bool init6 = true;
    bool init7 = true;
    bool init8 = true;
    bool init9 = true;
    bool init10 = true;
    bool init11 = true;
    bool init12 = true;
    bool init14 = true;
    bool init15 = true;
    bool init16 = true;
    /// <summary>
    /// Nested tree ticked as node 17, the last step of the longer attack sequence; it is created
    /// once with this tree, reused across runs, and rewound by Reset17.
    /// </summary>
    BTBehaviourLibraryPrehistoricT22 ref17 = new BTBehaviourLibraryPrehistoricT22();
    #endregion
    /// <summary>
    /// Three delegates per action or decorator. The AIF or DIF one runs on a leaf's first tick and
    /// can veto it with Failure. The ATF or DTF one produces each tick's result. The ARF or DRF one
    /// handles reset. Any left null makes TickAgent or ResetAgent use the agent's own Tick or
    /// Reset.
    /// </summary>
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFStopFlying;
    TickForward ATFStopFlying;
    ResetForward ARFStopFlying;
    TickForward AIFAttackWizard;
    TickForward ATFAttackWizard;
    ResetForward ARFAttackWizard;
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;
    TickForward AIFEnableBreath;
    TickForward ATFEnableBreath;
    ResetForward ARFEnableBreath;
    TickForward AIFFlyRandomDir;
    TickForward ATFFlyRandomDir;
    ResetForward ARFFlyRandomDir;
    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;
    TickForward AIFFlyRandomDirHorisontal;
    TickForward ATFFlyRandomDirHorisontal;
    ResetForward ARFFlyRandomDirHorisontal;
    TickForward DIFIfGrounded;
    TickForward DTFIfGrounded;
    ResetForward DRFIfGrounded;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    TickForward DIFIfRandom;
    TickForward DTFIfRandom;
    ResetForward DRFIfRandom;
    /// <summary>
    /// Child position of the root sequence: 0 runs the Stop leaf and 1 runs the priority selector.
    /// It persists across Tick calls so a Running child resumes where it stopped.
    /// </summary>
    int idx0;
    /// <summary>
    /// Each rst flag marks a node ticked since its last reset. Its Reset method returns at once
    /// while the flag is false, so rewinding a parent only reaches children that actually ran, and
    /// no ResetAgent call goes out twice for one run.
    /// </summary>
    bool rst0;
    bool rst1;
    /// <summary>
    /// Branch picked by the selector, stored as the child's node number, 13 or 3, not as a
    /// position; Reset2 sets it to 0.
    /// </summary>
    int idx2;
    bool rst2;
    /// <summary>
    /// Position in the ten-step sequence of node 3, from 0 to 9.
    /// </summary>
    int idx3;
    bool rst3;
    bool rst4;
    bool rst5;
    bool rst6;
    bool rst7;
    bool rst8;
    bool rst9;
    bool rst10;
    bool rst11;
    bool rst12;
    /// <summary>
    /// Position in the three-step sequence of node 13, from 0 to 2.
    /// </summary>
    int idx13;
    bool rst13;
    bool rst14;
    bool rst15;
    bool rst16;
    bool rst17;
    
    /// <summary>
    /// Initialises the runtime core and binds the base tree to the agent; with reflectAgent true it
    /// then collects forwards from the agent object itself through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT18(IAgent agent, bool reflectAgent)
    {
       Core.Init();
       base.Init(agent);
       if(reflectAgent)
            ReflectForwards(agent);
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT18(IAgent agent) : 
        this(agent, true)
    {
    }
    
    /// <summary>
    /// Initialises only the runtime core: no agent is bound to the base tree and no forwards are
    /// collected.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT18()
    {

       Core.Init();
    }

    /// <summary>
    /// Tells the runtime which enum supplies the action ids used in TickAgent and ReflectForwards.
    /// </summary>
    public override Type LibraryActions 
    { 
        get 
        {
            return typeof(BLBehaviourLibraryPrehistoric.ActionType);
        } 
    }
    
    /// <summary>
    /// True only between the start and end of the root's evaluation inside Tick.
    /// </summary>
    public override bool TickActive 
    { 
        get 
        {
            return tickActive;
        } 
    }
    
    /// <summary>
    /// Stored as the library's context enum; any int is cast without a range check, and Reset
    /// returns it to Unknown.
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
    
    /// <summary>
    /// Constant reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency 
    { 
        get 
        {
            return 1.0f;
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
        // Also overwrites lastTicked, so LastTicked reports this action until a decorator or
        // another action is written. Each leaf writes this on the sender after every tick.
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
            // Writes the same lastTicked field as the action setter, as an int taken from the
            // decorator enum.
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
            return "FLYING/LavaDragonAttackFlySkill";
        } 
    }

    /// <summary>
    /// Returns the same path-like string as Name.
    /// </summary>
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
    
    /// <summary>
    /// Non-null only while node 17, the nested tree, is the active component.
    /// </summary>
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
            return 416;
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
            // This tree supplies no asset bytes and reports no debug support.
            return null;
        } 
    }
    
    public override bool Plugged 
    { 
        get 
        {
            return true;
        }
        // Plugged always reads true; any value assigned here is discarded.
        set
        {

        } 
    }
    
    /// <summary>
    /// Records the node being entered; only for node 17 does it also publish the nested tree, and
    /// every other node clears ActiveReferenceTree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id) {
            case 17:
                activeReferenceTree = ref17;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }
    
    /// <summary>
    /// Entry point for one evaluation pass. It stores the agent and data for the duration of the
    /// call, stamps lastTickTime and runs the root. Leaves send their calls to sender rather than
    /// to this tree, so the delegates and active agent consulted are those of the sender.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Set before any node runs so a Reset raised from a delegate during the root's evaluation
        // is deferred rather than applied halfway through.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        // Agent and data are cleared before the deferred Reset, which sets them again from the
        // same arguments while it runs.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if(resetRequest)
            Reset(agent, sender, data);
        return result;
    }
    
    /// <summary>
    /// Rewinds the whole tree through Reset0 and then clears the last action, the last decorator
    /// and the context. Called during a tick, it only records the request, and Tick replays it once
    /// the root has returned.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(tickActive)
        {
            resetRequest = true;
            return;
        }

        // Consumes any pending request so a later Tick does not reset the tree a second time.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless the root was ticked since its last reset, so resetting an
        // idle tree only clears the fields below.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    #region Agent

    /// <summary>
    /// Dispatches one leaf tick by id. With init true the init forward runs first; a Failure from
    /// it becomes the result and the tick forward is not called. Any other init result is
    /// discarded, and the tick forward decides. With no tick forward, the sender's active agent
    /// ticks instead. Unknown ids are logged and fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        // The parameter shadows the field, so the field is written through this; TickInit then
        // reports the value for the duration of the dispatch.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Decorator ids are cast into the action enum so both kinds share one switch. The compiler
        // rejects duplicate case values, so all fourteen ids listed here are distinct.
        switch((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
                if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
                if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
                if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFStopFlying != null)
                    result = ATFStopFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.AttackWizard:
                if(init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFAttackWizard != null)
                    result = ATFAttackWizard(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Example: on the first tick, with init true, AIFStop returns Success and ATFStop
            // returns Running, so the result is Running; the next tick has init false, skips
            // AIFStop and only calls ATFStop.
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Attack:
                if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFAttack != null)
                    result = ATFAttack(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
                if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFEnableBreath != null)
                    result = ATFEnableBreath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
                if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFFlyRandomDir != null)
                    result = ATFFlyRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
                if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal:
                if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(ATFFlyRandomDirHorisontal != null)
                    result = ATFFlyRandomDirHorisontal(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
                if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfGrounded != null)
                    result = DTFIfGrounded(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
                if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom:
                if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                    result = BehaveResult.Failure;
                else if(DTFIfRandom != null)
                    result = DTFIfRandom(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            default:
                // Taken for any id that is not one of the eleven actions or three decorators
                // handled above.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Cleared after every dispatch so the Active properties show no leftover leaf data once
        // the call returns.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    
    /// <summary>
    /// Dispatches a leaf reset by id. A reset forward, when set, handles the reset alone and
    /// returns early. Otherwise the sender's active agent resets instead, and this also happens for
    /// any id not listed, because the switch has no default.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    // This early exit clears only activeID; the string and float parameters keep
                    // their values until the next TickAgent or ResetAgent call.
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
                if(ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
                if(ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
                if(ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.AttackWizard:
                if(ARFAttackWizard != null)
                {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
                if(ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Attack:
                if(ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
                if(ARFEnableBreath != null)
                {
                    ARFEnableBreath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
                if(ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
                if(ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal:
                if(ARFFlyRandomDirHorisontal != null)
                {
                    ARFFlyRandomDirHorisontal(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
                if(DRFIfGrounded != null)
                {
                    DRFIfGrounded(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
                if(DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom:
                if(DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Fallback reached when the matching reset forward is null or the id is not one of the
        // fourteen.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    
    /// <summary>
    /// Stores the init forward for one id, replacing any earlier one; assigning null removes it, so
    /// TickAgent skips the init step. Returns false and stores nothing when the id is not one of
    /// the fourteen this tree dispatches.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
                AIFWait = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
                AIFSeekTarget = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
                AIFStopFlying = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.AttackWizard:
                AIFAttackWizard = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
                AIFStop = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Attack:
                AIFAttack = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
                AIFEnableBreath = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
                AIFFlyRandomDir = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
                AIFEvadeTarget = init;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal:
                AIFFlyRandomDirHorisontal = init;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
                DIFIfGrounded = init;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
                DIFDuration = init;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom:
                DIFIfRandom = init;
                break;
            default:
                return false;
        }

        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward, for the forwards that produce each tick's result; a null
    /// here makes TickAgent call the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
                ATFWait = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
                ATFSeekTarget = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
                ATFStopFlying = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.AttackWizard:
                ATFAttackWizard = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
                ATFStop = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Attack:
                ATFAttack = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
                ATFEnableBreath = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
                ATFFlyRandomDir = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
                ATFEvadeTarget = tick;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal:
                ATFFlyRandomDirHorisontal = tick;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
                DTFIfGrounded = tick;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
                DTFDuration = tick;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom:
                DTFIfRandom = tick;
                break;
            default:
                return false;
        }

        return true;
    }
    
    /// <summary>
    /// Same id mapping again, for the forwards ResetAgent calls; a null here makes ResetAgent call
    /// the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch((BLBehaviourLibraryPrehistoric.ActionType)id)
        {
            case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Wait:
                ARFWait = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.SeekTarget:
                ARFSeekTarget = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
                ARFStopFlying = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.AttackWizard:
                ARFAttackWizard = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Stop:
                ARFStop = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.Attack:
                ARFAttack = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
                ARFEnableBreath = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
                ARFFlyRandomDir = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget:
                ARFEvadeTarget = reset;
                break;
            case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal:
                ARFFlyRandomDirHorisontal = reset;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
                DRFIfGrounded = reset;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
                DRFDuration = reset;
                break;
            case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom:
                DRFIfRandom = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Passes each of the fourteen ids, with its enum member name plus Action or Decorator, to the
    /// base ReflectForwards overload together with the target; a null target is skipped entirely.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, "SeekTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, "StopFlyingAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, "AttackWizardAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, "EnableBreathAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, "FlyRandomDirAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, "IfGroundedDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
            ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfRandom, "IfRandomDecorator");
        }
    }

    /// <summary>
    /// Calls Resources.ClearDelegate on all 42 forward fields, three for each of the fourteen ids,
    /// passing each field by reference together with target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
    }

    #endregion
    #region Tick

    /// <summary>
    /// Sequence
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        // The root sequence is marked for reset as soon as it runs, so any later Reset0 rewinds it
        // and both children.
        rst0 = true;
        SetActiveComponent(0);
        // Resumes at the child stored in idx0. Example: Tick1 succeeds on the first call, idx0
        // becomes 1, and the recursive call runs Tick2 in the same pass. If Tick2 then returns
        // Running, the next Tick goes straight to case 1 without ticking Stop again.
        switch(idx0)
        {
            case 0:
                var r0 = Tick1(sender);
                switch(r0)
                {
                    case BehaveResult.Success:
                        idx0 = 1;
                        return Tick0(sender);
                    case BehaveResult.Failure:
                        // A failing Stop fails the whole tree and rewinds it, so the next Tick
                        // starts over from Stop.
                        Reset0(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                // Returned only for a result value other than the three handled above.
                return BehaveResult.Failure;
            case 1:
                var r1 = Tick2(sender);
                switch(r1)
                {
                    case BehaveResult.Success:
                        // Finishing the selector completes the tree; the reset puts idx0 back to
                        // 0, so the next Tick repeats the whole run starting with Stop.
                        Reset0(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset0(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
        }

        // Completes the sequence when idx0 is past its last child.
        Reset0(sender);
        return BehaveResult.Success;
    }
    
    void Reset0(Tree sender)
    {
        // Keeps a subtree that has not run since its last reset from sending any ResetAgent calls.
        if(!rst0)
            return;
        idx0 = 0;
        // Children are rewound in tick order; each one returns at once if its own rst flag is
        // clear.
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    /// <summary>
    /// StopAction()
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        // Leaf for Stop with no parameters. Every leaf follows this pattern: mark it for reset,
        // tick through the sender with the current init flag, record the action as last ticked,
        // and keep init false only while Running.
        rst1 = true;
        SetActiveComponent(1);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, string.Empty, 0.0f);
        // Written on the sender after every call, whatever the result.
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
        // Only Running clears the flag; on Success or Failure the reset below sets it back to true
        // as well.
        init1 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            // Finishing resets the leaf at once: ResetAgent is called for Stop and rst1 is
            // cleared, so the parent's later Reset1 call returns without resetting it again.
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset1(Tree sender)
    {
        if(!rst1)
            return;
        init1 = true;
        // The reset passes the same id and parameters as the tick, so the reset forward or agent
        // sees which leaf is ending.
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0.0f);
        rst1 = false;
    }

    /// <summary>
    /// Priority
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        // Priority selector choosing between sequence 13 and sequence 3.
        rst2 = true;
        SetActiveComponent(2);
        // Selection happens only when the selector starts. While the chosen branch keeps returning
        // Running, init2 stays false, and later ticks go straight to that branch without asking
        // the agent again.
        if(init2)
        {
            // Example: PriorityOutput2 stores idx2 as 3, so Tick3 runs; PriorityOutput1 stores 13,
            // so Tick13 runs.
            var r0 = sender.ActiveAgent.SelectTopPriority(sender, 0, 1);
            switch((BLBehaviourLibraryPrehistoric.PriorityType)r0)
            {
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
                    idx2 = 13;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
                    idx2 = 3;
                    break;
                case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
                    // Without a usable priority the selector fails before ticking either branch;
                    // the root's Reset0 then rewinds it through Reset2.
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        // Stays Failure if idx2 matches neither branch.
        var result = BehaveResult.Failure;
        switch(idx2)
        {
            case 13:
                result = Tick13(sender);
                break;
            case 3:
                result = Tick3(sender);
                break;
        }
        switch(result)
        {
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                // Locks in the chosen branch until it finishes or fails.
                init2 = false;
                return BehaveResult.Running;
            case BehaveResult.Success:
                // The reset restores init2, so the next time the selector runs it asks the agent
                // for a priority again.
                Reset2(sender);
                return BehaveResult.Success;
        }

        return BehaveResult.Failure;
    }
    
    void Reset2(Tree sender)
    {
        if(!rst2)
            return;
        init2 = true;
        idx2 = 0;
        // Both branches are rewound; the one that never ran returns at once on its rst guard.
        Reset13(sender);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Sequence
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        // Ten-step breath-fire sequence. Positions map to nodes out of numeric order: 0→4, 1→5,
        // 2→6, 3→7, 4→10, 5→8, 6→11, 7→9, 8→12 and 9→17. That gives an animation, a 0.1 wait,
        // enabling breath, three Fireball attacks separated by 0.3 waits, a final 0.1 wait and
        // then the nested tree.
        rst3 = true;
        SetActiveComponent(3);
        // Each success advances idx3 and recurses, so steps that finish at once run in the same
        // Tick. Example: Tick4 succeeds, idx3 becomes 1, and Tick5 returns Running; this Tick
        // returns Running with idx3 at 1, and the next Tick resumes at the wait.
        switch(idx3)
        {
            case 0:
                var r0 = Tick4(sender);
                switch(r0)
                {
                    case BehaveResult.Success:
                        idx3 = 1;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        // Any failing step rewinds the whole sequence, so the next run of this
                        // branch starts again from the animation.
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 1:
                var r1 = Tick5(sender);
                switch(r1)
                {
                    case BehaveResult.Success:
                        idx3 = 2;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 2:
                var r2 = Tick6(sender);
                switch(r2)
                {
                    case BehaveResult.Success:
                        idx3 = 3;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 3:
                var r3 = Tick7(sender);
                switch(r3)
                {
                    case BehaveResult.Success:
                        idx3 = 4;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 4:
                var r4 = Tick10(sender);
                switch(r4)
                {
                    case BehaveResult.Success:
                        idx3 = 5;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 5:
                var r5 = Tick8(sender);
                switch(r5)
                {
                    case BehaveResult.Success:
                        idx3 = 6;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 6:
                var r6 = Tick11(sender);
                switch(r6)
                {
                    case BehaveResult.Success:
                        idx3 = 7;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 7:
                var r7 = Tick9(sender);
                switch(r7)
                {
                    case BehaveResult.Success:
                        idx3 = 8;
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 8:
                var r8 = Tick12(sender);
                switch(r8)
                {
                    case BehaveResult.Success:
                        idx3 = 9;
                        // Moves on after the last pause, so the follow-up tree starts in the same
                        // Tick call.
                        return Tick3(sender);
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 9:
                var r9 = Tick17(sender);
                switch(r9)
                {
                    case BehaveResult.Success:
                        // Completion of the nested tree ends this sequence, and with it the
                        // selector branch.
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
        }

        // Completes the sequence when idx3 is past its last child.
        Reset3(sender);
        return BehaveResult.Success;
    }
    
    void Reset3(Tree sender)
    {
        if(!rst3)
            return;
        idx3 = 0;
        // Rewound in the same order the steps are ticked, not in numeric order.
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset10(sender);
        Reset8(sender);
        Reset11(sender);
        Reset9(sender);
        Reset12(sender);
        Reset17(sender);
        rst3 = false;
    }

    /// <summary>
    /// StartAnimationAction("Fly breath fire")
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        // Starts the breath-fire flight animation; the animation name travels as the string
        // parameter of TickAgent and ResetAgent.
        rst4 = true;
        SetActiveComponent(4);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Fly breath fire", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
        init4 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset4(Tree sender)
    {
        if(!rst4)
            return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly breath fire", 0.0f);
        rst4 = false;
    }

    /// <summary>
    /// WaitAction(0.1)
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // A wait leaf whose length, 0.1, is passed as the float parameter; the same value goes to
        // ResetAgent in Reset5.
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init5, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
        init5 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset5(Tree sender)
    {
        if(!rst5)
            return;
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
        rst5 = false;
    }

    /// <summary>
    /// EnableBreathAction("True")
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // Passes the text True as the string parameter; this class does no conversion of it.
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, init6, sender, "True", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath;
        init6 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset6(Tree sender)
    {
        if(!rst6)
            return;
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, sender, "True", 0.0f);
        rst6 = false;
    }

    /// <summary>
    /// AttackWizardAction("Fireball")
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        // First of three separate nodes that tick the same AttackWizard id with Fireball. Each
        // node keeps its own init and rst flags, so the init forward runs again at the start of
        // every attack.
        rst7 = true;
        SetActiveComponent(7);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, init7, sender, "Fireball", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard;
        init7 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset7(Tree sender)
    {
        if(!rst7)
            return;
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, sender, "Fireball", 0.0f);
        rst7 = false;
    }

    /// <summary>
    /// AttackWizardAction("Fireball")
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        // Second Fireball attack, reached after the first 0.3 wait.
        rst8 = true;
        SetActiveComponent(8);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, init8, sender, "Fireball", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard;
        init8 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset8(Tree sender)
    {
        if(!rst8)
            return;
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, sender, "Fireball", 0.0f);
        rst8 = false;
    }

    /// <summary>
    /// AttackWizardAction("Fireball")
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        // Third Fireball attack, reached after the second 0.3 wait.
        rst9 = true;
        SetActiveComponent(9);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, init9, sender, "Fireball", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard;
        init9 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset9(Tree sender)
    {
        if(!rst9)
            return;
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, sender, "Fireball", 0.0f);
        rst9 = false;
    }

    /// <summary>
    /// WaitAction(0.3)
    /// </summary>
    BehaveResult Tick10(Tree sender)
    {
        // Wait of 0.3 between the first and second attacks; while it runs, init10 stays false and
        // the wait resumes on each Tick.
        rst10 = true;
        SetActiveComponent(10);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init10, sender, string.Empty, 0.3f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
        init10 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset10(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset10(Tree sender)
    {
        if(!rst10)
            return;
        init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.3f);
        rst10 = false;
    }

    /// <summary>
    /// WaitAction(0.3)
    /// </summary>
    BehaveResult Tick11(Tree sender)
    {
        // Wait of 0.3 between the second and third attacks.
        rst11 = true;
        SetActiveComponent(11);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init11, sender, string.Empty, 0.3f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
        init11 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset11(Tree sender)
    {
        if(!rst11)
            return;
        init11 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.3f);
        rst11 = false;
    }

    /// <summary>
    /// WaitAction(0.1)
    /// </summary>
    BehaveResult Tick12(Tree sender)
    {
        // Final 0.1 wait before the nested tree.
        rst12 = true;
        SetActiveComponent(12);
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init12, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
        init12 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset12(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset12(Tree sender)
    {
        if(!rst12)
            return;
        init12 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
        rst12 = false;
    }

    /// <summary>
    /// Sequence
    /// </summary>
    BehaveResult Tick13(Tree sender)
    {
        // Three-step sequence for PriorityOutput1: the Fly attack animation, one Fireball attack
        // and then a 0.1 wait, using the same resume-and-recurse pattern as Tick3.
        rst13 = true;
        SetActiveComponent(13);
        switch(idx13)
        {
            case 0:
                var r0 = Tick14(sender);
                switch(r0)
                {
                    case BehaveResult.Success:
                        idx13 = 1;
                        // Example: Tick14 succeeds, idx13 becomes 1, and the recursive call ticks
                        // the attack in the same pass.
                        return Tick13(sender);
                    case BehaveResult.Failure:
                        Reset13(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 1:
                var r1 = Tick15(sender);
                switch(r1)
                {
                    case BehaveResult.Success:
                        idx13 = 2;
                        return Tick13(sender);
                    case BehaveResult.Failure:
                        Reset13(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
            case 2:
                var r2 = Tick16(sender);
                switch(r2)
                {
                    case BehaveResult.Success:
                        // Last step done: the reset sets idx13 back to 0 before Success is
                        // reported to the selector.
                        Reset13(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset13(sender);
                        return BehaveResult.Failure;
                    case BehaveResult.Running:
                        return BehaveResult.Running;
                }
                return BehaveResult.Failure;
        }

        Reset13(sender);
        return BehaveResult.Success;
    }
    
    void Reset13(Tree sender)
    {
        if(!rst13)
            return;
        idx13 = 0;
        Reset14(sender);
        Reset15(sender);
        Reset16(sender);
        rst13 = false;
    }

    /// <summary>
    /// StartAnimationAction("Fly attack")
    /// </summary>
    BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        // Same StartAnimation id as Tick4, but with the Fly attack name.
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init14, sender, "Fly attack", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
        init14 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset14(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset14(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset14(Tree sender)
    {
        if(!rst14)
            return;
        init14 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly attack", 0.0f);
        rst14 = false;
    }

    /// <summary>
    /// AttackWizardAction("Fireball")
    /// </summary>
    BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        // The only attack in the short sequence.
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, init15, sender, "Fireball", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard;
        init15 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset15(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset15(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset15(Tree sender)
    {
        if(!rst15)
            return;
        init15 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackWizard, sender, "Fireball", 0.0f);
        rst15 = false;
    }

    /// <summary>
    /// WaitAction(0.1)
    /// </summary>
    BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        // Closing 0.1 wait of the short sequence.
        var r = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init16, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
        init16 = r != BehaveResult.Running;
        if(r == BehaveResult.Success)
        {
            Reset16(sender);
            return BehaveResult.Success;
        }
        else if(r == BehaveResult.Failure)
        {
            Reset16(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    void Reset16(Tree sender)
    {
        if(!rst16)
            return;
        init16 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
        rst16 = false;
    }

    /// <summary>
    /// BTBehaviourLibraryPrehistoricT22()
    /// </summary>
    BehaveResult Tick17(Tree sender)
    {
        // Ticks the nested tree with the sender's agent and data instead of calling TickAgent, so
        // no last-ticked action is written for this node.
        rst17 = true;
        SetActiveComponent(17);
        // ref17 keeps its own progress between calls; Running here leaves it to resume on the next
        // Tick.
        var r = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(r)
        {
            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                return BehaveResult.Running;
            case BehaveResult.Success:
                Reset17(sender);
                return BehaveResult.Success;
        }

        // Any other result value counts as failure, without rewinding the nested tree.
        return BehaveResult.Failure;
    }
    
    void Reset17(Tree sender)
    {
        if(!rst17)
            return;
        // The nested tree is rewound only if it ran since its last reset, using the sender's
        // current agent and data.
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }

    #endregion
}
