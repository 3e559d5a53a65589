/*
 * Runs a fixed six-step sequence of behaviour tree nodes for an agent, and routes each node to
 * handler delegates by a numeric ID. Tick stores the agent and data, runs the root sequence in
 * Tick0 and then clears that state. Tick0 advances at most one child per call, and a Reset asked
 * for during a tick is deferred until the tick ends. Each node calls TickAgent or ResetAgent on
 * the sender tree with an ID, an init flag and fixed parameters. Those methods call the init, tick
 * and reset delegates registered through the Set...Forward methods or ReflectForwards, and fall
 * back to the sender's active agent when none is set. Per-node init and rst flags carry state
 * between ticks, so a running node is not re-initialised and only nodes that ran are reset.
 */
using System;
using Behave.Runtime;


/// <summary>
/// Keeps call-scoped state (active agent, data, ID and parameters) only for the length of a Tick,
/// Reset, TickAgent or ResetAgent call, and keeps progress across ticks in the idx, init and rst
/// fields further down.
/// </summary>
public class BTBehaviourLibraryPetsT99 : Tree
{
    // ----------------------------------------------------------------
    // Constructors
    // ----------------------------------------------------------------
    internal BTBehaviourLibraryPetsT99 (Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Core.Init runs before Init(agent) binds the agent; it is also the only setup the
        // parameterless constructor does.
        Core.Init();

        Init(agent);

        // With reflectAgent true, handlers are looked up on the agent object through
        // ReflectForwards under the five names listed there; with false, the Set...Forward methods
        // must be called, or TickAgent falls back to the agent's own Tick.
        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Defaults reflectAgent to true, so handlers are reflected from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT99(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Builds a tree with no agent bound and no handlers reflected.
    /// </summary>
    internal BTBehaviourLibraryPetsT99()
    {
        Core.Init();
    }


    // ----------------------------------------------------------------
    // Public members
    // ----------------------------------------------------------------
    // ----------------------------------------------------------------
    // MetaData
    // ----------------------------------------------------------------
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    /// <summary>
    /// True only while Tick is inside Tick0; Reset reads the field to decide whether to defer
    /// itself.
    /// </summary>
    public override bool TickActive{ get { return tickActive; } }

    /// <summary>
    /// The setter casts the int straight to ContextType, and Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    public override float Frequency { get { return 10.0f; } }


    // ----------------------------------------------------------------
    // Active members used in Tick)
    // ----------------------------------------------------------------
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
    /// LastTicked reports whichever was set most recently; node methods set these on the sender
    /// after each TickAgent call.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "SNOWMAN/Snowballs"; } }
    public override string ToString() { return Name; }


    // ----------------------------------------------------------------
    // Active members used in TickAgent)
    // ----------------------------------------------------------------
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }

    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    // ----------------------------------------------------------------
    // Misc members
    // ----------------------------------------------------------------
    public override int DataSize { get { return 65; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set {} }


    /// <summary>
    /// Called at the start of every node's Tick method, so ActiveComponent names the node now
    /// running (0 for the root, 1 to 7 for children) and any reference tree is dropped.
    /// </summary>
    private void SetActiveComponent(int id){ activeComponent = id; activeReferenceTree = null;}

    // ----------------------------------------------------------------
    // Tick
    // ----------------------------------------------------------------
    public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The flag covers the whole root tick, so a Reset called from inside it only records a
        // request instead of clearing node state mid-tick.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;

        BehaveResult res = Tick0(sender);


        // Agent and data are held only during the tick; clearing them keeps ActiveAgent and
        // ActiveData null between ticks.
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset requested while tickActive was true runs here, after the flag is cleared, so it
        // goes through instead of deferring again.
        if (resetRequest)
            Reset(agent, sender, data);

        return res;
    }

    // ----------------------------------------------------------------
    // Reset
    // ----------------------------------------------------------------
    public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // A Reset during a Tick only records the request; Tick calls Reset again once Tick0 has
        // returned.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        // The agent and data are set for the duration of Reset0 so node reset handlers can read
        // them through ActiveAgent and ActiveData, then cleared.
        activeAgent = agent;
        activeData = data;
        // ----------------------------------------------------------------
        Reset0(sender);

        activeData = null;
        activeAgent = null;
        // The three enum fields go back to Unknown, so a reset tree reports no last action,
        // decorator or context until it is ticked again.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    // ----------------------------------------------------------------
    // TickAgent
    // ----------------------------------------------------------------
    public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // The ID and parameters are visible through ActiveID, ActiveStringParameter and
        // ActiveFloatParameter while a handler runs, and are set back to -1, empty and 0
        // afterwards.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Each known ID follows the same pattern: on a node's first tick (init true) an init
        // handler that returns Failure fails the call without running the tick handler; otherwise
        // the tick handler's result is returned, or the agent's own Tick when no tick handler is
        // registered. Example: ID 15 with init true and AIFLookAtTarget returning Failure gives
        // Failure, and ATFLookAtTarget is not called.
        switch (id)
        {
             case 21:
            {
                if (init && AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        // This break leaves the whole switch, so the tick handler is skipped.
                        break;
                    }
                }

                if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);

                break;
            }
             case 26:
            {
                if (init && AIFWait != null)
                {
                    if (AIFWait(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);

                break;
            }
             case 3:
            {
                if (init && AIFAttackSnowballs != null)
                {
                    if (AIFAttackSnowballs(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFAttackSnowballs != null)
                    result = ATFAttackSnowballs(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);

                break;
            }
             case 15:
            {
                if (init && AIFLookAtTarget != null)
                {
                    if (AIFLookAtTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFLookAtTarget != null)
                    result = ATFLookAtTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);

                break;
            }
             case 29:
            {
                // ID 29 is the decorator and uses the D-prefixed handler fields, in the same
                // pattern as the actions.
                if (init && DIFDuration != null)
                {
                    if (DIFDuration(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);

                break;
            }
            default:
                // Unknown IDs log an error and return Failure to the calling node.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Cleared whichever case ran, including after a break from a failed init handler.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    // ----------------------------------------------------------------
    // ResetAgent
    // ----------------------------------------------------------------
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // The same ID and parameter fields are set while the reset handler runs, so it can read
        // which node and parameters are being reset.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // For each known ID a registered reset handler replaces the default, and without one goto
        // default resets the sender's active agent instead. The handler path returns early and
        // clears only activeID, so the string and float parameters keep their values on that path.
        switch (id)
        {
             case 21:
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1; return;
                }
                else goto default;
            }
             case 26:
            {
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1; return;
                }
                else goto default;
            }
             case 3:
            {
                if (ARFAttackSnowballs != null)
                {
                    ARFAttackSnowballs(sender);
                    activeID = -1; return;
                }
                else goto default;
            }
             case 15:
            {
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1; return;
                }
                else goto default;
            }
             case 29:
            {
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1; return;
                }
                else goto default;
            }
            default:
                // Reached by goto from a known ID with no reset handler, and directly for unknown
                // IDs, which are not logged here as they are in TickAgent.
                sender.ActiveAgent.Reset(sender);
                break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    // ----------------------------------------------------------------
    // SetInitForward
    // ----------------------------------------------------------------
    public override bool SetInitForward(int id, TickForward init)
    {
        // Stores the init handler for a node ID, or returns false and stores nothing for an ID
        // this tree does not use; storing null makes TickAgent skip the init step for that ID.
        switch (id)
        {
            case 21:
                AIFStartAnimation = init;
                break;
            case 26:
                AIFWait = init;
                break;
            case 3:
                AIFAttackSnowballs = init;
                break;
            case 15:
                AIFLookAtTarget = init;
                break;
            case 29:
                DIFDuration = init;
                break;
            default:
                return false;
        }

        return true;
    }

    // ----------------------------------------------------------------
    // SetTickForward
    // ----------------------------------------------------------------
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same ID mapping for tick handlers; with null stored, TickAgent calls the agent's own
        // Tick for that ID.
        switch (id)
        {
            case 21:
                ATFStartAnimation = tick;
                break;
            case 26:
                ATFWait = tick;
                break;
            case 3:
                ATFAttackSnowballs = tick;
                break;
            case 15:
                ATFLookAtTarget = tick;
                break;
            case 29:
                DTFDuration = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    // ----------------------------------------------------------------
    // SetResetForward
    // ----------------------------------------------------------------
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same ID mapping for reset handlers; with null stored, ResetAgent resets the agent
        // instead.
        switch (id)
        {
            case 21:
                ARFStartAnimation = reset;
                break;
            case 26:
                ARFWait = reset;
                break;
            case 3:
                ARFAttackSnowballs = reset;
                break;
            case 15:
                ARFLookAtTarget = reset;
                break;
            case 29:
                DRFDuration = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    // ----------------------------------------------------------------
    // ReflectForwards
    // ----------------------------------------------------------------
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing; each call pairs a node ID with the handler name the
        // overload looks up on the target.
        if (target != null)
        {
            ReflectForwards(target, 21, "StartAnimationAction");
            ReflectForwards(target, 26, "WaitAction");
            ReflectForwards(target, 3, "AttackSnowballsAction");
            ReflectForwards(target, 15, "LookAtTargetAction");
            ReflectForwards(target, 29, "DurationDecorator");
        }
    }

    // ----------------------------------------------------------------
    // ResetForwards
    // ----------------------------------------------------------------
    public override void ResetForwards(object target)
    {
        // Passes each of the fifteen handler fields by reference together with the target, so the
        // library call can replace the field; the five IDs times init, tick and reset are all
        // covered.
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
    }

    // ----------------------------------------------------------------
    // Private members
    // ----------------------------------------------------------------
    private int activeComponent = -1;
    /// <summary>
    /// -1 whenever no TickAgent or ResetAgent call is in progress.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;

    private float lastTickTime;
    private int lastTicked;

    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// tickActive and resetRequest together give the deferred Reset; init mirrors the init argument
    /// of the current TickAgent call for TickInit.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init = false;

    // ----------------------------------------------------------------
    // Forwards
    // ----------------------------------------------------------------
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFAttackSnowballs;
    private TickForward ATFAttackSnowballs;
    private ResetForward ARFAttackSnowballs;
    private TickForward AIFLookAtTarget;
    private TickForward ATFLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;


    // ----------------------------------------------------------------
    // BehaveTree
    // ----------------------------------------------------------------
    private BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // rst0 marks the root as having run; without it Reset0 returns at once.
        rst0 = true;
        SetActiveComponent(0);


        BehaveResult res;
        // A sequence over six children in a fixed order: idx0 0 runs decorator node 1 around
        // look-at node 2, then 1 runs node 5, 2 runs node 6, 3 runs node 7, 4 runs node 3 and 5
        // runs node 4. Only the child at idx0 is ticked on each call.
        switch (idx0)
        {
        case 0: { res = Tick1(sender); } break;

        case 1: { res = Tick5(sender); } break;

        case 2: { res = Tick6(sender); } break;

        case 3: { res = Tick7(sender); } break;

        case 4: { res = Tick3(sender); } break;

        case 5: { res = Tick4(sender); } break;

        // An index outside 0 to 5 resets the sequence and counts as completion.
        default: 
        {
            Reset0(sender);
            return BehaveResult.Success;
        }
        }

        switch (res)
        {
            // A child's success moves on to the next child but still returns Running, so the next
            // child starts on the next Tick and a full pass takes at least six Tick calls.
            // Example: after node 1 succeeds, idx0 goes from 0 to 1 and Running is returned; after
            // node 4 succeeds, idx0 becomes 6, Reset0 runs and Success is returned.
            case BehaveResult.Success:
            {
                idx0++;

                if (idx0 >= 6)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                // Any child failure ends the sequence at once; Reset0 sets idx0 back to 0, so the
                // next Tick starts again from node 1.
                Reset0(sender);
                return BehaveResult.Failure;
            }
        }
        
        return BehaveResult.Running;
    }

    /// <summary>
    /// The index of the child the sequence is on; only Tick0 advances it, and Reset0 sets it back
    /// to 0.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private void Reset0(Behave.Runtime.Tree sender)
    {
        // Does nothing unless Tick0 ran since the last reset; each child reset has the same guard,
        // so ResetAgent is called only for nodes that ticked and have not already reset
        // themselves.
        if (!rst0) return;


        // Children are reset in the order they run, and each skips itself through its own rst flag
        // if it has nothing to reset.
        idx0 = 0;

        // Node 1
        Reset1(sender);
        // Node 5
        Reset5(sender);
        // Node 6
        Reset6(sender);
        // Node 7
        Reset7(sender);
        // Node 3
        Reset3(sender);
        // Node 4
        Reset4(sender);

        rst0 = false;
    }


    /// <summary>
    /// A decorator node: ticks ID 29 with parameter 0.2 and then, depending on that result, node 2.
    /// A decorator Failure ends this node as Success without ticking the child, so the sequence
    /// moves on to node 5.
    /// </summary>
    private BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult res = sender.TickAgent(29, init1, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 29;
        switch (res)
        {
            case BehaveResult.Failure: { Reset1(sender); return BehaveResult.Success; }
            // Only when the decorator reports Success does the child's result decide the node:
            // Success or Failure resets both and is passed up, and Running keeps the node running
            // with init1 cleared.
            case BehaveResult.Success:
            {
                BehaveResult childRes = Tick2(sender);
                if (childRes == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
                if (childRes == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
                init1 = false;
                return BehaveResult.Running;
            }
        }

        // For any other decorator result, such as Running, the child is still ticked, but its
        // outcome is not passed up and Running is returned. A child that finished has already
        // reset itself in Tick2, and Reset2 then returns at once through its rst2 guard, so the
        // child starts afresh next tick.
        if (Tick2(sender) != BehaveResult.Running)
            Reset2(sender);
        // init1 goes false after the first pass, so the decorator gets init true again only after
        // Reset1.
        init1 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// True until the node first ticks, and again after each reset; passed as the init argument of
    /// TickAgent for ID 29.
    /// </summary>
    private bool init1 = true;
    private bool rst1 = false;
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) return;


        // The reset below uses the same ID and the same 0.2 parameter the tick used, then resets
        // the child node.
        init1 = true;

        // Action(29): DurationDecorator
        sender.ResetAgent(29, sender, string.Empty, 0.2f);
        // LookAtTargetAction
        Reset2(sender);
        rst1 = false;
    }


    /// <summary>
    /// A leaf node for look-at action 15. Nodes 3 to 7 repeat this pattern: init stays false while
    /// the action returns Running, and Success or Failure resets the node before being passed up.
    /// </summary>
    private BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult res = sender.TickAgent(15, init2, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 15;
        // Example: results Running, Running, Success give init values true, false, false on the
        // three calls, and init is true again after the reset.
        init2 = res != BehaveResult.Running;
        if (res == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        if (res == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    /// <summary>
    /// init2 is the init flag for the next call; rst2 is true only between a tick and the next
    /// effective reset.
    /// </summary>
    private bool init2 = true;
    private bool rst2 = false;
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) return;


        init2 = true;

        // Action(15): LookAtTargetAction
        sender.ResetAgent(15, sender, string.Empty, 0.0f);
        rst2 = false;
    }


    /// <summary>
    /// A leaf node for attack action 3 with no parameters; fifth in the sequence.
    /// </summary>
    private BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult res = sender.TickAgent(3, init3, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 3;
        init3 = res != BehaveResult.Running;
        if (res == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
        if (res == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    private bool init3 = true;
    private bool rst3 = false;
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) return;


        // The reset uses the same ID and empty parameters as the tick.
        init3 = true;

        // Action(3): AttackSnowballsAction
        sender.ResetAgent(3, sender, string.Empty, 0.0f);
        rst3 = false;
    }


    /// <summary>
    /// Wait action 26 with parameter 1.0, last in the sequence; its success completes the whole
    /// sequence.
    /// </summary>
    private BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        BehaveResult res = sender.TickAgent(26, init4, sender, string.Empty, 1.0f);
        sender.LastTickedAction = 26;
        init4 = res != BehaveResult.Running;
        if (res == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
        if (res == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    private bool init4 = true;
    private bool rst4 = false;
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) return;


        // Uses the same 1.0 parameter as the tick, so the handler can tell this wait from node 6.
        init4 = true;

        // Action(26): WaitAction
        sender.ResetAgent(26, sender, string.Empty, 1.0f);
        rst4 = false;
    }


    /// <summary>
    /// Action 21 with string parameter "SnowballMakeGround", second in the sequence; node 7 uses
    /// the same ID with a different string.
    /// </summary>
    private BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult res = sender.TickAgent(21, init5, sender, "SnowballMakeGround", 0.0f);
        sender.LastTickedAction = 21;
        init5 = res != BehaveResult.Running;
        if (res == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
        if (res == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    private bool init5 = true;
    private bool rst5 = false;
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) return;


        // The reset passes the same string, so a shared handler for ID 21 can tell node 5 from
        // node 7 through ActiveStringParameter.
        init5 = true;

        // Action(21): StartAnimationAction
        sender.ResetAgent(21, sender, "SnowballMakeGround", 0.0f);
        rst5 = false;
    }


    /// <summary>
    /// Wait action 26 with parameter 1.1, third in the sequence; it shares the ID with node 4 and
    /// differs only in the float parameter.
    /// </summary>
    private BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        BehaveResult res = sender.TickAgent(26, init6, sender, string.Empty, 1.1f);
        sender.LastTickedAction = 26;
        init6 = res != BehaveResult.Running;
        if (res == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
        if (res == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    private bool init6 = true;
    private bool rst6 = false;
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) return;


        // Uses the same 1.1 parameter the tick used.
        init6 = true;

        // Action(26): WaitAction
        sender.ResetAgent(26, sender, string.Empty, 1.1f);
        rst6 = false;
    }


    /// <summary>
    /// Action 21 with string parameter "ThrowSnowball", fourth in the sequence; it shares init,
    /// tick and reset handlers with node 5.
    /// </summary>
    private BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult res = sender.TickAgent(21, init7, sender, "ThrowSnowball", 0.0f);
        sender.LastTickedAction = 21;
        init7 = res != BehaveResult.Running;
        if (res == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
        if (res == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }

    private bool init7 = true;
    private bool rst7 = false;
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7) return;


        // Resets with the "ThrowSnowball" string so the shared handler resets the right animation.
        init7 = true;

        // Action(21): StartAnimationAction
        sender.ResetAgent(21, sender, "ThrowSnowball", 0.0f);
        rst7 = false;
    }


}
