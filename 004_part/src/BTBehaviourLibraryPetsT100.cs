/*
 * Runs one fixed behaviour tree, with each node written as a numbered Tick/Reset method pair.
 * Sequences advance an index field, decorator and action nodes call the sender's TickAgent with a
 * fixed id and parameters, and reference nodes hand off to separate tree objects kept in fields.
 * Tick runs one pass of the root node and exposes the agent and data only during that call, while
 * Reset waits if a tick is under way. TickAgent and ResetAgent route each id to delegate fields
 * and fall back to the agent when a field is null. A per-node flag limits resets to nodes ticked
 * since the last reset.
 */
using System;
using Behave.Runtime;
/// <summary>
/// The root is sequence 0: decorator 36 over sequence 2, then reference node 42. Every decorator
/// node in this class turns its decorator's Failure into Success for its parent. So a guarded step
/// whose check fails is skipped, and the enclosing sequence moves on to its next child on the
/// following tick. The Tick methods below never loop on their own. One call of the public Tick
/// advances the tree by at most one step per sequence, except for sequence 8, which chains its
/// children within a single call.
/// </summary>
public class BTBehaviourLibraryPetsT100 : Behave.Runtime.Tree {
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, exposed as
    /// ActiveFloatParameter. Forwards receive only the sender tree, so this is how they can read
    /// the value a node passed. TickAgent sets it back to 0 before it returns. ResetAgent does so
    /// only on the path that falls back to the agent's Reset.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data given to Tick or Reset. Both are set just before the root node runs and set
    /// back to null right after it returns, so ActiveAgent and ActiveData read null between calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Tree held by the reference node that was last passed to SetActiveComponent. It is null when
    /// that node is a sequence, decorator or action node.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree = null;
    /// <summary>
    /// Copied from Resources.Time at the start of every Tick, before any node runs. A tick that is
    /// deferred or fails still updates it.
    /// </summary>
    private float lastTickTime = 0f;
    /// <summary>
    /// Integer form of whichever of LastTickedAction or LastTickedDecorator was assigned most
    /// recently. Reset sets both enum fields back to Unknown but leaves this value as it was.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// Is true only while Tick is running the root node. Reset checks it so that it never rewinds
    /// node state in the middle of a pass.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Records a Reset that arrived while tickActive was true. Tick checks it after the root node
    /// returns, and Reset clears it when it finally runs.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the latest TickAgent call, exposed as TickInit. Unlike the id and the two
    /// parameters, it keeps its value after the call returns.
    /// </summary>
    private bool init = true;
    /// <summary>
    /// Starts at -1. After the first tick it holds the number of the node whose Tick method ran
    /// last, because every TickN begins with SetActiveComponent(N).
    /// </summary>
    private int activeComponent = (-1);
    /// <summary>
    /// Id of the TickAgent or ResetAgent call in progress, and -1 between calls.
    /// </summary>
    private int activeID = (-1);
    /// <summary>
    /// String argument of the TickAgent or ResetAgent call in progress. It is empty between calls,
    /// except after a ResetAgent that returned through a reset forward.
    /// </summary>
    private string activeStringParameter = System.String.Empty;
    /// <summary>
    /// The context and the two last-ticked enums start as Unknown and go back to Unknown at the end
    /// of every Reset that runs. ActiveContext can also be assigned from outside as a plain int
    /// cast to the enum, with no range check.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Forward delegates come in threes per id. The AIF field runs only when TickAgent gets init
    /// true, the ATF field on every tick, and the ARF field when ResetAgent is called. The groups
    /// from here to ARFFacePlayer belong to the ids that ReflectForwards names with an Action
    /// suffix. Any field may be null, in which case TickAgent and ResetAgent fall back to
    /// sender.ActiveAgent.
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
    private Behave.Runtime.TickForward AIFAttackSnowballs;
    private Behave.Runtime.TickForward ATFAttackSnowballs;
    private Behave.Runtime.ResetForward ARFAttackSnowballs;
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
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
    private Behave.Runtime.TickForward AIFFacePlayer;
    private Behave.Runtime.TickForward ATFFacePlayer;
    private Behave.Runtime.ResetForward ARFFacePlayer;
    /// <summary>
    /// The DIF, DTF and DRF groups belong to the ids that ReflectForwards names with a Decorator
    /// suffix. TickAgent and ResetAgent treat them the same way as the action groups above.
    /// </summary>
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
    
    /// <summary>
    /// Creates a tree with no agent bound and every forward null. Until forwards are set, each
    /// TickAgent call is passed to sender.ActiveAgent.Tick.
    /// </summary>
    internal BTBehaviourLibraryPetsT100() {
        Behave.Runtime.Core.Init();
    }
    
    /// <summary>
    /// Core.Init runs before the base Init binds the agent. When reflectAgent is true, the agent is
    /// also passed to ReflectForwards, which registers a name for every id handled by TickAgent.
    /// </summary>
    internal BTBehaviourLibraryPetsT100(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();
        this.Init(agent);
        if (reflectAgent) {
            this.ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Shorthand for the two-argument constructor with reflectAgent true, so the agent object is
    /// always reflected for forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT100(Behave.Runtime.IAgent agent) : 
            this(agent, true) {
    }
    
    /// <summary>
    /// Tells the runtime which enum lists this library's actions. The ids handled in TickAgent are
    /// plain ints and are not checked against this type.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    
    /// <summary>
    /// Lets callers see whether a Tick is in progress, for example to predict whether a Reset will
    /// run now or be deferred.
    /// </summary>
    public override bool TickActive {
        get {
            return this.tickActive;
        }
    }
    
    /// <summary>
    /// Stored as the library's context enum but exchanged as an int. The setter casts any int
    /// without validation, and Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext {
        get {
            return ((int)(this.activeContext));
        }
        set {
            this.activeContext = ((BLBehaviourLibraryPets.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Fixed value reported to the runtime. Nothing in this class uses it to schedule ticks.
    /// </summary>
    public override float Frequency {
        get {
            return 10f;
        }
    }
    
    /// <summary>
    /// Holds the id of the TickAgent or ResetAgent call in progress, so a shared forward can tell
    /// which id invoked it. It reads -1 outside those calls.
    /// </summary>
    public override int ActiveID {
        get {
            return this.activeID;
        }
    }
    
    /// <summary>
    /// Holds the string a node passed to the TickAgent or ResetAgent call in progress, for example
    /// "Idle" from node 10.
    /// </summary>
    public override string ActiveStringParameter {
        get {
            return this.activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter {
        get {
            return this.activeFloatParameter;
        }
    }
    
    /// <summary>
    /// Non-null only while Tick or Reset is running. Nodes read it from the sender to pass the
    /// agent on to reference trees and to the fallback agent calls.
    /// </summary>
    public override Behave.Runtime.IAgent ActiveAgent {
        get {
            return this.activeAgent;
        }
    }
    
    public override object ActiveData {
        get {
            return this.activeData;
        }
    }
    
    /// <summary>
    /// Shares one field between action and decorator numbers. For example, LastTickedDecorator = 36
    /// followed by LastTickedAction = 23 leaves 23 here.
    /// </summary>
    public override int LastTicked {
        get {
            return this.lastTicked;
        }
    }
    
    /// <summary>
    /// Node methods assign this on the sender right after each action TickAgent, such as 23 after
    /// the Stop call in node 9. The setter also overwrites lastTicked.
    /// </summary>
    public override int LastTickedAction {
        get {
            return ((int)(this.lastTickedAction));
        }
        set {
            this.lastTickedAction = ((BLBehaviourLibraryPets.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    
    /// <summary>
    /// Node methods assign this on the sender right after every decorator TickAgent. The setter
    /// also overwrites lastTicked, so LastTicked follows whichever setter ran last.
    /// </summary>
    public override int LastTickedDecorator {
        get {
            return ((int)(this.lastTickedDecorator));
        }
        set {
            this.lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
        }
    }
    
    /// <summary>
    /// Time recorded at the start of the most recent Tick call, taken from Resources.Time.
    /// </summary>
    public override float LastTickTime {
        get {
            return this.lastTickTime;
        }
    }
    
    /// <summary>
    /// Fixed label of this tree, also returned by ToString.
    /// </summary>
    public override string Name {
        get {
            return "SNOWMAN/SnowmanBehaviour";
        }
    }
    
    /// <summary>
    /// Number of the node whose Tick method started most recently. Nodes are numbered by their
    /// TickN method, so 0 is the root.
    /// </summary>
    public override int ActiveComponent {
        get {
            return this.activeComponent;
        }
    }
    
    /// <summary>
    /// Reports the init flag of the latest TickAgent call, which stays set after the call ends.
    /// </summary>
    public override bool TickInit {
        get {
            return this.init;
        }
    }
    
    /// <summary>
    /// Non-null only when ActiveComponent is one of the reference nodes handled in
    /// SetActiveComponent.
    /// </summary>
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return this.activeReferenceTree;
        }
    }
    
    /// <summary>
    /// Fixed size reported to the runtime. No code in this class depends on the value.
    /// </summary>
    public override int DataSize {
        get {
            return 898;
        }
    }
    
    /// <summary>
    /// The tree reports no debug support and, below, supplies no asset bytes, so callers asking for
    /// AssetData get null.
    /// </summary>
    public override bool DebugAvailable {
        get {
            return false;
        }
    }
    
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    
    /// <summary>
    /// Always reports true. Assignments are accepted and ignored.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    
    /// <summary>
    /// Returns the fixed Name, so logs and debuggers show the tree's label rather than the type
    /// name.
    /// </summary>
    public override string ToString() {
        return Name;
    }
    
    /// <summary>
    /// Records the node number and picks the matching reference tree. Only the eleven reference
    /// node numbers (13, 19, 27, 28, 30, 32, 35, 36, 40, 41 and 42) map to a tree; every other
    /// number clears activeReferenceTree. A new reference node needs a case here as well as its
    /// field, or ActiveReferenceTree will read null while it runs.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        switch (id) {
            case 27:
                this.activeReferenceTree = this.ref27;
                break;
            case 28:
                this.activeReferenceTree = this.ref28;
                break;
            case 13:
                this.activeReferenceTree = this.ref13;
                break;
            case 30:
                this.activeReferenceTree = this.ref30;
                break;
            case 19:
                this.activeReferenceTree = this.ref19;
                break;
            case 32:
                this.activeReferenceTree = this.ref32;
                break;
            case 35:
                this.activeReferenceTree = this.ref35;
                break;
            case 36:
                this.activeReferenceTree = this.ref36;
                break;
            case 40:
                this.activeReferenceTree = this.ref40;
                break;
            case 41:
                this.activeReferenceTree = this.ref41;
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
    /// Runs one pass of the root sequence. The agent and data are exposed only for the duration of
    /// Tick0, and tickActive is held true so that a Reset arriving from a forward or a nested tree
    /// is deferred instead of rewinding nodes mid-pass.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        // The time is recorded before the root runs, so forwards that read LastTickTime during the
        // pass see this tick's time.
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        // Agent and data are cleared before tickActive is dropped, so nothing after this point can
        // observe a half-finished tick.
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A Reset requested during the pass runs here, once tickActive is false, so it is not
        // deferred a second time. The result of the pass is still returned unchanged.
        if (this.resetRequest) {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Rewinds every node touched since the last reset by running Reset0 with the given agent and
    /// data exposed. It then sets the last-ticked enums and the context back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Called during a Tick (for example from a forward), it only sets the request flag. Tick
        // then calls Reset again after Tick0 returns.
        if (this.tickActive) {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Reset0 walks down only through nodes whose rst flag is set, calling the matching
        // ResetAgent or child tree Reset for each.
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches one action or decorator id. The id, init flag and parameters are published
    /// through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter for the forwards
    /// to read. The switch covers every id registered in ReflectForwards, not only those passed by
    /// this class's nodes.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Every case follows the same rule. With init true and an init forward present, a Failure
        // from that forward ends the call with Failure and the tick forward is skipped. Otherwise
        // the tick forward's result is returned, or the agent's own Tick result when no tick
        // forward is set. For example, an init forward returning Success or Running still lets the
        // tick forward run in the same call.
        switch (id) {
            case 23:
                // The whole condition is skipped when init is false, so the init forward runs only
                // on calls where the node passes init true.
                if (init
                            && ((this.AIFStop != null)
                            && (this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFStop != null)) {
                        result = this.ATFStop(sender);
                    }
                    else {
                        // Fallback when no tick forward is registered: the sender's agent handles
                        // the tick itself and its result is returned as is.
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 21:
                if (init
                            && ((this.AIFStartAnimation != null)
                            && (this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFStartAnimation != null)) {
                        result = this.ATFStartAnimation(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 26:
                if (init
                            && ((this.AIFWait != null)
                            && (this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFWait != null)) {
                        result = this.ATFWait(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 27:
                if (init
                            && ((this.AIFWalkRandomDir != null)
                            && (this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFWalkRandomDir != null)) {
                        result = this.ATFWalkRandomDir(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 20:
                if (init
                            && ((this.AIFSeekTarget != null)
                            && (this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFSeekTarget != null)) {
                        result = this.ATFSeekTarget(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 3:
                if (init
                            && ((this.AIFAttackSnowballs != null)
                            && (this.AIFAttackSnowballs(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFAttackSnowballs != null)) {
                        result = this.ATFAttackSnowballs(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 15:
                if (init
                            && ((this.AIFLookAtTarget != null)
                            && (this.AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFLookAtTarget != null)) {
                        result = this.ATFLookAtTarget(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 1:
                if (init
                            && ((this.AIFAttack != null)
                            && (this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFAttack != null)) {
                        result = this.ATFAttack(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 9:
                if (init
                            && ((this.AIFEvadeTarget != null)
                            && (this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFEvadeTarget != null)) {
                        result = this.ATFEvadeTarget(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 19:
                if (init
                            && ((this.AIFSeekPlayer != null)
                            && (this.AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFSeekPlayer != null)) {
                        result = this.ATFSeekPlayer(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 5:
                if (init
                            && ((this.AIFDieEffect != null)
                            && (this.AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFDieEffect != null)) {
                        result = this.ATFDieEffect(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 25:
                if (init
                            && ((this.AIFTeleportToPlayer != null)
                            && (this.AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFTeleportToPlayer != null)) {
                        result = this.ATFTeleportToPlayer(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 17:
                if (init
                            && ((this.AIFNotifyDeath != null)
                            && (this.AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFNotifyDeath != null)) {
                        result = this.ATFNotifyDeath(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 18:
                if (init
                            && ((this.AIFPetLoseExperience != null)
                            && (this.AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFPetLoseExperience != null)) {
                        result = this.ATFPetLoseExperience(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 4:
                if (init
                            && ((this.AIFDestroy != null)
                            && (this.AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFDestroy != null)) {
                        result = this.ATFDestroy(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 10:
                if (init
                            && ((this.AIFFacePlayer != null)
                            && (this.AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.ATFFacePlayer != null)) {
                        result = this.ATFFacePlayer(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 29:
                if (init
                            && ((this.DIFDuration != null)
                            && (this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFDuration != null)) {
                        result = this.DTFDuration(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 41:
                if (init
                            && ((this.DIFWhilePlayerInRange != null)
                            && (this.DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhilePlayerInRange != null)) {
                        result = this.DTFWhilePlayerInRange(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 47:
                if (init
                            && ((this.DIFWhileTargetNotInRange != null)
                            && (this.DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileTargetNotInRange != null)) {
                        result = this.DTFWhileTargetNotInRange(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 42:
                if (init
                            && ((this.DIFWhilePlayerNotInRange != null)
                            && (this.DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhilePlayerNotInRange != null)) {
                        result = this.DTFWhilePlayerNotInRange(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 44:
                if (init
                            && ((this.DIFWhileTargetInRange != null)
                            && (this.DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileTargetInRange != null)) {
                        result = this.DTFWhileTargetInRange(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 39:
                if (init
                            && ((this.DIFWhileNotCreative != null)
                            && (this.DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileNotCreative != null)) {
                        result = this.DTFWhileNotCreative(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 45:
                if (init
                            && ((this.DIFWhileTargetIsLoot != null)
                            && (this.DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileTargetIsLoot != null)) {
                        result = this.DTFWhileTargetIsLoot(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 46:
                if (init
                            && ((this.DIFWhileTargetIsMob != null)
                            && (this.DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileTargetIsMob != null)) {
                        result = this.DTFWhileTargetIsMob(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 38:
                if (init
                            && ((this.DIFWhileHealth != null)
                            && (this.DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileHealth != null)) {
                        result = this.DTFWhileHealth(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 40:
                if (init
                            && ((this.DIFWhileNotHealth != null)
                            && (this.DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileNotHealth != null)) {
                        result = this.DTFWhileNotHealth(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            case 36:
                if (init
                            && ((this.DIFWhileAlive != null)
                            && (this.DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure))) {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else {
                    if ((this.DTFWhileAlive != null)) {
                        result = this.DTFWhileAlive(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
                break;
            // An unknown id is logged and treated as Failure, so a node with an unregistered id
            // fails its parent instead of stalling.
            default:
                Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Id and parameters are cleared on every path, so a forward that reads them later outside
        // a call sees -1, empty and 0. The init flag is left as it was.
        activeID = -1;
        activeStringParameter = System.String.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Routes the reset of one id to its reset forward when one is set. Otherwise the call falls
    /// through to the agent's own Reset. Node Reset methods call this with the same string and
    /// float they used for TickAgent, so forwards see matching parameters on both sides.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 23:
                // Every case has the same shape. A registered forward handles the reset and the
                // method returns at once, resetting only activeID, so the agent's Reset is not
                // called for that id.
                if ((ARFStop != null)) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if ((ARFStartAnimation != null)) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26:
                if ((ARFWait != null)) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if ((ARFWalkRandomDir != null)) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if ((ARFSeekTarget != null)) {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 3:
                if ((ARFAttackSnowballs != null)) {
                    ARFAttackSnowballs(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 15:
                if ((ARFLookAtTarget != null)) {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if ((ARFAttack != null)) {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 9:
                if ((ARFEvadeTarget != null)) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if ((ARFSeekPlayer != null)) {
                    ARFSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if ((ARFDieEffect != null)) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25:
                if ((ARFTeleportToPlayer != null)) {
                    ARFTeleportToPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if ((ARFNotifyDeath != null)) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 18:
                if ((ARFPetLoseExperience != null)) {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 4:
                if ((ARFDestroy != null)) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if ((ARFFacePlayer != null)) {
                    ARFFacePlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29:
                if ((this.DRFDuration != null)) {
                    this.DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 41:
                if ((this.DRFWhilePlayerInRange != null)) {
                    this.DRFWhilePlayerInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 47:
                if ((this.DRFWhileTargetNotInRange != null)) {
                    this.DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 42:
                if ((this.DRFWhilePlayerNotInRange != null)) {
                    this.DRFWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 44:
                if ((this.DRFWhileTargetInRange != null)) {
                    this.DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 39:
                if ((this.DRFWhileNotCreative != null)) {
                    this.DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 45:
                if ((this.DRFWhileTargetIsLoot != null)) {
                    this.DRFWhileTargetIsLoot(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 46:
                if ((this.DRFWhileTargetIsMob != null)) {
                    this.DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 38:
                if ((this.DRFWhileHealth != null)) {
                    this.DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 40:
                if ((this.DRFWhileNotHealth != null)) {
                    this.DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 36:
                if ((this.DRFWhileAlive != null)) {
                    this.DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no forward is registered for the id, and also for any id missing from the
        // switch. There is no error log here, unlike in TickAgent.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = System.String.Empty;
        activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the delegate used for the init step of an id and returns true. Unknown ids store
    /// nothing and return false. Passing null empties the slot, after which TickAgent skips the
    /// init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 23:
                this.AIFStop = init;
                break;
            case 21:
                this.AIFStartAnimation = init;
                break;
            case 26:
                this.AIFWait = init;
                break;
            case 27:
                this.AIFWalkRandomDir = init;
                break;
            case 20:
                this.AIFSeekTarget = init;
                break;
            case 3:
                this.AIFAttackSnowballs = init;
                break;
            case 15:
                this.AIFLookAtTarget = init;
                break;
            case 1:
                this.AIFAttack = init;
                break;
            case 9:
                this.AIFEvadeTarget = init;
                break;
            case 19:
                this.AIFSeekPlayer = init;
                break;
            case 5:
                this.AIFDieEffect = init;
                break;
            case 25:
                this.AIFTeleportToPlayer = init;
                break;
            case 17:
                this.AIFNotifyDeath = init;
                break;
            case 18:
                this.AIFPetLoseExperience = init;
                break;
            case 4:
                this.AIFDestroy = init;
                break;
            case 10:
                this.AIFFacePlayer = init;
                break;
            case 29:
                this.DIFDuration = init;
                break;
            case 41:
                this.DIFWhilePlayerInRange = init;
                break;
            case 47:
                this.DIFWhileTargetNotInRange = init;
                break;
            case 42:
                this.DIFWhilePlayerNotInRange = init;
                break;
            case 44:
                this.DIFWhileTargetInRange = init;
                break;
            case 39:
                this.DIFWhileNotCreative = init;
                break;
            case 45:
                this.DIFWhileTargetIsLoot = init;
                break;
            case 46:
                this.DIFWhileTargetIsMob = init;
                break;
            case 38:
                this.DIFWhileHealth = init;
                break;
            case 40:
                this.DIFWhileNotHealth = init;
                break;
            case 36:
                this.DIFWhileAlive = init;
                break;
            // Returning false tells the caller the id has no slot in this tree. No field is
            // changed.
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Stores the delegate called on every TickAgent for an id. A null value makes that id fall
    /// back to sender.ActiveAgent.Tick. Unknown ids return false.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 23:
                this.ATFStop = tick;
                break;
            case 21:
                this.ATFStartAnimation = tick;
                break;
            case 26:
                this.ATFWait = tick;
                break;
            case 27:
                this.ATFWalkRandomDir = tick;
                break;
            case 20:
                this.ATFSeekTarget = tick;
                break;
            case 3:
                this.ATFAttackSnowballs = tick;
                break;
            case 15:
                this.ATFLookAtTarget = tick;
                break;
            case 1:
                this.ATFAttack = tick;
                break;
            case 9:
                this.ATFEvadeTarget = tick;
                break;
            case 19:
                this.ATFSeekPlayer = tick;
                break;
            case 5:
                this.ATFDieEffect = tick;
                break;
            case 25:
                this.ATFTeleportToPlayer = tick;
                break;
            case 17:
                this.ATFNotifyDeath = tick;
                break;
            case 18:
                this.ATFPetLoseExperience = tick;
                break;
            case 4:
                this.ATFDestroy = tick;
                break;
            case 10:
                this.ATFFacePlayer = tick;
                break;
            case 29:
                this.DTFDuration = tick;
                break;
            case 41:
                this.DTFWhilePlayerInRange = tick;
                break;
            case 47:
                this.DTFWhileTargetNotInRange = tick;
                break;
            case 42:
                this.DTFWhilePlayerNotInRange = tick;
                break;
            case 44:
                this.DTFWhileTargetInRange = tick;
                break;
            case 39:
                this.DTFWhileNotCreative = tick;
                break;
            case 45:
                this.DTFWhileTargetIsLoot = tick;
                break;
            case 46:
                this.DTFWhileTargetIsMob = tick;
                break;
            case 38:
                this.DTFWhileHealth = tick;
                break;
            case 40:
                this.DTFWhileNotHealth = tick;
                break;
            case 36:
                this.DTFWhileAlive = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Stores the delegate ResetAgent calls for an id. A null value makes that id fall back to
    /// sender.ActiveAgent.Reset. Unknown ids return false.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 23:
                this.ARFStop = reset;
                break;
            case 21:
                this.ARFStartAnimation = reset;
                break;
            case 26:
                this.ARFWait = reset;
                break;
            case 27:
                this.ARFWalkRandomDir = reset;
                break;
            case 20:
                this.ARFSeekTarget = reset;
                break;
            case 3:
                this.ARFAttackSnowballs = reset;
                break;
            case 15:
                this.ARFLookAtTarget = reset;
                break;
            case 1:
                this.ARFAttack = reset;
                break;
            case 9:
                this.ARFEvadeTarget = reset;
                break;
            case 19:
                this.ARFSeekPlayer = reset;
                break;
            case 5:
                this.ARFDieEffect = reset;
                break;
            case 25:
                this.ARFTeleportToPlayer = reset;
                break;
            case 17:
                this.ARFNotifyDeath = reset;
                break;
            case 18:
                this.ARFPetLoseExperience = reset;
                break;
            case 4:
                this.ARFDestroy = reset;
                break;
            case 10:
                this.ARFFacePlayer = reset;
                break;
            case 29:
                this.DRFDuration = reset;
                break;
            case 41:
                this.DRFWhilePlayerInRange = reset;
                break;
            case 47:
                this.DRFWhileTargetNotInRange = reset;
                break;
            case 42:
                this.DRFWhilePlayerNotInRange = reset;
                break;
            case 44:
                this.DRFWhileTargetInRange = reset;
                break;
            case 39:
                this.DRFWhileNotCreative = reset;
                break;
            case 45:
                this.DRFWhileTargetIsLoot = reset;
                break;
            case 46:
                this.DRFWhileTargetIsMob = reset;
                break;
            case 38:
                this.DRFWhileHealth = reset;
                break;
            case 40:
                this.DRFWhileNotHealth = reset;
                break;
            case 36:
                this.DRFWhileAlive = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Reflects all callback function names of a supplied target object.
    /// </summary>
    /// <param name="target">Object to be reflected</param>
    public override void ReflectForwards(object target) {
        // A null target registers nothing. Otherwise each id handled by TickAgent is passed to the
        // base overload with its name string. Ids and names must stay paired with the switch cases
        // in the three SetXForward methods.
        if ((target != null)) {
            this.ReflectForwards(target, 23, "StopAction");
            this.ReflectForwards(target, 21, "StartAnimationAction");
            this.ReflectForwards(target, 26, "WaitAction");
            this.ReflectForwards(target, 27, "WalkRandomDirAction");
            this.ReflectForwards(target, 20, "SeekTargetAction");
            this.ReflectForwards(target, 3, "AttackSnowballsAction");
            this.ReflectForwards(target, 15, "LookAtTargetAction");
            this.ReflectForwards(target, 1, "AttackAction");
            this.ReflectForwards(target, 9, "EvadeTargetAction");
            this.ReflectForwards(target, 19, "SeekPlayerAction");
            this.ReflectForwards(target, 5, "DieEffectAction");
            this.ReflectForwards(target, 25, "TeleportToPlayerAction");
            this.ReflectForwards(target, 17, "NotifyDeathAction");
            this.ReflectForwards(target, 18, "PetLoseExperienceAction");
            this.ReflectForwards(target, 4, "DestroyAction");
            this.ReflectForwards(target, 10, "FacePlayerAction");
            this.ReflectForwards(target, 29, "DurationDecorator");
            this.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
            this.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
            this.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
            this.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
            this.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
            this.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
            this.ReflectForwards(target, 46, "WhileTargetIsMobDecorator");
            this.ReflectForwards(target, 38, "WhileHealthDecorator");
            this.ReflectForwards(target, 40, "WhileNotHealthDecorator");
            this.ReflectForwards(target, 36, "WhileAliveDecorator");
        }
    }
    
    /// <summary>
    /// Resets all forwards in this library object that are of a specific agent
    /// object.
    /// </summary>
    /// <param name="target">Agent whose forwards are to be removed</param>
    public override void ResetForwards(object target) {
        // Every forward field, including those for ids no node here passes, is handed by reference
        // to Resources.ClearDelegate together with the target, so each field can be replaced in
        // place. Fields added for a new id need a line here too.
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
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFAttackSnowballs, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFLookAtTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFAttack, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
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
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileTargetIsMob, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileNotHealth, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DIFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DTFWhileAlive, target);
        Behave.Runtime.Resources.ClearDelegate(ref this.DRFWhileAlive, target);
    }
    
    /// <summary>
    /// Index of the root sequence's current child: 0 for node 1 and 1 for node 42. Reset0 sets it
    /// back to 0.
    /// </summary>
    private int idx0 = 0;
    
    /// <summary>
    /// Set when Tick0 runs and cleared by Reset0. Every node has such a flag, so a reset reaches
    /// only nodes that were ticked and repeated resets do nothing.
    /// </summary>
    private bool rst0 = false;
    
    /// <summary>
    /// Root sequence over node 1 and node 42. The first child's success does not start the second
    /// in the same call: the method returns Running and node 42 runs on the next Tick. For example,
    /// tick 1 finishes node 1 and sets idx0 to 1. Tick 2 runs node 42, and its Success makes idx0
    /// 2, which resets the sequence and reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        this.rst0 = true;
        // Marks the root as the active component; the children overwrite it as they run.
        SetActiveComponent(0);
        BehaveResult r_idx0;
        // Sequence
        switch (idx0) {
            case 0:
                r_idx0 = Tick1(sender);
                break;
            case 1:
                r_idx0 = Tick42(sender);
                break;
            // An index past the last child counts as a finished sequence: state is reset and
            // Success is returned without ticking anything.
            default:
                Reset0(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        // Running, or any result other than Success or Failure, keeps idx0 where it is, so the
        // same child resumes on the next Tick.
        switch (r_idx0) {
            case BehaveResult.Success:
                idx0 = (idx0 + 1);
                if ((idx0 >= 2)) {
                    // Done Succeeded
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                if (((idx0 - 1) == 1)) {
                    return Tick0(sender);
                }
                // Unfinished
                return BehaveResult.Running;
            // A failed child ends the whole sequence, and the reset returns idx0 to 0, so the next
            // Tick starts again from node 1.
            case BehaveResult.Failure:
                // Done Failed
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Clears the index and resets both children. The children check their own flags, so a branch
    /// that never ran sends no ResetAgent or Reset calls.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if ((this.rst0 == false)) {
            return ;
        }
        this.idx0 = 0;
        Reset1(sender);
        Reset42(sender);
        this.rst0 = false;
    }
    
    /// <summary>
    /// True until decorator 36's child reports Running. Passed to TickAgent so the decorator's init
    /// forward runs only on the first call of each run.
    /// </summary>
    private bool init1 = true;
    
    private bool rst1 = false;
    
    /// <summary>
    /// A separate BTBehaviourLibraryPetsT102 object from ref36, so the progress of node 13 and node
    /// 36 is kept apart even though they run the same kind of tree.
    /// </summary>
    private Behave.Runtime.Tree ref13 = new BTBehaviourLibraryPetsT102();
    
    /// <summary>
    /// Decorator node for id 36 over sequence 2. Decorator Success ticks the child and passes its
    /// Success or Failure up, and decorator Failure resets the node and reports Success. Any other
    /// decorator result ticks the child anyway; a finished child then resets only itself while the
    /// node stays Running. For example, with 36 reporting Running, sequence 2 restarts from its
    /// first child after each time it completes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        this.rst1 = true;
        SetActiveComponent(1);
        // The decorator is ticked through the sender, not this tree, so the sender's forwards and
        // agent handle id 36. The empty string and 0 are what its forwards will read as the active
        // parameters.
        BehaveResult r1 = sender.TickAgent(36, init1, sender, string.Empty, 0f);
        // Recorded on the sender after the call so LastTickedDecorator reflects the decorator just
        // ticked, even if the child then ticks actions.
        sender.LastTickedDecorator = 36;
        switch (r1) {
            case BehaveResult.Success:
                switch (Tick2(sender)) {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init1 = false;
                        return BehaveResult.Running;
                }
            // A failed decorator check does not fail the parent. It reports Success, which lets
            // the root sequence go on to node 42.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // init1 is cleared here whatever the child returned, so the next call passes init
            // false to the decorator.
            default:
                switch (Tick2(sender)) {
                    case BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                this.init1 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Restores the init flag, then resets decorator 36 through the sender, then resets the child.
    /// The order means the decorator's reset forward runs before anything beneath it.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if ((this.rst1 == false)) {
            return ;
        }
        this.init1 = true;
        sender.ResetAgent(36, sender, string.Empty, 0f);
        Reset2(sender);
        this.rst1 = false;
    }
    
    private int idx2 = 0;
    
    private bool rst2 = false;
    
    /// <summary>
    /// Sequence over node 3 (decorator 41 at 20) and node 37 (decorator 42 at 20). Each child
    /// finishing with Success moves the index on and returns Running, so the second child starts on
    /// the following Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        this.rst2 = true;
        SetActiveComponent(2);
        BehaveResult r_idx2;
        // Sequence
        switch (idx2) {
            case 0:
                r_idx2 = Tick3(sender);
                break;
            case 1:
                r_idx2 = Tick37(sender);
                break;
            default:
                Reset2(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx2) {
            case BehaveResult.Success:
                this.idx2 = (this.idx2 + 1);
                if ((this.idx2 >= 2)) {
                    Reset2(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets children 3 and 37 in that order. Each does work only if it was ticked since its last
    /// reset.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if ((this.rst2 == false)) {
            return ;
        }
        this.idx2 = 0;
        Reset3(sender);
        Reset37(sender);
        this.rst2 = false;
    }
    
    private bool init3 = true;
    
    private bool rst3 = false;
    
    /// <summary>
    /// Decorator node for id 41 with float 20 over sequence 4. The same id is used by nodes 7 and
    /// 39 with 6 and 30. A forward can tell these uses apart only by reading the active float
    /// parameter on the sender, which this class's TickAgent sets for the call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        this.rst3 = true;
        SetActiveComponent(3);
        BehaveResult r3 = sender.TickAgent(41, init3, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 41;
        switch (r3) {
            case BehaveResult.Success:
                switch (Tick4(sender)) {
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init3 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            default:
                switch (Tick4(sender)) {
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                this.init3 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// The ResetAgent call repeats the float 20 given to TickAgent. Changing one without the other
    /// would give the reset forward a different parameter from the one the node ran with.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if ((this.rst3 == false)) {
            return ;
        }
        this.init3 = true;
        sender.ResetAgent(41, sender, string.Empty, 20f);
        Reset4(sender);
        this.rst3 = false;
    }
    
    private int idx4 = 0;
    
    private bool rst4 = false;
    
    /// <summary>
    /// Sequence over node 5 (decorator 47 at 20) and node 14 (decorator 44 at 20). Because a failed
    /// decorator reports Success, at most one of the two guarded branches does real work on a given
    /// pass when their checks exclude each other; the sequence itself does not enforce that.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        this.rst4 = true;
        SetActiveComponent(4);
        BehaveResult r_idx4;
        // Sequence
        switch (idx4) {
            case 0:
                r_idx4 = Tick5(sender);
                break;
            case 1:
                r_idx4 = Tick14(sender);
                break;
            default:
                Reset4(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx4) {
            case BehaveResult.Success:
                this.idx4 = (this.idx4 + 1);
                if ((this.idx4 >= 2)) {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 5 and node 14 and returns the index to 0, so the next pass starts with decorator
    /// 47 again.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if ((this.rst4 == false)) {
            return ;
        }
        this.idx4 = 0;
        Reset5(sender);
        Reset14(sender);
        this.rst4 = false;
    }
    
    private bool init5 = true;
    
    private bool rst5 = false;
    
    /// <summary>
    /// Decorator node for id 47 with float 20 over sequence 6. It follows the same pattern as node
    /// 1: Failure from 47 becomes Success, so sequence 4 moves on to node 14.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        this.rst5 = true;
        SetActiveComponent(5);
        BehaveResult r5 = sender.TickAgent(47, init5, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 47;
        switch (r5) {
            case BehaveResult.Success:
                switch (Tick6(sender)) {
                    case BehaveResult.Success:
                        Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init5 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
            default:
                switch (Tick6(sender)) {
                    case BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                this.init5 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 47 with the same float 20 used when ticking, then sequence 6.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if ((this.rst5 == false)) {
            return ;
        }
        this.init5 = true;
        sender.ResetAgent(47, sender, string.Empty, 20f);
        Reset6(sender);
        this.rst5 = false;
    }
    
    private int idx6 = 0;
    
    private bool rst6 = false;
    
    /// <summary>
    /// Sequence over node 7 (decorator 41 at 6, guarding the Stop, animation and face steps) and
    /// node 12 (decorator 42 at 6, guarding reference tree 13).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        this.rst6 = true;
        SetActiveComponent(6);
        BehaveResult r_idx6;
        // Sequence
        switch (idx6) {
            case 0:
                r_idx6 = Tick7(sender);
                break;
            case 1:
                r_idx6 = Tick12(sender);
                break;
            default:
                Reset6(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx6) {
            case BehaveResult.Success:
                this.idx6 = (this.idx6 + 1);
                if ((this.idx6 >= 2)) {
                    Reset6(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    private void Reset6(Behave.Runtime.Tree sender) {
        if ((this.rst6 == false)) {
            return ;
        }
        this.idx6 = 0;
        Reset7(sender);
        Reset12(sender);
        this.rst6 = false;
    }
    
    private bool init7 = true;
    
    private bool rst7 = false;
    
    /// <summary>
    /// Decorator node for id 41 with float 6 over sequence 8. It reports Success when 41 fails,
    /// which lets sequence 6 go on to node 12 on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        this.rst7 = true;
        SetActiveComponent(7);
        BehaveResult r7 = sender.TickAgent(41, init7, sender, string.Empty, 6f);
        sender.LastTickedDecorator = 41;
        switch (r7) {
            case BehaveResult.Success:
                switch (Tick8(sender)) {
                    case BehaveResult.Success:
                        Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init7 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Success;
            default:
                switch (Tick8(sender)) {
                    case BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                this.init7 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 41 with float 6, matching the tick, then sequence 8 and its three actions.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if ((this.rst7 == false)) {
            return ;
        }
        this.init7 = true;
        sender.ResetAgent(41, sender, string.Empty, 6f);
        Reset8(sender);
        this.rst7 = false;
    }
    
    private int idx8 = 0;
    
    private bool rst8 = false;
    
    /// <summary>
    /// Sequence of three actions: Stop (id 23), StartAnimation with "Idle" (id 21) and FacePlayer
    /// (id 10). Unlike the other sequences, it calls itself again right after the first and second
    /// children succeed. So all three can finish within one call: Stop succeeds and idx8 becomes 1,
    /// the recursion runs StartAnimation, it succeeds and idx8 becomes 2, the recursion runs
    /// FacePlayer, and its Success makes idx8 3, which resets the sequence and reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        this.rst8 = true;
        SetActiveComponent(8);
        BehaveResult r_idx8;
        // Sequence
        switch (idx8) {
            case 0:
                r_idx8 = Tick9(sender);
                break;
            case 1:
                r_idx8 = Tick10(sender);
                break;
            case 2:
                r_idx8 = Tick11(sender);
                break;
            default:
                Reset8(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx8) {
            case BehaveResult.Success:
                this.idx8 = (this.idx8 + 1);
                if ((this.idx8 >= 3)) {
                    Reset8(sender);
                    return BehaveResult.Success;
                }
                // Each recursive call sets rst8 and the active component again. Recursion depth is
                // bounded by the two checks, so at most three children run per call.
                if (((this.idx8 - 1) == 0)) {
                    return Tick8(sender);
                }
                if (((this.idx8 - 1) == 1)) {
                    return Tick8(sender);
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset8(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the three action nodes in order. Each one calls ResetAgent only if it has been ticked
    /// since its last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if ((this.rst8 == false)) {
            return ;
        }
        this.idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        this.rst8 = false;
    }
    
    private bool init9 = true;
    
    private bool rst9 = false;
    
    /// <summary>
    /// Action node for id 23. It ticks the action through the sender and records it as the last
    /// ticked action. Success or Failure resets the node, which also calls ResetAgent(23), so the
    /// reset forward runs after every completed run, not only on an abort.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        this.rst9 = true;
        SetActiveComponent(9);
        BehaveResult r9 = sender.TickAgent(23, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 23;
        // init9 stays false only while the action reports Running. The next call then passes init
        // false and skips the init forward, and a finished run makes the next call pass true
        // again.
        this.init9 = !((r9 == Behave.Runtime.BehaveResult.Running));
        if ((r9 == Behave.Runtime.BehaveResult.Success)) {
            Reset9(sender);
            return BehaveResult.Success;
        }
        if ((r9 == Behave.Runtime.BehaveResult.Failure)) {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Restores init9 and resets id 23 through the sender with the same empty string and 0 used
    /// when ticking.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if ((this.rst9 == false)) {
            return ;
        }
        this.init9 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        this.rst9 = false;
    }
    
    private bool init10 = true;
    
    private bool rst10 = false;
    
    /// <summary>
    /// Action node for id 21 with the string "Idle". The same string is passed to ResetAgent, so
    /// both sides of the action see it as ActiveStringParameter. Its Running or completion handling
    /// matches node 9.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        this.rst10 = true;
        SetActiveComponent(10);
        BehaveResult r10 = sender.TickAgent(21, init10, sender, "Idle", 0f);
        sender.LastTickedAction = 21;
        this.init10 = !((r10 == Behave.Runtime.BehaveResult.Running));
        if ((r10 == Behave.Runtime.BehaveResult.Success)) {
            Reset10(sender);
            return BehaveResult.Success;
        }
        if ((r10 == Behave.Runtime.BehaveResult.Failure)) {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Reset uses "Idle" as well, matching the tick call.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender) {
        if ((this.rst10 == false)) {
            return ;
        }
        this.init10 = true;
        sender.ResetAgent(21, sender, "Idle", 0f);
        this.rst10 = false;
    }
    
    private bool init11 = true;
    
    private bool rst11 = false;
    
    /// <summary>
    /// Action node for id 10 and the last step of sequence 8. Its Success completes the sequence;
    /// if it returns Running, sequence 8 resumes here on the next tick without rerunning Stop or
    /// the animation.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        this.rst11 = true;
        SetActiveComponent(11);
        BehaveResult r11 = sender.TickAgent(10, init11, sender, string.Empty, 0f);
        sender.LastTickedAction = 10;
        this.init11 = !((r11 == Behave.Runtime.BehaveResult.Running));
        if ((r11 == Behave.Runtime.BehaveResult.Success)) {
            Reset11(sender);
            return BehaveResult.Success;
        }
        if ((r11 == Behave.Runtime.BehaveResult.Failure)) {
            Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Restores init11 and resets id 10 through the sender.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender) {
        if ((this.rst11 == false)) {
            return ;
        }
        this.init11 = true;
        sender.ResetAgent(10, sender, string.Empty, 0f);
        this.rst11 = false;
    }
    
    private bool init12 = true;
    
    private bool rst12 = false;
    
    /// <summary>
    /// Decorator node for id 42 with float 6 over reference node 13. Failure from 42 lets sequence
    /// 6 finish with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        this.rst12 = true;
        SetActiveComponent(12);
        BehaveResult r12 = sender.TickAgent(42, init12, sender, string.Empty, 6f);
        sender.LastTickedDecorator = 42;
        switch (r12) {
            case BehaveResult.Success:
                switch (Tick13(sender)) {
                    case BehaveResult.Success:
                        Reset12(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset12(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init12 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Success;
            default:
                switch (Tick13(sender)) {
                    case BehaveResult.Success:
                        Reset13(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }
                this.init12 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 42 with float 6 and then reference node 13, which resets the tree held in
    /// ref13.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
        if ((this.rst12 == false)) {
            return ;
        }
        this.init12 = true;
        sender.ResetAgent(42, sender, string.Empty, 6f);
        Reset13(sender);
        this.rst12 = false;
    }
    
    private bool rst13 = false;
    
    /// <summary>
    /// Reference node: ticks the tree in ref13 with the sender's current agent and data, passing
    /// the sender itself as that tree's sender. Running leaves rst13 set so a later reset from the
    /// parent can abort the subtree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        this.rst13 = true;
        SetActiveComponent(13);
        BehaveResult r13 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r13) {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the referenced tree only if it was ticked since the last reset. The agent and data
    /// come from the sender at reset time.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender) {
        if ((this.rst13 == false)) {
            return ;
        }
        this.ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst13 = false;
    }
    
    private bool init14 = true;
    
    private bool rst14 = false;
    
    /// <summary>
    /// Decorator node for id 44 with float 20 over sequence 15. Failure from 44 reports Success,
    /// which completes sequence 4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        this.rst14 = true;
        SetActiveComponent(14);
        BehaveResult r14 = sender.TickAgent(44, init14, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 44;
        switch (r14) {
            case BehaveResult.Success:
                switch (Tick15(sender)) {
                    case BehaveResult.Success:
                        Reset14(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset14(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init14 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Success;
            default:
                switch (Tick15(sender)) {
                    case BehaveResult.Success:
                        Reset15(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }
                this.init14 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 44 with the same float 20, then sequence 15.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender) {
        if ((this.rst14 == false)) {
            return ;
        }
        this.init14 = true;
        sender.ResetAgent(44, sender, string.Empty, 20f);
        Reset15(sender);
        this.rst14 = false;
    }
    
    private int idx15 = 0;
    
    private bool rst15 = false;
    
    /// <summary>
    /// Sequence over node 16 (decorator 39 guarding the loot and mob branches) and node 33
    /// (decorator 45 over ref35, then ref36).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        this.rst15 = true;
        SetActiveComponent(15);
        BehaveResult r_idx15;
        // Sequence
        switch (idx15) {
            case 0:
                r_idx15 = Tick16(sender);
                break;
            case 1:
                r_idx15 = Tick33(sender);
                break;
            default:
                Reset15(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx15) {
            case BehaveResult.Success:
                this.idx15 = (this.idx15 + 1);
                if ((this.idx15 >= 2)) {
                    Reset15(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset15(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 16 and node 33 and returns the index to 0.
    /// </summary>
    private void Reset15(Behave.Runtime.Tree sender) {
        if ((this.rst15 == false)) {
            return ;
        }
        this.idx15 = 0;
        Reset16(sender);
        Reset33(sender);
        this.rst15 = false;
    }
    
    private bool init16 = true;
    
    private bool rst16 = false;
    
    /// <summary>
    /// Decorator node for id 39 over sequence 17. It is the only place id 39 is used here, with an
    /// empty string and float 0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        this.rst16 = true;
        SetActiveComponent(16);
        BehaveResult r16 = sender.TickAgent(39, init16, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 39;
        switch (r16) {
            case BehaveResult.Success:
                switch (Tick17(sender)) {
                    case BehaveResult.Success:
                        Reset16(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset16(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init16 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Success;
            default:
                switch (Tick17(sender)) {
                    case BehaveResult.Success:
                        Reset17(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset17(sender);
                        break;
                }
                this.init16 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 39 and then sequence 17.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender) {
        if ((this.rst16 == false)) {
            return ;
        }
        this.init16 = true;
        sender.ResetAgent(39, sender, string.Empty, 0f);
        Reset17(sender);
        this.rst16 = false;
    }
    
    private int idx17 = 0;
    
    private bool rst17 = false;
    
    /// <summary>
    /// Sequence over node 18 (decorator 45 over ref19) and node 20 (decorator 46 over the health
    /// branches). If 45 fails, node 18 reports Success and node 20 runs on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        this.rst17 = true;
        SetActiveComponent(17);
        BehaveResult r_idx17;
        // Sequence
        switch (idx17) {
            case 0:
                r_idx17 = Tick18(sender);
                break;
            case 1:
                r_idx17 = Tick20(sender);
                break;
            default:
                Reset17(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx17) {
            case BehaveResult.Success:
                this.idx17 = (this.idx17 + 1);
                if ((this.idx17 >= 2)) {
                    Reset17(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset17(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 18 and node 20.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender) {
        if ((this.rst17 == false)) {
            return ;
        }
        this.idx17 = 0;
        Reset18(sender);
        Reset20(sender);
        this.rst17 = false;
    }
    
    private bool init18 = true;
    
    private bool rst18 = false;
    
    /// <summary>
    /// Decorator node for id 45 with float 0 over reference node 19. Node 34 uses the same id with
    /// the same parameters over a different tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
        this.rst18 = true;
        SetActiveComponent(18);
        BehaveResult r18 = sender.TickAgent(45, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch (r18) {
            case BehaveResult.Success:
                switch (Tick19(sender)) {
                    case BehaveResult.Success:
                        Reset18(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset18(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init18 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Success;
            default:
                switch (Tick19(sender)) {
                    case BehaveResult.Success:
                        Reset19(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset19(sender);
                        break;
                }
                this.init18 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 45 and then reference node 19.
    /// </summary>
    private void Reset18(Behave.Runtime.Tree sender) {
        if ((this.rst18 == false)) {
            return ;
        }
        this.init18 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset19(sender);
        this.rst18 = false;
    }
    
    /// <summary>
    /// A BTBehaviourLibraryPetsT95 object separate from ref35, so node 19 and node 35 keep separate
    /// progress.
    /// </summary>
    private Behave.Runtime.Tree ref19 = new BTBehaviourLibraryPetsT95();
    
    private bool rst19 = false;
    
    /// <summary>
    /// Reference node ticking ref19 with the sender's agent and data. Success or Failure resets
    /// that tree at once; Running leaves it to resume next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender) {
        this.rst19 = true;
        SetActiveComponent(19);
        BehaveResult r19 = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r19) {
            case BehaveResult.Success:
                Reset19(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset19(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref19 only if node 19 was ticked since its last reset.
    /// </summary>
    private void Reset19(Behave.Runtime.Tree sender) {
        if ((this.rst19 == false)) {
            return ;
        }
        this.ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst19 = false;
    }
    
    private bool init20 = true;
    
    private bool rst20 = false;
    
    /// <summary>
    /// Decorator node for id 46 over sequence 21, the health-based branches. A failed 46 lets
    /// sequence 17 complete with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender) {
        this.rst20 = true;
        SetActiveComponent(20);
        BehaveResult r20 = sender.TickAgent(46, init20, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 46;
        switch (r20) {
            case BehaveResult.Success:
                switch (Tick21(sender)) {
                    case BehaveResult.Success:
                        Reset20(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset20(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init20 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset20(sender);
                return BehaveResult.Success;
            default:
                switch (Tick21(sender)) {
                    case BehaveResult.Success:
                        Reset21(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset21(sender);
                        break;
                }
                this.init20 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 46 and then sequence 21.
    /// </summary>
    private void Reset20(Behave.Runtime.Tree sender) {
        if ((this.rst20 == false)) {
            return ;
        }
        this.init20 = true;
        sender.ResetAgent(46, sender, string.Empty, 0f);
        Reset21(sender);
        this.rst20 = false;
    }
    
    private int idx21 = 0;
    
    private bool rst21 = false;
    
    /// <summary>
    /// Sequence over node 22 (decorator 38 at 0.1) and node 31 (decorator 40 at 0.1, over ref32).
    /// It is built like the other two-child sequences: the second child starts on the tick after
    /// the first succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender) {
        this.rst21 = true;
        SetActiveComponent(21);
        BehaveResult r_idx21;
        // Sequence
        switch (idx21) {
            case 0:
                r_idx21 = Tick22(sender);
                break;
            case 1:
                r_idx21 = Tick31(sender);
                break;
            default:
                Reset21(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx21) {
            case BehaveResult.Success:
                this.idx21 = (this.idx21 + 1);
                if ((this.idx21 >= 2)) {
                    Reset21(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset21(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 22 and node 31.
    /// </summary>
    private void Reset21(Behave.Runtime.Tree sender) {
        if ((this.rst21 == false)) {
            return ;
        }
        this.idx21 = 0;
        Reset22(sender);
        Reset31(sender);
        this.rst21 = false;
    }
    
    private bool init22 = true;
    
    private bool rst22 = false;
    
    /// <summary>
    /// Decorator node for id 38 with float 0.1 over sequence 23. Node 31 uses id 40 with the same
    /// float. The value reaches the forwards through ActiveFloatParameter and is not interpreted
    /// here.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender) {
        this.rst22 = true;
        SetActiveComponent(22);
        BehaveResult r22 = sender.TickAgent(38, init22, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 38;
        switch (r22) {
            case BehaveResult.Success:
                switch (Tick23(sender)) {
                    case BehaveResult.Success:
                        Reset22(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset22(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init22 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset22(sender);
                return BehaveResult.Success;
            default:
                switch (Tick23(sender)) {
                    case BehaveResult.Success:
                        Reset23(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset23(sender);
                        break;
                }
                this.init22 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 38 with float 0.1, matching the tick call, then sequence 23.
    /// </summary>
    private void Reset22(Behave.Runtime.Tree sender) {
        if ((this.rst22 == false)) {
            return ;
        }
        this.init22 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.1f);
        Reset23(sender);
        this.rst22 = false;
    }
    
    private int idx23 = 0;
    
    private bool rst23 = false;
    
    /// <summary>
    /// Sequence over node 24 (decorator 47 at 6) and node 29 (decorator 44 at 6, over ref30).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender) {
        this.rst23 = true;
        SetActiveComponent(23);
        BehaveResult r_idx23;
        // Sequence
        switch (idx23) {
            case 0:
                r_idx23 = Tick24(sender);
                break;
            case 1:
                r_idx23 = Tick29(sender);
                break;
            default:
                Reset23(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx23) {
            case BehaveResult.Success:
                this.idx23 = (this.idx23 + 1);
                if ((this.idx23 >= 2)) {
                    Reset23(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset23(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 24 and node 29.
    /// </summary>
    private void Reset23(Behave.Runtime.Tree sender) {
        if ((this.rst23 == false)) {
            return ;
        }
        this.idx23 = 0;
        Reset24(sender);
        Reset29(sender);
        this.rst23 = false;
    }
    
    private bool init24 = true;
    
    private bool rst24 = false;
    
    /// <summary>
    /// Decorator node for id 47 with float 6 over sequence 25. Node 5 uses the same id with 20, so
    /// only the float parameter distinguishes the two calls.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender) {
        this.rst24 = true;
        SetActiveComponent(24);
        BehaveResult r24 = sender.TickAgent(47, init24, sender, string.Empty, 6f);
        sender.LastTickedDecorator = 47;
        switch (r24) {
            case BehaveResult.Success:
                switch (Tick25(sender)) {
                    case BehaveResult.Success:
                        Reset24(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset24(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init24 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset24(sender);
                return BehaveResult.Success;
            default:
                switch (Tick25(sender)) {
                    case BehaveResult.Success:
                        Reset25(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset25(sender);
                        break;
                }
                this.init24 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 47 with float 6 and then sequence 25.
    /// </summary>
    private void Reset24(Behave.Runtime.Tree sender) {
        if ((this.rst24 == false)) {
            return ;
        }
        this.init24 = true;
        sender.ResetAgent(47, sender, string.Empty, 6f);
        Reset25(sender);
        this.rst24 = false;
    }
    
    private int idx25 = 0;
    
    private bool rst25 = false;
    
    /// <summary>
    /// Sequence over node 26 (decorator 44 at 15, over ref27) and node 28, a reference node with no
    /// decorator. Node 28 runs whenever node 26 succeeds, including when 44 fails and node 26
    /// reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender) {
        this.rst25 = true;
        SetActiveComponent(25);
        BehaveResult r_idx25;
        // Sequence
        switch (idx25) {
            case 0:
                r_idx25 = Tick26(sender);
                break;
            case 1:
                r_idx25 = Tick28(sender);
                break;
            default:
                Reset25(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx25) {
            case BehaveResult.Success:
                this.idx25 = (this.idx25 + 1);
                if ((this.idx25 >= 2)) {
                    Reset25(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset25(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 26 and node 28.
    /// </summary>
    private void Reset25(Behave.Runtime.Tree sender) {
        if ((this.rst25 == false)) {
            return ;
        }
        this.idx25 = 0;
        Reset26(sender);
        Reset28(sender);
        this.rst25 = false;
    }
    
    private bool init26 = true;
    
    private bool rst26 = false;
    
    /// <summary>
    /// Decorator node for id 44 with float 15 over reference node 27. Nodes 14 and 29 use the same
    /// id with 20 and 6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender) {
        this.rst26 = true;
        SetActiveComponent(26);
        BehaveResult r26 = sender.TickAgent(44, init26, sender, string.Empty, 15f);
        sender.LastTickedDecorator = 44;
        switch (r26) {
            case BehaveResult.Success:
                switch (Tick27(sender)) {
                    case BehaveResult.Success:
                        Reset26(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset26(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init26 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset26(sender);
                return BehaveResult.Success;
            default:
                switch (Tick27(sender)) {
                    case BehaveResult.Success:
                        Reset27(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset27(sender);
                        break;
                }
                this.init26 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 44 with float 15 and then reference node 27.
    /// </summary>
    private void Reset26(Behave.Runtime.Tree sender) {
        if ((this.rst26 == false)) {
            return ;
        }
        this.init26 = true;
        sender.ResetAgent(44, sender, string.Empty, 15f);
        Reset27(sender);
        this.rst26 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 27, created with this object and reused across ticks.
    /// </summary>
    private Behave.Runtime.Tree ref27 = new BTBehaviourLibraryPetsT99();
    
    private bool rst27 = false;
    
    /// <summary>
    /// Ticks ref27 with the sender's agent and data. A finished result resets it at once, so the
    /// next entry starts it fresh.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender) {
        this.rst27 = true;
        SetActiveComponent(27);
        BehaveResult r27 = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r27) {
            case BehaveResult.Success:
                Reset27(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset27(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref27 only when node 27 has run since its last reset.
    /// </summary>
    private void Reset27(Behave.Runtime.Tree sender) {
        if ((this.rst27 == false)) {
            return ;
        }
        this.ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst27 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 28, the undecorated second step of sequence 25.
    /// </summary>
    private Behave.Runtime.Tree ref28 = new BTBehaviourLibraryPetsT93();
    
    private bool rst28 = false;
    
    /// <summary>
    /// Ticks ref28. Its Failure fails sequence 25, and the failure travels up through decorator 47,
    /// which passes a child Failure on when it succeeded.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender) {
        this.rst28 = true;
        SetActiveComponent(28);
        BehaveResult r28 = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r28) {
            case BehaveResult.Success:
                Reset28(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset28(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref28 if it ran.
    /// </summary>
    private void Reset28(Behave.Runtime.Tree sender) {
        if ((this.rst28 == false)) {
            return ;
        }
        this.ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst28 = false;
    }
    
    private bool init29 = true;
    
    private bool rst29 = false;
    
    /// <summary>
    /// Decorator node for id 44 with float 6 over reference node 30. Failure from 44 completes
    /// sequence 23 with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender) {
        this.rst29 = true;
        SetActiveComponent(29);
        BehaveResult r29 = sender.TickAgent(44, init29, sender, string.Empty, 6f);
        sender.LastTickedDecorator = 44;
        switch (r29) {
            case BehaveResult.Success:
                switch (Tick30(sender)) {
                    case BehaveResult.Success:
                        Reset29(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset29(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init29 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset29(sender);
                return BehaveResult.Success;
            default:
                switch (Tick30(sender)) {
                    case BehaveResult.Success:
                        Reset30(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset30(sender);
                        break;
                }
                this.init29 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 44 with float 6 and then reference node 30.
    /// </summary>
    private void Reset29(Behave.Runtime.Tree sender) {
        if ((this.rst29 == false)) {
            return ;
        }
        this.init29 = true;
        sender.ResetAgent(44, sender, string.Empty, 6f);
        Reset30(sender);
        this.rst29 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 30.
    /// </summary>
    private Behave.Runtime.Tree ref30 = new BTBehaviourLibraryPetsT92();
    
    private bool rst30 = false;
    
    /// <summary>
    /// Ticks ref30 with the sender's agent and data. It follows the same result handling as the
    /// other reference nodes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender) {
        this.rst30 = true;
        SetActiveComponent(30);
        BehaveResult r30 = ref30.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r30) {
            case BehaveResult.Success:
                Reset30(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset30(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref30 if node 30 ran since its last reset.
    /// </summary>
    private void Reset30(Behave.Runtime.Tree sender) {
        if ((this.rst30 == false)) {
            return ;
        }
        this.ref30.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst30 = false;
    }
    
    private bool init31 = true;
    
    private bool rst31 = false;
    
    /// <summary>
    /// Decorator node for id 40 with float 0.1 over reference node 32. It is the second step of
    /// sequence 21, after the branch guarded by id 38.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender) {
        this.rst31 = true;
        SetActiveComponent(31);
        BehaveResult r31 = sender.TickAgent(40, init31, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 40;
        switch (r31) {
            case BehaveResult.Success:
                switch (Tick32(sender)) {
                    case BehaveResult.Success:
                        Reset31(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset31(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init31 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset31(sender);
                return BehaveResult.Success;
            default:
                switch (Tick32(sender)) {
                    case BehaveResult.Success:
                        Reset32(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset32(sender);
                        break;
                }
                this.init31 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 40 with float 0.1 and then reference node 32.
    /// </summary>
    private void Reset31(Behave.Runtime.Tree sender) {
        if ((this.rst31 == false)) {
            return ;
        }
        this.init31 = true;
        sender.ResetAgent(40, sender, string.Empty, 0.1f);
        Reset32(sender);
        this.rst31 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 32.
    /// </summary>
    private Behave.Runtime.Tree ref32 = new BTBehaviourLibraryPetsT97();
    
    private bool rst32 = false;
    
    /// <summary>
    /// Ticks ref32. A Running result keeps rst32 set so the parent's reset can abort it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender) {
        this.rst32 = true;
        SetActiveComponent(32);
        BehaveResult r32 = ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r32) {
            case BehaveResult.Success:
                Reset32(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset32(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref32 if node 32 ran.
    /// </summary>
    private void Reset32(Behave.Runtime.Tree sender) {
        if ((this.rst32 == false)) {
            return ;
        }
        this.ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst32 = false;
    }
    
    private int idx33 = 0;
    
    private bool rst33 = false;
    
    /// <summary>
    /// Sequence over node 34 (decorator 45 over ref35) and node 36, a reference node with no
    /// decorator. It runs whenever node 16 succeeds, including when decorator 39 fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender) {
        this.rst33 = true;
        SetActiveComponent(33);
        BehaveResult r_idx33;
        // Sequence
        switch (idx33) {
            case 0:
                r_idx33 = Tick34(sender);
                break;
            case 1:
                r_idx33 = Tick36(sender);
                break;
            default:
                Reset33(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx33) {
            case BehaveResult.Success:
                this.idx33 = (this.idx33 + 1);
                if ((this.idx33 >= 2)) {
                    Reset33(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset33(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 34 and node 36.
    /// </summary>
    private void Reset33(Behave.Runtime.Tree sender) {
        if ((this.rst33 == false)) {
            return ;
        }
        this.idx33 = 0;
        Reset34(sender);
        Reset36(sender);
        this.rst33 = false;
    }
    
    private bool init34 = true;
    
    private bool rst34 = false;
    
    /// <summary>
    /// Decorator node for id 45 with float 0 over reference node 35. It uses the same id and
    /// parameters as node 18, so the forwards cannot tell the two nodes apart by these values.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender) {
        this.rst34 = true;
        SetActiveComponent(34);
        BehaveResult r34 = sender.TickAgent(45, init34, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch (r34) {
            case BehaveResult.Success:
                switch (Tick35(sender)) {
                    case BehaveResult.Success:
                        Reset34(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset34(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init34 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset34(sender);
                return BehaveResult.Success;
            default:
                switch (Tick35(sender)) {
                    case BehaveResult.Success:
                        Reset35(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset35(sender);
                        break;
                }
                this.init34 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 45 and then reference node 35.
    /// </summary>
    private void Reset34(Behave.Runtime.Tree sender) {
        if ((this.rst34 == false)) {
            return ;
        }
        this.init34 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset35(sender);
        this.rst34 = false;
    }
    
    /// <summary>
    /// A BTBehaviourLibraryPetsT95 object distinct from ref19.
    /// </summary>
    private Behave.Runtime.Tree ref35 = new BTBehaviourLibraryPetsT95();
    
    private bool rst35 = false;
    
    /// <summary>
    /// Ticks ref35 with the sender's agent and data.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender) {
        this.rst35 = true;
        SetActiveComponent(35);
        BehaveResult r35 = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r35) {
            case BehaveResult.Success:
                Reset35(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset35(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref35 if node 35 ran.
    /// </summary>
    private void Reset35(Behave.Runtime.Tree sender) {
        if ((this.rst35 == false)) {
            return ;
        }
        this.ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst35 = false;
    }
    
    /// <summary>
    /// A BTBehaviourLibraryPetsT102 object distinct from ref13.
    /// </summary>
    private Behave.Runtime.Tree ref36 = new BTBehaviourLibraryPetsT102();
    
    private bool rst36 = false;
    
    /// <summary>
    /// Ticks ref36, the undecorated last step of sequence 33. Its Success completes sequence 33 and
    /// therefore sequence 15.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender) {
        this.rst36 = true;
        SetActiveComponent(36);
        BehaveResult r36 = ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r36) {
            case BehaveResult.Success:
                Reset36(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset36(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref36 if node 36 ran.
    /// </summary>
    private void Reset36(Behave.Runtime.Tree sender) {
        if ((this.rst36 == false)) {
            return ;
        }
        this.ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst36 = false;
    }
    
    private bool init37 = true;
    
    private bool rst37 = false;
    
    /// <summary>
    /// Decorator node for id 42 with float 20 over sequence 38. It is the second step of sequence
    /// 2, reached on the tick after node 3 reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick37(Behave.Runtime.Tree sender) {
        this.rst37 = true;
        SetActiveComponent(37);
        BehaveResult r37 = sender.TickAgent(42, init37, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 42;
        switch (r37) {
            case BehaveResult.Success:
                switch (Tick38(sender)) {
                    case BehaveResult.Success:
                        Reset37(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset37(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init37 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset37(sender);
                return BehaveResult.Success;
            default:
                switch (Tick38(sender)) {
                    case BehaveResult.Success:
                        Reset38(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset38(sender);
                        break;
                }
                this.init37 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 42 with float 20 and then sequence 38.
    /// </summary>
    private void Reset37(Behave.Runtime.Tree sender) {
        if ((this.rst37 == false)) {
            return ;
        }
        this.init37 = true;
        sender.ResetAgent(42, sender, string.Empty, 20f);
        Reset38(sender);
        this.rst37 = false;
    }
    
    private int idx38 = 0;
    
    private bool rst38 = false;
    
    /// <summary>
    /// Sequence over node 39 (decorator 41 at 30, over ref40) and node 41, a reference node with no
    /// decorator.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick38(Behave.Runtime.Tree sender) {
        this.rst38 = true;
        SetActiveComponent(38);
        BehaveResult r_idx38;
        // Sequence
        switch (idx38) {
            case 0:
                r_idx38 = Tick39(sender);
                break;
            case 1:
                r_idx38 = Tick41(sender);
                break;
            default:
                Reset38(sender);
                // Done Succeeded
                return BehaveResult.Success;
        }
        switch (r_idx38) {
            case BehaveResult.Success:
                this.idx38 = (this.idx38 + 1);
                if ((this.idx38 >= 2)) {
                    Reset38(sender);
                    return BehaveResult.Success;
                }
                // Unfinished
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // Done Failed
                Reset38(sender);
                return BehaveResult.Failure;
            default:
                // return running
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets node 39 and node 41.
    /// </summary>
    private void Reset38(Behave.Runtime.Tree sender) {
        if ((this.rst38 == false)) {
            return ;
        }
        this.idx38 = 0;
        Reset39(sender);
        Reset41(sender);
        this.rst38 = false;
    }
    
    private bool init39 = true;
    
    private bool rst39 = false;
    
    /// <summary>
    /// Decorator node for id 41 with float 30 over reference node 40. It is the third float used
    /// with id 41, after 20 in node 3 and 6 in node 7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick39(Behave.Runtime.Tree sender) {
        this.rst39 = true;
        SetActiveComponent(39);
        BehaveResult r39 = sender.TickAgent(41, init39, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 41;
        switch (r39) {
            case BehaveResult.Success:
                switch (Tick40(sender)) {
                    case BehaveResult.Success:
                        Reset39(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset39(sender);
                        return BehaveResult.Failure;
                    default:
                        this.init39 = false;
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset39(sender);
                return BehaveResult.Success;
            default:
                switch (Tick40(sender)) {
                    case BehaveResult.Success:
                        Reset40(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset40(sender);
                        break;
                }
                this.init39 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets decorator 41 with float 30 and then reference node 40.
    /// </summary>
    private void Reset39(Behave.Runtime.Tree sender) {
        if ((this.rst39 == false)) {
            return ;
        }
        this.init39 = true;
        sender.ResetAgent(41, sender, string.Empty, 30f);
        Reset40(sender);
        this.rst39 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 40.
    /// </summary>
    private Behave.Runtime.Tree ref40 = new BTBehaviourLibraryPetsT98();
    
    private bool rst40 = false;
    
    /// <summary>
    /// Ticks ref40 with the sender's agent and data.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick40(Behave.Runtime.Tree sender) {
        this.rst40 = true;
        SetActiveComponent(40);
        BehaveResult r40 = ref40.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r40) {
            case BehaveResult.Success:
                Reset40(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset40(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref40 if node 40 ran.
    /// </summary>
    private void Reset40(Behave.Runtime.Tree sender) {
        if ((this.rst40 == false)) {
            return ;
        }
        this.ref40.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst40 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 41, the last step of sequence 38.
    /// </summary>
    private Behave.Runtime.Tree ref41 = new BTBehaviourLibraryPetsT101();
    
    private bool rst41 = false;
    
    /// <summary>
    /// Ticks ref41. A Failure here fails sequence 38 and, through decorator 42 when it succeeded,
    /// sequence 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick41(Behave.Runtime.Tree sender) {
        this.rst41 = true;
        SetActiveComponent(41);
        BehaveResult r41 = ref41.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r41) {
            case BehaveResult.Success:
                Reset41(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset41(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref41 if node 41 ran.
    /// </summary>
    private void Reset41(Behave.Runtime.Tree sender) {
        if ((this.rst41 == false)) {
            return ;
        }
        this.ref41.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst41 = false;
    }
    
    /// <summary>
    /// The tree run by reference node 42, the second step of the root sequence.
    /// </summary>
    private Behave.Runtime.Tree ref42 = new BTBehaviourLibraryPetsT96();
    
    private bool rst42 = false;
    
    /// <summary>
    /// Ticks ref42. It runs only after node 1 has reported Success, for example when decorator 36
    /// fails, and its Success or Failure ends the whole root pass.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick42(Behave.Runtime.Tree sender) {
        this.rst42 = true;
        SetActiveComponent(42);
        BehaveResult r42 = ref42.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r42) {
            case BehaveResult.Success:
                Reset42(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset42(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref42 only if node 42 ran since the last reset. It is the last step of Reset0, so a
    /// root reset leaves this subtree until after the decorator 36 branch has been reset.
    /// </summary>
    private void Reset42(Behave.Runtime.Tree sender) {
        if ((this.rst42 == false)) {
            return ;
        }
        this.ref42.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst42 = false;
    }
}
