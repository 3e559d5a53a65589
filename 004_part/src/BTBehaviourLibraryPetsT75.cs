/*
 * Runs a fixed behaviour tree named "MECH/MechBehaviour" on the Behave runtime, one step per call
 * to Tick. Tick stores the agent and data, walks the node methods from Tick0 downward, and then
 * clears that state again. Nodes keep progress indexes, init flags and reset flags in fields, so a
 * node that reported Running resumes where it stopped on the next call. Decorator and action nodes
 * go through the sender's TickAgent and ResetAgent, which this class implements by looking up
 * forwarded delegates by id and otherwise falling back to the agent. Eleven nodes hand off to
 * nested tree instances, and a Reset that arrives during a Tick waits until that Tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree subclass with 43 node methods, Tick0 through Tick42, each paired with a Reset method and
/// nested by direct calls. Composite nodes step through their children with an index field.
/// Decorator and action nodes call the sender's TickAgent with a fixed library id and float
/// argument. Reference nodes tick a nested tree object created by a field initializer. The three
/// delegate fields per library id form the forwarding table that TickAgent and ResetAgent consult.
/// </summary>
public class BTBehaviourLibraryPetsT75: Behave.Runtime.Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress. TickAgent sets it back to 0
    /// when done; ResetAgent does so only on its fallback path.
    /// </summary>
    private float activeFloatParameter;

    /// <summary>
    /// Agent passed to the current Tick or Reset. Both methods set it before walking the nodes and
    /// null it afterwards, so ActiveAgent reads null between calls.
    /// </summary>
    private IAgent activeAgent;

    /// <summary>
    /// Data object of the current Tick or Reset, held and cleared the same way as activeAgent.
    /// </summary>
    private object activeData;

    /// <summary>
    /// Nested tree of the reference node chosen by the latest SetActiveComponent call, or null when
    /// that node is not a reference node. It is not cleared when Tick returns.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;

    /// <summary>
    /// Resources.Time as read at the start of the most recent Tick.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Integer form of whichever of LastTickedAction or LastTickedDecorator was set last through
    /// its property setter.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only while Tick is walking the nodes; Reset checks it to decide whether to run at once
    /// or to defer.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set when Reset is called during a Tick. Tick checks it after clearing tickActive and then
    /// runs the deferred Reset, which clears it.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init argument of the latest TickAgent call, exposed as TickInit. TickAgent does not clear it
    /// on return.
    /// </summary>
    private bool init;
    /// <summary>
    /// Forwarding delegates, three per library id. The AIF or DIF field runs when TickAgent gets
    /// init true, the ATF or DTF field runs on each tick, and the ARF or DRF field replaces the
    /// agent's reset. The A prefix marks action ids and the D prefix marks decorator ids.
    /// SetInitForward, SetTickForward and SetResetForward fill these fields, and ResetForwards
    /// clears them. A null field makes TickAgent or ResetAgent fall back to the sender's agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFSeekPlayer;
    private Behave.Runtime.TickForward ATFSeekPlayer;
    private Behave.Runtime.ResetForward ARFSeekPlayer;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFTeleportToPlayer;
    private Behave.Runtime.TickForward ATFTeleportToPlayer;
    private Behave.Runtime.ResetForward ARFTeleportToPlayer;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFPetLoseExperience;
    private Behave.Runtime.TickForward ATFPetLoseExperience;
    private Behave.Runtime.ResetForward ARFPetLoseExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.TickForward AIFAttackMechRocket;
    private Behave.Runtime.TickForward ATFAttackMechRocket;
    private Behave.Runtime.ResetForward ARFAttackMechRocket;
    private Behave.Runtime.TickForward AIFFacePlayer;
    private Behave.Runtime.TickForward ATFFacePlayer;
    private Behave.Runtime.ResetForward ARFFacePlayer;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DTFWhileTargetIsLoot;
    private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    private Behave.Runtime.TickForward DIFWhileHaveRockets;
    private Behave.Runtime.TickForward DTFWhileHaveRockets;
    private Behave.Runtime.ResetForward DRFWhileHaveRockets;
    /// <summary>
    /// Builds a tree bound to an agent. The assignments below repeat values that the field
    /// initializers have already set before this body runs, so every progress and init flag starts
    /// fresh. Core.Init runs before the base Init receives the agent. ReflectForwards runs last,
    /// and only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPetsT75(IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.init1 = true;
        this.init3 = true;
        this.init5 = true;
        this.init7 = true;
        this.init9 = true;
        this.init10 = true;
        this.init11 = true;
        this.init12 = true;
        this.init14 = true;
        this.init16 = true;
        this.init18 = true;
        this.init20 = true;
        this.init22 = true;
        this.init23 = true;
        this.init26 = true;
        this.init29 = true;
        this.init31 = true;
        this.init36 = true;
        this.init37 = true;
        this.init41 = true;
        Behave.Runtime.Core.Init();
        if (this.resetRequest)
        {
        }
        this.Init(agent);
        // With reflectAgent false nothing is registered here. The Set*Forward methods must then be
        // called, or TickAgent and ResetAgent fall back to the agent for every id.
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that passes true, so the agent is always handed to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT75(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Node id most recently passed to SetActiveComponent. It starts at -1 and is not restored
    /// after a Tick, so it names the last node entered.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Library id of the TickAgent or ResetAgent call in progress, otherwise -1. Both methods store
    /// it before dispatching, so ActiveID reports it while a delegate or the agent runs.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String argument of the call in progress. Node 10 passes "Idle"; the other nodes pass an
    /// empty string.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Context set from outside through ActiveContext; Reset returns it to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    /// <summary>
    /// Last action and decorator kinds, reported by the node methods through the sender's setters
    /// after each tick. Reset returns both to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Init flags for the decorator and action nodes, named by node number. True means the next
    /// TickAgent call for that node passes init true, so its init-forward runs. Nodes set the flag
    /// false while their work is Running, and their Reset method sets it true again.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init7 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;
    /// <summary>
    /// Nested trees for the reference nodes, named by node number and built whenever this object is
    /// built, including through the parameterless constructor. Nodes 19 and 27 each hold their own
    /// T71 instance, and nodes 13 and 28 each hold their own T78 instance, so two uses of one class
    /// keep separate progress.
    /// </summary>
    private BTBehaviourLibraryPetsT78 ref13 = new BTBehaviourLibraryPetsT78();
    private bool init14 = true;
    private bool init16 = true;
    private bool init18 = true;
    private BTBehaviourLibraryPetsT71 ref19 = new BTBehaviourLibraryPetsT71();
    private bool init20 = true;
    private bool init22 = true;
    private bool init23 = true;
    private BTBehaviourLibraryPetsT73 ref24 = new BTBehaviourLibraryPetsT73();
    private bool init26 = true;
    private BTBehaviourLibraryPetsT71 ref27 = new BTBehaviourLibraryPetsT71();
    private BTBehaviourLibraryPetsT78 ref28 = new BTBehaviourLibraryPetsT78();
    private bool init29 = true;
    private bool init31 = true;
    private BTBehaviourLibraryPetsT74 ref32 = new BTBehaviourLibraryPetsT74();
    private BTBehaviourLibraryPetsT77 ref33 = new BTBehaviourLibraryPetsT77();
    private BTBehaviourLibraryPetsT72 ref34 = new BTBehaviourLibraryPetsT72();
    private bool init36 = true;
    private bool init37 = true;
    private BTBehaviourLibraryPetsT68 ref38 = new BTBehaviourLibraryPetsT68();
    private BTBehaviourLibraryPetsT76 ref39 = new BTBehaviourLibraryPetsT76();
    private bool init41 = true;
    private BTBehaviourLibraryPetsT69 ref42 = new BTBehaviourLibraryPetsT69();
    /// <summary>
    /// Constructor without an agent. It initializes the runtime but neither calls the base Init nor
    /// reflects forwards. Forwarding for this instance then rests on later Set*Forward calls or on
    /// the sender passed to Tick, whose TickAgent the nodes call.
    /// </summary>
    internal BTBehaviourLibraryPetsT75()
    {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Reports the pets library's action enum as the action type of this tree.
    /// </summary>
    public override System.Type LibraryActions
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
            return this.tickActive;
        }
    }
    /// <summary>
    /// Exposes the context as an int. The setter casts any int to ContextType without a range
    /// check.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)this.activeContext;
        }
        set
        {
            this.activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    /// <summary>
    /// Fixed tick frequency of 10 reported to the runtime; this class does not read it.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 10f;
        }
    }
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
    public override int LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }
    /// <summary>
    /// Stores the action kind and copies its integer into lastTicked, so LastTicked follows
    /// whichever of the two setters ran most recently. Action nodes call this on the sender right
    /// after each action tick.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)this.lastTickedAction;
        }
        set
        {
            this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            this.lastTicked = (int)this.lastTickedAction;
        }
    }
    /// <summary>
    /// Decorator counterpart of LastTickedAction. Decorator nodes set it on the sender after the
    /// decorator's own tick and before any child runs, so a child action later overwrites
    /// LastTicked.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)this.lastTickedDecorator;
        }
        set
        {
            this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            this.lastTicked = (int)this.lastTickedDecorator;
        }
    }
    public override float LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }
    /// <summary>
    /// Tree name, also returned by ToString.
    /// </summary>
    public override string Name
    {
        get
        {
            return "MECH/MechBehaviour";
        }
    }
    public override string ToString()
    {
        return this.Name;
    }
    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }
    /// <summary>
    /// Init argument of the latest TickAgent call, still set after that call returns.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return this.init;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }
    /// <summary>
    /// Fixed value reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override int DataSize
    {
        get
        {
            return 884;
        }
    }
    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }
    /// <summary>
    /// No asset data is bundled, and DebugAvailable reports false as well.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Always reports true; assigned values are ignored.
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
    /// Records the node being entered and points ActiveReferenceTree at that node's nested tree.
    /// Only the eleven reference node ids map to a tree; composite, decorator and action ids fall
    /// to the default case and clear it. Node methods call this on entry, before ticking their
    /// children. After a deep tick it therefore names the last node entered. For example, it holds
    /// 42 after node 40 has moved on to its second child.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 13:
                this.activeReferenceTree = this.ref13;
                break;
            case 19:
                this.activeReferenceTree = this.ref19;
                break;
            case 24:
                this.activeReferenceTree = this.ref24;
                break;
            case 27:
                this.activeReferenceTree = this.ref27;
                break;
            case 28:
                this.activeReferenceTree = this.ref28;
                break;
            case 32:
                this.activeReferenceTree = this.ref32;
                break;
            case 33:
                this.activeReferenceTree = this.ref33;
                break;
            case 34:
                this.activeReferenceTree = this.ref34;
                break;
            case 38:
                this.activeReferenceTree = this.ref38;
                break;
            case 39:
                this.activeReferenceTree = this.ref39;
                break;
            case 42:
                this.activeReferenceTree = this.ref42;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
    }
    /// <summary>
    /// Entry point for one step. It marks the tree active, stores the agent and data for the walk,
    /// stamps the time, and walks the nodes from Tick0. After the stored state is cleared, it runs
    /// any Reset requested during the walk. The returned result is still that of the step, even
    /// when the tree was reset right after it.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        BehaveResult _r = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A Reset arriving mid-walk only set resetRequest. With tickActive now false, this call
        // performs it with the same agent, sender and data.
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return _r;
    }
    /// <summary>
    /// Returns the whole tree to its start state. During a Tick it only records the request and
    /// returns, because rewinding node indexes that the walk is still using would disturb it; Tick
    /// replays the request afterwards. Otherwise Reset0 cascades through the nodes entered since
    /// their last reset.
    /// </summary>
    public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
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
        // These enum fields are assigned directly, not through the LastTicked setters, so
        // lastTicked keeps its previous value.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one action or decorator tick by library id. With init true and an init-forward
    /// present, a Failure from the init-forward ends the call with Failure. Any other result falls
    /// through, so on an init call both the init-forward and the tick-forward run. Without a
    /// tick-forward, the sender's agent ticks instead. The id and arguments are stored first so
    /// they can be read through ActiveID, ActiveStringParameter and ActiveFloatParameter during the
    /// call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init,
                                        Behave.Runtime.Tree sender, string stringParameter,
                                        float floatParameter)
    {
        BehaveResult _br = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 23:
                // Example for id 23: with init true, AIFStop returning Running and ATFStop set,
                // the call returns whatever ATFStop returns. With init false, AIFStop is skipped
                // entirely. The same three-step pattern repeats for every id below.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFStop != null) _br = ATFStop(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 21:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFStartAnimation != null) _br = ATFStartAnimation(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 26:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFWait != null) _br = ATFWait(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 27:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFWalkRandomDir != null) _br = ATFWalkRandomDir(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 20:
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFSeekTarget != null) _br = ATFSeekTarget(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 9:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFEvadeTarget != null) _br = ATFEvadeTarget(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 19:
                if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFSeekPlayer != null) _br = ATFSeekPlayer(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 5:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFDieEffect != null) _br = ATFDieEffect(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 25:
                if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFTeleportToPlayer != null) _br = ATFTeleportToPlayer(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 17:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFNotifyDeath != null) _br = ATFNotifyDeath(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 18:
                if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFPetLoseExperience != null) _br = ATFPetLoseExperience(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 4:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFDestroy != null) _br = ATFDestroy(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 1:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFAttack != null) _br = ATFAttack(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 15:
                if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFLookAtTarget != null) _br = ATFLookAtTarget(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 2:
                if (init && AIFAttackMechRocket != null && AIFAttackMechRocket(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFAttackMechRocket != null) _br = ATFAttackMechRocket(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 10:
                if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (ATFFacePlayer != null) _br = ATFFacePlayer(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            // Decorator ids follow the same pattern with the DIF and DTF fields. The result is the
            // decorator's verdict, which the calling node then interprets.
            case 29:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFDuration != null) _br = DTFDuration(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 41:
                if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhilePlayerInRange != null) _br = DTFWhilePlayerInRange(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 47:
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileTargetNotInRange != null) _br = DTFWhileTargetNotInRange(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 42:
                if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhilePlayerNotInRange != null) _br = DTFWhilePlayerNotInRange(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 44:
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileTargetInRange != null) _br = DTFWhileTargetInRange(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 39:
                if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileNotCreative != null) _br = DTFWhileNotCreative(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 45:
                if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileTargetIsLoot != null) _br = DTFWhileTargetIsLoot(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 46:
                if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileTargetIsMob != null) _br = DTFWhileTargetIsMob(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 38:
                if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileHealth != null) _br = DTFWhileHealth(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 40:
                if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileNotHealth != null) _br = DTFWhileNotHealth(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 36:
                if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileAlive != null) _br = DTFWhileAlive(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            case 37:
                if (init && DIFWhileHaveRockets != null && DIFWhileHaveRockets(sender) == BehaveResult.Failure) _br = BehaveResult.Failure;
                else if (DTFWhileHaveRockets != null) _br = DTFWhileHaveRockets(sender);
                else _br = sender.ActiveAgent.Tick(sender);
                break;
            // An id with no case is logged and treated as Failure. A decorator node turns that
            // into Success for its parent, while an action node passes it up as Failure.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                _br = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Cleared after dispatch so ActiveID reads -1 between calls; the init value is left in
        // place.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
        return _br;
    }
    /// <summary>
    /// Dispatches the reset of one action or decorator by library id. A registered reset-forward
    /// replaces the agent's reset and returns early. Otherwise, including for an id with no case,
    /// the sender's agent resets. Unlike TickAgent, an unknown id is not logged here.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter,
                                      float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 23:
                // This early return clears only activeID. The string and float arguments just
                // stored keep their values until the next dispatch.
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 21:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 26:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 27:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 20:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 9:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 19:
                if (ARFSeekPlayer != null)
                {
                    ARFSeekPlayer(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 25:
                if (ARFTeleportToPlayer != null)
                {
                    ARFTeleportToPlayer(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 17:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 18:
                if (ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 4:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 1:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 15:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 2:
                if (ARFAttackMechRocket != null)
                {
                    ARFAttackMechRocket(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFFacePlayer != null)
                {
                    ARFFacePlayer(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 29:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 41:
                if (DRFWhilePlayerInRange != null)
                {
                    DRFWhilePlayerInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 47:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 42:
                if (DRFWhilePlayerNotInRange != null)
                {
                    DRFWhilePlayerNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 44:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 39:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 45:
                if (DRFWhileTargetIsLoot != null)
                {
                    DRFWhileTargetIsLoot(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 46:
                if (DRFWhileTargetIsMob != null)
                {
                    DRFWhileTargetIsMob(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 38:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 40:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 36:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 37:
                if (DRFWhileHaveRockets != null)
                {
                    DRFWhileHaveRockets(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Fallback for ids without a registered reset-forward and for unknown ids.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Registers the init delegate for a library id, replacing any earlier one; passing null
    /// removes it. For an id outside the 28 handled, it stores nothing and returns false.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 23:
                this.AIFStop = init;
                return true;
            case 21:
                this.AIFStartAnimation = init;
                return true;
            case 26:
                this.AIFWait = init;
                return true;
            case 27:
                this.AIFWalkRandomDir = init;
                return true;
            case 20:
                this.AIFSeekTarget = init;
                return true;
            case 9:
                this.AIFEvadeTarget = init;
                return true;
            case 19:
                this.AIFSeekPlayer = init;
                return true;
            case 5:
                this.AIFDieEffect = init;
                return true;
            case 25:
                this.AIFTeleportToPlayer = init;
                return true;
            case 17:
                this.AIFNotifyDeath = init;
                return true;
            case 18:
                this.AIFPetLoseExperience = init;
                return true;
            case 4:
                this.AIFDestroy = init;
                return true;
            case 1:
                this.AIFAttack = init;
                return true;
            case 15:
                this.AIFLookAtTarget = init;
                return true;
            case 2:
                this.AIFAttackMechRocket = init;
                return true;
            case 10:
                this.AIFFacePlayer = init;
                return true;
            case 29:
                this.DIFDuration = init;
                return true;
            case 41:
                this.DIFWhilePlayerInRange = init;
                return true;
            case 47:
                this.DIFWhileTargetNotInRange = init;
                return true;
            case 42:
                this.DIFWhilePlayerNotInRange = init;
                return true;
            case 44:
                this.DIFWhileTargetInRange = init;
                return true;
            case 39:
                this.DIFWhileNotCreative = init;
                return true;
            case 45:
                this.DIFWhileTargetIsLoot = init;
                return true;
            case 46:
                this.DIFWhileTargetIsMob = init;
                return true;
            case 38:
                this.DIFWhileHealth = init;
                return true;
            case 40:
                this.DIFWhileNotHealth = init;
                return true;
            case 36:
                this.DIFWhileAlive = init;
                return true;
            case 37:
                this.DIFWhileHaveRockets = init;
                return true;
        }
        return false;
    }
    /// <summary>
    /// Registers the per-tick delegate for an id in the same way. TickAgent calls it on each tick
    /// unless an init-forward has just returned Failure.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 23:
                this.ATFStop = tick;
                return true;
            case 21:
                this.ATFStartAnimation = tick;
                return true;
            case 26:
                this.ATFWait = tick;
                return true;
            case 27:
                this.ATFWalkRandomDir = tick;
                return true;
            case 20:
                this.ATFSeekTarget = tick;
                return true;
            case 9:
                this.ATFEvadeTarget = tick;
                return true;
            case 19:
                this.ATFSeekPlayer = tick;
                return true;
            case 5:
                this.ATFDieEffect = tick;
                return true;
            case 25:
                this.ATFTeleportToPlayer = tick;
                return true;
            case 17:
                this.ATFNotifyDeath = tick;
                return true;
            case 18:
                this.ATFPetLoseExperience = tick;
                return true;
            case 4:
                this.ATFDestroy = tick;
                return true;
            case 1:
                this.ATFAttack = tick;
                return true;
            case 15:
                this.ATFLookAtTarget = tick;
                return true;
            case 2:
                this.ATFAttackMechRocket = tick;
                return true;
            case 10:
                this.ATFFacePlayer = tick;
                return true;
            case 29:
                this.DTFDuration = tick;
                return true;
            case 41:
                this.DTFWhilePlayerInRange = tick;
                return true;
            case 47:
                this.DTFWhileTargetNotInRange = tick;
                return true;
            case 42:
                this.DTFWhilePlayerNotInRange = tick;
                return true;
            case 44:
                this.DTFWhileTargetInRange = tick;
                return true;
            case 39:
                this.DTFWhileNotCreative = tick;
                return true;
            case 45:
                this.DTFWhileTargetIsLoot = tick;
                return true;
            case 46:
                this.DTFWhileTargetIsMob = tick;
                return true;
            case 38:
                this.DTFWhileHealth = tick;
                return true;
            case 40:
                this.DTFWhileNotHealth = tick;
                return true;
            case 36:
                this.DTFWhileAlive = tick;
                return true;
            case 37:
                this.DTFWhileHaveRockets = tick;
                return true;
        }
        return false;
    }
    /// <summary>
    /// Registers the reset delegate for an id, which ResetAgent prefers over the agent's Reset.
    /// Unknown ids return false.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 23:
                this.ARFStop = reset;
                return true;
            case 21:
                this.ARFStartAnimation = reset;
                return true;
            case 26:
                this.ARFWait = reset;
                return true;
            case 27:
                this.ARFWalkRandomDir = reset;
                return true;
            case 20:
                this.ARFSeekTarget = reset;
                return true;
            case 9:
                this.ARFEvadeTarget = reset;
                return true;
            case 19:
                this.ARFSeekPlayer = reset;
                return true;
            case 5:
                this.ARFDieEffect = reset;
                return true;
            case 25:
                this.ARFTeleportToPlayer = reset;
                return true;
            case 17:
                this.ARFNotifyDeath = reset;
                return true;
            case 18:
                this.ARFPetLoseExperience = reset;
                return true;
            case 4:
                this.ARFDestroy = reset;
                return true;
            case 1:
                this.ARFAttack = reset;
                return true;
            case 15:
                this.ARFLookAtTarget = reset;
                return true;
            case 2:
                this.ARFAttackMechRocket = reset;
                return true;
            case 10:
                this.ARFFacePlayer = reset;
                return true;
            case 29:
                this.DRFDuration = reset;
                return true;
            case 41:
                this.DRFWhilePlayerInRange = reset;
                return true;
            case 47:
                this.DRFWhileTargetNotInRange = reset;
                return true;
            case 42:
                this.DRFWhilePlayerNotInRange = reset;
                return true;
            case 44:
                this.DRFWhileTargetInRange = reset;
                return true;
            case 39:
                this.DRFWhileNotCreative = reset;
                return true;
            case 45:
                this.DRFWhileTargetIsLoot = reset;
                return true;
            case 46:
                this.DRFWhileTargetIsMob = reset;
                return true;
            case 38:
                this.DRFWhileHealth = reset;
                return true;
            case 40:
                this.DRFWhileNotHealth = reset;
                return true;
            case 36:
                this.DRFWhileAlive = reset;
                return true;
            case 37:
                this.DRFWhileHaveRockets = reset;
                return true;
        }
        return false;
    }
    /// <summary>
    /// Passes each of the 28 library ids, with a name string, to the base ReflectForwards for the
    /// given target. Action ids carry an Action suffix and decorator ids a Decorator suffix. The
    /// ids are the same ones the Set*Forward switches accept. A null target registers nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 27, "WalkRandomDirAction");
            base.ReflectForwards(target, 20, "SeekTargetAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            base.ReflectForwards(target, 19, "SeekPlayerAction");
            base.ReflectForwards(target, 5, "DieEffectAction");
            base.ReflectForwards(target, 25, "TeleportToPlayerAction");
            base.ReflectForwards(target, 17, "NotifyDeathAction");
            base.ReflectForwards(target, 18, "PetLoseExperienceAction");
            base.ReflectForwards(target, 4, "DestroyAction");
            base.ReflectForwards(target, 1, "AttackAction");
            base.ReflectForwards(target, 15, "LookAtTargetAction");
            base.ReflectForwards(target, 2, "AttackMechRocketAction");
            base.ReflectForwards(target, 10, "FacePlayerAction");
            base.ReflectForwards(target, 29, "DurationDecorator");
            base.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
            base.ReflectForwards(target, 46, "WhileTargetIsMobDecorator");
            base.ReflectForwards(target, 38, "WhileHealthDecorator");
            base.ReflectForwards(target, 40, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 36, "WhileAliveDecorator");
            base.ReflectForwards(target, 37, "WhileHaveRocketsDecorator");
        }
    }
    /// <summary>
    /// Hands each of the 84 delegate fields by reference, together with the target, to
    /// Resources.ClearDelegate. This covers the init, tick and reset fields of all 28 ids.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWalkRandomDir, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWalkRandomDir, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWalkRandomDir, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFSeekTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFSeekTarget, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFSeekTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFSeekPlayer, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFSeekPlayer, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFSeekPlayer, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDieEffect, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDieEffect, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDieEffect, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFTeleportToPlayer, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFTeleportToPlayer, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFTeleportToPlayer, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFNotifyDeath, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFNotifyDeath, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFNotifyDeath, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFPetLoseExperience, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFPetLoseExperience, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFPetLoseExperience, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDestroy, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDestroy, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDestroy, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttack, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttack, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttack, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFLookAtTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFLookAtTarget, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFLookAtTarget, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAttackMechRocket, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAttackMechRocket, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAttackMechRocket, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFacePlayer, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFacePlayer, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFacePlayer, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhilePlayerInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhilePlayerInRange, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhilePlayerInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhilePlayerNotInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhilePlayerNotInRange, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhilePlayerNotInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileTargetInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileTargetInRange, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileTargetInRange, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileNotCreative, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileNotCreative, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileNotCreative, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileTargetIsLoot, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileTargetIsLoot, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileTargetIsLoot, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileTargetIsMob, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileTargetIsMob, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileTargetIsMob, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileHealth, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileHealth, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileHealth, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileNotHealth, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileNotHealth, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileNotHealth, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileAlive, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileAlive, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileAlive, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileHaveRockets, target);
        Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileHaveRockets, target);
        Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileHaveRockets, target);
    }

    /// <summary>
    /// Root progress: idx0 is the child to tick next. rst0 records that node 0 has been entered
    /// since its last reset, which tells Reset0 whether it has work to do.
    /// </summary>
    private int idx0;
    private bool rst0;
    /// <summary>
    /// Root node, a two-child sequence of node 1 and node 34. A child Success advances idx0 and
    /// returns Running, so the next child starts on the next Tick. A child Failure resets the root
    /// and fails, and Running passes through. Example: WhileAlive in node 1 fails, so node 1
    /// reports Success, idx0 becomes 1 and the root returns Running. On the next Tick node 34's
    /// nested tree succeeds, idx0 reaches 2, and the root resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult _rs;
        switch(idx0)
        {
            case 0:
                _rs = Tick1(sender);
                break;
            case 1:
                _rs = Tick34(sender);
                break;
            default:
                // Guard for an index past the last child: reset and report Success.
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if(idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    // Reached only with idx0 at 1, which takes the default branch, so the second
                    // child waits for the next Tick.
                    switch (idx0)
                    {
                        case 2:
                            return Tick0(sender);
                        default:
                            return Behave.Runtime.BehaveResult.Running;
                    }
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the root to its first child and resets both children. The rst0 guard turns a reset
    /// right after another one into a no-op.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if(!this.rst0)
        {
            return;
        }
        this.idx0 = 0;
        Reset1(sender);
        Reset34(sender);
        rst0 = false;
    }

    /// <summary>
    /// Set by Tick1 on entry and cleared by Reset1, so Reset1 calls ResetAgent for WhileAlive only
    /// after the decorator has been ticked.
    /// </summary>
    private bool rst1;
    /// <summary>
    /// Decorator node for WhileAlive with float argument 0, wrapping sequence node 2. On decorator
    /// Success the child is ticked once, and a finished child result is passed up after this node
    /// resets. On decorator Failure this node resets and reports Success, so the root moves on to
    /// node 34. While the decorator reports Running the child is ticked anyway. A finished child is
    /// then reset alone and this node stays Running, so node 2 restarts on the next Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileAlive), this.init1, sender, string.Empty, 0);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileAlive);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                // Child still running: clearing init1 makes the next WhileAlive tick skip its
                // init-forward.
                this.init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Example: node 2 succeeds here, Reset2 sets idx2 back to 0, and the next Tick starts
            // node 3 again without re-initialising WhileAlive.
            default:
                switch(Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                this.init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init1, resets the decorator through the sender, then resets node 2. The next entry
    /// therefore runs WhileAlive's init-forward again.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if(!this.rst1)
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileAlive), sender, string.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }

    private int idx2;
    private bool rst2;
    /// <summary>
    /// Sequence of node 3 and node 29, the WhilePlayerInRange and WhilePlayerNotInRange decorators,
    /// both with argument 20. A failing decorator node reports Success, so a decorator that does
    /// not hold lets the sequence advance, and the second child starts on the following Tick. A
    /// Failure from either branch fails node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult _rs;
        switch(idx2)
        {
            case 0:
                _rs = Tick3(sender);
                break;
            case 1:
                _rs = Tick29(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx2++;
                if(idx2 >= 2)
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index and resets both branches; each branch's own guard skips it if it was never
    /// entered.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if(!this.rst2)
        {
            return;
        }
        this.idx2 = 0;
        Reset3(sender);
        Reset29(sender);
        rst2 = false;
    }

    private bool rst3;
    /// <summary>
    /// Decorator node for WhilePlayerInRange with argument 20, wrapping sequence node 4. It follows
    /// the same rules as node 1, so its Failure becomes Success for node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), this.init3, sender, string.Empty, 20f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                this.init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init3 and resets the decorator with the same argument, 20, used for its tick, then
    /// resets node 4.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if(!this.rst3)
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), sender, string.Empty, 20f);
        Reset4(sender);
        rst3 = false;
    }

    private int idx4;
    private bool rst4;
    /// <summary>
    /// Sequence of node 5 and node 14, the WhileTargetNotInRange and WhileTargetInRange decorators,
    /// both with argument 20. Success of the first returns Running, and node 14 follows on the next
    /// Tick. Once node 14 succeeds, idx4 reaches 2 and this node resets itself and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult _rs;
        switch(idx4)
        {
            case 0:
                _rs = Tick5(sender);
                break;
            case 1:
                _rs = Tick14(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if(idx4 >= 2)
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Index back to 0, then node 5 and node 14 reset in child order.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if(!this.rst4)
        {
            return;
        }
        this.idx4 = 0;
        Reset5(sender);
        Reset14(sender);
        rst4 = false;
    }

    private bool rst5;
    /// <summary>
    /// Decorator node for WhileTargetNotInRange with argument 20 over sequence node 6. If the
    /// decorator fails, node 4 sees Success and moves on to node 14.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange), this.init5, sender, string.Empty, 20f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init5 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                this.init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init5, resets the decorator with argument 20, then resets node 6.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if(!this.rst5)
        {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange), sender, string.Empty, 20f);
        Reset6(sender);
        rst5 = false;
    }

    private int idx6;
    private bool rst6;
    /// <summary>
    /// Sequence of node 7 (WhilePlayerInRange, argument 6) and node 12 (WhilePlayerNotInRange,
    /// argument 6). Each child takes at least one Tick, because a Success here returns Running
    /// before the next child starts.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult _rs;
        switch(idx6)
        {
            case 0:
                _rs = Tick7(sender);
                break;
            case 1:
                _rs = Tick12(sender);
                break;
            default:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx6++;
                if(idx6 >= 2)
                {
                    Reset6(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 7 and node 12.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if(!this.rst6)
        {
            return;
        }
        this.idx6 = 0;
        Reset7(sender);
        Reset12(sender);
        rst6 = false;
    }

    private bool rst7;
    /// <summary>
    /// Decorator node for WhilePlayerInRange with argument 6 over the three-action sequence in node
    /// 8. While the decorator reports Running, a finished action sequence is reset and begins again
    /// with Stop on the next Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), this.init7, sender, string.Empty, 6f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init7 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                this.init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init7 and resets the decorator with argument 6, matching its tick, then resets node
    /// 8.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if(!this.rst7)
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), sender, string.Empty, 6f);
        Reset8(sender);
        rst7 = false;
    }

    private int idx8;
    private bool rst8;
    /// <summary>
    /// Three-action sequence: Stop, StartAnimation with "Idle", FacePlayer. Unlike the two-child
    /// sequences, a child Success with idx8 at 1 or 2 calls Tick8 again at once, so actions that
    /// succeed immediately all run in one Tick. Example: Stop succeeds, idx8 becomes 1 and Tick8
    /// recurses. StartAnimation succeeds, idx8 becomes 2, and it recurses again. FacePlayer
    /// succeeds, idx8 reaches 3, and the node resets and returns Success. A Running action stops
    /// the chain until the next Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult _rs;
        switch(idx8)
        {
            case 0:
                _rs = Tick9(sender);
                break;
            case 1:
                _rs = Tick10(sender);
                break;
            case 2:
                _rs = Tick11(sender);
                break;
            default:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx8++;
                if(idx8 >= 3)
                {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    switch (idx8)
                    {
                        case 1:
                            return Tick8(sender);
                        case 2:
                            return Tick8(sender);
                        default:
                            return Behave.Runtime.BehaveResult.Running;
                    }
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index and resets the three actions; only actions entered since their last reset
    /// reach ResetAgent.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if(!this.rst8)
        {
            return;
        }
        this.idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        rst8 = false;
    }

    private bool rst9;
    /// <summary>
    /// Action node for Stop, with no string argument and float 0. The init flag follows the result:
    /// false while the action is Running, true once it finishes, so the next run opens with an init
    /// call. A finished result first resets the node, which calls ResetAgent for the action, and is
    /// then passed up.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.ActionType.Stop), this.init9, sender, string.Empty, 0);
        sender.LastTickedAction = Convert.ToInt32(BLBehaviourLibraryPets.ActionType.Stop);
        this.init9 = (_r != Behave.Runtime.BehaveResult.Running);
        if(_r == Behave.Runtime.BehaveResult.Success)
        {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(_r == Behave.Runtime.BehaveResult.Failure)
        {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Re-arms init9 and resets Stop through the sender; the rst9 guard keeps an action that has
    /// not been ticked from being reset.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if(!this.rst9)
        {
            return;
        }
        this.init9 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.ActionType.Stop), sender, string.Empty, 0);
        rst9 = false;
    }

    private bool rst10;
    /// <summary>
    /// Action node for StartAnimation with the string argument "Idle", the only node that passes a
    /// non-empty string. It handles init and reset the same way as node 9.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.ActionType.StartAnimation), this.init10, sender, "Idle", 0);
        sender.LastTickedAction = Convert.ToInt32(BLBehaviourLibraryPets.ActionType.StartAnimation);
        this.init10 = (_r != Behave.Runtime.BehaveResult.Running);
        if(_r == Behave.Runtime.BehaveResult.Success)
        {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(_r == Behave.Runtime.BehaveResult.Failure)
        {
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// The reset carries the same "Idle" argument as the tick.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if(!this.rst10)
        {
            return;
        }
        this.init10 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.ActionType.StartAnimation), sender, "Idle", 0);
        rst10 = false;
    }

    private bool rst11;
    /// <summary>
    /// Action node for FacePlayer, the last step of node 8; its Success completes that sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.ActionType.FacePlayer), this.init11, sender, string.Empty, 0);
        sender.LastTickedAction = Convert.ToInt32(BLBehaviourLibraryPets.ActionType.FacePlayer);
        this.init11 = (_r != Behave.Runtime.BehaveResult.Running);
        if(_r == Behave.Runtime.BehaveResult.Success)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if(_r == Behave.Runtime.BehaveResult.Failure)
        {
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Re-arms init11 and resets FacePlayer through the sender.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender)
    {
        if(!this.rst11)
        {
            return;
        }
        this.init11 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.ActionType.FacePlayer), sender, string.Empty, 0);
        rst11 = false;
    }

    private bool rst12;
    /// <summary>
    /// Decorator node for WhilePlayerNotInRange with argument 6, the counterpart of node 7, over
    /// reference node 13. Its Failure lets node 6 finish with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), this.init12, sender, string.Empty, 6f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick13(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset12(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init12 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick13(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset13(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }
                this.init12 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init12, resets the decorator with argument 6, then resets the nested tree through
    /// node 13.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender)
    {
        if(!this.rst12)
        {
            return;
        }
        this.init12 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), sender, string.Empty, 6f);
        Reset13(sender);
        rst12 = false;
    }

    private bool rst13;
    /// <summary>
    /// Reference node that ticks the nested T78 instance in ref13. It passes the sender's agent and
    /// data, and gives the sender as the nested tree's own sender. Success or Failure resets the
    /// nested tree and is passed up; any other result is reported as Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult _r = this.ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the nested tree with the sender's current agent and data. The rst13 guard skips this
    /// if node 13 has not been ticked since its last reset.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender)
    {
        if(!this.rst13)
        {
            return;
        }
        this.ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    private bool rst14;
    /// <summary>
    /// Decorator node for WhileTargetInRange with argument 20 over sequence node 15; it is the
    /// second branch of node 4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange), this.init14, sender, string.Empty, 20f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick15(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset14(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset14(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init14 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick15(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset15(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }
                this.init14 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init14, resets the decorator with argument 20, then resets node 15.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender)
    {
        if(!this.rst14)
        {
            return;
        }
        this.init14 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange), sender, string.Empty, 20f);
        Reset15(sender);
        rst14 = false;
    }

    private int idx15;
    private bool rst15;
    /// <summary>
    /// Sequence of node 16 (WhileNotCreative) and node 25. Node 25 starts on the Tick after node 16
    /// reports Success, which includes the case where WhileNotCreative fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult _rs;
        switch(idx15)
        {
            case 0:
                _rs = Tick16(sender);
                break;
            case 1:
                _rs = Tick25(sender);
                break;
            default:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx15++;
                if(idx15 >= 2)
                {
                    Reset15(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 16 and node 25.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender)
    {
        if(!this.rst15)
        {
            return;
        }
        this.idx15 = 0;
        Reset16(sender);
        Reset25(sender);
        rst15 = false;
    }

    private bool rst16;
    /// <summary>
    /// Decorator node for WhileNotCreative with argument 0 over sequence node 17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileNotCreative), this.init16, sender, string.Empty, 0);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileNotCreative);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick17(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset16(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset16(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init16 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick17(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset17(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset17(sender);
                        break;
                }
                this.init16 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init16, resets the decorator, then resets node 17.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender)
    {
        if(!this.rst16)
        {
            return;
        }
        this.init16 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileNotCreative), sender, string.Empty, 0);
        Reset17(sender);
        rst16 = false;
    }

    private int idx17;
    private bool rst17;
    /// <summary>
    /// Sequence of node 18 (WhileTargetIsLoot) and node 20 (WhileTargetIsMob). Either decorator's
    /// Failure reads as Success. A target for which neither holds therefore passes through in two
    /// Ticks without any child running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult _rs;
        switch(idx17)
        {
            case 0:
                _rs = Tick18(sender);
                break;
            case 1:
                _rs = Tick20(sender);
                break;
            default:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx17++;
                if(idx17 >= 2)
                {
                    Reset17(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 18 and node 20.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender)
    {
        if(!this.rst17)
        {
            return;
        }
        this.idx17 = 0;
        Reset18(sender);
        Reset20(sender);
        rst17 = false;
    }

    private bool rst18;
    /// <summary>
    /// Decorator node for WhileTargetIsLoot with argument 0 over reference node 19. The same
    /// decorator kind appears again in node 26 with its own init flag and nested tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), this.init18, sender, string.Empty, 0);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick19(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset18(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset18(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init18 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick19(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset19(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset19(sender);
                        break;
                }
                this.init18 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init18, resets the decorator, then resets node 19's nested tree.
    /// </summary>
    private void Reset18(Behave.Runtime.Tree sender)
    {
        if(!this.rst18)
        {
            return;
        }
        this.init18 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), sender, string.Empty, 0);
        Reset19(sender);
        rst18 = false;
    }

    private bool rst19;
    /// <summary>
    /// Reference node for the T71 instance in ref19, which is separate from the instance in ref27.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult _r = this.ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset19(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref19 tree with the sender's agent and data, guarded by rst19.
    /// </summary>
    private void Reset19(Behave.Runtime.Tree sender)
    {
        if(!this.rst19)
        {
            return;
        }
        this.ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst19 = false;
    }

    private bool rst20;
    /// <summary>
    /// Decorator node for WhileTargetIsMob with argument 0 over sequence node 21.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob), this.init20, sender, string.Empty, 0);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick21(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset20(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset20(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init20 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset20(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick21(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset21(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset21(sender);
                        break;
                }
                this.init20 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init20, resets the decorator, then resets node 21.
    /// </summary>
    private void Reset20(Behave.Runtime.Tree sender)
    {
        if(!this.rst20)
        {
            return;
        }
        this.init20 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMob), sender, string.Empty, 0);
        Reset21(sender);
        rst20 = false;
    }

    private int idx21;
    private bool rst21;
    /// <summary>
    /// Sequence of node 22 (WhileHealth, argument 0.1) and node 23 (WhileNotHealth, argument 0.1).
    /// Both decorators get the same argument, and a failing one counts as Success here, so the
    /// sequence can pass through both in turn.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        Behave.Runtime.BehaveResult _rs;
        switch(idx21)
        {
            case 0:
                _rs = Tick22(sender);
                break;
            case 1:
                _rs = Tick23(sender);
                break;
            default:
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx21++;
                if(idx21 >= 2)
                {
                    Reset21(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset21(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 22 and node 23.
    /// </summary>
    private void Reset21(Behave.Runtime.Tree sender)
    {
        if(!this.rst21)
        {
            return;
        }
        this.idx21 = 0;
        Reset22(sender);
        Reset23(sender);
        rst21 = false;
    }

    private bool rst22;
    /// <summary>
    /// Decorator node for WhileHealth with argument 0.1. Its child is node 35, not a neighbouring
    /// number, and the Running branch resets node 35 to match.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
    {
        rst22 = true;
        SetActiveComponent(22);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileHealth), this.init22, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileHealth);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick35(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset22(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset22(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init22 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset22(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick35(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset35(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset35(sender);
                        break;
                }
                this.init22 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init22, resets the decorator with argument 0.1, then resets node 35, the child
    /// ticked above.
    /// </summary>
    private void Reset22(Behave.Runtime.Tree sender)
    {
        if(!this.rst22)
        {
            return;
        }
        this.init22 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileHealth), sender, string.Empty, 0.1f);
        Reset35(sender);
        rst22 = false;
    }

    private bool rst23;
    /// <summary>
    /// Decorator node for WhileNotHealth with argument 0.1 over reference node 24.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileNotHealth), this.init23, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileNotHealth);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick24(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset23(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset23(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init23 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset23(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick24(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset24(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset24(sender);
                        break;
                }
                this.init23 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init23, resets the decorator with argument 0.1, then resets node 24's nested tree.
    /// </summary>
    private void Reset23(Behave.Runtime.Tree sender)
    {
        if(!this.rst23)
        {
            return;
        }
        this.init23 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileNotHealth), sender, string.Empty, 0.1f);
        Reset24(sender);
        rst23 = false;
    }

    private bool rst24;
    /// <summary>
    /// Reference node for the T73 instance in ref24, reached only through node 23.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        BehaveResult _r = this.ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset24(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref24 tree with the sender's agent and data, guarded by rst24.
    /// </summary>
    private void Reset24(Behave.Runtime.Tree sender)
    {
        if(!this.rst24)
        {
            return;
        }
        this.ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst24 = false;
    }

    private int idx25;
    private bool rst25;
    /// <summary>
    /// Sequence of node 26 (WhileTargetIsLoot) and reference node 28. Node 26 reports Success when
    /// its decorator fails, so node 28's nested tree is reached on the next Tick whatever the loot
    /// check says, unless node 26's child fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        Behave.Runtime.BehaveResult _rs;
        switch(idx25)
        {
            case 0:
                _rs = Tick26(sender);
                break;
            case 1:
                _rs = Tick28(sender);
                break;
            default:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx25++;
                if(idx25 >= 2)
                {
                    Reset25(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset25(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 26 and node 28.
    /// </summary>
    private void Reset25(Behave.Runtime.Tree sender)
    {
        if(!this.rst25)
        {
            return;
        }
        this.idx25 = 0;
        Reset26(sender);
        Reset28(sender);
        rst25 = false;
    }

    private bool rst26;
    /// <summary>
    /// Decorator node for WhileTargetIsLoot with argument 0 over reference node 27. It keeps init26
    /// apart from node 18's init18, so the two uses initialise separately.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), this.init26, sender, string.Empty, 0);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick27(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset26(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset26(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init26 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset26(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick27(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset27(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset27(sender);
                        break;
                }
                this.init26 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init26, resets the decorator, then resets node 27's nested tree.
    /// </summary>
    private void Reset26(Behave.Runtime.Tree sender)
    {
        if(!this.rst26)
        {
            return;
        }
        this.init26 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLoot), sender, string.Empty, 0);
        Reset27(sender);
        rst26 = false;
    }

    private bool rst27;
    /// <summary>
    /// Reference node for the second T71 instance, held in ref27.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender)
    {
        rst27 = true;
        SetActiveComponent(27);
        BehaveResult _r = this.ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset27(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset27(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref27 tree with the sender's agent and data, guarded by rst27.
    /// </summary>
    private void Reset27(Behave.Runtime.Tree sender)
    {
        if(!this.rst27)
        {
            return;
        }
        this.ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst27 = false;
    }

    private bool rst28;
    /// <summary>
    /// Reference node for the T78 instance in ref28, the second step of node 25 and separate from
    /// ref13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender)
    {
        rst28 = true;
        SetActiveComponent(28);
        BehaveResult _r = this.ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset28(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref28 tree with the sender's agent and data, guarded by rst28.
    /// </summary>
    private void Reset28(Behave.Runtime.Tree sender)
    {
        if(!this.rst28)
        {
            return;
        }
        this.ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst28 = false;
    }

    private bool rst29;
    /// <summary>
    /// Decorator node for WhilePlayerNotInRange with argument 20, the second branch of node 2, over
    /// sequence node 30.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender)
    {
        rst29 = true;
        SetActiveComponent(29);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), this.init29, sender, string.Empty, 20f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick30(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset29(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset29(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init29 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset29(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick30(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset30(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset30(sender);
                        break;
                }
                this.init29 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init29, resets the decorator with argument 20, then resets node 30.
    /// </summary>
    private void Reset29(Behave.Runtime.Tree sender)
    {
        if(!this.rst29)
        {
            return;
        }
        this.init29 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRange), sender, string.Empty, 20f);
        Reset30(sender);
        rst29 = false;
    }

    private int idx30;
    private bool rst30;
    /// <summary>
    /// Sequence of node 31 (WhilePlayerInRange, argument 30) and reference node 33. Node 33 runs on
    /// the Tick after node 31 reports Success, even when its decorator has failed.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender)
    {
        rst30 = true;
        SetActiveComponent(30);
        Behave.Runtime.BehaveResult _rs;
        switch(idx30)
        {
            case 0:
                _rs = Tick31(sender);
                break;
            case 1:
                _rs = Tick33(sender);
                break;
            default:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx30++;
                if(idx30 >= 2)
                {
                    Reset30(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset30(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 31 and node 33.
    /// </summary>
    private void Reset30(Behave.Runtime.Tree sender)
    {
        if(!this.rst30)
        {
            return;
        }
        this.idx30 = 0;
        Reset31(sender);
        Reset33(sender);
        rst30 = false;
    }

    private bool rst31;
    /// <summary>
    /// Decorator node for WhilePlayerInRange with argument 30 over reference node 32. It is the
    /// same decorator kind as nodes 3 and 7, with a different argument.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender)
    {
        rst31 = true;
        SetActiveComponent(31);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), this.init31, sender, string.Empty, 30f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick32(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset31(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset31(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init31 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset31(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick32(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset32(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset32(sender);
                        break;
                }
                this.init31 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init31, resets the decorator with argument 30, then resets node 32's nested tree.
    /// </summary>
    private void Reset31(Behave.Runtime.Tree sender)
    {
        if(!this.rst31)
        {
            return;
        }
        this.init31 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRange), sender, string.Empty, 30f);
        Reset32(sender);
        rst31 = false;
    }

    private bool rst32;
    /// <summary>
    /// Reference node for the T74 instance in ref32.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender)
    {
        rst32 = true;
        SetActiveComponent(32);
        BehaveResult _r = this.ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset32(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset32(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref32 tree with the sender's agent and data, guarded by rst32.
    /// </summary>
    private void Reset32(Behave.Runtime.Tree sender)
    {
        if(!this.rst32)
        {
            return;
        }
        this.ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst32 = false;
    }

    private bool rst33;
    /// <summary>
    /// Reference node for the T77 instance in ref33, the step after node 31.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender)
    {
        rst33 = true;
        SetActiveComponent(33);
        BehaveResult _r = this.ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset33(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset33(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref33 tree with the sender's agent and data, guarded by rst33.
    /// </summary>
    private void Reset33(Behave.Runtime.Tree sender)
    {
        if(!this.rst33)
        {
            return;
        }
        this.ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst33 = false;
    }

    private bool rst34;
    /// <summary>
    /// Reference node for the T72 instance in ref34, the root's second child, reached only after
    /// node 1 has reported Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender)
    {
        rst34 = true;
        SetActiveComponent(34);
        BehaveResult _r = this.ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset34(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset34(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref34 tree with the sender's agent and data, guarded by rst34.
    /// </summary>
    private void Reset34(Behave.Runtime.Tree sender)
    {
        if(!this.rst34)
        {
            return;
        }
        this.ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst34 = false;
    }

    private int idx35;
    private bool rst35;
    /// <summary>
    /// Sequence whose children run out of numeric order. With idx35 at 0 it ticks node 37
    /// (WhileTargetNotInRange, argument 10); with idx35 at 1 it ticks node 36 (WhileTargetInRange,
    /// argument 10).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender)
    {
        rst35 = true;
        SetActiveComponent(35);
        Behave.Runtime.BehaveResult _rs;
        switch(idx35)
        {
            case 0:
                _rs = Tick37(sender);
                break;
            case 1:
                _rs = Tick36(sender);
                break;
            default:
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx35++;
                if(idx35 >= 2)
                {
                    Reset35(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset35(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index and resets node 37 before node 36, the same order in which they are
    /// ticked.
    /// </summary>
    private void Reset35(Behave.Runtime.Tree sender)
    {
        if(!this.rst35)
        {
            return;
        }
        this.idx35 = 0;
        Reset37(sender);
        Reset36(sender);
        rst35 = false;
    }

    private bool rst36;
    /// <summary>
    /// Decorator node for WhileTargetInRange with argument 10, the second child of node 35, over
    /// reference node 38.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender)
    {
        rst36 = true;
        SetActiveComponent(36);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange), this.init36, sender, string.Empty, 10f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick38(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset36(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset36(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init36 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset36(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick38(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset38(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset38(sender);
                        break;
                }
                this.init36 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init36, resets the decorator with argument 10, then resets node 38's nested tree.
    /// </summary>
    private void Reset36(Behave.Runtime.Tree sender)
    {
        if(!this.rst36)
        {
            return;
        }
        this.init36 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetInRange), sender, string.Empty, 10f);
        Reset38(sender);
        rst36 = false;
    }

    private bool rst37;
    /// <summary>
    /// Decorator node for WhileTargetNotInRange with argument 10, the first child of node 35, over
    /// sequence node 40.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick37(Behave.Runtime.Tree sender)
    {
        rst37 = true;
        SetActiveComponent(37);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange), this.init37, sender, string.Empty, 10f);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick40(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset37(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset37(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init37 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset37(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick40(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset40(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset40(sender);
                        break;
                }
                this.init37 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init37, resets the decorator with argument 10, then resets node 40.
    /// </summary>
    private void Reset37(Behave.Runtime.Tree sender)
    {
        if(!this.rst37)
        {
            return;
        }
        this.init37 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRange), sender, string.Empty, 10f);
        Reset40(sender);
        rst37 = false;
    }

    private bool rst38;
    /// <summary>
    /// Reference node for the T68 instance in ref38.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick38(Behave.Runtime.Tree sender)
    {
        rst38 = true;
        SetActiveComponent(38);
        BehaveResult _r = this.ref38.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset38(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset38(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref38 tree with the sender's agent and data, guarded by rst38.
    /// </summary>
    private void Reset38(Behave.Runtime.Tree sender)
    {
        if(!this.rst38)
        {
            return;
        }
        this.ref38.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst38 = false;
    }

    private bool rst39;
    /// <summary>
    /// Reference node for the T76 instance in ref39. Its parent is decorator node 41, which resets
    /// it through Reset39 in its Running branch.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick39(Behave.Runtime.Tree sender)
    {
        rst39 = true;
        SetActiveComponent(39);
        BehaveResult _r = this.ref39.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset39(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset39(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref39 tree with the sender's agent and data, guarded by rst39.
    /// </summary>
    private void Reset39(Behave.Runtime.Tree sender)
    {
        if(!this.rst39)
        {
            return;
        }
        this.ref39.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst39 = false;
    }

    private int idx40;
    private bool rst40;
    /// <summary>
    /// Sequence of node 41 (WhileHaveRockets) and reference node 42. Node 42 runs on the Tick after
    /// node 41 reports Success, including when WhileHaveRockets fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick40(Behave.Runtime.Tree sender)
    {
        rst40 = true;
        SetActiveComponent(40);
        Behave.Runtime.BehaveResult _rs;
        switch(idx40)
        {
            case 0:
                _rs = Tick41(sender);
                break;
            case 1:
                _rs = Tick42(sender);
                break;
            default:
                Reset40(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch(_rs)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx40++;
                if(idx40 >= 2)
                {
                    Reset40(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset40(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Rewinds the index, then resets node 41 and node 42.
    /// </summary>
    private void Reset40(Behave.Runtime.Tree sender)
    {
        if(!this.rst40)
        {
            return;
        }
        this.idx40 = 0;
        Reset41(sender);
        Reset42(sender);
        rst40 = false;
    }

    private bool rst41;
    /// <summary>
    /// Decorator node for WhileHaveRockets with argument 0 over reference node 39.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick41(Behave.Runtime.Tree sender)
    {
        rst41 = true;
        SetActiveComponent(41);
        BehaveResult _r = sender.TickAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileHaveRockets), this.init41, sender, string.Empty, 0);
        sender.LastTickedDecorator = Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileHaveRockets);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch(Tick39(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset41(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset41(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                this.init41 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset41(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch(Tick39(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset39(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset39(sender);
                        break;
                }
                this.init41 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Re-arms init41, resets the decorator, then resets node 39's nested tree.
    /// </summary>
    private void Reset41(Behave.Runtime.Tree sender)
    {
        if(!this.rst41)
        {
            return;
        }
        this.init41 = true;
        sender.ResetAgent(Convert.ToInt32(BLBehaviourLibraryPets.DecoratorType.WhileHaveRockets), sender, string.Empty, 0);
        Reset39(sender);
        rst41 = false;
    }

    private bool rst42;
    /// <summary>
    /// Reference node for the T69 instance in ref42, the highest-numbered node; its result finishes
    /// sequence node 40.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick42(Behave.Runtime.Tree sender)
    {
        rst42 = true;
        SetActiveComponent(42);
        BehaveResult _r = this.ref42.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(_r)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset42(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset42(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the ref42 tree with whatever agent and data the sender holds at that moment, guarded
    /// by rst42.
    /// </summary>
    private void Reset42(Behave.Runtime.Tree sender)
    {
        if(!this.rst42)
        {
            return;
        }
        this.ref42.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst42 = false;
    }

}
