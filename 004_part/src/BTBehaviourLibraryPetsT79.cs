/*
 * Runs a small behaviour tree that drives an agent through a fixed sequence: first the leaf with
 * id 11, then two decorator-guarded branches (ids 38 and 40) that each run a referenced subtree
 * (ref5 and ref6). Tick and Reset are the public entry points; they store the agent and data in
 * fields, walk the private Tick0…Tick6 / Reset0…Reset6 chain, then clear those fields again.
 * Leaves and decorators are not run here directly. The chain calls sender.TickAgent /
 * sender.ResetAgent, which dispatch by numeric id to delegates registered through the Set*Forward
 * methods or ReflectForwards, or fall back to the sender's active agent. Progress is kept between
 * ticks in the idx*, init* and rst* fields, so each node resumes where it left off until a reset
 * clears it.
 */
using Behave.Runtime;
using System;
/// <summary>
/// Each node keeps its own index, init flag and "needs reset" flag as fields, so one instance holds
/// the progress of one run of the tree and must not be shared by two agents ticking at once.
/// </summary>
public class BTBehaviourLibraryPetsT79 : Tree
{
    /// <summary>
    /// Parameter values for the leaf being dispatched are set at the start of TickAgent and
    /// ResetAgent, and cleared again when those calls finish.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Valid only for the length of a Tick or Reset call. Both methods set it before walking the
    /// nodes and null it afterwards.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was set most recently, as a plain
    /// int.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick0 is running. Reset uses it to defer itself rather than unwind nodes in
    /// the middle of a tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick. Tick checks it after Tick0 returns and then
    /// performs the reset.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the leaf currently being dispatched by TickAgent, exposed through TickInit.
    /// </summary>
    private bool init;
    /// <summary>
    /// For each leaf or decorator id there are three forwards: an init forward (AIF/DIF), a tick
    /// forward (ATF/DTF) and a reset forward (ARF/DRF). A null field makes TickAgent or ResetAgent
    /// fall back to the sender's active agent.
    /// </summary>
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
    private TickForward AIFLookAtTarget;
    private TickForward ATFLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFAttackSnowballs;
    private TickForward ATFAttackSnowballs;
    private ResetForward ARFAttackSnowballs;
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfGrounded;
    private TickForward DTFIfGrounded;
    private ResetForward DRFIfGrounded;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    /// <summary>
    /// Position of the root sequence. A value of 0 means the id 11 leaf (Tick4) and 1 means the
    /// inner sequence (Tick1). Any other value makes Tick0 reset and report Success.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN. This makes a reset of a
    /// node that has not run since its last reset a no-op, so parents can reset all their children
    /// unconditionally.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Position of the inner sequence: 0 means the id 38 branch (Tick2) and 1 means the id 40
    /// branch (Tick3).
    /// </summary>
    private int idx1 = 0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    /// <summary>
    /// Number of the private node most recently entered through SetActiveComponent, or -1 before
    /// any tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id currently being dispatched by TickAgent or ResetAgent, and -1 between calls.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Each initN flag is true until its node has returned Running once. That makes TickAgent call
    /// the init forward only on the first tick of a run, and ResetN sets the flag back to true.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    /// <summary>
    /// Subtrees for nodes 5 and 6. They are created once per instance and keep their own state,
    /// which this tree clears through Reset5 and Reset6.
    /// </summary>
    private BTBehaviourLibraryPetsT83 ref5 = new BTBehaviourLibraryPetsT83();
    private BTBehaviourLibraryPetsT86 ref6 = new BTBehaviourLibraryPetsT86();
    /// <summary>
    /// Puts all run state back to its start values and creates fresh subtrees before Init(agent).
    /// When reflectAgent is true, it also binds forwards found on the agent object by name.
    /// </summary>
    internal BTBehaviourLibraryPetsT79(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init2 = true;
        init3 = true;
        init4 = true;
        ref5 = new BTBehaviourLibraryPetsT83();
        ref6 = new BTBehaviourLibraryPetsT86();
        // Core.Init runs in every constructor of this class before any other setup.
        Core.Init();
        Init(agent);
        if(reflectAgent)
        {
            // The agent passes through ReflectForwards as the target object. Because that method
            // does nothing for a null target, a null agent leaves all forwards unset.
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryPetsT79(IAgent agent) :
            this(agent, true)
    {
    }
    /// <summary>
    /// Only Core.Init runs here. Init is not called and no forwards are reflected, so the field
    /// initializers supply the run state.
    /// </summary>
    internal BTBehaviourLibraryPetsT79()
    {
        Core.Init();
    }
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    public override bool TickActive
    {
        get
        {
            return tickActive;
        }
    }
    /// <summary>
    /// The setter casts any int to the context enum without range checking, which C# allows even
    /// for values that are not declared.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    public override float Frequency
    {
        get
        {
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
    /// <summary>
    /// Setting this also copies the value into lastTicked, so LastTicked then reports an action id.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Like LastTickedAction, setting this overwrites lastTicked, in this case with the decorator
    /// id.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
            return "PHENIX/MobInRange";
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
            return 401;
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
            return null;
        }
    }
    /// <summary>
    /// The getter always returns true and the setter discards its value.
    /// </summary>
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
    /// <summary>
    /// Records which private node is running. For nodes 5 and 6 it also exposes the matching
    /// subtree through ActiveReferenceTree, and for any other node it clears the reference tree to
    /// null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch(id)
        {
        case 5:
        {
            activeReferenceTree = ref5;
            break;
        }
        case 6:
        {
            activeReferenceTree = ref6;
            break;
        }
        default:
        {
            activeReferenceTree = null;
            break;
        }
        }
    }
    /// <summary>
    /// Entry point for one evaluation step. It stores agent and data so nodes can read them through
    /// sender.ActiveAgent/ActiveData, and runs the root sequence once. It then clears that context
    /// and performs any reset that was requested during the step.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The timestamp is taken before Tick0 runs, so nodes that read LastTickTime during this
        // step see the start time of the step.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset that arrived while Tick0 ran only set resetRequest. Running it here, after
        // tickActive is false, resets with the same agent, sender and data as the finished tick.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Unwinds the whole tree back to its first node. When called during a tick it only sets
    /// resetRequest and returns, so Tick can perform the reset after Tick0 finishes.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Agent and data are stored again for the length of Reset0, so nodes that reset a subtree
        // or call ResetAgent can read them from sender.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After unwinding, the last ticked action, decorator and context all go back to Unknown.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Runs one leaf or decorator by id. On the first tick of a run (init true), a registered init
    /// forward may veto the node by returning Failure. Otherwise the registered tick forward gives
    /// the result, and without one the sender's active agent is ticked. For example, id 11 with
    /// init true and an init forward returning Success goes on to ATFFly if set.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
        case 20:
        {
            // The init forward runs only when init is true. Any result other than Failure,
            // including Running, lets the tick forward run in the same call.
            if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                }
                else
                {
                    // Fallback used when no tick forward is registered for this id. Every case
                    // follows the same init, tick, fallback pattern.
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 24:
        {
            if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFStopFlying != null)
                {
                    result = ATFStopFlying(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 15:
        {
            if(init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 21:
        {
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 9:
        {
            if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 23:
        {
            if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 26:
        {
            if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 12:
        {
            if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFFlyRandomDir != null)
                {
                    result = ATFFlyRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 13:
        {
            if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFFlyRandomDirHorisontal != null)
                {
                    result = ATFFlyRandomDirHorisontal(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 11:
        {
            if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFFly != null)
                {
                    result = ATFFly(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 29:
        {
            if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 31:
        {
            if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(DTFIfGrounded != null)
                {
                    result = DTFIfGrounded(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 34:
        {
            if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(DTFIfRandom != null)
                {
                    result = DTFIfRandom(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 38:
        {
            if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 40:
        {
            if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        case 3:
        {
            if(init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure)
            {
                result = BehaveResult.Failure;
            }
            else
            {
                if(ATFAttackSnowballs != null)
                {
                    result = ATFAttackSnowballs(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        }
        // An id with no case is logged and fails. The forward fields are left unchanged.
        default:
        {
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        }
        // Clearing these after the switch means ActiveID and the parameters are only meaningful
        // while a forward or the agent is running.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    /// <summary>
    /// Resets one leaf or decorator by id. A registered reset forward handles the reset and returns
    /// early. Otherwise, including for unknown ids, the sender's active agent is reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
        case 20:
        {
            // The early return clears only activeID. The string and float parameters stay set
            // until the next TickAgent or ResetAgent overwrites them.
            if(ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 24:
        {
            if(ARFStopFlying != null)
            {
                ARFStopFlying(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 15:
        {
            if(ARFLookAtTarget != null)
            {
                ARFLookAtTarget(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 21:
        {
            if(ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 9:
        {
            if(ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 23:
        {
            if(ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 26:
        {
            if(ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 12:
        {
            if(ARFFlyRandomDir != null)
            {
                ARFFlyRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 13:
        {
            if(ARFFlyRandomDirHorisontal != null)
            {
                ARFFlyRandomDirHorisontal(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 11:
        {
            if(ARFFly != null)
            {
                ARFFly(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 29:
        {
            if(DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 31:
        {
            if(DRFIfGrounded != null)
            {
                DRFIfGrounded(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 34:
        {
            if(DRFIfRandom != null)
            {
                DRFIfRandom(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 38:
        {
            if(DRFWhileHealth != null)
            {
                DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 40:
        {
            if(DRFWhileNotHealth != null)
            {
                DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        case 3:
        {
            if(ARFAttackSnowballs != null)
            {
                ARFAttackSnowballs(sender);
                activeID = -1;
                return;
            }
            break;
        }
        }
        // Reached when no reset forward is registered or the id has no case, so unknown ids reach
        // the agent here rather than being logged.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Stores an init forward for a known id and returns true, or returns false for an id with no
    /// case. Passing null removes a forward, and TickAgent then skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
        case 20:
        {
            AIFSeekTarget = init;
            break;
        }
        case 24:
        {
            AIFStopFlying = init;
            break;
        }
        case 15:
        {
            AIFLookAtTarget = init;
            break;
        }
        case 21:
        {
            AIFStartAnimation = init;
            break;
        }
        case 9:
        {
            AIFEvadeTarget = init;
            break;
        }
        case 23:
        {
            AIFStop = init;
            break;
        }
        case 26:
        {
            AIFWait = init;
            break;
        }
        case 12:
        {
            AIFFlyRandomDir = init;
            break;
        }
        case 13:
        {
            AIFFlyRandomDirHorisontal = init;
            break;
        }
        case 11:
        {
            AIFFly = init;
            break;
        }
        case 29:
        {
            DIFDuration = init;
            break;
        }
        case 31:
        {
            DIFIfGrounded = init;
            break;
        }
        case 34:
        {
            DIFIfRandom = init;
            break;
        }
        case 38:
        {
            DIFWhileHealth = init;
            break;
        }
        case 40:
        {
            DIFWhileNotHealth = init;
            break;
        }
        case 3:
        {
            AIFAttackSnowballs = init;
            break;
        }
        // Returning false lets callers detect an id this tree does not use. Nothing is stored in
        // that case.
        default:
        {
            return false;
        }
        }
        return true;
    }
    /// <summary>
    /// Same id table as SetInitForward, but for tick forwards. A null forward makes TickAgent fall
    /// back to sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
        case 20:
        {
            ATFSeekTarget = tick;
            break;
        }
        case 24:
        {
            ATFStopFlying = tick;
            break;
        }
        case 15:
        {
            ATFLookAtTarget = tick;
            break;
        }
        case 21:
        {
            ATFStartAnimation = tick;
            break;
        }
        case 9:
        {
            ATFEvadeTarget = tick;
            break;
        }
        case 23:
        {
            ATFStop = tick;
            break;
        }
        case 26:
        {
            ATFWait = tick;
            break;
        }
        case 12:
        {
            ATFFlyRandomDir = tick;
            break;
        }
        case 13:
        {
            ATFFlyRandomDirHorisontal = tick;
            break;
        }
        case 11:
        {
            ATFFly = tick;
            break;
        }
        case 29:
        {
            DTFDuration = tick;
            break;
        }
        case 31:
        {
            DTFIfGrounded = tick;
            break;
        }
        case 34:
        {
            DTFIfRandom = tick;
            break;
        }
        case 38:
        {
            DTFWhileHealth = tick;
            break;
        }
        case 40:
        {
            DTFWhileNotHealth = tick;
            break;
        }
        case 3:
        {
            ATFAttackSnowballs = tick;
            break;
        }
        default:
        {
            return false;
        }
        }
        return true;
    }
    /// <summary>
    /// Same id table again, for reset forwards. A null forward makes ResetAgent fall back to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
        case 20:
        {
            ARFSeekTarget = reset;
            break;
        }
        case 24:
        {
            ARFStopFlying = reset;
            break;
        }
        case 15:
        {
            ARFLookAtTarget = reset;
            break;
        }
        case 21:
        {
            ARFStartAnimation = reset;
            break;
        }
        case 9:
        {
            ARFEvadeTarget = reset;
            break;
        }
        case 23:
        {
            ARFStop = reset;
            break;
        }
        case 26:
        {
            ARFWait = reset;
            break;
        }
        case 12:
        {
            ARFFlyRandomDir = reset;
            break;
        }
        case 13:
        {
            ARFFlyRandomDirHorisontal = reset;
            break;
        }
        case 11:
        {
            ARFFly = reset;
            break;
        }
        case 29:
        {
            DRFDuration = reset;
            break;
        }
        case 31:
        {
            DRFIfGrounded = reset;
            break;
        }
        case 34:
        {
            DRFIfRandom = reset;
            break;
        }
        case 38:
        {
            DRFWhileHealth = reset;
            break;
        }
        case 40:
        {
            DRFWhileNotHealth = reset;
            break;
        }
        case 3:
        {
            ARFAttackSnowballs = reset;
            break;
        }
        default:
        {
            return false;
        }
        }
        return true;
    }
    /// <summary>
    /// Passes each of the sixteen ids TickAgent handles to the base lookup, paired with a member
    /// name, on the given target object. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            base.ReflectForwards(target, 20, "SeekTargetAction");
            base.ReflectForwards(target, 24, "StopFlyingAction");
            base.ReflectForwards(target, 15, "LookAtTargetAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 3, "AttackSnowballsAction");
            base.ReflectForwards(target, 12, "FlyRandomDirAction");
            base.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
            base.ReflectForwards(target, 11, "FlyAction");
            base.ReflectForwards(target, 29, "DurationDecorator");
            base.ReflectForwards(target, 31, "IfGroundedDecorator");
            base.ReflectForwards(target, 34, "IfRandomDecorator");
            base.ReflectForwards(target, 38, "WhileHealthDecorator");
            base.ReflectForwards(target, 40, "WhileNotHealthDecorator");
        }
    }
    /// <summary>
    /// Passes every forward field by reference, together with target, to Resources.ClearDelegate,
    /// covering all three kinds for each of the sixteen ids.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
        Resources.ClearDelegate(ref AIFLookAtTarget, target);
        Resources.ClearDelegate(ref ATFLookAtTarget, target);
        Resources.ClearDelegate(ref ARFLookAtTarget, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFAttackSnowballs, target);
        Resources.ClearDelegate(ref ATFAttackSnowballs, target);
        Resources.ClearDelegate(ref ARFAttackSnowballs, target);
        Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ARFFly, target);
        Resources.ClearDelegate(ref DIFDuration, target);
        Resources.ClearDelegate(ref DTFDuration, target);
        Resources.ClearDelegate(ref DRFDuration, target);
        Resources.ClearDelegate(ref DIFIfGrounded, target);
        Resources.ClearDelegate(ref DTFIfGrounded, target);
        Resources.ClearDelegate(ref DRFIfGrounded, target);
        Resources.ClearDelegate(ref DIFIfRandom, target);
        Resources.ClearDelegate(ref DTFIfRandom, target);
        Resources.ClearDelegate(ref DRFIfRandom, target);
        Resources.ClearDelegate(ref DIFWhileHealth, target);
        Resources.ClearDelegate(ref DTFWhileHealth, target);
        Resources.ClearDelegate(ref DRFWhileHealth, target);
        Resources.ClearDelegate(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate(ref DRFWhileNotHealth, target);
    }
    /// <summary>
    /// Root sequence. It runs one child per call, resuming at idx0, and only advances on Success.
    /// For example, if Tick4 succeeds, idx0 becomes 1 and Running is returned; the next call ticks
    /// Tick1, and its Success makes idx0 2, which resets and returns Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult r;
        // idx0 picks the child to resume. A child that returned Running is ticked again on the
        // next call rather than restarted.
        switch(idx0)
        {
        case 0:
        {
            r = Tick4(sender);
            break;
        }
        case 1:
        {
            r = Tick1(sender);
            break;
        }
        // Covers an idx0 outside 0 and 1 by resetting and treating the sequence as finished.
        default:
        {
            Reset0(sender);
            return BehaveResult.Success;
        }
        }
        // Running from a child falls through to the final Running, leaving idx0 where it is.
        switch(r)
        {
        case BehaveResult.Success:
        {
            idx0++;
            if(idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            break;
        }
        // Any child failure ends the whole sequence. Resetting first means the next tick starts
        // again with Tick4.
        case BehaveResult.Failure:
        {
            Reset0(sender);
            return BehaveResult.Failure;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets both children before clearing rst0. Their own guards make this cheap for a child that
    /// has not run.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset4(sender);
        Reset1(sender);
        rst0 = false;
    }
    /// <summary>
    /// Inner sequence with the same stepping rules as Tick0, over the id 38 branch (Tick2) and then
    /// the id 40 branch (Tick3).
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult r;
        switch(idx1)
        {
        case 0:
        {
            r = Tick2(sender);
            break;
        }
        case 1:
        {
            r = Tick3(sender);
            break;
        }
        default:
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        }
        switch(r)
        {
        case BehaveResult.Success:
        {
            idx1++;
            if(idx1 >= 2)
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
            break;
        }
        case BehaveResult.Failure:
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets idx1 back to the first branch and resets both branches, under the same guard pattern as
    /// Reset0.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(!rst1)
        {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    /// <summary>
    /// Decorator node: the decorator with id 38 is ticked first, and its result decides whether and
    /// how the ref5 subtree runs.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // init2 is true only on the first tick of this node's run, so the decorator's init forward
        // runs once per run. The 0.2f float parameter reaches the forward through
        // ActiveFloatParameter.
        BehaveResult r = sender.TickAgent(38, init2, sender, string.Empty, 0.2f);
        // Recorded on sender, so sender's LastTicked then reports this decorator id.
        sender.LastTickedDecorator = 38;
        switch(r)
        {
        // When the decorator succeeds, the subtree's finished result becomes this node's result. A
        // Running subtree keeps the node running with init2 now false.
        case BehaveResult.Success:
        {
            switch(Tick5(sender))
            {
            case BehaveResult.Success:
            {
                Reset2(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset2(sender);
                return BehaveResult.Failure;
            }
            }
            init2 = false;
            break;
        }
        // A failing decorator skips the subtree and reports Success, so the enclosing sequence
        // moves on instead of failing.
        case BehaveResult.Failure:
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        // While the decorator is still Running, the subtree is ticked anyway. If the subtree
        // finishes it is reset so it starts over next time, but this node keeps returning Running.
        default:
        {
            switch(Tick5(sender))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
            {
                Reset5(sender);
                break;
            }
            }
            init2 = false;
            break;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init2 back to true, lets the decorator reset through sender.ResetAgent, then resets the
    /// subtree. It only does so if Tick2 has run since the last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if(!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.2f);
        Reset5(sender);
        rst2 = false;
    }
    /// <summary>
    /// Same decorator pattern as Tick2, for decorator 40 wrapping the ref6 subtree. A failing
    /// decorator again counts as Success.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult r = sender.TickAgent(40, init3, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 40;
        switch(r)
        {
        case BehaveResult.Success:
        {
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
            {
                Reset3(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset3(sender);
                return BehaveResult.Failure;
            }
            }
            init3 = false;
            break;
        }
        case BehaveResult.Failure:
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        default:
        {
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
            {
                Reset6(sender);
                break;
            }
            }
            init3 = false;
            break;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Mirrors Reset2 for decorator 40 and the ref6 subtree.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if(!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(40, sender, string.Empty, 0.2f);
        Reset6(sender);
        rst3 = false;
    }
    /// <summary>
    /// Leaf node: it ticks the id 11 leaf through sender.TickAgent and passes on its result.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult r = sender.TickAgent(11, init4, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 11;
        // init4 stays true after a finished result and becomes false only while the leaf is
        // Running, so the init forward runs again at the start of the next run.
        init4 = (r != BehaveResult.Running);
        if(r == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if(r == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init4 back to true and lets the leaf reset through sender.ResetAgent, but only if Tick4
    /// ran since the last reset.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if(!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(11, sender, string.Empty, 0.0f);
        rst4 = false;
    }
    /// <summary>
    /// Runs the ref5 subtree with the sender's current agent and data. A finished subtree is reset
    /// here so its next tick starts from its beginning.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // When sender is this tree, these are the agent and data that Tick stored for this step.
        BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
        case BehaveResult.Success:
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure:
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the subtree with the sender's current agent and data. During a deferred reset those
    /// are the values that Reset stored.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if(!rst5)
        {
            return;
        }
        ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst5 = false;
    }
    /// <summary>
    /// Same as Tick5 for the ref6 subtree, which is used under decorator 40.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result)
        {
        case BehaveResult.Success:
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure:
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Same guard pattern as Reset5, resetting the ref6 subtree.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if(!rst6)
        {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
}
