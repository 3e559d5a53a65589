/*
 * Runs a fixed behaviour tree called MOB/GoblinAgressive. The tree is a two-step sequence of
 * guarded branches, and the class sends each node to an agent by numeric ID. Tick stores the agent
 * and data for one evaluation, then walks the node methods Tick0 to Tick8. Each node method either
 * calls back into sender.TickAgent or ticks one of three embedded reference trees, and marks
 * itself with a rst flag so its Reset method only undoes nodes that actually ran. For each ID,
 * TickAgent and ResetAgent use a forward delegate from the Set...Forward methods if one is set,
 * otherwise the typed methods of BABehaviourLibrary_BehaviourImpl, otherwise the agent's generic
 * Tick or Reset. A Reset that arrives while a tick is in progress waits until that tick returns.
 */
using Behave.Runtime;
/// <summary>
/// Node layout by component ID: 0 is a sequence of 1 and 3; 1 is decorator 58 (float 10) over
/// reference tree 2; 3 is decorator 54 (float 10) over sequence 4; 4 runs 5 then 7; 5 is decorator
/// 45 (float 0.2) over reference tree 6; 7 is decorator 48 (float 0.2) over reference tree 8.
/// </summary>
public class BTBehaviourLibraryT14 : Behave.Runtime.Tree
{
    /// <summary>
    /// Holds the float argument of the TickAgent or ResetAgent call in progress; TickAgent puts it
    /// back to 0 before returning.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// activeAgent and activeData are set only while Tick or Reset is running and are null
    /// otherwise, so ActiveAgent and ActiveData report null between evaluations.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Read from Resources.Time at the start of each Tick and kept afterwards, so LastTickTime
    /// reports when the most recent evaluation began.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently;
    /// both setters write it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only between the start and end of Tick; Reset checks it so that nodes are not reset in
    /// the middle of an evaluation.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; Tick checks it after Tick0 returns and
    /// performs that Reset then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the latest TickAgent call, exposed as TickInit; unlike activeID it is not
    /// cleared when TickAgent returns.
    /// </summary>
    private bool init;

    /// <summary>
    /// Each of the twelve node IDs has three slots: an init TickForward, a tick TickForward and a
    /// ResetForward. SetInitForward, SetTickForward and SetResetForward fill them. While a slot is
    /// null, TickAgent and ResetAgent fall back to the agent's own methods for that step.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;

    /// <summary>
    /// Last component ID passed to SetActiveComponent; -1 until the first Tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 outside TickAgent and ResetAgent; inside them it holds the node ID being dispatched, so
    /// agents can read it through ActiveID.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Settable through ActiveContext; Reset puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Both last-ticked values go back to Unknown on Reset.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Position in the root sequence Tick0: 0 runs Tick1, 1 runs Tick3, and any other value makes
    /// Tick0 reset and succeed.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN flag is set when TickN runs and cleared by ResetN. ResetN does nothing while its
    /// flag is false, so resetting a parent only reaches children that were ticked since their last
    /// reset.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Each initN flag is the init argument TickN passes to TickAgent. It is true on the first call
    /// after construction or after ResetN, and false once the node has returned Running.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Each instance owns one of each embedded reference tree, built with its parameterless
    /// constructor, and ticks it with the sender's current agent and data.
    /// </summary>
    private BTBehaviourLibraryT19 ref2 = new BTBehaviourLibraryT19();
    private bool rst1 = false;
    private bool rst2 = false;
    private bool init3 = true;
    private bool rst3 = false;
    /// <summary>
    /// Position in the inner sequence Tick4: 0 runs Tick5, 1 runs Tick7.
    /// </summary>
    private int idx4 = 0;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private BTBehaviourLibraryT16 ref6 = new BTBehaviourLibraryT16();
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    private BTBehaviourLibraryT18 ref8 = new BTBehaviourLibraryT18();
    private bool rst8 = false;

    /// <summary>
    /// Shared by the agent constructors below, which differ only in whether forward delegates are
    /// looked up on the agent; Core.Init runs before the agent is bound.
    /// </summary>
    internal BTBehaviourLibraryT14(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Core.Init();
        base.Init(agent);

        // Skipped for BABehaviourLibrary_BehaviourImpl agents, whose typed Init, Tick and Reset
        // methods TickAgent and ResetAgent already call whenever a forward slot is null.
        if (reflectAgent)
            ReflectForwards(agent);
    }
    /// <summary>
    /// Any other IAgent gets its forwards reflected.
    /// </summary>
    internal BTBehaviourLibraryT14(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }
    /// <summary>
    /// C# overload resolution picks this more specific constructor for a
    /// BABehaviourLibrary_BehaviourImpl argument, so such agents skip reflection.
    /// </summary>
    internal BTBehaviourLibraryT14(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
    {
    }
    /// <summary>
    /// No agent is passed to base.Init and no forwards are reflected; only Core.Init runs.
    /// </summary>
    internal BTBehaviourLibraryT14() : base()
    {
        Core.Init();
    }

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }

    public override bool TickActive { get { return tickActive; } }

    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibrary.ContextType)value; } }

    public override float Frequency { get { return 5f; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// This setter and the one for LastTickedDecorator also copy the value into lastTicked. For
    /// example, setting LastTickedDecorator to 58 makes LastTicked return 58 until either property
    /// is set again.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }

    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "MOB/GoblinAgressive"; } }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Updated by SetActiveComponent on each node tick and not restored when a child node returns.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }

    /// <summary>
    /// Non-null only while component 2, 6 or 8 was the last one entered.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 284; } }

    public override bool DebugAvailable { get { return false; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// The setter discards its value; the getter returns true in every case.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records which node is being ticked and, for the three components that embed a reference
    /// tree, exposes that tree through ActiveReferenceTree. Every other ID sets it to null. The
    /// value is not restored when a child returns, so after Tick1 ticks ref2, ActiveComponent stays
    /// 2.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 6:
                activeReferenceTree = ref6;
                break;
            case 8:
                activeReferenceTree = ref8;
                break;
            case 2:
                activeReferenceTree = ref2;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Runs one evaluation. It exposes agent and data through ActiveAgent and ActiveData, records
    /// the start time, walks the tree from Tick0 and then clears the per-tick state. Every node
    /// uses the given sender, not this instance, for TickAgent, ResetAgent, ActiveAgent and
    /// ActiveData.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        // Tick0 may return Running. In that case idx0, idx4 and the initN and rstN flags keep the
        // tree's position for the next Tick call.
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        // Must be false before the postponed Reset below; otherwise Reset would only set
        // resetRequest again and return.
        tickActive = false;
        // Carries out a Reset requested during Tick0 with the same agent, sender and data; the
        // result of Tick0 is still returned unchanged.
        if (resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Returns every node that ran since its last reset to its starting state: idx counters to 0,
    /// init flags to true, decorator agents reset through sender.ResetAgent and reference trees
    /// reset. It then clears the last-ticked and context values.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // When called during Tick, for example from an agent method, the reset is only recorded;
        // Tick carries it out once Tick0 has returned.
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;

        activeAgent = agent;
        activeData = data;

        // Reset0 does nothing if no node was ticked since the last reset, because rst0 is then
        // false.
        Reset0(sender);

        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Sends a node ID to its handler, reading the agent from sender.ActiveAgent. With init true
    /// the init step runs first, and a Failure from it returns Failure without running the tick
    /// step. For each step a forward delegate is used first, then a
    /// BABehaviourLibrary_BehaviourImpl agent's typed method. Failing both, no init step runs and
    /// the tick goes to the agent's generic Tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        // Stored so the agent can read it back through TickInit during the call, together with the
        // ID and parameters stored below.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Of the twelve IDs, only 58, 54, 45 and 48 are passed by this class's own node methods
        // Tick1 to Tick8; the action IDs 24, 27, 29, 33, 34, 3, 12 and decorator 36 are passed by
        // no node method in this class.
        switch (id)
        {
            // Example for ID 24 with init true, no delegates and a
            // BABehaviourLibrary_BehaviourImpl agent: InitSeekTargetAction runs first. If it
            // returns Failure, TickSeekTargetAction is skipped and Failure is returned; otherwise
            // the result of TickSeekTargetAction is returned.
            case 24: // Seek Target
                if (init)
                {
                    if (AIFSeekTarget != null)
                    {
                        // The break here leaves the switch, not just the if, so the tick step
                        // below is skipped while the shared cleanup after the switch still runs.
                        if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                // The tick step runs on every call, with or without init; with neither a delegate
                // nor a BABehaviourLibrary_BehaviourImpl agent, the generic IAgent.Tick handles
                // the node.
                if (ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // This case and every later one repeat the steps of ID 24, each with its own delegate
            // slots and typed agent methods.
            case 27: // Start Animation
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 29: // Stop
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStop != null)
                    result = ATFStop(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 33: // Wait
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWait != null)
                    result = ATFWait(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 34: // Walk Random Dir
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWalkRandomDir != null)
                    result = ATFWalkRandomDir(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 3: // Attack
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFAttack != null)
                    result = ATFAttack(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 12: // Evade Target
                if (init)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            case 36: // Duration
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFDuration != null)
                    result = DTFDuration(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Ticked by Tick1 with float parameter 10.
            case 58: // WhileTargetNotInRange
                if (init)
                {
                    if (DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileTargetNotInRange != null)
                    result = DTFWhileTargetNotInRange(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Ticked by Tick3 with float parameter 10.
            case 54: // WhileTargetInRange
                if (init)
                {
                    if (DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileTargetInRange != null)
                    result = DTFWhileTargetInRange(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Ticked by Tick5 with float parameter 0.2.
            case 45: // WhileHealth
                if (init)
                {
                    if (DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileHealth != null)
                    result = DTFWhileHealth(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // Ticked by Tick7 with float parameter 0.2.
            case 48: // WhileNotHealth
                if (init)
                {
                    if (DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl) && ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                    {
                        result = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFWhileNotHealth != null)
                    result = DTFWhileNotHealth(sender);
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            // An ID outside the twelve handled above is logged and treated as Failure; for
            // example, id 1 logs "Tree evaluation error: Invalid ID: 1".
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Runs after every dispatch, including early Failure exits from an init step, because
        // those leave the switch with break rather than return.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Resets the node with the given ID. A registered reset delegate handles the node alone and
    /// returns at once, which skips the generic sender.ActiveAgent.Reset and leaves the string and
    /// float parameters as set. Without a delegate, a BABehaviourLibrary_BehaviourImpl agent's
    /// typed Reset method runs. After that, for every ID including unknown ones, the generic Reset
    /// runs.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 24:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    // Cleared here because the early return bypasses the cleanup at the end of the
                    // method.
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
                break;
            case 27:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                break;
            case 29:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                break;
            case 33:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                break;
            case 34:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                break;
            case 3:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                break;
            case 12:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                break;
            case 36:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
                break;
            case 58:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
                break;
            case 54:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
                break;
            case 45:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
                break;
            case 48:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
                    ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
                break;
            // Unknown IDs are not logged here, unlike in TickAgent; they still reach the generic
            // Reset below.
            default:
                break;
        }
        // Also runs after a typed reset, so a BABehaviourLibrary_BehaviourImpl agent gets both its
        // specific Reset method and its generic Reset for the same node.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores an init delegate for one of the twelve node IDs and returns true; any other ID
    /// returns false and changes nothing. Passing null empties the slot, so TickAgent falls back to
    /// the agent again.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 24:
                AIFSeekTarget = init;
                break;
            case 27:
                AIFStartAnimation = init;
                break;
            case 29:
                AIFStop = init;
                break;
            case 33:
                AIFWait = init;
                break;
            case 34:
                AIFWalkRandomDir = init;
                break;
            case 3:
                AIFAttack = init;
                break;
            case 12:
                AIFEvadeTarget = init;
                break;
            case 36:
                DIFDuration = init;
                break;
            case 58:
                DIFWhileTargetNotInRange = init;
                break;
            case 54:
                DIFWhileTargetInRange = init;
                break;
            case 45:
                DIFWhileHealth = init;
                break;
            case 48:
                DIFWhileNotHealth = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same ID table as SetInitForward, for the tick step of TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 24:
                ATFSeekTarget = tick;
                break;
            case 27:
                ATFStartAnimation = tick;
                break;
            case 29:
                ATFStop = tick;
                break;
            case 33:
                ATFWait = tick;
                break;
            case 34:
                ATFWalkRandomDir = tick;
                break;
            case 3:
                ATFAttack = tick;
                break;
            case 12:
                ATFEvadeTarget = tick;
                break;
            case 36:
                DTFDuration = tick;
                break;
            case 58:
                DTFWhileTargetNotInRange = tick;
                break;
            case 54:
                DTFWhileTargetInRange = tick;
                break;
            case 45:
                DTFWhileHealth = tick;
                break;
            case 48:
                DTFWhileNotHealth = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same ID table again, for the ResetForward that ResetAgent calls instead of the agent's own
    /// reset methods.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 24:
                ARFSeekTarget = reset;
                break;
            case 27:
                ARFStartAnimation = reset;
                break;
            case 29:
                ARFStop = reset;
                break;
            case 33:
                ARFWait = reset;
                break;
            case 34:
                ARFWalkRandomDir = reset;
                break;
            case 3:
                ARFAttack = reset;
                break;
            case 12:
                ARFEvadeTarget = reset;
                break;
            case 36:
                DRFDuration = reset;
                break;
            case 58:
                DRFWhileTargetNotInRange = reset;
                break;
            case 54:
                DRFWhileTargetInRange = reset;
                break;
            case 45:
                DRFWhileHealth = reset;
                break;
            case 48:
                DRFWhileNotHealth = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Hands each of the twelve node IDs that the Set...Forward methods accept, with its name
    /// suffix, to the base overload; a null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
            return;

        ReflectForwards(target, 24, "SeekTargetAction");

        ReflectForwards(target, 27, "StartAnimationAction");

        ReflectForwards(target, 29, "StopAction");

        ReflectForwards(target, 33, "WaitAction");

        ReflectForwards(target, 34, "WalkRandomDirAction");

        ReflectForwards(target, 3, "AttackAction");

        ReflectForwards(target, 12, "EvadeTargetAction");

        ReflectForwards(target, 36, "DurationDecorator");

        ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");

        ReflectForwards(target, 54, "WhileTargetInRangeDecorator");

        ReflectForwards(target, 45, "WhileHealthDecorator");

        ReflectForwards(target, 48, "WhileNotHealthDecorator");
    }

    /// <summary>
    /// Passes all 36 forward slots by reference, together with target, to Resources.ClearDelegate,
    /// covering the same twelve nodes as ReflectForwards.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);

        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);

        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);

        Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);

        Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);

        Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);

        Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);

        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);

        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);

        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);

        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);

        Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
    }

    /// <summary>
    /// Root sequence over Tick1 and Tick3. A child Success advances idx0 and returns Running, so
    /// the next child starts only on the following Tick call; a Failure resets the whole sequence
    /// and fails. Example: Tick1 succeeds on the first call, so idx0 becomes 1 and Running is
    /// returned. On the next call Tick3 runs, and if it succeeds idx0 reaches 2, Reset0 runs and
    /// Success is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marked before any child runs so that Reset0 will undo this tick even if a child later
        // fails.
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick3(sender);
                break;
            // Reached only if idx0 is outside 0 and 1; the sequence is reset and reports Success.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx0;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both children whichever one ran; each child's own rst flag makes the call do nothing
    /// for a child that was never ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        // Cleared last so that a second Reset0 call returns at once.
        rst0 = false;
    }

    /// <summary>
    /// Decorator node for ID 58 over ref2, with the decorator ticked first. On Success, ref2 is
    /// ticked, and once ref2 finishes the node ends with ref2's result. On Failure, the node ends
    /// as Success. On any other result, ref2 is still ticked but the node stays Running even when
    /// ref2 finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // init1 is true only on the first call after a reset, so the decorator's init step runs
        // once per activation; 10f reaches the agent as ActiveFloatParameter.
        Behave.Runtime.BehaveResult result = sender.TickAgent(58, init1, sender, string.Empty, 10f);
        // Written to the sender after the decorator call returns and before ref2 is ticked.
        sender.LastTickedDecorator = 58;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // When ref2 finishes with Success or Failure, Reset1 resets both decorator and
                // ref2 and that result is passed up; when ref2 is Running, control falls through
                // to the Running return below.
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                // From now on the decorator is ticked with init false until Reset1 runs.
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                // A failing decorator does not fail the sequence: Tick1 reports Success, so Tick0
                // moves on to Tick3. For example, if decorator 58 fails on the first call, Reset1
                // resets it, idx0 goes from 0 to 1 and Tick0 returns Running.
                return Behave.Runtime.BehaveResult.Success;
            default:
                // Decorator Running: ref2 is still ticked, and if it finishes only ref2 is reset.
                // ref2 then starts afresh on the next call, while the decorator keeps its state
                // and init1 stays false.
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init1, resets decorator 58 on the sender with the same parameters used to tick it,
    /// then resets ref2 if it ran. Because of the rst1 guard, ResetAgent(58) is sent only after
    /// Tick1 actually ran.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent(58, sender, string.Empty, 10f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Ticks the embedded ref2 tree, passing the same sender on, and resets ref2 once it finishes
    /// so the next tick starts it from its beginning.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // sender.ActiveAgent and sender.ActiveData are read here; when sender is this instance,
        // they are the values Tick stored for the current evaluation.
        Behave.Runtime.BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref2 with the sender's agent and data; the rst2 guard leaves an unticked ref2 alone.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
            return;
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }

    /// <summary>
    /// Same decorator logic as Tick1, for ID 54 over the Tick4 sequence. A Failure from decorator
    /// 54 again becomes Success for the root sequence, which then resets itself because idx0
    /// reaches 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Decorator 54 also gets float parameter 10, and init3 follows the same
        // once-per-activation rule as init1.
        Behave.Runtime.BehaveResult result = sender.TickAgent(54, init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 54;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                // Decorator Running: if Tick4 finishes, only the sequence is reset, so idx4
                // returns to 0 and Tick5 runs again on the next call.
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, resets decorator 54, then resets the Tick4 sequence and, through it, Tick5
    /// and Tick7 where they ran.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent(54, sender, string.Empty, 10f);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Inner sequence of Tick5 then Tick7, stepping like Tick0. A Success from Tick5 moves idx4 to
    /// 1 and returns Running, and Tick7 runs on the next call. Its Success brings idx4 to 2, resets
    /// the sequence and succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick7(sender);
                break;
            // Reached only if idx4 is outside 0 and 1; the sequence is reset and reports Success.
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx4;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both children of the inner sequence; each one's rst flag skips it if it never ran.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
            return;
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator ID 45 with float parameter 0.2 over ref6, with the same outcome table as Tick1; a
    /// Failure of decorator 45 reports Success, which lets Tick4 move on to Tick7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(45, init5, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 45;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init5, resets decorator 45 with the same 0.2 parameter, then resets ref6 if it ran.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5)
            return;
        init5 = true;
        sender.ResetAgent(45, sender, string.Empty, 0.2f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Same as Tick2, for ref6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref6 only if Tick6 ran since its last reset.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6)
            return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /// <summary>
    /// Decorator ID 48 with float parameter 0.2 over ref8. Its Failure reports Success, which lets
    /// Tick4 succeed. Tick3 passes that Success up only if decorator 54 returned Success on the
    /// same call; otherwise Tick3 resets the sequence and stays Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = sender.TickAgent(48, init7, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 48;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init7, resets decorator 48 with the same 0.2 parameter, then resets ref8 if it ran.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7)
            return;
        init7 = true;
        sender.ResetAgent(48, sender, string.Empty, 0.2f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Same as Tick2, for ref8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref8 only if Tick8 ran since its last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8)
            return;
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }
}
