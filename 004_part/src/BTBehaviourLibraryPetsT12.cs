/*
 * Runs a fixed behaviour tree named "CAT/CatBehaviour". The tree is built from nested sequence,
 * decorator, action and sub-tree nodes, each a TickN/ResetN method pair rooted at Tick0 and
 * Reset0. Tick and Reset record the agent, data and time, run the root, then clear that state; a
 * Reset arriving mid-tick is deferred until Tick0 returns. Action and decorator nodes call
 * sender.TickAgent or sender.ResetAgent with a numeric id, and this class's own TickAgent and
 * ResetAgent route that id to registered delegates or else to the sender's ActiveAgent. Per-node
 * rst flags let resets reach only nodes ticked since their last reset.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Whichever Tree is passed to Tick as sender answers the nodes' TickAgent and ResetAgent calls.
/// When that is this instance, the dispatch tables below are used. It also owns one object per
/// sub-tree node, so each occurrence of a sub-tree type has its own instance.
/// </summary>
public class BTBehaviourLibraryPetsT12 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, readable through
    /// ActiveFloatParameter; TickAgent puts it back to 0 after dispatching.
    /// </summary>
    private float activeFloatParameter = default(float);
    /// <summary>
    /// Agent and data of the current Tick or Reset; both are set on entry and set back to null
    /// before those methods return, so they are null between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Sub-tree instance of the node most recently entered, chosen by SetActiveComponent; null when
    /// that node is not a sub-tree node.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time captured at the start of each Tick.
    /// </summary>
    private float lastTickTime = default(float);
    /// <summary>
    /// Shared backing value of LastTicked: the LastTickedAction and LastTickedDecorator setters
    /// both write it, so it holds the id from whichever was set last.
    /// </summary>
    private int lastTicked = default(int);
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to decide whether to defer.
    /// </summary>
    private bool tickActive = default(bool);
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; Tick performs the deferred reset after
    /// Tick0 returns, and Reset clears the flag when it actually runs.
    /// </summary>
    private bool resetRequest = default(bool);
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit; unlike activeID it is not
    /// cleared after the call.
    /// </summary>
    private bool init = default(bool);

    /// <summary>
    /// Forward delegates, three per action. The AIF field is called only when TickAgent's init
    /// argument is true, the ATF field on every call that gets past it, and the ARF field on reset.
    /// A null field makes TickAgent or ResetAgent fall back to the sender's ActiveAgent. The
    /// Set*Forward methods fill these fields and ResetForwards passes them to
    /// Resources.ClearDelegate.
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
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFSeekPlayer;
    private TickForward ATFSeekPlayer;
    private ResetForward ARFSeekPlayer;
    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;
    private TickForward AIFTeleportToPlayer;
    private TickForward ATFTeleportToPlayer;
    private ResetForward ARFTeleportToPlayer;
    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private TickForward AIFPetLoseExperience;
    private TickForward ATFPetLoseExperience;
    private ResetForward ARFPetLoseExperience;
    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;
    private TickForward AIFFacePlayer;
    private TickForward ATFFacePlayer;
    private ResetForward ARFFacePlayer;
    /// <summary>
    /// Same three-delegate pattern for decorators, with DIF, DTF and DRF prefixes; decorator and
    /// action ids share one numeric space in the switch statements below.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhilePlayerInRange;
    private TickForward DTFWhilePlayerInRange;
    private ResetForward DRFWhilePlayerInRange;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhilePlayerNotInRange;
    private TickForward DTFWhilePlayerNotInRange;
    private ResetForward DRFWhilePlayerNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetIsLoot;
    private TickForward DTFWhileTargetIsLoot;
    private ResetForward DRFWhileTargetIsLoot;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;

    /// <summary>
    /// Builds a tree bound to agent: the per-call fields are set to their unknown or -1 states, the
    /// runtime core is initialised before base.Init, and when reflectAgent is true the agent is
    /// passed to ReflectForwards before the first tick.
    /// </summary>
    internal BTBehaviourLibraryPetsT12(IAgent agent, bool reflectAgent) {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        // Core.Init is called here and in the parameterless constructor, so it runs on every
        // construction path.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if(reflectAgent) { ReflectForwards(agent);}
    }

    /// <summary>
    /// Convenience overload that always passes the agent to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT12(IAgent agent) : this(agent, true) {}

    /// <summary>
    /// -1 until the first node is entered; afterwards SetActiveComponent leaves it at the number of
    /// the node whose Tick method was entered last, since Reset methods never change it.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 outside TickAgent and ResetAgent; during a call it holds the action or decorator id being
    /// dispatched, which a forward delegate can read back through ActiveID.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Only stored and read back as an int through ActiveContext; Reset returns it to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Each initN flag belongs to the action or decorator node of the same number and is passed as
    /// TickAgent's init argument. The flags start true, go false while the node is still running
    /// and return to true when the node finishes or resets, so init forwards run once per
    /// activation of a node rather than on every tick.
    /// </summary>
    private bool init2 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    /// <summary>
    /// Sub-tree instances, one per sub-tree node and named after its number; ref12, ref22 and ref30
    /// are three separate T18 objects and ref18 and ref21 two separate T13 objects. They are
    /// created without an agent; the agent reaches them through each Tick call.
    /// </summary>
    private BTBehaviourLibraryPetsT18 ref12 = new BTBehaviourLibraryPetsT18();
    private bool init13 = true;
    private bool init15 = true;
    private bool init17 = true;
    private BTBehaviourLibraryPetsT13 ref18 = new BTBehaviourLibraryPetsT13();
    private bool init20 = true;
    private BTBehaviourLibraryPetsT13 ref21 = new BTBehaviourLibraryPetsT13();
    private BTBehaviourLibraryPetsT18 ref22 = new BTBehaviourLibraryPetsT18();
    private bool init23 = true;
    private bool init25 = true;
    private BTBehaviourLibraryPetsT16 ref26 = new BTBehaviourLibraryPetsT16();
    private BTBehaviourLibraryPetsT17 ref27 = new BTBehaviourLibraryPetsT17();
    private BTBehaviourLibraryPetsT14 ref28 = new BTBehaviourLibraryPetsT14();
    private bool init29 = true;
    private BTBehaviourLibraryPetsT18 ref30 = new BTBehaviourLibraryPetsT18();

    /// <summary>
    /// Constructor that only initialises the runtime core: it neither calls base.Init nor fills any
    /// forward delegate, so this instance's TickAgent falls back to the sender's ActiveAgent until
    /// forwards are registered.
    /// </summary>
    internal BTBehaviourLibraryPetsT12() {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Reports BLBehaviourLibraryPets.ActionType as the enum describing this tree's actions.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    public override bool TickActive { get { return this.tickActive; } }
    /// <summary>
    /// Stored as the library's ContextType but exchanged as an int; the setter is a plain enum
    /// cast, so any int value is stored as given.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    /// <summary>
    /// Constant 3 for every instance; this class never reads it itself.
    /// </summary>
    public override float Frequency { get { return 3f;} }
    public override int ActiveID { get { return this.activeID; } }
    public override string ActiveStringParameter { get { return this.activeStringParameter; } }
    public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return this.activeAgent; } }
    public override object ActiveData { get { return this.activeData; } }
    public override int LastTicked { get { return this.lastTicked; } }
    /// <summary>
    /// Setter stores the action id and also copies it into lastTicked; action nodes call it on
    /// sender right after each TickAgent, so LastTicked shows the latest action or decorator id
    /// touched.
    /// </summary>
    public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
    /// <summary>
    /// Decorator counterpart: decorator nodes set it after every TickAgent call, overwriting any
    /// action id held in lastTicked. Example with this instance as sender: Tick2 sets 41, Tick4
    /// sets 47, Tick6 sets 41 again, then Tick8 sets the action 23, so LastTicked reads 23 after
    /// that pass.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator;} }
    public override float LastTickTime { get { return this.lastTickTime; } }
    public override string Name { get { return "CAT/CatBehaviour"; } }
    public override string ToString() { return this.Name; }
    public override int ActiveComponent { get { return this.activeComponent; } }
    /// <summary>
    /// Returns the init argument of the latest TickAgent call, so a forward delegate reading it
    /// during the call learns whether its node is on a first tick.
    /// </summary>
    public override bool TickInit { get { return this.init; } }
    public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
    /// <summary>
    /// Fixed descriptive values: DataSize reports 710, debug data is reported unavailable and no
    /// asset bytes are carried.
    /// </summary>
    public override int DataSize { get { return 710; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports plugged; assignments are accepted and discarded.
    /// </summary>
    public override bool Plugged { get { return true; } set {} }

    /// <summary>
    /// Records id as the active component and, for the eight sub-tree node numbers, exposes the
    /// matching instance through ActiveReferenceTree. Every TickN method calls it on entry, so
    /// after a pass it names the last node entered.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        switch(id) {
            case 18:
            this.activeReferenceTree = ref18;
            break;
            case 21:
            this.activeReferenceTree = ref21;
            break;
            case 22:
            this.activeReferenceTree = ref22;
            break;
            case 26:
            this.activeReferenceTree = ref26;
            break;
            case 27:
            this.activeReferenceTree = ref27;
            break;
            case 28:
            this.activeReferenceTree = ref28;
            break;
            case 30:
            this.activeReferenceTree = ref30;
            break;
            case 12:
            this.activeReferenceTree = ref12;
            break;
            // Sequences, decorators and actions have no sub-tree, so they clear the reference; for
            // example entering node 8 after node 12 sets it back to null.
            default:
            this.activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Entry point for one evaluation pass. It publishes agent, data and the current time, runs the
    /// root sequence once, withdraws agent and data, and then handles any reset requested
    /// meanwhile. The result is Tick0's, so Running means the root has not finished and expects
    /// another Tick.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // Must be set before Tick0 so that any Reset called while the tree is being walked is
        // deferred instead of clearing nodes that are mid-evaluation.
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        // sender is passed straight down; node methods read agent and data back through
        // sender.ActiveAgent and sender.ActiveData, which are this instance's values only when
        // sender is this.
        BehaveResult r = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // The deferred reset runs after tickActive is false, so Reset will not defer again; it
        // reuses the agent, sender and data of this call, and Tick still returns r.
        if(this.resetRequest) { Reset(agent, sender, data); }
        return r;
    }

    /// <summary>
    /// Resets every ticked node from the root down and forgets the last ticked ids and context.
    /// Calls made during a Tick only raise resetRequest and return.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if(tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Reset0 does nothing when the root was not ticked since its last reset, because of the
        // rst0 guard.
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Back to Unknown so LastTickedAction, LastTickedDecorator and ActiveContext report
        // nothing until the next tick sets them.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator tick by id. When init is true a registered init forward
    /// runs first and can end the call with Failure; otherwise, or when it returns anything else, a
    /// registered tick forward decides the result, and with no tick forward the sender's
    /// ActiveAgent.Tick does. The id, string and float arguments are visible through ActiveID,
    /// ActiveStringParameter and ActiveFloatParameter for the duration of the call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        // Only a starting value: every case and the default assign their own result.
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        // Kept after the call for TickInit, unlike the id and parameters cleared below.
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id) {
            // Trace for id 5 with init true: if AIFDieEffect returns Failure the result is Failure
            // and ATFDieEffect is not called; if it returns Success or Running, ATFDieEffect runs
            // in the same call and its result is returned. With init false the init forward is
            // skipped entirely. Every case below follows this pattern.
            case 5:
            if(init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFDieEffect != null) { result = this.ATFDieEffect(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 4:
            if(init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFDestroy != null) { result = this.ATFDestroy(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 10:
            if(init && this.AIFFacePlayer != null && this.AIFFacePlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFFacePlayer != null) { result = this.ATFFacePlayer(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 23:
            if(init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFStop != null) { result = this.ATFStop(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 21:
            if(init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 26:
            if(init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFWait != null) { result = this.ATFWait(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 27:
            if(init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFWalkRandomDir != null) { result = this.ATFWalkRandomDir(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 20:
            if(init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFSeekTarget != null) { result = this.ATFSeekTarget(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 19:
            if(init && this.AIFSeekPlayer != null && this.AIFSeekPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFSeekPlayer != null) { result = this.ATFSeekPlayer(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 25:
            if(init && this.AIFTeleportToPlayer != null && this.AIFTeleportToPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFTeleportToPlayer != null) { result = this.ATFTeleportToPlayer(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 17:
            if(init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFNotifyDeath != null) { result = this.ATFNotifyDeath(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 18:
            if(init && this.AIFPetLoseExperience != null && this.AIFPetLoseExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.ATFPetLoseExperience != null) { result = this.ATFPetLoseExperience(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            // Decorator ids use the D-prefixed forwards; the calling decorator node reads the
            // result, and a Failure there ends the node with Success rather than Failure.
            case 29:
            if(init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFDuration != null) { result = this.DTFDuration(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 41:
            if(init && this.DIFWhilePlayerInRange != null && this.DIFWhilePlayerInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhilePlayerInRange != null) { result = this.DTFWhilePlayerInRange(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 47:
            if(init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhileTargetNotInRange != null) { result = this.DTFWhileTargetNotInRange(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 42:
            if(init && this.DIFWhilePlayerNotInRange != null && this.DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhilePlayerNotInRange != null) { result = this.DTFWhilePlayerNotInRange(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 44:
            if(init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhileTargetInRange != null) { result = this.DTFWhileTargetInRange(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 39:
            if(init && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhileNotCreative != null) { result = this.DTFWhileNotCreative(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 45:
            if(init && this.DIFWhileTargetIsLoot != null && this.DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhileTargetIsLoot != null) { result = this.DTFWhileTargetIsLoot(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            case 36:
            if(init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if(this.DTFWhileAlive != null) { result = this.DTFWhileAlive(sender); }
            else { result = sender.ActiveAgent.Tick(sender); }
            break;
            // An id with no case is logged with Resources.LogError and yields Failure, which the
            // calling node handles like any other Failure.
            default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        // Cleared on every path, including the error path, so ActiveID reads -1 outside a
        // dispatch.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Reset counterpart of TickAgent: a registered reset forward for id takes the call and returns
    /// early; otherwise the sender's ActiveAgent.Reset runs. There is no init step and no error for
    /// an unknown id; such ids simply reach the agent fallback.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id) {
            case 5:
            // Reset forward found: it alone handles the reset and the agent fallback is skipped.
            if(this.ARFDieEffect != null) { this.ARFDieEffect(sender); this.activeID = -1; return; }
            break;
            case 4:
            if(this.ARFDestroy != null) { this.ARFDestroy(sender); this.activeID = -1; return; }
            break;
            case 10:
            if(this.ARFFacePlayer != null) { this.ARFFacePlayer(sender); this.activeID = -1; return; }
            break;
            case 23:
            if(this.ARFStop != null) { this.ARFStop(sender); this.activeID = -1; return; }
            break;
            case 21:
            if(this.ARFStartAnimation != null) { this.ARFStartAnimation(sender); this.activeID = -1; return; }
            break;
            case 26:
            if(this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return; }
            break;
            case 27:
            if(this.ARFWalkRandomDir != null) { this.ARFWalkRandomDir(sender); this.activeID = -1; return; }
            break;
            case 20:
            if(this.ARFSeekTarget != null) { this.ARFSeekTarget(sender); this.activeID = -1; return; }
            break;
            case 19:
            if(this.ARFSeekPlayer != null) { this.ARFSeekPlayer(sender); this.activeID = -1; return; }
            break;
            case 25:
            if(this.ARFTeleportToPlayer != null) { this.ARFTeleportToPlayer(sender); this.activeID = -1; return; }
            break;
            case 17:
            if(this.ARFNotifyDeath != null) { this.ARFNotifyDeath(sender); this.activeID = -1; return; }
            break;
            case 18:
            if(this.ARFPetLoseExperience != null) { this.ARFPetLoseExperience(sender); this.activeID = -1; return; }
            break;
            case 29:
            if(this.DRFDuration != null) { this.DRFDuration(sender); this.activeID = -1; return; }
            break;
            case 41:
            if(this.DRFWhilePlayerInRange != null) { this.DRFWhilePlayerInRange(sender); this.activeID = -1; return; }
            break;
            case 47:
            if(this.DRFWhileTargetNotInRange != null) { this.DRFWhileTargetNotInRange(sender); this.activeID = -1; return; }
            break;
            case 42:
            if(this.DRFWhilePlayerNotInRange != null) { this.DRFWhilePlayerNotInRange(sender); this.activeID = -1; return; }
            break;
            case 44:
            if(this.DRFWhileTargetInRange != null) { this.DRFWhileTargetInRange(sender); this.activeID = -1; return; }
            break;
            case 39:
            if(this.DRFWhileNotCreative != null) { this.DRFWhileNotCreative(sender); this.activeID = -1; return; }
            break;
            case 45:
            if(this.DRFWhileTargetIsLoot != null) { this.DRFWhileTargetIsLoot(sender); this.activeID = -1; return; }
            break;
            case 36:
            if(this.DRFWhileAlive != null) { this.DRFWhileAlive(sender); this.activeID = -1; return; }
            break;
        }
        // Reached for ids without a registered reset forward, including ids absent from the
        // switch.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores init as the init forward for id and reports whether the id is one this tree knows;
    /// the same twenty ids appear in SetTickForward, SetResetForward and both dispatch methods.
    /// Passing null empties the slot, so TickAgent skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch(id) {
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
            case 36:
            this.DIFWhileAlive = init;
            return true;
        }
        // Unknown id: nothing is stored and the caller learns the delegate was not taken.
        return false;
    }

    /// <summary>
    /// Stores tick as the tick forward for id; with none registered, TickAgent falls back to the
    /// sender's ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch(id) {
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
            case 36:
            this.DTFWhileAlive = tick;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stores reset as the reset forward for id, which ResetAgent then calls instead of the
    /// sender's ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch(id) {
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
            case 36:
            this.DRFWhileAlive = reset;
            return true;
        }
        // false for unknown ids, as in the other two setters.
        return false;
    }

    /// <summary>
    /// Pairs each of the twenty ids with an action or decorator name and passes them, with target,
    /// to the base class's ReflectForwards overload; the constructor calls this with the agent when
    /// reflectAgent is true.
    /// </summary>
    public override void ReflectForwards(object target) {
        // A null target registers nothing, leaving the forward fields as they were.
        if(target != null) {
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 27, "WalkRandomDirAction");
            base.ReflectForwards(target, 20, "SeekTargetAction");
            base.ReflectForwards(target, 19, "SeekPlayerAction");
            base.ReflectForwards(target, 5, "DieEffectAction");
            base.ReflectForwards(target, 25, "TeleportToPlayerAction");
            base.ReflectForwards(target, 17, "NotifyDeathAction");
            base.ReflectForwards(target, 18, "PetLoseExperienceAction");
            base.ReflectForwards(target, 4, "DestroyAction");
            base.ReflectForwards(target, 10, "FacePlayerAction");
            // Ids from here on are the decorator ids handled by the D-prefixed fields in the
            // dispatch methods.
            base.ReflectForwards(target, 29, "DurationDecorator");
            base.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
            base.ReflectForwards(target, 36, "WhileAliveDecorator");
        }
    }

    /// <summary>
    /// Passes every one of the sixty forward fields by reference, with target, to
    /// Resources.ClearDelegate, so each slot can be changed in place; the order matches the field
    /// declarations.
    /// </summary>
    public override void ResetForwards(object target) {
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFSeekTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFDieEffect, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFTeleportToPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFNotifyDeath, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFPetLoseExperience, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFDestroy, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileTargetNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileTargetInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileNotCreative, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileTargetIsLoot, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileAlive, target);
    }

    /// <summary>
    /// Position of the running child in the root sequence: 0 for the Tick29 branch, 1 for the
    /// Tick28 sub-tree.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN flag is set on entry to TickN and cleared by ResetN, so ResetN only does work for
    /// nodes ticked since their last reset and never calls ResetAgent for a node that did not run.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Root sequence. Each call ticks only the current child; a child Success advances idx0 and
    /// returns Running, so the next child starts on the following Tick, and the sequence succeeds
    /// once both have succeeded. Any child Failure resets and fails it. Example: Tick29 succeeds
    /// (idx0 0 to 1, Running), then on the next pass Tick28 succeeds (idx0 1 to 2, Reset0 sets it
    /// back to 0, Success).
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult result;
        switch(idx0) {
            case 0:
            result = Tick29(sender);
            break;
            case 1:
            result = Tick28(sender);
            break;
            // idx0 is set back to 0 whenever it reaches 2, so normal ticking lands on case 0 or 1;
            // any other value resets the sequence and reports Success.
            default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        // Running falls through both cases and is returned without moving idx0, so the same child
        // is ticked again next time.
        switch(result) {
            case BehaveResult.Success:
            idx0++;
            if(2 <= idx0) {
                Reset0(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets both children, each of which returns at once if it was not ticked; idx0 goes back to
    /// 0 so the sequence restarts from its first child.
    /// </summary>
    private void Reset0(Tree sender) {
        if(!rst0) { return; }
        idx0 = 0;
        Reset29(sender);
        Reset28(sender);
        rst0 = false;
    }

    private int idx1 = 0;
    private bool rst1;
    /// <summary>
    /// Sequence under the id-36 decorator node 29: Tick2, then Tick23, advancing one child per tick
    /// like Tick0.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        this.SetActiveComponent(1);
        BehaveResult result;
        switch(idx1) {
            case 0:
            result = Tick2(sender);
            break;
            case 1:
            result = Tick23(sender);
            break;
            default:
            Reset1(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx1++;
            if(2 <= idx1) {
                Reset1(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset1(Tree sender) {
        if(!rst1) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset23(sender);
        rst1 = false;
    }

    private bool rst2;
    /// <summary>
    /// Decorator node for id 41 with float 15 around the Tick3 sequence. On Success it ticks the
    /// child and passes up a finished child's Success or Failure after resetting; on Running it
    /// still ticks the child but resets a finished child so it starts over; on Failure it resets
    /// the node and reports Success, letting the parent sequence continue. Every decorator node
    /// below follows this shape.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        this.SetActiveComponent(2);
        // init2 is true on the node's first tick after a reset, so the id-41 init forward runs
        // only then.
        BehaveResult result = sender.TickAgent(41, this.init2, sender, string.Empty, 15f);
        // Recorded on sender after the dispatch, so LastTicked reads 41 until a descendant sets
        // another id.
        sender.LastTickedDecorator = 41;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick3(sender);
            if(childResult == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
            // Child still running: the node stays active and later ticks pass init false.
            this.init2 = false;
            return BehaveResult.Running;
            // Decorator Failure ends the node and reports Success to the parent, not Failure.
            case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Success;
        }
        // Decorator returned Running (or any value besides Success and Failure): the child is
        // ticked anyway, and a finished child is reset at once so it restarts on the next tick
        // while the node keeps reporting Running.
        if(Tick3(sender) != BehaveResult.Running) { Reset3(sender); }
        this.init2 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Reset order: init flag first, then the decorator's reset dispatch with the same id and float
    /// as the tick, then the child subtree.
    /// </summary>
    private void Reset2(Tree sender) {
        if(!rst2) { return; }
        this.init2 = true;
        // The same float as the tick is passed, so during this reset ActiveFloatParameter on the
        // dispatching tree reads 15.
        sender.ResetAgent(41, sender, string.Empty, 15f);
        Reset3(sender);
        rst2 = false;
    }

    private int idx3 = 0;
    private bool rst3;
    /// <summary>
    /// Sequence under decorator node 2: Tick4 (id 47) then Tick13 (id 44), one child per tick.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        this.SetActiveComponent(3);
        BehaveResult result;
        switch(idx3) {
            case 0:
            result = Tick4(sender);
            break;
            case 1:
            result = Tick13(sender);
            break;
            default:
            Reset3(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx3++;
            if(2 <= idx3) {
                Reset3(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset3(Tree sender) {
        if(!rst3) { return; }
        idx3 = 0;
        Reset4(sender);
        Reset13(sender);
        rst3 = false;
    }

    private bool rst4;
    /// <summary>
    /// Decorator node for id 47 with float 10 around the Tick5 sequence; same result handling as
    /// Tick2.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        this.SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(47, this.init4, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 47;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick5(sender);
            if(childResult == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
            this.init4 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Success;
        }
        if(Tick5(sender) != BehaveResult.Running) { Reset5(sender); }
        this.init4 = false;
        return BehaveResult.Running;
    }
    private void Reset4(Tree sender) {
        if(!rst4) { return; }
        this.init4 = true;
        sender.ResetAgent(47, sender, string.Empty, 10f);
        Reset5(sender);
        rst4 = false;
    }

    private int idx5 = 0;
    private bool rst5;
    /// <summary>
    /// Sequence under node 4: Tick6 then Tick11. Because decorator Failure counts as Success, a
    /// failing id-41 check at node 6 moves this sequence on to node 11 on the next tick.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        this.SetActiveComponent(5);
        BehaveResult result;
        switch(idx5) {
            case 0:
            result = Tick6(sender);
            break;
            case 1:
            result = Tick11(sender);
            break;
            default:
            Reset5(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx5++;
            if(2 <= idx5) {
                Reset5(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender) {
        if(!rst5) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset11(sender);
        rst5 = false;
    }

    private bool rst6;
    /// <summary>
    /// Decorator node for id 41 again, now with float 3, around the Tick7 action sequence; the same
    /// id-41 forwards serve nodes 2, 6 and 25, which pass floats 15, 3 and 30.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        this.SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(41, this.init6, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 41;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick7(sender);
            if(childResult == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
            this.init6 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Success;
        }
        if(Tick7(sender) != BehaveResult.Running) { Reset7(sender); }
        this.init6 = false;
        return BehaveResult.Running;
    }
    private void Reset6(Tree sender) {
        if(!rst6) { return; }
        this.init6 = true;
        sender.ResetAgent(41, sender, string.Empty, 3f);
        Reset7(sender);
        rst6 = false;
    }

    private int idx7 = 0;
    private bool rst7;
    /// <summary>
    /// Sequence of three actions (ids 23, 21, 10) that, unlike the other sequences, carries on in
    /// the same tick: after child 0 or 1 succeeds it calls itself again to start the next child at
    /// once. Example: if all three succeed immediately, one call runs Tick8, recurses into Tick9,
    /// recurses into Tick10, then idx7 reaches 3, Reset7 runs and Success returns through all three
    /// levels.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        this.SetActiveComponent(7);
        BehaveResult result;
        switch(idx7) {
            case 0:
            result = Tick8(sender);
            break;
            case 1:
            result = Tick9(sender);
            break;
            case 2:
            result = Tick10(sender);
            break;
            default:
            Reset7(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx7++;
            if(3 <= idx7) {
                Reset7(sender);
                return BehaveResult.Success;
            } else if(idx7 - 1 == 0) {
                return Tick7(sender);
            } else if(idx7 - 1 == 1) {
                return Tick7(sender);
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets all three actions; each ResetN is skipped by its own guard if that action was not
    /// ticked.
    /// </summary>
    private void Reset7(Tree sender) {
        if(!rst7) { return; }
        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        rst7 = false;
    }

    private bool rst8;
    /// <summary>
    /// Action node for id 23 with no parameters. initN ends up true whenever the action finishes or
    /// is reset and false while it runs, so the init forward fires once per activation.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        this.SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(23, this.init8, sender, string.Empty, 0f);
        // Set on sender, overwriting any decorator id in LastTicked.
        sender.LastTickedAction = 23;
        this.init8 = (BehaveResult.Running != result);
        // A finished action is reset at once, which also calls ResetAgent for id 23 before the
        // result is returned.
        if(result == BehaveResult.Success) { Reset8(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset8(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset8(Tree sender) {
        if(!rst8) { return; }
        this.init8 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        rst8 = false;
    }

    private bool rst9;
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        this.SetActiveComponent(9);
        // Passes the string "idle" as the parameter, readable by the id-21 forwards through
        // ActiveStringParameter on the dispatching tree.
        BehaveResult result = sender.TickAgent(21, this.init9, sender, "idle", 0f);
        sender.LastTickedAction = 21;
        this.init9 = (BehaveResult.Running != result);
        if(result == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Reset passes the same "idle" string as the tick, so reset forwards see identical parameters.
    /// </summary>
    private void Reset9(Tree sender) {
        if(!rst9) { return; }
        this.init9 = true;
        sender.ResetAgent(21, sender, "idle", 0f);
        rst9 = false;
    }

    private bool rst10;
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        this.SetActiveComponent(10);
        // Action node for id 10; the id matches this node's own number only by coincidence of
        // values: 10 selects the FacePlayer forwards in TickAgent, while SetActiveComponent(10)
        // records the node.
        BehaveResult result = sender.TickAgent(10, this.init10, sender, string.Empty, 0f);
        sender.LastTickedAction = 10;
        this.init10 = (BehaveResult.Running != result);
        if(result == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
        if(result == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    private void Reset10(Tree sender) {
        if(!rst10) { return; }
        this.init10 = true;
        sender.ResetAgent(10, sender, string.Empty, 0f);
        rst10 = false;
    }

    private bool rst11;
    /// <summary>
    /// Decorator node for id 42 with float 3 around the ref12 sub-tree node; second child of the
    /// Tick5 sequence.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        this.SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(42, this.init11, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 42;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick12(sender);
            if(childResult == BehaveResult.Success) { Reset11(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; }
            this.init11 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Success;
        }
        // While id 42 reports Running the sub-tree keeps being ticked, but a finished sub-tree is
        // reset so it starts over.
        if(Tick12(sender) != BehaveResult.Running) { Reset12(sender); }
        this.init11 = false;
        return BehaveResult.Running;
    }
    private void Reset11(Tree sender) {
        if(!rst11) { return; }
        this.init11 = true;
        sender.ResetAgent(42, sender, string.Empty, 3f);
        Reset12(sender);
        rst11 = false;
    }

    private bool rst12;
    /// <summary>
    /// Sub-tree node: ticks the ref12 instance with sender's agent and data and the same sender, so
    /// any TickAgent calls it makes on sender reach the same dispatcher, and its Success or Failure
    /// is returned unchanged.
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        this.SetActiveComponent(12);
        // sender.ActiveAgent and ActiveData are read here rather than this.activeAgent, so the
        // sub-tree sees whatever the outer sender exposes.
        BehaveResult result = this.ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset12(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Failure;
        }
        // Running leaves the sub-tree untouched so it resumes where it stopped on the next tick.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the sub-tree instance only if it was ticked since the last reset, passing sender's
    /// current agent and data, which Tick and Reset both set before walking the nodes when sender
    /// is this instance.
    /// </summary>
    private void Reset12(Tree sender) {
        if(!rst12) { return; }
        this.ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }

    private bool rst13;
    /// <summary>
    /// Decorator node for id 44 with float 10 around Tick14; reached once node 4 has finished and
    /// advanced the Tick3 sequence.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        this.SetActiveComponent(13);
        BehaveResult result = sender.TickAgent(44, this.init13, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 44;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick14(sender);
            if(childResult == BehaveResult.Success) { Reset13(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset13(sender); return BehaveResult.Failure; }
            this.init13 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset13(sender);
            return BehaveResult.Success;
        }
        if(Tick14(sender) != BehaveResult.Running) { Reset14(sender); }
        this.init13 = false;
        return BehaveResult.Running;
    }
    private void Reset13(Tree sender) {
        if(!rst13) { return; }
        this.init13 = true;
        sender.ResetAgent(44, sender, string.Empty, 10f);
        Reset14(sender);
        rst13 = false;
    }

    private int idx14 = 0;
    private bool rst14;
    /// <summary>
    /// Sequence under node 13: Tick15 (id 39) then Tick19, one child per tick.
    /// </summary>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        this.SetActiveComponent(14);
        BehaveResult result;
        switch(idx14) {
            case 0:
            result = Tick15(sender);
            break;
            case 1:
            result = Tick19(sender);
            break;
            default:
            Reset14(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx14++;
            if(2 <= idx14) {
                Reset14(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset14(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset14(Tree sender) {
        if(!rst14) { return; }
        idx14 = 0;
        Reset15(sender);
        Reset19(sender);
        rst14 = false;
    }

    private bool rst15;
    /// <summary>
    /// Decorator node for id 39 with float 0 around the Tick16 sequence.
    /// </summary>
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        this.SetActiveComponent(15);
        BehaveResult result = sender.TickAgent(39, this.init15, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 39;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick16(sender);
            if(childResult == BehaveResult.Success) { Reset15(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset15(sender); return BehaveResult.Failure; }
            this.init15 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset15(sender);
            return BehaveResult.Success;
        }
        if(Tick16(sender) != BehaveResult.Running) { Reset16(sender); }
        this.init15 = false;
        return BehaveResult.Running;
    }
    private void Reset15(Tree sender) {
        if(!rst15) { return; }
        this.init15 = true;
        sender.ResetAgent(39, sender, string.Empty, 0f);
        Reset16(sender);
        rst15 = false;
    }

    private int idx16 = 0;
    private bool rst16;
    /// <summary>
    /// Sequence under node 15: the id-45 decorator node 17, then the ref30 sub-tree node.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        this.SetActiveComponent(16);
        BehaveResult result;
        switch(idx16) {
            case 0:
            result = Tick17(sender);
            break;
            case 1:
            result = Tick30(sender);
            break;
            default:
            Reset16(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx16++;
            if(2 <= idx16) {
                Reset16(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset16(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset16(Tree sender) {
        if(!rst16) { return; }
        idx16 = 0;
        Reset17(sender);
        Reset30(sender);
        rst16 = false;
    }

    private bool rst17;
    /// <summary>
    /// Decorator node for id 45 around the ref18 sub-tree; node 20 uses the same id, so both share
    /// the id-45 forwards and differ only in node number.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        this.SetActiveComponent(17);
        BehaveResult result = sender.TickAgent(45, this.init17, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick18(sender);
            if(childResult == BehaveResult.Success) { Reset17(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset17(sender); return BehaveResult.Failure; }
            this.init17 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset17(sender);
            return BehaveResult.Success;
        }
        if(Tick18(sender) != BehaveResult.Running) { Reset18(sender); }
        this.init17 = false;
        return BehaveResult.Running;
    }
    private void Reset17(Tree sender) {
        if(!rst17) { return; }
        this.init17 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset18(sender);
        rst17 = false;
    }

    private bool rst18;
    /// <summary>
    /// Sub-tree node for ref18, a T13 instance distinct from ref21.
    /// </summary>
    private BehaveResult Tick18(Tree sender) {
        rst18 = true;
        this.SetActiveComponent(18);
        BehaveResult result = this.ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset18(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset18(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset18(Tree sender) {
        if(!rst18) { return; }
        this.ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst18 = false;
    }

    private int idx19 = 0;
    private bool rst19;
    /// <summary>
    /// Sequence under node 14: decorator node 20, then the ref22 sub-tree node. If node 20's id-45
    /// check fails it counts as Success, so ref22 still runs on the next tick.
    /// </summary>
    private BehaveResult Tick19(Tree sender) {
        rst19 = true;
        this.SetActiveComponent(19);
        BehaveResult result;
        switch(idx19) {
            case 0:
            result = Tick20(sender);
            break;
            case 1:
            result = Tick22(sender);
            break;
            default:
            Reset19(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx19++;
            if(2 <= idx19) {
                Reset19(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset19(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset19(Tree sender) {
        if(!rst19) { return; }
        idx19 = 0;
        Reset20(sender);
        Reset22(sender);
        rst19 = false;
    }

    private bool rst20;
    /// <summary>
    /// Decorator node for id 45 around the ref21 sub-tree; same handling as Tick17.
    /// </summary>
    private BehaveResult Tick20(Tree sender) {
        rst20 = true;
        this.SetActiveComponent(20);
        BehaveResult result = sender.TickAgent(45, this.init20, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick21(sender);
            if(childResult == BehaveResult.Success) { Reset20(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset20(sender); return BehaveResult.Failure; }
            this.init20 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset20(sender);
            return BehaveResult.Success;
        }
        if(Tick21(sender) != BehaveResult.Running) { Reset21(sender); }
        this.init20 = false;
        return BehaveResult.Running;
    }
    private void Reset20(Tree sender) {
        if(!rst20) { return; }
        this.init20 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset21(sender);
        rst20 = false;
    }

    private bool rst21;
    /// <summary>
    /// Sub-tree node for ref21, the second T13 instance.
    /// </summary>
    private BehaveResult Tick21(Tree sender) {
        rst21 = true;
        this.SetActiveComponent(21);
        BehaveResult result = this.ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset21(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset21(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset21(Tree sender) {
        if(!rst21) { return; }
        this.ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst21 = false;
    }

    private bool rst22;
    /// <summary>
    /// Sub-tree node for ref22, a T18 instance separate from ref12 and ref30.
    /// </summary>
    private BehaveResult Tick22(Tree sender) {
        rst22 = true;
        this.SetActiveComponent(22);
        BehaveResult result = this.ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset22(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset22(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset22(Tree sender) {
        if(!rst22) { return; }
        this.ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst22 = false;
    }

    private bool rst23;
    /// <summary>
    /// Decorator node for id 42 with float 15 around Tick24; second child of the Tick1 sequence,
    /// started only after node 2 ends with Success, including when node 2's own id-41 check failed.
    /// </summary>
    private BehaveResult Tick23(Tree sender) {
        rst23 = true;
        this.SetActiveComponent(23);
        BehaveResult result = sender.TickAgent(42, this.init23, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 42;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick24(sender);
            if(childResult == BehaveResult.Success) { Reset23(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset23(sender); return BehaveResult.Failure; }
            this.init23 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset23(sender);
            return BehaveResult.Success;
        }
        if(Tick24(sender) != BehaveResult.Running) { Reset24(sender); }
        this.init23 = false;
        return BehaveResult.Running;
    }
    private void Reset23(Tree sender) {
        if(!rst23) { return; }
        this.init23 = true;
        sender.ResetAgent(42, sender, string.Empty, 15f);
        Reset24(sender);
        rst23 = false;
    }

    private int idx24 = 0;
    private bool rst24;
    /// <summary>
    /// Sequence under node 23: decorator node 25, then the ref27 sub-tree node.
    /// </summary>
    private BehaveResult Tick24(Tree sender) {
        rst24 = true;
        this.SetActiveComponent(24);
        BehaveResult result;
        switch(idx24) {
            case 0:
            result = Tick25(sender);
            break;
            case 1:
            result = Tick27(sender);
            break;
            default:
            Reset24(sender);
            return BehaveResult.Success;
        }
        switch(result) {
            case BehaveResult.Success:
            idx24++;
            if(2 <= idx24) {
                Reset24(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset24(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset24(Tree sender) {
        if(!rst24) { return; }
        idx24 = 0;
        Reset25(sender);
        Reset27(sender);
        rst24 = false;
    }

    private bool rst25;
    /// <summary>
    /// Decorator node for id 41 with float 30 around the ref26 sub-tree; its reset passes the same
    /// 30.
    /// </summary>
    private BehaveResult Tick25(Tree sender) {
        rst25 = true;
        this.SetActiveComponent(25);
        BehaveResult result = sender.TickAgent(41, this.init25, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 41;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick26(sender);
            if(childResult == BehaveResult.Success) { Reset25(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset25(sender); return BehaveResult.Failure; }
            this.init25 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset25(sender);
            return BehaveResult.Success;
        }
        if(Tick26(sender) != BehaveResult.Running) { Reset26(sender); }
        this.init25 = false;
        return BehaveResult.Running;
    }
    private void Reset25(Tree sender) {
        if(!rst25) { return; }
        this.init25 = true;
        sender.ResetAgent(41, sender, string.Empty, 30f);
        Reset26(sender);
        rst25 = false;
    }

    private bool rst26;
    /// <summary>
    /// Sub-tree node for ref26, the T16 instance.
    /// </summary>
    private BehaveResult Tick26(Tree sender) {
        rst26 = true;
        this.SetActiveComponent(26);
        BehaveResult result = this.ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset26(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset26(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset26(Tree sender) {
        if(!rst26) { return; }
        this.ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst26 = false;
    }

    private bool rst27;
    /// <summary>
    /// Sub-tree node for ref27 (T17); runs after node 25 finishes or its id-41 check fails.
    /// </summary>
    private BehaveResult Tick27(Tree sender) {
        rst27 = true;
        this.SetActiveComponent(27);
        BehaveResult result = this.ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset27(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset27(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset27(Tree sender) {
        if(!rst27) { return; }
        this.ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst27 = false;
    }

    private bool rst28;
    /// <summary>
    /// Sub-tree node for ref28 (T14), the second child of the root sequence; it starts on the tick
    /// after node 29 reports Success.
    /// </summary>
    private BehaveResult Tick28(Tree sender) {
        rst28 = true;
        this.SetActiveComponent(28);
        BehaveResult result = this.ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset28(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset28(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset28(Tree sender) {
        if(!rst28) { return; }
        this.ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst28 = false;
    }

    private bool rst29;
    /// <summary>
    /// Decorator node for id 36 with float 0 around the whole Tick1 branch, the first child of the
    /// root. If id 36 fails on the first tick, the branch below is never entered, Tick29 reports
    /// Success and the root moves to ref28 on the next Tick.
    /// </summary>
    private BehaveResult Tick29(Tree sender) {
        rst29 = true;
        this.SetActiveComponent(29);
        BehaveResult result = sender.TickAgent(36, this.init29, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 36;
        switch(result) {
            case BehaveResult.Success:
            BehaveResult childResult = Tick1(sender);
            if(childResult == BehaveResult.Success) { Reset29(sender); return BehaveResult.Success; }
            if(childResult == BehaveResult.Failure) { Reset29(sender); return BehaveResult.Failure; }
            this.init29 = false;
            return BehaveResult.Running;
            case BehaveResult.Failure:
            Reset29(sender);
            return BehaveResult.Success;
        }
        // While id 36 reports Running the Tick1 branch keeps being ticked; when it finishes it is
        // reset, so idx1 is 0 and it begins again from node 2 on the next tick.
        if(Tick1(sender) != BehaveResult.Running) { Reset1(sender); }
        this.init29 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resetting node 29 walks the entire Tick1 branch, but every ResetN below returns at once
    /// unless its node was ticked.
    /// </summary>
    private void Reset29(Tree sender) {
        if(!rst29) { return; }
        this.init29 = true;
        sender.ResetAgent(36, sender, string.Empty, 0f);
        Reset1(sender);
        rst29 = false;
    }

    private bool rst30;
    /// <summary>
    /// Sub-tree node for ref30, second child of the Tick16 sequence, started after node 17 ends
    /// with Success.
    /// </summary>
    private BehaveResult Tick30(Tree sender) {
        rst30 = true;
        this.SetActiveComponent(30);
        BehaveResult result = this.ref30.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
            case BehaveResult.Success:
            Reset30(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset30(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Same rst guard as the other sub-tree nodes, so ref30.Reset is only called after ref30 was
    /// ticked.
    /// </summary>
    private void Reset30(Tree sender) {
        if(!rst30) { return; }
        this.ref30.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst30 = false;
    }
}
