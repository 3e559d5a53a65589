/*
 * Runs the SPIDER/SpiderChaseEnemy1 behaviour tree as a set of nested methods. Tick enters Tick1,
 * a two-step sequence. Its first step is decorator 36 wrapping an inner sequence: decorator 43
 * around nested tree ref5, then nested tree ref4. Its second step is nested tree ref6. Every leaf
 * call goes through sender.TickAgent and sender.ResetAgent, which use the forwarding delegates
 * installed by the Set...Forward methods or ReflectForwards and otherwise fall back to the agent's
 * own Tick and Reset. Progress between ticks lives in index, init and rst fields, so each TickN is
 * paired with a ResetN that returns its subtree to the start, and a Reset requested during a tick
 * is deferred until Tick finishes.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Implementation class for the Behave! behaviour tree library: [SPIDER/SpiderChaseEnemy1]
/// </summary>
public class BTBehaviourLibraryPetsT106 : Tree
{
    /// <summary>
    /// Records which component is being ticked. For the three components that are nested trees (4,
    /// 5 and 6) it also exposes that tree through ActiveReferenceTree. Components 0 to 3 are
    /// sequences or decorators inside this class, so they set it to null. Each TickN calls this at
    /// its start, so after a tick the value names the last component entered, which is not
    /// necessarily one still running.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
            case 4: activeReferenceTree = ref4; break;
            case 5: activeReferenceTree = ref5; break;
            case 6: activeReferenceTree = ref6; break;

            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Id of the component last entered by a TickN method. It is -1 before any tick and is not
    /// cleared when a tick or reset finishes.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// The next three fields hold the arguments of the TickAgent or ResetAgent call in progress, so
    /// the called delegate or agent can read them back through ActiveID, ActiveStringParameter and
    /// ActiveFloatParameter; TickAgent restores them to -1, empty and 0 before returning.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0f;
    /// <summary>
    /// Agent and data passed to Tick or Reset. They are set only for the duration of that call and
    /// nulled afterwards, so ActiveAgent and ActiveData read null outside a tick or reset.
    /// </summary>
    IAgent activeAgent = null;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    object activeData = null;
    Tree activeReferenceTree = null;
    /// <summary>
    /// Last action and decorator ids reported through the LastTicked setters; Reset puts both back
    /// to Unknown together with the context.
    /// </summary>
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    float lastTickTime = 0f;
    /// <summary>
    /// Written by both LastTicked setters, so it holds whichever of an action or a decorator was
    /// reported most recently.
    /// </summary>
    int lastTicked = -1;
    /// <summary>
    /// True only while Tick is inside Tick1; Reset checks it so that it postpones itself instead of
    /// rewinding components mid-evaluation.
    /// </summary>
    bool tickActive = false;
    /// <summary>
    /// Set by a Reset call that arrives while tickActive is true; Tick carries out that reset once
    /// the pass has unwound and then Reset clears the flag.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Init flags for the two decorators (36 in Tick0, 43 in Tick3). Each is true until its
    /// decorator first reports Running, then false so TickAgent skips the init forward on later
    /// passes. Reset0 or Reset3 sets it back to true.
    /// </summary>
    bool init0 = true;
    bool init3 = true;
    /// <summary>
    /// The init argument of the TickAgent call in progress, exposed as TickInit; unlike activeID it
    /// is not cleared when TickAgent returns.
    /// </summary>
    bool init = false;

    /// <summary>
    /// Builds a tree bound to agent, initialising the runtime before base.Init attaches the agent.
    /// When reflectAgent is true, the agent object is also passed to ReflectForwards(object) so its
    /// handlers are installed as forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT106(IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();

        base.Init(agent);

        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Shorthand for the agent constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryPetsT106(IAgent agent) : this(agent, true) { }
    /// <summary>
    /// Creates a tree with no agent and no forwards; only the runtime is initialised, so delegates
    /// must be installed later through the Set...Forward methods or ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT106()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Lets callers map LastTickedAction values back to the library's action enum.
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the library's ContextType but exchanged as an int; Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }
    /// <summary>
    /// Fixed tick frequency reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency { get { return 3f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Setting this also overwrites lastTicked, so LastTicked follows whichever setter ran last.
    /// Example: when this tree is its own sender, Tick0 sets LastTickedDecorator to 36 after
    /// ticking that decorator, and LastTicked stays 36 until another setter runs.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "SPIDER/SpiderChaseEnemy1"; } }

    public override string ToString()
    {
        return Name;
    }
        
    /// <summary>
    /// ActiveComponent and TickInit expose the last component entered and the init flag of the
    /// current or last leaf call.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
        
    /// <summary>
    /// Fixed metadata: a data size of 434, no debug support and no embedded asset bytes.
    /// </summary>
    public override int DataSize { get { return 434; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports plugged; assignments are ignored.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set
        {
            
        }
    }

    /// <summary>
    /// Entry point for one evaluation pass. It publishes agent and data, stamps the time, runs the
    /// root sequence Tick1, then clears the per-tick state. When this tree is passed as sender,
    /// nested trees and leaf calls read the agent and data back through sender.ActiveAgent and
    /// sender.ActiveData, which is why they are set before Tick1 runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent; activeData = data;

        // Resources.Time is captured before the root runs, so LastTickTime marks the start of the
        // pass.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick1(sender);
        // Cleared before the deferred reset check; Reset sets them again for its own call.
        activeData = null; activeAgent = null;
        tickActive = false;

        // A Reset called from inside the pass only set resetRequest. It is carried out here, after
        // tickActive has been cleared, so Reset no longer defers. The result of the pass is still
        // returned unchanged.
        if(resetRequest)
            Reset(agent, sender, data);

        return result;
    }

    /// <summary>
    /// Rewinds the whole tree through Reset1 and clears the reported action, decorator and context.
    /// If nothing was ticked since the last reset, Reset1 returns at once, but the three reported
    /// values are still cleared.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // During a pass the reset is only recorded and the method returns; Tick performs it once
        // Tick1 has returned.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        else resetRequest = false;
        // Nested tree resets and ResetAgent fallbacks read agent and data through sender, so when
        // this tree is the sender they are published for the duration of Reset1.
        activeAgent = agent; activeData = data;

        Reset1(sender); 
        activeData = null; activeAgent = null;

        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf call by id. For a known id it runs the init forward first when init is
    /// true, and a Failure from it ends the call with Failure. Otherwise the tick forward decides
    /// the result, and when no tick forward is installed the agent's own Tick does. Within this
    /// class only ids 36 and 43 are passed here; the other cases are reached only through calls
    /// from outside this class.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // Published before any delegate runs so handlers can read ActiveID, TickInit and the
        // parameters.
        activeID = id; this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // Example for id 17 with init true: if AIFNotifyDeath returns Failure, the result is
            // Failure and ATFNotifyDeath is not called. If it returns anything else,
            // ATFNotifyDeath runs, or sender.ActiveAgent.Tick when ATFNotifyDeath is null. With
            // init false the init forward is skipped. Every case below follows this pattern with
            // its own delegates.
            case 17: // Action
                if (init && AIFNotifyDeath != null)
                {
                    if (AIFNotifyDeath(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFNotifyDeath != null)
                        result = ATFNotifyDeath(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFNotifyDeath != null)
                    result = ATFNotifyDeath(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 5: // Action
                if (init && AIFDieEffect != null)
                {
                    if (AIFDieEffect(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFDieEffect != null)
                        result = ATFDieEffect(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFDieEffect != null)
                    result = ATFDieEffect(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 25: // Action
                if (init && AIFTeleportToPlayer != null)
                {
                    if (AIFTeleportToPlayer(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFTeleportToPlayer != null)
                        result = ATFTeleportToPlayer(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFTeleportToPlayer != null)
                    result = ATFTeleportToPlayer(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 4: // Action
                if (init && AIFDestroy != null)
                {
                    if (AIFDestroy(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFDestroy != null)
                        result = ATFDestroy(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFDestroy != null)
                    result = ATFDestroy(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 21: // Action
                if (init && AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFStartAnimation != null)
                        result = ATFStartAnimation(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 23: // Action
                if (init && AIFStop != null)
                {
                    if (AIFStop(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFStop != null)
                        result = ATFStop(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFStop != null)
                    result = ATFStop(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 20: // Action
                if (init && AIFSeekTarget != null)
                {
                    if (AIFSeekTarget(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFSeekTarget != null)
                        result = ATFSeekTarget(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 18: // Action
                if (init && AIFPetLoseExperience != null)
                {
                    if (AIFPetLoseExperience(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFPetLoseExperience != null)
                        result = ATFPetLoseExperience(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFPetLoseExperience != null)
                    result = ATFPetLoseExperience(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 26: // Action
                if (init && AIFWait != null)
                {
                    if (AIFWait(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFWait != null)
                        result = ATFWait(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFWait != null)
                    result = ATFWait(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 1: // Action
                if (init && AIFAttack != null)
                {
                    if (AIFAttack(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFAttack != null)
                        result = ATFAttack(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFAttack != null)
                    result = ATFAttack(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 9: // Action
                if (init && AIFEvadeTarget != null)
                {
                    if (AIFEvadeTarget(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (ATFEvadeTarget != null)
                        result = ATFEvadeTarget(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 34: // Decorator
                if (init && DIFIfRandom != null)
                {
                    if (DIFIfRandom(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (DTFIfRandom != null)
                        result = DTFIfRandom(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (DTFIfRandom != null)
                    result = DTFIfRandom(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 29: // Decorator
                if (init && DIFDuration != null)
                {
                    if (DIFDuration(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (DTFDuration != null)
                        result = DTFDuration(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (DTFDuration != null)
                    result = DTFDuration(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 36: // Decorator
                if (init && DIFWhileAlive != null)
                {
                    if (DIFWhileAlive(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (DTFWhileAlive != null)
                        result = DTFWhileAlive(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (DTFWhileAlive != null)
                    result = DTFWhileAlive(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 43: // Decorator
                if (init && DIFWhileTargetAlive != null)
                {
                    if (DIFWhileTargetAlive(sender) == BehaveResult.Failure)
                        result = BehaveResult.Failure;
                    else if (DTFWhileTargetAlive != null)
                        result = DTFWhileTargetAlive(sender);
                    else result = sender.ActiveAgent.Tick(sender);
                }
                else if (DTFWhileTargetAlive != null)
                    result = DTFWhileTargetAlive(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;

                // An id with no case is reported through Resources.LogError and treated as
                // Failure, so the calling sequence or decorator sees a failure.
                default:
                    Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                    result = BehaveResult.Failure;
                    break;
        }
        // Restores the published call arguments so handlers outside this call do not see stale
        // values; the init field is left as it was.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;           
    }

    /// <summary>
    /// Dispatches a leaf reset by id. An installed reset forward replaces the agent's own Reset.
    /// The agent's Reset is used both for ids with no forward and for unknown ids.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // When a forward is present, the method returns right after calling it, so the agent's
            // Reset is not also called.
            case 17: // Action
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1; return;
                }
                break;
            case 5: // Action
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1; return;
                }
                break;
            case 25: // Action
                if (ARFTeleportToPlayer != null)
                {
                    ARFTeleportToPlayer(sender);
                    activeID = -1; return;
                }
                break;
            case 4: // Action
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1; return;
                }
                break;
            case 21: // Action
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1; return;
                }
                break;
            case 23: // Action
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1; return;
                }
                break;
            case 20: // Action
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1; return;
                }
                break;
            case 18: // Action
                if (ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    activeID = -1; return;
                }
                break;
            case 26: // Action
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1; return;
                }
                break;
            case 1: // Action
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1; return;
                }
                break;
            case 9: // Action
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1; return;
                }
                break;
            case 34: // Decorator
                if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1; return;
                }
                break;
            case 29: // Decorator
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1; return;
                }
                break;
            case 36: // Decorator
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1; return;
                }
                break;
            case 43: // Decorator
                if (DRFWhileTargetAlive != null)
                {
                    DRFWhileTargetAlive(sender);
                    activeID = -1; return;
                }
                break;
        }

        // Reached when no case returned early: either the id's reset forward is null or the id has
        // no case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init forward for an action or decorator id, replacing any previous one. Passing
    /// null removes it, after which TickAgent skips the init step for that id. Returns false for
    /// ids this tree has no case for, leaving all forwards unchanged.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 17: // NotifyDeathAction
                AIFNotifyDeath = init;
                break;
            case 5: // DieEffectAction
                AIFDieEffect = init;
                break;
            case 25: // TeleportToPlayerAction
                AIFTeleportToPlayer = init;
                break;
            case 4: // DestroyAction
                AIFDestroy = init;
                break;
            case 21: // StartAnimationAction
                AIFStartAnimation = init;
                break;
            case 23: // StopAction
                AIFStop = init;
                break;
            case 20: // SeekTargetAction
                AIFSeekTarget = init;
                break;
            case 18: // PetLoseExperienceAction
                AIFPetLoseExperience = init;
                break;
            case 26: // WaitAction
                AIFWait = init;
                break;
            case 1: // AttackAction
                AIFAttack = init;
                break;
            case 9: // EvadeTargetAction
                AIFEvadeTarget = init;
                break;
            case 34: // IfRandomDecorator
                DIFIfRandom = init;
                break;
            case 29: // DurationDecorator
                DIFDuration = init;
                break;
            case 36: // WhileAliveDecorator
                DIFWhileAlive = init;
                break;
            case 43: // WhileTargetAliveDecorator
                DIFWhileTargetAlive = init;
                break;

            default: return false; // No execution point was found
        }
        return true; // Located the point of execution
    }

    /// <summary>
    /// Stores the tick forward for an id. When it is null, TickAgent hands the tick to
    /// sender.ActiveAgent instead. It covers the same ids as SetInitForward and returns false for
    /// the rest.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 17: // NotifyDeathAction
                ATFNotifyDeath = tick;
                break;
            case 5: // DieEffectAction
                ATFDieEffect = tick;
                break;
            case 25: // TeleportToPlayerAction
                ATFTeleportToPlayer = tick;
                break;
            case 4: // DestroyAction
                ATFDestroy = tick;
                break;
            case 21: // StartAnimationAction
                ATFStartAnimation = tick;
                break;
            case 23: // StopAction
                ATFStop = tick;
                break;
            case 20: // SeekTargetAction
                ATFSeekTarget = tick;
                break;
            case 18: // PetLoseExperienceAction
                ATFPetLoseExperience = tick;
                break;
            case 26: // WaitAction
                ATFWait = tick;
                break;
            case 1: // AttackAction
                ATFAttack = tick;
                break;
            case 9: // EvadeTargetAction
                ATFEvadeTarget = tick;
                break;
            case 34: // IfRandomDecorator
                DTFIfRandom = tick;
                break;
            case 29: // DurationDecorator
                DTFDuration = tick;
                break;
            case 36: // WhileAliveDecorator
                DTFWhileAlive = tick;
                break;
            case 43: // WhileTargetAliveDecorator
                DTFWhileTargetAlive = tick;
                break;

            default: return false; // No execution point was found
        }
        return true; // Located the point of execution
    }

    /// <summary>
    /// Stores the reset forward for an id. When it is null, ResetAgent falls back to
    /// sender.ActiveAgent.Reset. Returns false for ids with no case.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 17: // NotifyDeathAction
                ARFNotifyDeath = reset;
                break;
            case 5: // DieEffectAction
                ARFDieEffect = reset;
                break;
            case 25: // TeleportToPlayerAction
                ARFTeleportToPlayer = reset;
                break;
            case 4: // DestroyAction
                ARFDestroy = reset;
                break;
            case 21: // StartAnimationAction
                ARFStartAnimation = reset;
                break;
            case 23: // StopAction
                ARFStop = reset;
                break;
            case 20: // SeekTargetAction
                ARFSeekTarget = reset;
                break;
            case 18: // PetLoseExperienceAction
                ARFPetLoseExperience = reset;
                break;
            case 26: // WaitAction
                ARFWait = reset;
                break;
            case 1: // AttackAction
                ARFAttack = reset;
                break;
            case 9: // EvadeTargetAction
                ARFEvadeTarget = reset;
                break;
            case 34: // IfRandomDecorator
                DRFIfRandom = reset;
                break;
            case 29: // DurationDecorator
                DRFDuration = reset;
                break;
            case 36: // WhileAliveDecorator
                DRFWhileAlive = reset;
                break;
            case 43: // WhileTargetAliveDecorator
                DRFWhileTargetAlive = reset;
                break;

            default: return false; // No execution point was found
        }
        return true; // Located the point of execution
    }
   
    /// <summary>
    /// Hands target to the base class overload once for each of the 15 action and decorator ids,
    /// together with that id's name; a null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 23, "StopAction");
            ReflectForwards(target, 26, "WaitAction");
            ReflectForwards(target, 5, "DieEffectAction");
            ReflectForwards(target, 25, "TeleportToPlayerAction");
            ReflectForwards(target, 21, "StartAnimationAction");
            ReflectForwards(target, 20, "SeekTargetAction");
            ReflectForwards(target, 17, "NotifyDeathAction");
            ReflectForwards(target, 18, "PetLoseExperienceAction");
            ReflectForwards(target, 4, "DestroyAction");
            ReflectForwards(target, 1, "AttackAction");
            ReflectForwards(target, 9, "EvadeTargetAction");
            ReflectForwards(target, 34, "IfRandomDecorator");
            ReflectForwards(target, 29, "DurationDecorator");
            ReflectForwards(target, 36, "WhileAliveDecorator");
            ReflectForwards(target, 43, "WhileTargetAliveDecorator");

        }
    }

    /// <summary>
    /// Calls Resources.ClearDelegate on all 45 forwarding fields, three per id (init, tick and
    /// reset), passing each field by reference together with target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target); Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target); Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target); Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target); Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target); Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target); Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFTeleportToPlayer, target); Behave.Runtime.Resources.ClearDelegate(ref ATFTeleportToPlayer, target); Behave.Runtime.Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target); Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target); Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target); Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target); Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target); Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target); Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFPetLoseExperience, target); Behave.Runtime.Resources.ClearDelegate(ref ATFPetLoseExperience, target); Behave.Runtime.Resources.ClearDelegate(ref ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target); Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target); Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target); Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target); Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target); Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target); Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target); Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target); Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target); Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target); Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target); Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target); Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetAlive, target); Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetAlive, target); Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetAlive, target);
        
    }

 
    /// <summary>
    /// Forwarding delegates per action. The AIF field holds the init forward, ATF the tick forward
    /// and ARF the reset forward. All are null until set through the Set...Forward methods or
    /// ReflectForwards.
    /// </summary>
    TickForward AIFStop, ATFStop;
    ResetForward ARFStop;
    TickForward AIFWait, ATFWait;
    ResetForward ARFWait;
    TickForward AIFDieEffect, ATFDieEffect;
    ResetForward ARFDieEffect;
    TickForward AIFTeleportToPlayer, ATFTeleportToPlayer;
    ResetForward ARFTeleportToPlayer;
    TickForward AIFStartAnimation, ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFSeekTarget, ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFNotifyDeath, ATFNotifyDeath;
    ResetForward ARFNotifyDeath;
    TickForward AIFPetLoseExperience, ATFPetLoseExperience;
    ResetForward ARFPetLoseExperience;
    TickForward AIFDestroy, ATFDestroy;
    ResetForward ARFDestroy;
    TickForward AIFAttack, ATFAttack;
    ResetForward ARFAttack;
    TickForward AIFEvadeTarget, ATFEvadeTarget;
    ResetForward ARFEvadeTarget;

    /// <summary>
    /// Same three roles for the four decorators, with DIF, DTF and DRF in place of AIF, ATF and
    /// ARF.
    /// </summary>
    TickForward DIFIfRandom, DTFIfRandom;
    ResetForward DRFIfRandom;
    TickForward DIFDuration, DTFDuration;
    ResetForward DRFDuration;
    TickForward DIFWhileAlive, DTFWhileAlive;
    ResetForward DRFWhileAlive;
    TickForward DIFWhileTargetAlive, DTFWhileTargetAlive;
    ResetForward DRFWhileTargetAlive;            

    /// <summary>
    /// Set when Tick0 runs, so that Reset0 only rewinds this decorator after it has been entered;
    /// Reset0 clears it again when done.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// Decorator 36 wrapping the inner sequence Tick2. The decorator is ticked first on every pass.
    /// Success lets the child decide the result, and Failure ends the component with Success.
    /// Running keeps the decorator alive while the child is still ticked and restarted whenever it
    /// finishes.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
                
        SetActiveComponent(0);

        // init0 is true only on the first pass after a reset, so the decorator's init forward runs
        // once per activation. The string and float parameters are always empty and 0 for this
        // node.
        BehaveResult result = sender.TickAgent(36, init0, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 36;
        // Example: the decorator reports Success and Tick2 returns Running, so init0 becomes false
        // and Running propagates. The next pass calls TickAgent with init false.
        switch (result)
        {
            case BehaveResult.Success:
            switch(Tick2(sender))
            {
                case BehaveResult.Success:
                {
                    Reset0(sender); return BehaveResult.Success;
                }
                case BehaveResult.Failure:
                {
                    Reset0(sender); return BehaveResult.Failure;
                }
                default:{ init0 = false; return BehaveResult.Running; }
            }
            // A failing decorator is turned into Success for the parent, so Tick1 moves on to
            // Tick6 on the next pass instead of failing the whole tree.
            case BehaveResult.Failure:
            {
                Reset0(sender); return BehaveResult.Success;
            }
            // Decorator still Running: the child is ticked anyway. If it finishes, only the child
            // is rewound through Reset2, so it starts again next pass while the decorator keeps
            // its state. The result stays Running whatever the child returned.
            default:
            {
                switch(Tick2(sender))
                {
                    case BehaveResult.Success:
                    {
                        Reset2(sender);
                    } break;
                    case BehaveResult.Failure:
                    {
                        Reset2(sender);
                    } break;
                }
                init0 = false; return BehaveResult.Running;
            }
        }
        
    }

    /// <summary>
    /// Rewinds decorator 36 and its child: restores init0, sends the reset to the decorator through
    /// ResetAgent and resets the inner sequence. The rst0 guard keeps ResetAgent from running for a
    /// decorator that was not ticked since its last reset.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0)
            return;
                
        init0 = true;
        sender.ResetAgent(36, sender, string.Empty, 0f);
        Reset2(sender);
                    
        rst0 = false;
    }

    /// <summary>
    /// Position in the root sequence: 0 runs Tick0 and 1 runs Tick6; it grows by one per successful
    /// child.
    /// </summary>
    int idx1 = 0;
    bool rst1 = false;
    /// <summary>
    /// Root sequence of two children that advances at most one child per pass: after a child
    /// succeeds it returns Running, and the next child is ticked on the next Tick. Example: on pass
    /// 1 Tick0 succeeds and idx1 goes from 0 to 1, giving Running; on pass 2 Tick6 succeeds and
    /// idx1 reaches 2, so Reset1 runs and Success is returned. A child Failure resets the sequence
    /// and fails it.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
                
        SetActiveComponent(1);

        BehaveResult result;
        switch (idx1)
        {
            case 0: result = Tick0(sender); break;
            case 1: result = Tick6(sender); break;
            // An index past the last child is handled as a finished sequence: it resets and
            // reports Success.
            default: Reset1(sender); return BehaveResult.Success;
        }
        
        switch(result)
        {
            case BehaveResult.Success:
            {
                idx1++;
                if (idx1 >= 2)
                {
                    Reset1(sender); return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                Reset1(sender); return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the root: the index goes back to 0, then both children are reset. Reset0 and Reset6
    /// each return at once if their child was not entered since its last reset.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1)
            return;
                
        idx1 = 0;
        Reset0(sender);
        Reset6(sender);
                    
        rst1 = false;
    }

    /// <summary>
    /// Position in the inner sequence: 0 runs decorator Tick3 and 1 runs nested tree Tick4.
    /// </summary>
    int idx2 = 0;
    bool rst2 = false;
    /// <summary>
    /// Inner sequence under decorator 36, with the same one-child-per-pass rule as Tick1. Tick3
    /// must succeed on one pass before Tick4 is ticked on the next. Tick4's Success ends the
    /// sequence with Success after Reset2.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
                
        SetActiveComponent(2);

        BehaveResult result;
        switch (idx2)
        {
            case 0: result = Tick3(sender); break;
            case 1: result = Tick4(sender); break;
            default: Reset2(sender); return BehaveResult.Success;
        }
        
        switch(result)
        {
            case BehaveResult.Success:
            {
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender); return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                Reset2(sender); return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the inner sequence: the index goes to 0, then decorator 43 and nested tree ref4 are
    /// reset, each guarded by its own rst flag.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
            return;
                
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
                    
        rst2 = false;
    }

    /// <summary>
    /// Marks that Tick3 has run since its last reset, so Reset3 knows to rewind it.
    /// </summary>
    bool rst3 = false;
    /// <summary>
    /// Decorator 43 wrapping nested tree Tick5, built the same way as Tick0. Success hands the
    /// result to the child, and Failure is turned into Success. Running keeps ticking the child and
    /// rewinds only the child whenever it finishes. Its init flag is init3.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
                
        SetActiveComponent(3);

        BehaveResult result = sender.TickAgent(43, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 43;
        switch (result)
        {
            case BehaveResult.Success:
            switch(Tick5(sender))
            {
                case BehaveResult.Success:
                {
                    Reset3(sender); return BehaveResult.Success;
                }
                case BehaveResult.Failure:
                {
                    Reset3(sender); return BehaveResult.Failure;
                }
                default:{ init3 = false; return BehaveResult.Running; }
            }
            case BehaveResult.Failure:
            {
                Reset3(sender); return BehaveResult.Success;
            }
            default:
            {
                switch(Tick5(sender))
                {
                    case BehaveResult.Success:
                    {
                        Reset5(sender);
                    } break;
                    case BehaveResult.Failure:
                    {
                        Reset5(sender);
                    } break;
                }
                init3 = false; return BehaveResult.Running;
            }
        }
        
    }

    /// <summary>
    /// Restores init3, sends the reset to decorator 43 through ResetAgent, then rewinds nested tree
    /// ref5.
    /// </summary>
    void Reset3(Tree sender)
    {
        if (!rst3)
            return;
                
        init3 = true;
        sender.ResetAgent(43, sender, string.Empty, 0f);
        Reset5(sender);
                    
        rst3 = false;
    }

    /// <summary>
    /// Nested tree run as component 4. It is created with no arguments when this tree is created
    /// and is reused for the tree's lifetime.
    /// </summary>
    BTBehaviourLibraryPetsT101 ref4 = new BTBehaviourLibraryPetsT101();
    /// <summary>
    /// Runs nested tree ref4 for one pass with this pass's sender, agent and data. It resets the
    /// nested tree as soon as it finishes either way, so the next entry starts fresh. Running is
    /// passed through.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
                
        SetActiveComponent(4);

        // Agent and data come from sender rather than this tree's own fields, so the nested tree
        // sees whatever the sender published for the current pass.
        BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
            {
                Reset4(sender); return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset4(sender); return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Declared after Tick4 but set at its start; it keeps Reset4 from resetting ref4 when ref4 was
    /// not ticked since its last reset.
    /// </summary>
    bool rst4 = false;
    /// <summary>
    /// Forwards the reset to ref4 with sender's agent and data.
    /// </summary>
    void Reset4(Tree sender)
    {
        if (!rst4)
            return;
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
                    
        rst4 = false;
    }

    /// <summary>
    /// Nested tree run as component 5, the child of decorator 43.
    /// </summary>
    BTBehaviourLibraryPetsT105 ref5 = new BTBehaviourLibraryPetsT105();
    /// <summary>
    /// Same pattern as Tick4 for ref5: finishing either way resets it, and Running passes through.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
                
        SetActiveComponent(5);

        BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
            {
                Reset5(sender); return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset5(sender); return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }

    bool rst5 = false;
    /// <summary>
    /// Guarded like Reset4; called from Tick5, from Reset3 and from the Running branch of Tick3.
    /// </summary>
    void Reset5(Tree sender)
    {
        if (!rst5)
            return;
        ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
                    
        rst5 = false;
    }

    /// <summary>
    /// Nested tree run as component 6, the second child of the root sequence.
    /// </summary>
    BTBehaviourLibraryPetsT108 ref6 = new BTBehaviourLibraryPetsT108();
    /// <summary>
    /// Same pattern as Tick4 for ref6; its Success is the last step before Tick1 reports Success.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
                
        SetActiveComponent(6);

        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
            {
                Reset6(sender); return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset6(sender); return BehaveResult.Failure;
            }
            default: return BehaveResult.Running;
        }
    }

    bool rst6 = false;
    /// <summary>
    /// Guarded like Reset4; reached from Tick6 and from Reset1.
    /// </summary>
    void Reset6(Tree sender)
    {
        if (!rst6)
            return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
                    
        rst6 = false;
    }
}
