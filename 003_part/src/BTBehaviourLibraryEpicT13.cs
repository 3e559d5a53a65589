/*
 * Runs a fixed behaviour tree for one agent: a WhileAlive decorator over a sequence, then a
 * referenced subtree. That sequence nests WhileNotCreative over two range decorators, each
 * wrapping another referenced tree. Tick stores the agent, data and time, drives the private Tick0
 * to Tick10 chain and clears them again, while Reset unwinds the chain through Reset0 to Reset10
 * and is deferred if a tick is in progress. Actions and decorators are dispatched by id through
 * TickAgent and ResetAgent, to delegates set by the Set*Forward methods or ReflectForwards, or
 * else to the agent. Each node's index and flags persist between ticks, so a Running node resumes
 * next call.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryEpicT13 : Tree
{
    /// <summary>
    /// Id of the node most recently entered by a Tick* method, written by SetActiveComponent; -1
    /// until the first tick. Nothing sets it back when a tick ends, so between ticks it still names
    /// the last node entered.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator being dispatched; TickAgent and ResetAgent set it on entry and
    /// put it back to -1 on every path out, so -1 means no dispatch is in progress.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Float argument of the current dispatch, such as the 30 passed for decorators 25 and 26.
    /// TickAgent clears it to 0 when it finishes; ResetAgent clears it only when it falls through
    /// to the agent's own Reset.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are set only for the duration of Tick or Reset and put back to null
    /// afterwards, so ActiveAgent and ActiveData read null outside those calls.
    /// </summary>
    private IAgent activeAgent;
    private System.Object activeData;
    /// <summary>
    /// Subtree of the node currently entered, chosen in SetActiveComponent; null for every node id
    /// other than 6, 8, 9 and 10.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of each public Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of lastTickedAction or lastTickedDecorator was written most recently, as an
    /// int, because both setters copy into it.
    /// </summary>
    private int lastTicked;
    private String activeStringParameter = String.Empty;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to defer itself instead of unwinding
    /// node state in the middle of a tick.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick performs the real reset after Tick0 returns
    /// and the agent and data have been cleared.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init argument of the latest TickAgent call, exposed as TickInit; unlike the string and float
    /// parameters it is not cleared when the call ends.
    /// </summary>
    private bool init;
    /// <summary>
    /// Context written from outside through ActiveContext and put back to Unknown by every
    /// completed Reset.
    /// </summary>
    private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    /// <summary>
    /// Last action and decorator written through LastTickedAction and LastTickedDecorator; the
    /// decorator nodes below set the decorator after each dispatch, and Reset puts both back to
    /// Unknown.
    /// </summary>
    private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
    private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
    /// <summary>
    /// Full construction: initialises Core, registers with the debugger for this agent and sets
    /// m_DidRegisterDebug so SetActiveComponent will push debugger updates, then initialises the
    /// base with the agent. Only when reflectAgent is true is the agent passed to ReflectForwards
    /// as the target.
    /// </summary>
    internal BTBehaviourLibraryEpicT13(IAgent agent, bool reflectAgent)
    {
        this.activeID = -1;
        Core.Init();
        Behave.Debugger.Debugging.Register(this, agent);
        this.m_DidRegisterDebug = true;
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true, so ReflectForwards always runs
    /// with the agent as its target.
    /// </summary>
    internal BTBehaviourLibraryEpicT13(IAgent agent) : 
            this(agent, true)
    {
    }
    
    /// <summary>
    /// Initialises Core only: no debugger registration and no base.Init, so m_DidRegisterDebug
    /// stays false and SetActiveComponent never calls Debugging.Update for such an instance.
    /// </summary>
    internal BTBehaviourLibraryEpicT13()
    {
        Core.Init();
    }
    
    /// <summary>
    /// Reports the action enum of the library; TickAgent casts action ids to this same enum to get
    /// the name it looks up debugger overrides under.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryEpic.ActionType);
        }
    }
    
    /// <summary>
    /// True only while the public Tick is running the node chain; Reset reads the backing field to
    /// decide whether to defer.
    /// </summary>
    public override bool TickActive
    {
        get
        {
            return this.tickActive;
        }
    }
    
    /// <summary>
    /// Exposes the context enum as an int; the setter casts any int straight to ContextType, and a
    /// C# enum cast does no range check, so out-of-range values are stored as given.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return ((int)(this.activeContext));
        }
        set
        {
            this.activeContext = ((BLBehaviourLibraryEpic.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Fixed frequency of 3 reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 3f;
        }
    }
    
    /// <summary>
    /// Id being dispatched right now, or -1 outside TickAgent and ResetAgent; a delegate called
    /// from those methods can read it to see which id invoked it.
    /// </summary>
    public override int ActiveID
    {
        get
        {
            return this.activeID;
        }
    }
    
    public override string ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }
    
    public override IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }
    
    public override object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }
    
    /// <summary>
    /// Raw id most recently written by LastTickedAction or LastTickedDecorator. Among the ids this
    /// class dispatches, actions use 1 to 17 and decorators 19 to 26, so the value alone tells
    /// which kind it was.
    /// </summary>
    public override int LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }
    
    /// <summary>
    /// The setter stores the cast enum and also overwrites lastTicked, so setting an action after a
    /// decorator makes LastTicked report the action.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return ((int)(this.lastTickedAction));
        }
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryEpic.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    
    /// <summary>
    /// Same as LastTickedAction for decorators; each decorator node writes its id here right after
    /// its TickAgent call.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return ((int)(this.lastTickedDecorator));
        }
        set
        {
            this.lastTickedDecorator = ((BLBehaviourLibraryEpic.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
        }
    }
    
    /// <summary>
    /// Time at which the latest public Tick began, as read from Resources.Time.
    /// </summary>
    public override float LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }
    
    /// <summary>
    /// Fixed tree name; ToString returns this same string.
    /// </summary>
    public override string Name
    {
        get
        {
            return "EPIC/ShivaBehaviour";
        }
    }
    
    public override string ToString()
    {
        return this.Name;
    }
    
    /// <summary>
    /// Id of the node most recently entered: 0 for the root sequencer up to 10 for the last
    /// referenced tree.
    /// </summary>
    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }
    
    /// <summary>
    /// The init argument of the last TickAgent call, so a handler can tell a first tick after a
    /// reset from a continuing one.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return this.init;
        }
    }
    
    /// <summary>
    /// Non-null only while the active component is one of the reference nodes 6, 8, 9 or 10.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }
    
    public override int DataSize
    {
        get
        {
            return 1019;
        }
    }
    /// <summary>
    /// The finaliser runs for every instance and unregisters it from the debugger, whether or not
    /// its constructor registered it.
    /// </summary>
    ~BTBehaviourLibraryEpicT13()
    {
        Behave.Debugger.Debugging.Unregister(this);
    }
    
    /// <summary>
    /// Always true for this tree.
    /// </summary>
    public override bool DebugAvailable
    {
        get
        {
            return true;
        }
    }
    
    /// <summary>
    /// Asset bytes are obtained by calling the library's TreeAssetData with 13 and this tree on
    /// every read of the property.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return BLBehaviourLibraryEpic.TreeAssetData(13, this);
        }
    }
    /// <summary>
    /// Plugged starts true. The break check in each Tick* method reads the sender's Plugged and
    /// sets it to false, so a break pauses one tick and the following tick proceeds.
    /// </summary>
    private bool m_Plugged = true;
    /// <summary>
    /// Set only by the full constructor; gates the Debugging.Update call in SetActiveComponent.
    /// </summary>
    private bool m_DidRegisterDebug;
    /// <summary>
    /// Plain read and write of m_Plugged; the break checks flip it on the sender, which may be this
    /// tree or another one.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return this.m_Plugged;
        }
        set
        {
            this.m_Plugged = value;
        }
    }
    
    /// <summary>
    /// Records the node being entered and selects its subtree; ids 6, 8, 9 and 10 are the nodes
    /// that wrap another tree, and every other id clears activeReferenceTree. A subtree whose ID is
    /// still 0 is handed to RegisterReferenceTree each time its node is entered. The debugger is
    /// told of the change only if this instance registered in the full constructor.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 6:
                this.activeReferenceTree = this.ref6;
                break;
            case 8:
                this.activeReferenceTree = this.ref8;
                break;
            case 9:
                this.activeReferenceTree = this.ref9;
                break;
            case 10:
                this.activeReferenceTree = this.ref10;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
        if ((this.activeReferenceTree != null))
        {
            if ((this.activeReferenceTree.ID == 0))
            {
                Behave.Debugger.Debugging.RegisterReferenceTree(this.activeReferenceTree);
            }
        }
        if (this.m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
    }
    
    /// <summary>
    /// Entry point for one tick. The agent, data and time are filled before Tick0 so nodes and
    /// handlers can read them, and agent and data are cleared right after. Because tickActive is
    /// true during Tick0, any Reset issued there only sets resetRequest; the deferred reset then
    /// runs here with tickActive false, so it is not deferred again. The result returned is still
    /// Tick0's, even when a reset followed.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// While a tick is running it only records the request. Otherwise it unwinds the whole node
    /// chain through Reset0 with agent and data set for the duration, then clears the last action,
    /// decorator and context. Reset0 returns at once if the root has not been ticked since its last
    /// reset, so a second Reset in a row changes no node state.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches one action or decorator by id. For each known id the init delegate runs first
    /// when init is true and one is set; if it returns Running the call ends Running, and any other
    /// init result goes on to the tick delegate, or to the agent's own Tick when no tick delegate
    /// is set. Example: id 21, init true, init delegate returns Success, no tick delegate: the
    /// result is sender.ActiveAgent.Tick(sender). An id without a case logs an error and gives
    /// Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Every case, including the default, assigns returnValue, so this starting value never
        // reaches the return unchanged.
        BehaveResult returnValue = BehaveResult.Success;
        // Stored on the instance so the delegate or agent being called can read them back through
        // ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter.
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            // Every case below follows this same init-then-tick pattern; only the pair of delegate
            // fields differs.
            case 13:
                // The callers in this class pass their node's init flag, which is true until the
                // node first returns Running and again after each reset, so the init delegate runs
                // at the start of a node's run.
                if ((init && (this.AIFStartAnimation != null)))
                {
                    if ((this.AIFStartAnimation(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFStartAnimation != null))
                        {
                            returnValue = this.ATFStartAnimation(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFStartAnimation != null))
                    {
                        returnValue = this.ATFStartAnimation(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 15:
                if ((init && (this.AIFStop != null)))
                {
                    if ((this.AIFStop(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFStop != null))
                        {
                            returnValue = this.ATFStop(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFStop != null))
                    {
                        returnValue = this.ATFStop(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 16:
                if ((init && (this.AIFWait != null)))
                {
                    if ((this.AIFWait(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFWait != null))
                        {
                            returnValue = this.ATFWait(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFWait != null))
                    {
                        returnValue = this.ATFWait(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 17:
                if ((init && (this.AIFWalkRandomDir != null)))
                {
                    if ((this.AIFWalkRandomDir(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFWalkRandomDir != null))
                        {
                            returnValue = this.ATFWalkRandomDir(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFWalkRandomDir != null))
                    {
                        returnValue = this.ATFWalkRandomDir(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 10:
                if ((init && (this.AIFSeekTarget != null)))
                {
                    if ((this.AIFSeekTarget(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFSeekTarget != null))
                        {
                            returnValue = this.ATFSeekTarget(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFSeekTarget != null))
                    {
                        returnValue = this.ATFSeekTarget(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 6:
                if ((init && (this.AIFEvadeTarget != null)))
                {
                    if ((this.AIFEvadeTarget(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFEvadeTarget != null))
                        {
                            returnValue = this.ATFEvadeTarget(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFEvadeTarget != null))
                    {
                        returnValue = this.ATFEvadeTarget(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 4:
                if ((init && (this.AIFDieEffect != null)))
                {
                    if ((this.AIFDieEffect(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFDieEffect != null))
                        {
                            returnValue = this.ATFDieEffect(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFDieEffect != null))
                    {
                        returnValue = this.ATFDieEffect(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 9:
                if ((init && (this.AIFNotifyDeath != null)))
                {
                    if ((this.AIFNotifyDeath(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFNotifyDeath != null))
                        {
                            returnValue = this.ATFNotifyDeath(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFNotifyDeath != null))
                    {
                        returnValue = this.ATFNotifyDeath(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 1:
                if ((init && (this.AIFAdjustExperience != null)))
                {
                    if ((this.AIFAdjustExperience(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFAdjustExperience != null))
                        {
                            returnValue = this.ATFAdjustExperience(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFAdjustExperience != null))
                    {
                        returnValue = this.ATFAdjustExperience(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 3:
                if ((init && (this.AIFDestroy != null)))
                {
                    if ((this.AIFDestroy(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFDestroy != null))
                        {
                            returnValue = this.ATFDestroy(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFDestroy != null))
                    {
                        returnValue = this.ATFDestroy(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 2:
                if ((init && (this.AIFAttack != null)))
                {
                    if ((this.AIFAttack(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFAttack != null))
                        {
                            returnValue = this.ATFAttack(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFAttack != null))
                    {
                        returnValue = this.ATFAttack(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 12:
                if ((init && (this.AIFSpawnChild != null)))
                {
                    if ((this.AIFSpawnChild(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFSpawnChild != null))
                        {
                            returnValue = this.ATFSpawnChild(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFSpawnChild != null))
                    {
                        returnValue = this.ATFSpawnChild(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 8:
                if ((init && (this.AIFLookAtTarget != null)))
                {
                    if ((this.AIFLookAtTarget(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFLookAtTarget != null))
                        {
                            returnValue = this.ATFLookAtTarget(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFLookAtTarget != null))
                    {
                        returnValue = this.ATFLookAtTarget(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 7:
                if ((init && (this.AIFJumpTowardTarget != null)))
                {
                    if ((this.AIFJumpTowardTarget(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFJumpTowardTarget != null))
                        {
                            returnValue = this.ATFJumpTowardTarget(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFJumpTowardTarget != null))
                    {
                        returnValue = this.ATFJumpTowardTarget(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 11:
                if ((init && (this.AIFShivaEarthQuake != null)))
                {
                    if ((this.AIFShivaEarthQuake(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFShivaEarthQuake != null))
                        {
                            returnValue = this.ATFShivaEarthQuake(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFShivaEarthQuake != null))
                    {
                        returnValue = this.ATFShivaEarthQuake(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 5:
                if ((init && (this.AIFEarthQuakeEffect != null)))
                {
                    if ((this.AIFEarthQuakeEffect(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.ATFEarthQuakeEffect != null))
                        {
                            returnValue = this.ATFEarthQuakeEffect(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.ATFEarthQuakeEffect != null))
                    {
                        returnValue = this.ATFEarthQuakeEffect(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            // Ids 19 to 26 are decorators; they use the D-prefixed delegate fields with the same
            // init-then-tick rule as the actions.
            case 19:
                if ((init && (this.DIFDuration != null)))
                {
                    if ((this.DIFDuration(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.DTFDuration != null))
                        {
                            returnValue = this.DTFDuration(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.DTFDuration != null))
                    {
                        returnValue = this.DTFDuration(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 20:
                if ((init && (this.DIFIfRandom != null)))
                {
                    if ((this.DIFIfRandom(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.DTFIfRandom != null))
                        {
                            returnValue = this.DTFIfRandom(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.DTFIfRandom != null))
                    {
                        returnValue = this.DTFIfRandom(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 21:
                if ((init && (this.DIFWhileAlive != null)))
                {
                    if ((this.DIFWhileAlive(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.DTFWhileAlive != null))
                        {
                            returnValue = this.DTFWhileAlive(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.DTFWhileAlive != null))
                    {
                        returnValue = this.DTFWhileAlive(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 23:
                if ((init && (this.DIFWhileNotCreative != null)))
                {
                    if ((this.DIFWhileNotCreative(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.DTFWhileNotCreative != null))
                        {
                            returnValue = this.DTFWhileNotCreative(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.DTFWhileNotCreative != null))
                    {
                        returnValue = this.DTFWhileNotCreative(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 26:
                if ((init && (this.DIFWhileTargetNotInRange != null)))
                {
                    if ((this.DIFWhileTargetNotInRange(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.DTFWhileTargetNotInRange != null))
                        {
                            returnValue = this.DTFWhileTargetNotInRange(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.DTFWhileTargetNotInRange != null))
                    {
                        returnValue = this.DTFWhileTargetNotInRange(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 25:
                if ((init && (this.DIFWhileTargetInRange != null)))
                {
                    if ((this.DIFWhileTargetInRange(sender) == BehaveResult.Running))
                    {
                        returnValue = BehaveResult.Running;
                    }
                    else
                    {
                        if ((this.DTFWhileTargetInRange != null))
                        {
                            returnValue = this.DTFWhileTargetInRange(sender);
                        }
                        else
                        {
                            returnValue = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else
                {
                    if ((this.DTFWhileTargetInRange != null))
                    {
                        returnValue = this.DTFWhileTargetInRange(sender);
                    }
                    else
                    {
                        returnValue = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            // Any id without a case, such as 14 or 22, is treated as a tree error and fails.
            default:
                Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                returnValue = BehaveResult.Failure;
                break;
        }
        // Per-call state is cleared on every path, including the invalid-id one, before the
        // override check below.
        this.activeID = -1;
        this.activeStringParameter = String.Empty;
        this.activeFloatParameter = 0f;
        // Only actions can be overridden: when the debugger holds an override for this sender
        // under the action's enum name, its result replaces whatever the delegate or agent
        // returned, though that delegate or agent has already run.
        if ((BLBehaviourLibraryEpic.IsAction(id) == true))
        {
            String s = ((BLBehaviourLibraryEpic.ActionType)(id)).ToString();
            if ((Behave.Debugger.Debugging.HasOverride(sender, s) == true))
            {
                returnValue = Behave.Debugger.Debugging.GetOverride(sender, s);
            }
        }
        return returnValue;
    }
    
    /// <summary>
    /// Resets one action or decorator by id. A registered reset delegate handles it and the method
    /// returns at once, clearing only activeID; otherwise, including ids with no case, control
    /// falls to the agent's own Reset below.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13:
                if ((this.ARFStartAnimation != null))
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 15:
                if ((this.ARFStop != null))
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 16:
                if ((this.ARFWait != null))
                {
                    this.ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 17:
                if ((this.ARFWalkRandomDir != null))
                {
                    this.ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 10:
                if ((this.ARFSeekTarget != null))
                {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 6:
                if ((this.ARFEvadeTarget != null))
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 4:
                if ((this.ARFDieEffect != null))
                {
                    this.ARFDieEffect(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 9:
                if ((this.ARFNotifyDeath != null))
                {
                    this.ARFNotifyDeath(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 1:
                if ((this.ARFAdjustExperience != null))
                {
                    this.ARFAdjustExperience(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 3:
                if ((this.ARFDestroy != null))
                {
                    this.ARFDestroy(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 2:
                if ((this.ARFAttack != null))
                {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 12:
                if ((this.ARFSpawnChild != null))
                {
                    this.ARFSpawnChild(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 8:
                if ((this.ARFLookAtTarget != null))
                {
                    this.ARFLookAtTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 7:
                if ((this.ARFJumpTowardTarget != null))
                {
                    this.ARFJumpTowardTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 11:
                if ((this.ARFShivaEarthQuake != null))
                {
                    this.ARFShivaEarthQuake(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 5:
                if ((this.ARFEarthQuakeEffect != null))
                {
                    this.ARFEarthQuakeEffect(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 19:
                if ((this.DRFDuration != null))
                {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 20:
                if ((this.DRFIfRandom != null))
                {
                    this.DRFIfRandom(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 21:
                if ((this.DRFWhileAlive != null))
                {
                    this.DRFWhileAlive(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 23:
                if ((this.DRFWhileNotCreative != null))
                {
                    this.DRFWhileNotCreative(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 26:
                if ((this.DRFWhileTargetNotInRange != null))
                {
                    this.DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 25:
                if ((this.DRFWhileTargetInRange != null))
                {
                    this.DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset delegate is set for the id or the id has no case; unlike
        // TickAgent, an unknown id is not logged here.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = String.Empty;
        this.activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the init delegate for an id and returns true; ids without a slot return false and
    /// leave every field unchanged. Storing null is allowed and makes TickAgent skip the init step
    /// for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13:
                this.AIFStartAnimation = init;
                break;
            case 15:
                this.AIFStop = init;
                break;
            case 16:
                this.AIFWait = init;
                break;
            case 17:
                this.AIFWalkRandomDir = init;
                break;
            case 10:
                this.AIFSeekTarget = init;
                break;
            case 6:
                this.AIFEvadeTarget = init;
                break;
            case 4:
                this.AIFDieEffect = init;
                break;
            case 9:
                this.AIFNotifyDeath = init;
                break;
            case 1:
                this.AIFAdjustExperience = init;
                break;
            case 3:
                this.AIFDestroy = init;
                break;
            case 2:
                this.AIFAttack = init;
                break;
            case 12:
                this.AIFSpawnChild = init;
                break;
            case 8:
                this.AIFLookAtTarget = init;
                break;
            case 7:
                this.AIFJumpTowardTarget = init;
                break;
            case 11:
                this.AIFShivaEarthQuake = init;
                break;
            case 5:
                this.AIFEarthQuakeEffect = init;
                break;
            case 19:
                this.DIFDuration = init;
                break;
            case 20:
                this.DIFIfRandom = init;
                break;
            case 21:
                this.DIFWhileAlive = init;
                break;
            case 23:
                this.DIFWhileNotCreative = init;
                break;
            case 26:
                this.DIFWhileTargetNotInRange = init;
                break;
            case 25:
                this.DIFWhileTargetInRange = init;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping for tick delegates; a null value sends that id's ticks to the agent's own
    /// Tick instead.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13:
                this.ATFStartAnimation = tick;
                break;
            case 15:
                this.ATFStop = tick;
                break;
            case 16:
                this.ATFWait = tick;
                break;
            case 17:
                this.ATFWalkRandomDir = tick;
                break;
            case 10:
                this.ATFSeekTarget = tick;
                break;
            case 6:
                this.ATFEvadeTarget = tick;
                break;
            case 4:
                this.ATFDieEffect = tick;
                break;
            case 9:
                this.ATFNotifyDeath = tick;
                break;
            case 1:
                this.ATFAdjustExperience = tick;
                break;
            case 3:
                this.ATFDestroy = tick;
                break;
            case 2:
                this.ATFAttack = tick;
                break;
            case 12:
                this.ATFSpawnChild = tick;
                break;
            case 8:
                this.ATFLookAtTarget = tick;
                break;
            case 7:
                this.ATFJumpTowardTarget = tick;
                break;
            case 11:
                this.ATFShivaEarthQuake = tick;
                break;
            case 5:
                this.ATFEarthQuakeEffect = tick;
                break;
            case 19:
                this.DTFDuration = tick;
                break;
            case 20:
                this.DTFIfRandom = tick;
                break;
            case 21:
                this.DTFWhileAlive = tick;
                break;
            case 23:
                this.DTFWhileNotCreative = tick;
                break;
            case 26:
                this.DTFWhileTargetNotInRange = tick;
                break;
            case 25:
                this.DTFWhileTargetInRange = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping for reset delegates; without one, ResetAgent falls back to the agent's Reset
    /// for that id.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13:
                this.ARFStartAnimation = reset;
                break;
            case 15:
                this.ARFStop = reset;
                break;
            case 16:
                this.ARFWait = reset;
                break;
            case 17:
                this.ARFWalkRandomDir = reset;
                break;
            case 10:
                this.ARFSeekTarget = reset;
                break;
            case 6:
                this.ARFEvadeTarget = reset;
                break;
            case 4:
                this.ARFDieEffect = reset;
                break;
            case 9:
                this.ARFNotifyDeath = reset;
                break;
            case 1:
                this.ARFAdjustExperience = reset;
                break;
            case 3:
                this.ARFDestroy = reset;
                break;
            case 2:
                this.ARFAttack = reset;
                break;
            case 12:
                this.ARFSpawnChild = reset;
                break;
            case 8:
                this.ARFLookAtTarget = reset;
                break;
            case 7:
                this.ARFJumpTowardTarget = reset;
                break;
            case 11:
                this.ARFShivaEarthQuake = reset;
                break;
            case 5:
                this.ARFEarthQuakeEffect = reset;
                break;
            case 19:
                this.DRFDuration = reset;
                break;
            case 20:
                this.DRFIfRandom = reset;
                break;
            case 21:
                this.DRFWhileAlive = reset;
                break;
            case 23:
                this.DRFWhileNotCreative = reset;
                break;
            case 26:
                this.DRFWhileTargetNotInRange = reset;
                break;
            case 25:
                this.DRFWhileTargetInRange = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Passes each of the 22 ids with its name to the base ReflectForwards; a null target is
    /// skipped entirely. The ids here are the same set that TickAgent, ResetAgent and the three
    /// Set*Forward switches accept, so a new action needs an entry in each of them.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            base.ReflectForwards(target, 13, "StartAnimationAction");
            base.ReflectForwards(target, 15, "StopAction");
            base.ReflectForwards(target, 16, "WaitAction");
            base.ReflectForwards(target, 17, "WalkRandomDirAction");
            base.ReflectForwards(target, 10, "SeekTargetAction");
            base.ReflectForwards(target, 6, "EvadeTargetAction");
            base.ReflectForwards(target, 4, "DieEffectAction");
            base.ReflectForwards(target, 9, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 3, "DestroyAction");
            base.ReflectForwards(target, 2, "AttackAction");
            base.ReflectForwards(target, 12, "SpawnChildAction");
            base.ReflectForwards(target, 8, "LookAtTargetAction");
            base.ReflectForwards(target, 7, "JumpTowardTargetAction");
            base.ReflectForwards(target, 11, "ShivaEarthQuakeAction");
            base.ReflectForwards(target, 5, "EarthQuakeEffectAction");
            base.ReflectForwards(target, 19, "DurationDecorator");
            base.ReflectForwards(target, 20, "IfRandomDecorator");
            base.ReflectForwards(target, 21, "WhileAliveDecorator");
            base.ReflectForwards(target, 23, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 26, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 25, "WhileTargetInRangeDecorator");
        }
    }
    
    /// <summary>
    /// Passes all 66 delegate fields, three per id, by reference together with target to
    /// Resources.ClearDelegate; unlike ReflectForwards it has no null check of its own.
    /// </summary>
    public override void ResetForwards(System.Object target)
    {
        Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFDieEffect, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFNotifyDeath, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAdjustExperience, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAdjustExperience, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFDestroy, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFSpawnChild, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFSpawnChild, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFSpawnChild, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFLookAtTarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFLookAtTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFJumpTowardTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFJumpTowardTarget, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFJumpTowardTarget, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFShivaEarthQuake, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFShivaEarthQuake, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFShivaEarthQuake, target);
        Resources.ClearDelegate<TickForward>(ref this.AIFEarthQuakeEffect, target);
        Resources.ClearDelegate<TickForward>(ref this.ATFEarthQuakeEffect, target);
        Resources.ClearDelegate<ResetForward>(ref this.ARFEarthQuakeEffect, target);
        Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref this.DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref this.DIFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFWhileAlive, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref this.DIFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFWhileNotCreative, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetInRange, target);
        Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetInRange, target);
    }
    /// <summary>
    /// Each of the 22 ids has three delegate fields: an init one (AIF or DIF) used while init is
    /// true, a tick one (ATF or DTF) and a reset one (ARF or DRF). All start null, which makes
    /// TickAgent and ResetAgent fall back to the agent.
    /// </summary>
    private TickForward AIFStartAnimation;
    
    private TickForward ATFStartAnimation;
    
    private ResetForward ARFStartAnimation;
    
    private TickForward AIFStop;
    
    private TickForward ATFStop;
    
    private ResetForward ARFStop;
    
    private TickForward AIFWait;
    
    private TickForward ATFWait;
    
    private ResetForward ARFWait;
    
    private TickForward AIFWalkRandomDir;
    
    private TickForward ATFWalkRandomDir;
    
    private ResetForward ARFWalkRandomDir;
    
    private TickForward AIFSeekTarget;
    
    private TickForward ATFSeekTarget;
    
    private ResetForward ARFSeekTarget;
    
    private TickForward AIFEvadeTarget;
    
    private TickForward ATFEvadeTarget;
    
    private ResetForward ARFEvadeTarget;
    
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
    
    private TickForward AIFAttack;
    
    private TickForward ATFAttack;
    
    private ResetForward ARFAttack;
    
    private TickForward AIFSpawnChild;
    
    private TickForward ATFSpawnChild;
    
    private ResetForward ARFSpawnChild;
    
    private TickForward AIFLookAtTarget;
    
    private TickForward ATFLookAtTarget;
    
    private ResetForward ARFLookAtTarget;
    
    private TickForward AIFJumpTowardTarget;
    
    private TickForward ATFJumpTowardTarget;
    
    private ResetForward ARFJumpTowardTarget;
    
    private TickForward AIFShivaEarthQuake;
    
    private TickForward ATFShivaEarthQuake;
    
    private ResetForward ARFShivaEarthQuake;
    
    private TickForward AIFEarthQuakeEffect;
    
    private TickForward ATFEarthQuakeEffect;
    
    private ResetForward ARFEarthQuakeEffect;
    
    /// <summary>
    /// Decorator ids 19 to 26 use this same three-field layout with D-prefixed names.
    /// </summary>
    private TickForward DIFDuration;
    
    private TickForward DTFDuration;
    
    private ResetForward DRFDuration;
    
    private TickForward DIFIfRandom;
    
    private TickForward DTFIfRandom;
    
    private ResetForward DRFIfRandom;
    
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
    
    // 
    // Sequencer: EPIC/ShivaBehaviour
    // 
    private int idx0;
    
    /// <summary>
    /// idx0 above is the child the root sequencer is running: 0 for the WhileAlive branch in Tick1,
    /// 1 for ref10 in Tick10. rst0 records that the root was ticked since its last reset, so Reset0
    /// does nothing for an untouched tree.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Root sequencer over Tick1 then Tick10. Success moves to the next child, Failure resets and
    /// fails the whole sequence, and Running keeps idx0 so the same child resumes next tick.
    /// Example: Tick1 succeeds, idx0 becomes 1 and Running is returned; next tick runs Tick10,
    /// whose Success makes idx0 2, resets the root and returns Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marked before the break check, so even a tick that stops at a break is unwound by the
        // next Reset0.
        this.rst0 = true;
        this.SetActiveComponent(0);
        // Debugger break: the first time it triggers the sender is still plugged, so it is
        // unplugged and the node returns Running without ticking its children; on the next tick
        // Plugged is false and the node runs normally. Every Tick* method below has this same
        // block.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick10(sender);
                break;
            // An index past the last child counts as a finished sequence: reset and report
            // Success.
            default:
                this.Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0 = (idx0 + 1);
                if ((idx0 >= 2))
                {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    // idx0 - 1 is the child that just succeeded; with two children it is 0 here,
                    // so the default returns Running and the second child starts on the next tick
                    // rather than in this call.
                    switch ((idx0 - 1))
                    {
                        case 1:
                            return this.Tick0(sender);
                        default:
                            return BehaveResult.Running;
                    }
                }
            case BehaveResult.Failure:
                this.Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets both children before clearing the flag; each child's Reset returns at once if it was
    /// not ticked, so only the touched part of the tree is unwound.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if ((this.rst0 == false))
        {
            return;
        }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset10(sender);
        this.rst0 = false;
    }
    
    // 
    // Decorator: WhileAlive
    // 
    private bool init1 = true;
    
    /// <summary>
    /// init1 above is the init argument for decorator 21: true after construction and after each
    /// Reset1, false once the node has returned Running.
    /// </summary>
    private bool rst1 = false;
    /// <summary>
    /// Decorator node for id 21 wrapping the sequence in Tick2. The decorator's result picks the
    /// path: Success ticks the child and passes a finished result up; Failure ends the node as
    /// Success without ticking the child; Running ticks the child, resets only the child if it
    /// finished, and returns Running, so the child repeats while the decorator keeps returning
    /// Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult combinedDecoratorResult = sender.TickAgent(21, init1, sender, string.Empty, 0f);
        // Written after TickAgent returns, so in LastTicked it replaces any action recorded during
        // the dispatch.
        sender.LastTickedDecorator = 21;
        switch (combinedDecoratorResult)
        {
            case BehaveResult.Success:
                switch (this.Tick2(sender))
                {
                    case BehaveResult.Success:
                        this.Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        this.Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        init1 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                // A failing decorator is mapped to Success: the node stops, its state is reset and
                // the parent sequencer moves on to its next child.
                this.Reset1(sender);
                return BehaveResult.Success;
            default:
                // Example: decorator Running and Tick2 returns Success; Reset2 puts idx2 back to
                // 0, init1 becomes false and Running is returned, so next tick the inner sequence
                // starts again from Tick3 without the init delegate.
                switch (this.Tick2(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        this.Reset2(sender);
                        break;
                }
                init1 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts init1 back to true and has the dispatcher reset decorator 21, through its reset
    /// delegate or the agent, before resetting the child sequence.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if ((this.rst1 == false))
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(21, sender, String.Empty, 0f);
        this.Reset2(sender);
        this.rst1 = false;
    }
    
    // 
    // Sequencer
    // 
    private int idx2;
    
    /// <summary>
    /// idx2 above indexes the inner sequence: 0 for the WhileNotCreative branch in Tick3, 1 for
    /// ref9 in Tick9.
    /// </summary>
    private bool rst2 = false;
    /// <summary>
    /// Sequencer like Tick0, but a Success on the first child returns Running with no re-entry
    /// check, so Tick9 starts on the following tick. A Failure from either child resets and fails
    /// the sequence; Tick1 passes that Failure up only when its decorator returned Success, and
    /// otherwise just reruns the sequence.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick9(sender);
                break;
            default:
                this.Reset2(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx2 = (idx2 + 1);
                if ((idx2 >= 2))
                {
                    this.Reset2(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                this.Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Same pattern as Reset0, for idx2 and its two children.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if ((this.rst2 == false))
        {
            return;
        }
        this.idx2 = 0;
        this.Reset3(sender);
        this.Reset9(sender);
        this.rst2 = false;
    }
    
    // 
    // Decorator: WhileNotCreative
    // 
    private bool init3 = true;
    
    /// <summary>
    /// init3 above plays the role init1 does, for decorator 23.
    /// </summary>
    private bool rst3 = false;
    /// <summary>
    /// Decorator node for id 23 around the sequence in Tick4, with the same three-way handling as
    /// Tick1. Because a decorator Failure maps to Success, Tick2 then moves on to ref9 on its next
    /// tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult combinedDecoratorResult = sender.TickAgent(23, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 23;
        switch (combinedDecoratorResult)
        {
            case BehaveResult.Success:
                switch (this.Tick4(sender))
                {
                    case BehaveResult.Success:
                        this.Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        this.Reset3(sender);
                        return BehaveResult.Failure;
                    default:
                        init3 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                this.Reset3(sender);
                return BehaveResult.Success;
            default:
                switch (this.Tick4(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        this.Reset4(sender);
                        break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 23 through the dispatcher before the child sequence, the same order as
    /// Reset1.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if ((this.rst3 == false))
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(23, sender, String.Empty, 0f);
        this.Reset4(sender);
        this.rst3 = false;
    }
    
    // 
    // Sequencer
    // 
    private int idx4;
    
    private bool rst4 = false;
    /// <summary>
    /// Runs the two range decorators in order: Tick5 for id 26, then Tick7 for id 25. Since a
    /// failing decorator returns Success from its node, this sequence only fails when a wrapped
    /// subtree itself fails while its decorator returned Success.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick7(sender);
                break;
            default:
                this.Reset4(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx4 = (idx4 + 1);
                if ((idx4 >= 2))
                {
                    this.Reset4(sender);
                    return BehaveResult.Success;
                }
                else
                {
                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                this.Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Same pattern as Reset0, for idx4 and the two decorator nodes.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if ((this.rst4 == false))
        {
            return;
        }
        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }
    
    // 
    // Decorator: WhileTargetNotInRange
    // 
    private bool init5 = true;
    
    /// <summary>
    /// init5 above is the init argument for decorator 26.
    /// </summary>
    private bool rst5 = false;
    /// <summary>
    /// Decorator node for id 26 around ref6. The 30 passed as the float parameter is stored by
    /// TickAgent for the handler to read as ActiveFloatParameter, and Reset5 passes the same 30 to
    /// ResetAgent.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult combinedDecoratorResult = sender.TickAgent(26, init5, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 26;
        switch (combinedDecoratorResult)
        {
            case BehaveResult.Success:
                switch (this.Tick6(sender))
                {
                    case BehaveResult.Success:
                        this.Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        this.Reset5(sender);
                        return BehaveResult.Failure;
                    default:
                        init5 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                this.Reset5(sender);
                return BehaveResult.Success;
            default:
                switch (this.Tick6(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        this.Reset6(sender);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 26 with the same 30 parameter, then the wrapped subtree.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if ((this.rst5 == false))
        {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(26, sender, String.Empty, 30f);
        this.Reset6(sender);
        this.rst5 = false;
    }
    
    /// <summary>
    /// Subtree owned by this tree; ref9 below is a second, separate instance of the same class, so
    /// the two keep their own node state.
    /// </summary>
    private BTBehaviourLibraryEpicT20 ref6 = new BTBehaviourLibraryEpicT20();
    
    private bool rst6 = false;
    /// <summary>
    /// Ticks the referenced tree with the sender's current agent and data, passing the same sender
    /// on. A finished result resets the subtree before going up; Running leaves it, so the next
    /// tick resumes inside it.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                this.Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                this.Reset6(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Only runs if Tick6 was entered since the last reset; uses the sender's agent and data as
    /// they are at the time of the call.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if ((this.rst6 == false))
        {
            return;
        }
        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst6 = false;
    }
    
    // 
    // Decorator: WhileTargetInRange
    // 
    private bool init7 = true;
    
    /// <summary>
    /// init7 above is the init argument for decorator 25.
    /// </summary>
    private bool rst7 = false;
    /// <summary>
    /// Decorator node for id 25 around ref8, the second step of Tick4, with the same handling and
    /// the same 30 float parameter as Tick5.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult combinedDecoratorResult0 = sender.TickAgent(25, init7, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 25;
        switch (combinedDecoratorResult0)
        {
            case BehaveResult.Success:
                switch (this.Tick8(sender))
                {
                    case BehaveResult.Success:
                        this.Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        this.Reset7(sender);
                        return BehaveResult.Failure;
                    default:
                        init7 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                this.Reset7(sender);
                return BehaveResult.Success;
            default:
                switch (this.Tick8(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        this.Reset8(sender);
                        break;
                }
                init7 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 25 with 30 as the float parameter, then the wrapped subtree.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if ((this.rst7 == false))
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(25, sender, String.Empty, 30f);
        this.Reset8(sender);
        this.rst7 = false;
    }
    
    /// <summary>
    /// Subtree of a different class from ref6 and ref9, entered only through Tick8.
    /// </summary>
    private BTBehaviourLibraryEpicT14 ref8 = new BTBehaviourLibraryEpicT14();
    
    private bool rst8 = false;
    /// <summary>
    /// Same wrapper pattern as Tick6, for ref8: finished results reset the subtree, Running leaves
    /// it to resume.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                this.Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                this.Reset8(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset8(Tree sender)
    {
        if ((this.rst8 == false))
        {
            return;
        }
        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }
    
    /// <summary>
    /// Second instance of the same subtree class as ref6, run as the last step of the inner
    /// sequence in Tick2.
    /// </summary>
    private BTBehaviourLibraryEpicT20 ref9 = new BTBehaviourLibraryEpicT20();
    
    private bool rst9 = false;
    /// <summary>
    /// Same wrapper pattern as Tick6, for ref9; its Success finishes the inner sequence, and Tick1
    /// passes that up only when its decorator returned Success.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        this.rst9 = true;
        this.SetActiveComponent(9);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result0 = this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result0)
        {
            case BehaveResult.Success:
                this.Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                this.Reset9(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    private void Reset9(Tree sender)
    {
        if ((this.rst9 == false))
        {
            return;
        }
        this.ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst9 = false;
    }
    
    /// <summary>
    /// Subtree run after the WhileAlive branch succeeds, as the last step of the root sequence.
    /// </summary>
    private BTBehaviourLibraryEpicT17 ref10 = new BTBehaviourLibraryEpicT17();
    
    private bool rst10 = false;
    /// <summary>
    /// When this succeeds, Tick0's idx0 reaches 2 and the root resets and returns Success; a
    /// Failure here fails the root.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        this.rst10 = true;
        this.SetActiveComponent(10);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
        {
            bool pluggedBreakValue = sender.Plugged;
            sender.Plugged = false;
            if (pluggedBreakValue)
            {
                return BehaveResult.Running;
            }
        }
        BehaveResult result0 = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result0)
        {
            case BehaveResult.Success:
                this.Reset10(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                this.Reset10(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Last reset in Reset0's chain; like the other reference nodes it does nothing unless Tick10
    /// ran since its last reset.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if ((this.rst10 == false))
        {
            return;
        }
        this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst10 = false;
    }
}
