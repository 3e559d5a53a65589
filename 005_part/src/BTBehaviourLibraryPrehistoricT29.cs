/*
 * Runs one fixed behaviour tree for an agent. Tick enters a root sequence: its first child is a
 * WhileAlive-guarded subtree of nested sequences and decorators, and its second child is an
 * embedded reference tree. Each action or decorator node calls TickAgent or ResetAgent on the
 * sender tree with its numeric ID. In this class those methods route the ID to a delegate bound by
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or else to the sender's
 * agent. Each node keeps its progress in its own idx, init and rst fields, so a Running node
 * resumes on the next Tick. Reset clears that progress, and a Reset that arrives during a Tick
 * waits until Tick returns.
 */
using Behave.Runtime;

/// <summary>
/// Behave ID: 29
/// </summary>
public class BTBehaviourLibraryPrehistoricT29 : Tree {

    #region members

    /// <summary>
    /// Identification number of the currently active component
    /// </summary>
    private int activeComponent = -1;
        
    /// <summary>
    /// ID of the action or decorator whose TickAgent or ResetAgent call is in progress. Both
    /// methods set it back to -1 before they return, so it reads -1 at all other times.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float parameters of the node being dispatched, readable through
    /// ActiveStringParameter and ActiveFloatParameter while a forward or the agent runs. TickAgent
    /// puts them back to empty and 0 when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the current Tick or Reset. They are set on entry and nulled on exit, so
    /// they are non-null only while this tree is running its own nodes.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Embedded tree of the most recently entered reference node, or null when that node is not a
    /// reference node. SetActiveComponent keeps it in step with activeComponent.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Cast to and from int through ActiveContext. Each Reset that runs at once, rather than being
    /// deferred, puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

    /// <summary>
    /// Written through the LastTickedAction and LastTickedDecorator setters. Each setter also
    /// copies its value into lastTicked, so LastTicked holds whichever of the two was written last;
    /// for example, writing action 10 and then decorator 35 leaves it at 35.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;

    /// <summary>
    /// True only while Tick is running the root node, and Reset checks it to defer itself.
    /// resetRequest records a deferred Reset, and init holds the init flag of the latest TickAgent
    /// call, exposed as TickInit.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    private bool init;

    #endregion

    #region method_forwards

    /// <summary>
    /// Three delegates per node ID. The init forward (IF) runs before the tick when the node's init
    /// flag is set, the tick forward (TF) replaces the agent's Tick, and the reset forward (RF)
    /// replaces the agent's Reset. Fields starting with A serve the IDs that ReflectForwards names
    /// as actions, and those starting with D serve its decorators. All stay null until a
    /// Set*Forward call or ReflectForwards fills them.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;

    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;

    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;

    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;

    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;

    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;

    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;

    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;

    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;

    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;

    private TickForward AIFAdjustExperience;
    private TickForward ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;

    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;

    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;

    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;

    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;

    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;

    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;

    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;

    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;

    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;

    #endregion
    
    /// <summary>
    /// Calls Core.Init before the base Init(agent), then binds forwards from the agent itself when
    /// reflectAgent is true. With false, every forward stays null until set explicitly, so
    /// TickAgent and ResetAgent fall back to the sender's agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT29(IAgent agent, bool reflectAgent) : base()
    {
        #region constructor

        Behave.Runtime.Core.Init();

        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
        
        #endregion
    }
    /// <summary>
    /// Shorthand that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT29(IAgent agent) : this(agent, true) {}

    #region component_refs

    /// <summary>
    /// Per-node state, numbered by node. idxN is the child a sequence node is on. initN is the init
    /// flag passed for an action or decorator; it stays true until that node's first tick that
    /// leaves it Running. rstN is set when node N is ticked, so ResetN only does work for nodes
    /// touched since their last reset.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool init1 = true;
    
    private bool rst1;
    private bool init3 = true;
    
    private bool rst3;
    private int idx2;
    private bool rst2;
    private int idx4;
    private bool rst4;
    private bool init5 = true;
    
    private bool rst5;
    private int idx6;
    private bool rst6;
    private bool init7 = true;
    
    private bool rst7;
    /// <summary>
    /// This tree's own instance of the embedded tree for node 8. ref17 below is a second, separate
    /// instance of the same type, so nodes 8 and 17 keep independent progress.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT4 ref8 = new BTBehaviourLibraryPrehistoricT4();
    
    private bool rst8;
    private bool init9 = true;
    
    private bool rst9;
    private int idx10;
    private bool rst10;
    private bool init11 = true;
    
    private bool rst11;
    private bool init12 = true;
    
    private bool rst12;
    private BTBehaviourLibraryPrehistoricT1 ref13 = new BTBehaviourLibraryPrehistoricT1();
    
    private bool rst13;
    private bool init14 = true;
    
    private bool rst14;
    private BTBehaviourLibraryPrehistoricT3 ref15 = new BTBehaviourLibraryPrehistoricT3();
    
    private bool rst15;
    private bool init16 = true;
    
    private bool rst16;
    private BTBehaviourLibraryPrehistoricT4 ref17 = new BTBehaviourLibraryPrehistoricT4();
    
    private bool rst17;
    private BTBehaviourLibraryPrehistoricT2 ref18 = new BTBehaviourLibraryPrehistoricT2();
    
    private bool rst18;
    /// <summary>
    /// Unlike the agent constructors, skips Init and ReflectForwards, so every forward of this
    /// instance stays null. Its nodes still dispatch through the sender's TickAgent, so when
    /// another tree is the sender, that tree's forwards apply.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT29() : base()
    {
        Core.Init();
    }

    #endregion
    
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
    }

    public override bool TickActive
    {
        get { return tickActive; }
    }

    /// <summary>
    /// The setter stores any int by casting it to ContextType.
    /// </summary>
    public override int ActiveContext
    {
        get { return (int)activeContext; }
        set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
    }

    public override float Frequency
    {
        get { return 3; }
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
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }
    public override string Name
    {
        get { return "PHENIX/BatBehaviour"; }
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Number of the node most recently entered by a TickN method. It is not restored when control
    /// returns to a parent, so after a Tick that ran down to node 7 it reads 7, even though Tick0
    /// was entered first.
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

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
        get { return 521; }
    }
    
    public override bool DebugAvailable
    {
        get { return false; }
    }
    
    public override byte[] AssetData
    {
        get { return null; }
    }

    /// <summary>
    /// Always reports true; the setter discards its value.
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
    /// Called first in every TickN with that node's number. Only nodes 8, 13, 15, 17 and 18 embed
    /// another tree, so only they set activeReferenceTree. Every other number, including 0, clears
    /// it to null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            
        case 13:
            activeReferenceTree = ref13;
            break;
        case 15:
            activeReferenceTree = ref15;
            break;
        case 17:
            activeReferenceTree = ref17;
            break;
        case 18:
            activeReferenceTree = ref18;
            break;
        

        case 8:
            activeReferenceTree = ref8;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Publishes agent and data for one pass through the root node, stamps lastTickTime, then
    /// clears them again. tickActive stays true for the whole pass, so a Reset arriving from inside
    /// the pass, for example from an agent or a forward, is only recorded. Node state therefore
    /// stays intact while Tick0 is still using it.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        
        lastTickTime = Resources.Time;
        
        BehaveResult result = Tick0(sender);
        
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // The recorded Reset runs now, after tickActive has gone false, so it takes the immediate
        // branch and rewinds the whole tree.
        if (resetRequest)
            Reset(agent, sender, data);
        
        return result;
    }

    /// <summary>
    /// Inside a Tick this only sets resetRequest. Otherwise it rewinds the tree through Reset0,
    /// which visits only nodes whose rst flag is set, and returns last-ticked action, decorator and
    /// context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Do not reset if dirty
        if (tickActive)
        {
            // And request reset at the time of return
            resetRequest = true;
        }
        else
        {
            // Cleared first, so the deferred request that brought Tick here is not carried into
            // the next pass.
            resetRequest = false;
            activeAgent = agent;
            activeData = data;

            Reset0(sender);

            activeData = null;
            activeAgent = null;

            // lastTicked itself is not touched here, so LastTicked still reports the last value
            // written before the reset.
            lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
            
            activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        }
    }

    /// <summary>
    /// Dispatches one action or decorator node, reached from a TickN method through
    /// sender.TickAgent. The ID picks a forward set. When init is true, the init forward runs
    /// first, and a Failure from it fails the node without running the tick forward. Otherwise the
    /// tick forward's result is returned, or, with no tick forward bound, the result of
    /// sender.ActiveAgent.Tick. Example: node 7 passes ID 10 with init7 true; if AIFFly returns
    /// Failure the node fails, otherwise ATFFly runs, or the agent's Tick when ATFFly is null.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        // Stored so TickInit can tell a forward or the agent whether this is the node's first tick
        // since its last reset.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
        
        case 20:
            // A Success from the init forward is discarded, and the tick forward or agent then
            // runs in the same call.
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFStop != null)
                    result = ATFStop(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 19:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 22:
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFWait != null)
                    result = ATFWait(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 11:
            if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFFlyRandomDir != null)
                    result = ATFFlyRandomDir(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 17:
            if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 2:
            if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFAttack != null)
                    result = ATFAttack(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 9:
            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 21:
            if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFStopFlying != null)
                    result = ATFStopFlying(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 6:
            if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFDieEffect != null)
                    result = ATFDieEffect(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 15:
            if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFNotifyDeath != null)
                    result = ATFNotifyDeath(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 1:
            if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFAdjustExperience != null)
                    result = ATFAdjustExperience(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 5:
            if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFDestroy != null)
                    result = ATFDestroy(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 10:
            if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (ATFFly != null)
                    result = ATFFly(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 25:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFDuration != null)
                    result = DTFDuration(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 31:
            if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFWhileAlive != null)
                    result = DTFWhileAlive(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 33:
            if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFWhileNotCreative != null)
                    result = DTFWhileNotCreative(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 36:
            if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFWhileTargetNotInRange != null)
                    result = DTFWhileTargetNotInRange(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 35:
            if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFWhileTargetInRange != null)
                    result = DTFWhileTargetInRange(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 32:
            if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFWhileHealth != null)
                    result = DTFWhileHealth(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        case 34:
            if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
            else
                if (DTFWhileNotHealth != null)
                    result = DTFWhileNotHealth(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
            break;
        default:
            // An ID with no case is logged and fails the node, with no fallback to the agent.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }

        // Reached on every path, including the error case, so these properties hold values only
        // during a dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }
    
    /// <summary>
    /// Counterpart of TickAgent for node resets, reached from ResetN through sender.ResetAgent. A
    /// bound reset forward handles the reset alone and returns early. With no forward bound, or for
    /// an ID with no case, control leaves the switch and reaches the agent's Reset. Example: Reset7
    /// passes ID 10, so ARFFly runs if it is set, and otherwise the agent's Reset does.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
        
        case 20:
            if (ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 19:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 22:
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 11:
            if (ARFFlyRandomDir != null)
            {
                ARFFlyRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 17:
            if (ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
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
        case 9:
            if (ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 21:
            if (ARFStopFlying != null)
            {
                ARFStopFlying(sender);
                activeID = -1;
                return;
            }
            break;
        case 6:
            if (ARFDieEffect != null)
            {
                ARFDieEffect(sender);
                activeID = -1;
                return;
            }
            break;
        case 15:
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
        case 5:
            if (ARFDestroy != null)
            {
                ARFDestroy(sender);
                activeID = -1;
                return;
            }
            break;
        case 10:
            if (ARFFly != null)
            {
                ARFFly(sender);
                activeID = -1;
                return;
            }
            break;
        case 25:
            if (DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        case 31:
            if (DRFWhileAlive != null)
            {
                DRFWhileAlive(sender);
                activeID = -1;
                return;
            }
            break;
        case 33:
            if (DRFWhileNotCreative != null)
            {
                DRFWhileNotCreative(sender);
                activeID = -1;
                return;
            }
            break;
        case 36:
            if (DRFWhileTargetNotInRange != null)
            {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 35:
            if (DRFWhileTargetInRange != null)
            {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 32:
            if (DRFWhileHealth != null)
            {
                DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            break;
        case 34:
            if (DRFWhileNotHealth != null)
            {
                DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        
        // Reached when no reset forward is bound for the ID or the ID has no case. Unlike
        // TickAgent, an unknown ID here goes to the agent instead of being logged.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init delegate for one ID and returns true. For an ID with no case it stores
    /// nothing and returns false. Passing null for a known ID clears that forward, and TickAgent
    /// then skips the init step for it.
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
        case 11:
            AIFFlyRandomDir = init;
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
        case 21:
            AIFStopFlying = init;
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
        case 10:
            AIFFly = init;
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
            return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same ID table as SetInitForward. A null tick delegate makes TickAgent fall back to
    /// the agent's Tick for that ID.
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
        case 11:
            ATFFlyRandomDir = tick;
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
        case 21:
            ATFStopFlying = tick;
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
        case 10:
            ATFFly = tick;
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
    /// Uses the same ID table again. A null reset delegate sends that ID's resets to the agent's
    /// Reset.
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
        case 11:
            ARFFlyRandomDir = reset;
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
        case 21:
            ARFStopFlying = reset;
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
        case 10:
            ARFFly = reset;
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
    /// Pairs each of the 20 node IDs with a name ending in Action or Decorator and hands each pair
    /// to the three-argument overload. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
            return;
        
        ReflectForwards(target, 20, "StopAction");
        ReflectForwards(target, 19, "StartAnimationAction");
        ReflectForwards(target, 22, "WaitAction");
        ReflectForwards(target, 11, "FlyRandomDirAction");
        ReflectForwards(target, 17, "SeekTargetAction");
        ReflectForwards(target, 2, "AttackAction");
        ReflectForwards(target, 9, "EvadeTargetAction");
        ReflectForwards(target, 21, "StopFlyingAction");
        ReflectForwards(target, 6, "DieEffectAction");
        ReflectForwards(target, 15, "NotifyDeathAction");
        ReflectForwards(target, 1, "AdjustExperienceAction");
        ReflectForwards(target, 5, "DestroyAction");
        ReflectForwards(target, 10, "FlyAction");
        ReflectForwards(target, 25, "DurationDecorator");
        ReflectForwards(target, 31, "WhileAliveDecorator");
        ReflectForwards(target, 33, "WhileNotCreativeDecorator");
        ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
        ReflectForwards(target, 32, "WhileHealthDecorator");
        ReflectForwards(target, 34, "WhileNotHealthDecorator");
    }

    /// <summary>
    /// Passes all 60 forward fields by ref, together with the target, to Resources.ClearDelegate,
    /// in the same ID order as ReflectForwards; the ref lets each field be replaced in place.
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
        Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
        Resources.ClearDelegate(ref AIFStopFlying, target);
        Resources.ClearDelegate(ref ATFStopFlying, target);
        Resources.ClearDelegate(ref ARFStopFlying, target);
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
        Resources.ClearDelegate(ref AIFFly, target);
        Resources.ClearDelegate(ref ATFFly, target);
        Resources.ClearDelegate(ref ARFFly, target);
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
    /// Root sequence with two children: node 1, the WhileAlive decorator around the main subtree,
    /// then node 18, an embedded tree. A child's Success advances idx0 and returns Running, so at
    /// most one child finishes per Tick. Example: with idx0 at 0, node 1 succeeds, idx0 becomes 1
    /// and the call returns Running. On the next Tick node 18 succeeds, idx0 reaches 2, and the
    /// root resets and returns Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        switch (idx0)
        {
        case 0:
        {
            BehaveResult result = Tick1(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx0++;
                    if (idx0 >= 2)
                    {
                        Reset0(sender);
                        return BehaveResult.Success;
                    }
                    switch (idx0 - 1)
                    {
                        case 1: return Tick0(sender);
                    }
                    return BehaveResult.Running;
                // A Failure resets every ticked child and fails the root, so the next Tick starts
                // again at node 1.
                case BehaveResult.Failure:
                    Reset0(sender);
                    return BehaveResult.Failure;
            }
            // Any other result leaves idx0 unchanged, so the same child is ticked again on the
            // next Tick.
            return BehaveResult.Running;
        }
        case 1:
        {
            BehaveResult result = Tick18(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx0++;
                    if (idx0 >= 2)
                    {
                        Reset0(sender);
                        return BehaveResult.Success;
                    }
                    switch (idx0 - 1)
                    {
                        case 1: return Tick0(sender);
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset0(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        }
        // reset since we asked for a tick after the last element of the sequence had finished running and should start all over again.
        Reset0(sender);
        return BehaveResult.Success;
    }

    /// <summary>
    /// Does nothing unless Tick0 ran since the last reset. Otherwise it rewinds idx0 and resets
    /// both children, and each child checks its own rst flag.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
            return;            
        idx0 = 0;
        Reset1(sender);
        Reset18(sender);
        rst0 = false;
    }

    /// <summary>
    /// Decorator node on ID 31 (WhileAlive) guarding node 2. On an agent Success the child is
    /// ticked, and the child's Success or Failure is passed up after a reset. On Running the child
    /// is still ticked, but the node reports Running whatever the child returns. init1 goes false
    /// on any tick that ends Running, so the init forward runs once per activation.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult ret = sender.TickAgent(31, init1, sender, string.Empty, 0);
        // Written before the child runs, so any node in the child subtree that sets
        // LastTickedAction or LastTickedDecorator overwrites it.
        sender.LastTickedDecorator = 31;
        switch (ret)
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

                // The child is still Running, so the decorator stays active without a reset, and
                // later ticks reach the agent with init1 false.
                init1 = false;
                return BehaveResult.Running;
            // An agent Failure becomes Success here, after the decorator and its child are reset,
            // so a false condition skips this branch instead of failing the root sequence.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // The agent returned neither Success nor Failure. A child that finishes is reset on
            // its own, leaving the decorator active. Example: node 2 returns Success, Reset2 sets
            // idx2 back to 0, this node still returns Running, and node 2 restarts at its first
            // step on the next Tick.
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
    /// Sets init1 back to true so the next activation runs the init forward again, asks the sender
    /// to reset ID 31, then resets the child.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
            return;            
        init1 = true;
        sender.ResetAgent(31, sender, string.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Sequence of three children: node 3 (WhileNotCreative decorator), node 16 (Fly action) and
    /// node 17 (embedded tree). Example: idx2 goes from 0 to 1 after node 3 and from 1 to 2 after
    /// node 16, each time returning Running. Node 17's Success then makes it 3, which resets the
    /// sequence and succeeds. A Failure at any step resets and fails the sequence, and Tick1 passes
    /// that up.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        switch (idx2)
        {
        case 0:
        {
            BehaveResult result = Tick3(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx2++;
                    if (idx2 >= 3)
                    {
                        Reset2(sender);
                        return BehaveResult.Success;
                    }
                    // Returning Running here, instead of ticking node 16 at once, spreads the
                    // sequence over several Ticks.
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset2(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        case 1:
        {
            BehaveResult result = Tick16(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx2++;
                    if (idx2 >= 3)
                    {
                        Reset2(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset2(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        case 2:
        {
            BehaveResult result = Tick17(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx2++;
                    if (idx2 >= 3)
                    {
                        Reset2(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset2(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        }
        // reset since we asked for a tick after the last element of the sequence had finished running and should start all over again.
        Reset2(sender);
        return BehaveResult.Success;
    }

    /// <summary>
    /// Resets nodes 3, 16 and 17. Each returns at once if it was not ticked, so resetting after
    /// node 3 failed leaves the other two untouched.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
            return;            
        idx2 = 0;
        Reset3(sender);
        Reset16(sender);
        Reset17(sender);
        rst2 = false;
    }

    /// <summary>
    /// Decorator node on ID 33 (WhileNotCreative) around node 4, with Tick1's branch rules. An
    /// agent Failure makes this node succeed, so Tick2 goes on to node 16 without running node 4.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult ret = sender.TickAgent(33, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 33;
        switch (ret)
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

    /// <summary>
    /// Same order as Reset1: restore the init flag, reset ID 33 through the sender, then reset the
    /// child.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
            return;            
        init3 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
        Reset4(sender);
        rst3 = false;
    }

    /// <summary>
    /// Two-step sequence: node 5 (WhileTargetNotInRange decorator), then node 9 (WhileTargetInRange
    /// decorator). A decorator node here fails only when its agent returned Success and its child
    /// then failed. A false check makes the node succeed, so the sequence can pass straight through
    /// it.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        switch (idx4)
        {
        case 0:
        {
            BehaveResult result = Tick5(sender);
            switch (result)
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
            }
            return BehaveResult.Running;
        }
        case 1:
        {
            BehaveResult result = Tick9(sender);
            switch (result)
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
            }
            return BehaveResult.Running;
        }
        }
        // reset since we asked for a tick after the last element of the sequence had finished running and should start all over again.
        Reset4(sender);
        return BehaveResult.Success;
    }

    /// <summary>
    /// Rewinds idx4 and resets both decorator nodes. It is reached from Reset3, and from Tick3's
    /// Running branch when node 4 finishes.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
            return;            
        idx4 = 0;
        Reset5(sender);
        Reset9(sender);
        rst4 = false;
    }

    /// <summary>
    /// Decorator node on ID 36, passing float 15, which TickAgent exposes through
    /// ActiveFloatParameter while the forward or agent runs. It guards node 6 with Tick1's branch
    /// rules.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult ret = sender.TickAgent(36, init5, sender, string.Empty, 15);
        sender.LastTickedDecorator = 36;
        switch (ret)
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

    /// <summary>
    /// Passes the same 15 as the tick call, so the reset sees the same parameter, then resets node
    /// 6.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5)
            return;            
        init5 = true;
        sender.ResetAgent(36, sender, string.Empty, 15);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Two-step sequence: node 7 (Fly action), then node 8 (embedded tree). idx6 moves from 0 to 1
    /// on node 7's Success and returns Running. Node 8's Success makes it 2, which resets the
    /// sequence and succeeds.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        switch (idx6)
        {
        case 0:
        {
            BehaveResult result = Tick7(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx6++;
                    if (idx6 >= 2)
                    {
                        Reset6(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset6(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        case 1:
        {
            BehaveResult result = Tick8(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx6++;
                    if (idx6 >= 2)
                    {
                        Reset6(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset6(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        }
        // reset since we asked for a tick after the last element of the sequence had finished running and should start all over again.
        Reset6(sender);
        return BehaveResult.Success;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6)
            return;            
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        rst6 = false;
    }

    /// <summary>
    /// Action node on ID 10 (Fly). The agent's result is returned unchanged. On Success or Failure
    /// the node resets itself first, and on Running it keeps its place for the next Tick.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(10, init7, sender, string.Empty, 0);
        sender.LastTickedAction = 10;
        // Both finishing branches below also set init7 back to true through Reset7, so this
        // assignment only matters for Running, where it makes the next tick skip the init forward.
        init7 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else
        if (result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Runs only if node 7 was ticked since its last reset, then restores the init flag and asks
    /// the sender to reset ID 10.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
            return;            
        init7 = true;
        sender.ResetAgent(10, sender, string.Empty, 0);
        rst7 = false;
    }

    /// <summary>
    /// Reference node. It ticks its own embedded tree with the sender's agent and data and passes
    /// the sender on, so that tree's nodes dispatch through the same sender. Success and Failure
    /// reset the embedded tree before being returned, while Running leaves it partway through.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the embedded tree with the sender's current agent and data, then clears rst8 so a
    /// second call in the same chain does nothing.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if(!rst8)
            return;            
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }

    /// <summary>
    /// Decorator node on ID 35 with float 15 around node 10, following Tick1's branch rules. Its
    /// Success completes Tick4's sequence.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult ret = sender.TickAgent(35, init9, sender, string.Empty, 15);
        sender.LastTickedDecorator = 35;
        switch (ret)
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

    /// <summary>
    /// Passes the same 15 as the tick call, then resets the three-step sequence below.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9)
            return;            
        init9 = true;
        sender.ResetAgent(35, sender, string.Empty, 15);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// Three-step sequence: node 11 (Fly action), node 12 (WhileHealth decorator) and node 14
    /// (WhileNotHealth decorator). idx10 advances one step per successful child and returns
    /// Running. Reaching 3 resets the sequence and succeeds, and any Failure resets it and fails.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        switch (idx10)
        {
        case 0:
        {
            BehaveResult result = Tick11(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx10++;
                    if (idx10 >= 3)
                    {
                        Reset10(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset10(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        case 1:
        {
            BehaveResult result = Tick12(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx10++;
                    if (idx10 >= 3)
                    {
                        Reset10(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset10(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        case 2:
        {
            BehaveResult result = Tick14(sender);
            switch (result)
            {
                case BehaveResult.Success:
                    idx10++;
                    if (idx10 >= 3)
                    {
                        Reset10(sender);
                        return BehaveResult.Success;
                    }
                    return BehaveResult.Running;
                case BehaveResult.Failure:
                    Reset10(sender);
                    return BehaveResult.Failure;
            }
            return BehaveResult.Running;
        }
        }
        // reset since we asked for a tick after the last element of the sequence had finished running and should start all over again.
        Reset10(sender);
        return BehaveResult.Success;
    }

    /// <summary>
    /// Rewinds idx10 to 0 and resets nodes 11, 12 and 14. Tick9's Running branch calls this without
    /// resetting node 9 itself.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10)
            return;            
        idx10 = 0;
        Reset11(sender);
        Reset12(sender);
        Reset14(sender);
        rst10 = false;
    }

    /// <summary>
    /// Nodes 7, 11 and 16 all pass ID 10 with an empty string and 0, so the same forwards run for
    /// each. Only their separate init and rst flags tell them apart.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(10, init11, sender, string.Empty, 0);
        sender.LastTickedAction = 10;
        init11 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        else
        if (result == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset11(Tree sender)
    {
        if (!rst11)
            return;            
        init11 = true;
        sender.ResetAgent(10, sender, string.Empty, 0);
        rst11 = false;
    }

    /// <summary>
    /// Decorator node on ID 32 with float 0.3 around node 13's embedded tree. An agent Failure
    /// skips the child and reports Success, so Tick10 then moves on to node 14.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult ret = sender.TickAgent(32, init12, sender, string.Empty, 0.3f);
        sender.LastTickedDecorator = 32;
        switch (ret)
        {
            case BehaveResult.Success:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success:
                        Reset12(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset12(sender);
                        return BehaveResult.Failure;
                }

                init12 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Success;
            default:
                switch (Tick13(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }

                init12 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes 0.3 to match the tick call, then resets node 13.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12)
            return;            
        init12 = true;
        sender.ResetAgent(32, sender, string.Empty, 0.3f);
        Reset13(sender);
        rst12 = false;
    }

    /// <summary>
    /// Same pattern as Tick8, applied to ref13.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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

    private void Reset13(Tree sender)
    {
        if(!rst13)
            return;            
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    /// <summary>
    /// Decorator node on ID 34 with float 0.3 around node 15's embedded tree. Its Success is the
    /// last step of Tick10's sequence.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult ret = sender.TickAgent(34, init14, sender, string.Empty, 0.3f);
        sender.LastTickedDecorator = 34;
        switch (ret)
        {
            case BehaveResult.Success:
                switch (Tick15(sender))
                {
                    case BehaveResult.Success:
                        Reset14(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset14(sender);
                        return BehaveResult.Failure;
                }

                init14 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Success;
            default:
                switch (Tick15(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }

                init14 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes 0.3 to match the tick call, then resets node 15.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14)
            return;            
        init14 = true;
        sender.ResetAgent(34, sender, string.Empty, 0.3f);
        Reset15(sender);
        rst14 = false;
    }

    /// <summary>
    /// Same pattern as Tick8, applied to ref15.
    /// </summary>
    private BehaveResult Tick15(Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset15(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset15(sender);
                return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset15(Tree sender)
    {
        if(!rst15)
            return;            
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }

    /// <summary>
    /// Fly action between node 3 and node 17 in Tick2's sequence, with the same init handling as
    /// Tick7.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = sender.TickAgent(10, init16, sender, string.Empty, 0);
        sender.LastTickedAction = 10;
        init16 = result == BehaveResult.Running ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset16(sender);
            return BehaveResult.Success;
        }
        else
        if (result == BehaveResult.Failure)
        {
            Reset16(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset16(Tree sender)
    {
        if (!rst16)
            return;            
        init16 = true;
        sender.ResetAgent(10, sender, string.Empty, 0);
        rst16 = false;
    }

    /// <summary>
    /// Second instance of node 8's embedded tree type, with its own state. As the last step of
    /// Tick2, its Success completes that sequence.
    /// </summary>
    private BehaveResult Tick17(Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset17(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset17(sender);
                return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset17(Tree sender)
    {
        if(!rst17)
            return;            
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }

    /// <summary>
    /// Second child of the root sequence. Its Success makes idx0 reach 2, which resets the root and
    /// reports Success, and the next Tick starts again at node 1.
    /// </summary>
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset18(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Does work only after the root has moved on to node 18 and ticked it. Reset0 reaches this
    /// after resetting node 1.
    /// </summary>
    private void Reset18(Tree sender)
    {
        if(!rst18)
            return;            
        ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }
    
}
