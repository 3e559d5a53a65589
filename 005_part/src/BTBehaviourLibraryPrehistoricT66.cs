/*
 * Runs a fixed behaviour tree for one agent and advances it by one step per Tick call. Named
 * actions and decorators are dispatched by numeric id to registered delegates, falling back to the
 * agent's own Tick and Reset. Tick sets the active agent and data, then walks the private
 * Tick0…Tick10 chain. Sequences keep their position in idxN fields between calls, decorators are
 * evaluated through sender.TickAgent, and ref6, ref8, ref9 and ref10 are nested trees ticked and
 * reset in place. Each node's rstN flag records whether it has run since its last reset, so ResetN
 * cascades downward but skips nodes that are already clean. A Reset asked for during a Tick is
 * held until the tick has unwound.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT66 : Tree {
    /// <summary>
    /// Number of the private TickN method entered most recently, written by SetActiveComponent; it
    /// is -1 until the first tick and is not cleared when a tick ends.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent, readable through ActiveID while a forward
    /// runs; both methods set it back to -1 before returning.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Agent and data passed to Tick or Reset; they are non-null only while one of those calls is
    /// on the stack and are cleared as each call finishes.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Nested tree behind the current component; non-null only when the active component is 6, 8, 9
    /// or 10.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was assigned last, since both
    /// setters overwrite it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running Tick0; Reset checks it to avoid tearing down node state
    /// mid-walk.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick checks it after the walk and performs the reset
    /// then.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Last init flag given to TickAgent, exposed through TickInit; it keeps that value after the
    /// call returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// While true, the decorator at node 1 is dispatched with init set, so its init forward runs on
    /// the next tick. It is cleared when node 1 returns Running and set back to true by Reset1;
    /// init3, init5 and init7 work the same way for nodes 3, 5 and 7.
    /// </summary>
    private bool init1 = true;
    private bool init3 = true;
    private bool init5 = true;
    /// <summary>
    /// Nested trees ticked by nodes 6, 8, 9 and 10. ref6 and ref9 are separate instances of one
    /// type, so each keeps its own running state.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT69 ref6 = new BTBehaviourLibraryPrehistoricT69();
    private bool init7 = true;
    private BTBehaviourLibraryPrehistoricT67 ref8 = new BTBehaviourLibraryPrehistoricT67();
    private BTBehaviourLibraryPrehistoricT69 ref9 = new BTBehaviourLibraryPrehistoricT69();
    private BTBehaviourLibraryPrehistoricT54 ref10 = new BTBehaviourLibraryPrehistoricT54();
    /// <summary>
    /// Each dispatchable id has three delegate slots. AIF/DIF is called only on init ticks and can
    /// veto with Failure, ATF/DTF performs the tick, and ARF/DRF performs the reset. A null slot
    /// makes TickAgent and ResetAgent fall back to sender.ActiveAgent.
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
    /// <summary>
    /// Core.Init runs before base.Init(agent). With reflectAgent true, ReflectForwards(agent) then
    /// fills the forward slots from the agent object.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT66(IAgent agent, bool reflectAgent) {
        Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT66(IAgent agent) : this(agent, true) {
    }

    /// <summary>
    /// Calls neither base.Init nor ReflectForwards, so every forward slot starts null until the
    /// SetXForward methods or ReflectForwards fill it.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT66() {
        Core.Init();
    }

    public override System.Type LibraryActions {
        get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
    }

    public override bool TickActive {
        get { return this.tickActive; }
    }

    /// <summary>
    /// The setter casts any int to ContextType without a range check; Reset puts it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext {
        get { return (int)this.activeContext; }
        set { this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
    }

    public override float Frequency {
        get { return 3; }
    }

    public override int ActiveID {
        get { return this.activeID; }
    }

    public override string ActiveStringParameter {
        get { return this.activeStringParameter; }
    }

    public override float ActiveFloatParameter {
        get { return this.activeFloatParameter; }
    }

    public override IAgent ActiveAgent {
        get { return this.activeAgent; }
    }

    public override object ActiveData {
        get { return this.activeData; }
    }

    public override int LastTicked {
        get { return this.lastTicked; }
    }

    /// <summary>
    /// Assigning an action also overwrites lastTicked. For example, setting 2 makes both
    /// LastTickedAction and LastTicked read 2.
    /// </summary>
    public override int LastTickedAction {
        get { return (int)this.lastTickedAction; }
        set {
            this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
            this.lastTicked = (int)this.lastTickedAction;
        }
    }

    /// <summary>
    /// Same pattern as LastTickedAction. Tick1 sets this to 31 after each decorator call, so
    /// LastTicked then reads 31.
    /// </summary>
    public override int LastTickedDecorator {
        get { return (int)this.lastTickedDecorator; }
        set {
            this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
            this.lastTicked = (int)this.lastTickedDecorator;
        }
    }

    public override float LastTickTime {
        get { return this.lastTickTime; }
    }

    public override string Name {
        get { return "PREHISTORIC/TRexBehaviour"; }
    }

    public override string ToString() {
        return this.Name;
    }

    /// <summary>
    /// Records which node is running and, for the four nodes that wrap a nested tree, exposes that
    /// tree through ActiveReferenceTree. Ids 0–5 and 7 clear it to null.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        switch (id) {
            case 6:
                this.activeReferenceTree = ref6;
                break;
            case 8:
                this.activeReferenceTree = ref8;
                break;
            case 9:
                this.activeReferenceTree = ref9;
                break;
            case 10:
                this.activeReferenceTree = ref10;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
    }

    public override int ActiveComponent {
        get { return this.activeComponent; }
    }

    public override bool TickInit {
        get { return this.init; }
    }

    public override Tree ActiveReferenceTree {
        get { return this.activeReferenceTree; }
    }

    public override int DataSize {
        get { return 869; }
    }

    public override bool DebugAvailable {
        get { return false; }
    }

    public override byte[] AssetData {
        get { return null; }
    }

    /// <summary>
    /// Always reports true; the setter discards the value it is given.
    /// </summary>
    public override bool Plugged {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Brackets one step of the tree. Agent, data and the time are stored first, then Tick0 walks
    /// the nodes, then the agent and data are cleared. A reset requested during the walk runs only
    /// after tickActive is false again, so it is not skipped by Reset's guard.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        // sender, not this, is handed down. Every node dispatches decorators and reads ActiveAgent
        // and ActiveData through it.
        BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // Reset gets the original agent and data again because the fields were just cleared.
        if (this.resetRequest) {
            this.Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Called during a tick, this only flags the request and returns; Tick performs it afterwards.
    /// Otherwise it unwinds any nodes that have run through Reset0 and sets the last-ticked action,
    /// decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (this.tickActive) {
            this.resetRequest = true;
            return;
        }

        // The flag is cleared first, so the deferred call from Tick does not loop.
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Reset0 does nothing if the root has not run since its last reset. For example, after a
        // tick that already returned Success, only the field cleanup below has any effect.
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// Runs the action or decorator with this id for a calling node. On init it calls the init
    /// forward first, and Failure there ends the call with Failure without ticking. It then calls
    /// the tick forward, or sender.ActiveAgent.Tick when that slot is null. An unknown id is logged
    /// and fails. The id and parameters are visible through ActiveID, ActiveStringParameter and
    /// ActiveFloatParameter only for the length of the call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        // Overwritten on every path through the switch; Success is only the starting value.
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // There are 16 known ids, and each case follows the same init-then-tick pattern with its
        // own delegates.
        switch (id) {
            // Id 15, paired with "NotifyDeathAction" in ReflectForwards.
            case 15: {
                if (init) {
                    if (this.AIFNotifyDeath != null) {
                        BehaveResult status = this.AIFNotifyDeath(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            // This break leaves the whole switch, so an init veto skips both the
                            // tick forward and the agent fallback.
                            break;
                        }
                    }
                }

                if (this.ATFNotifyDeath != null) {
                    result = this.ATFNotifyDeath(sender);
                } else {
                    // Fallback when no tick forward is registered; the agent's own Tick decides
                    // the result.
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 17: {
                if (init) {
                    if (this.AIFSeekTarget != null) {
                        BehaveResult status = this.AIFSeekTarget(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFSeekTarget != null) {
                    result = this.ATFSeekTarget(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 9: {
                if (init) {
                    if (this.AIFEvadeTarget != null) {
                        BehaveResult status = this.AIFEvadeTarget(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFEvadeTarget != null) {
                    result = this.ATFEvadeTarget(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 6: {
                if (init) {
                    if (this.AIFDieEffect != null) {
                        BehaveResult status = this.AIFDieEffect(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFDieEffect != null) {
                    result = this.ATFDieEffect(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 1: {
                if (init) {
                    if (this.AIFAdjustExperience != null) {
                        BehaveResult status = this.AIFAdjustExperience(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFAdjustExperience != null) {
                    result = this.ATFAdjustExperience(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 5: {
                if (init) {
                    if (this.AIFDestroy != null) {
                        BehaveResult status = this.AIFDestroy(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFDestroy != null) {
                    result = this.ATFDestroy(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 2: {
                if (init) {
                    if (this.AIFAttack != null) {
                        BehaveResult status = this.AIFAttack(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFAttack != null) {
                    result = this.ATFAttack(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 20: {
                if (init) {
                    if (this.AIFStop != null) {
                        BehaveResult status = this.AIFStop(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFStop != null) {
                    result = this.ATFStop(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 19: {
                if (init) {
                    if (this.AIFStartAnimation != null) {
                        BehaveResult status = this.AIFStartAnimation(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFStartAnimation != null) {
                    result = this.ATFStartAnimation(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 22: {
                if (init) {
                    if (this.AIFWait != null) {
                        BehaveResult status = this.AIFWait(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFWait != null) {
                    result = this.ATFWait(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 23: {
                if (init) {
                    if (this.AIFWalkRandomDir != null) {
                        BehaveResult status = this.AIFWalkRandomDir(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.ATFWalkRandomDir != null) {
                    result = this.ATFWalkRandomDir(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            // Ids 25, 31, 33, 36 and 35 are the decorators listed in ReflectForwards; nodes 1, 3,
            // 5 and 7 dispatch 31, 33, 36 and 35.
            case 25: {
                if (init) {
                    if (this.DIFDuration != null) {
                        BehaveResult status = this.DIFDuration(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.DTFDuration != null) {
                    result = this.DTFDuration(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 31: {
                if (init) {
                    if (this.DIFWhileAlive != null) {
                        BehaveResult status = this.DIFWhileAlive(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.DTFWhileAlive != null) {
                    result = this.DTFWhileAlive(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 33: {
                if (init) {
                    if (this.DIFWhileNotCreative != null) {
                        BehaveResult status = this.DIFWhileNotCreative(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.DTFWhileNotCreative != null) {
                    result = this.DTFWhileNotCreative(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 36: {
                if (init) {
                    if (this.DIFWhileTargetNotInRange != null) {
                        BehaveResult status = this.DIFWhileTargetNotInRange(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.DTFWhileTargetNotInRange != null) {
                    result = this.DTFWhileTargetNotInRange(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            case 35: {
                if (init) {
                    if (this.DIFWhileTargetInRange != null) {
                        BehaveResult status = this.DIFWhileTargetInRange(sender);
                        if (status == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (this.DTFWhileTargetInRange != null) {
                    result = this.DTFWhileTargetInRange(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            }

            // Any id outside the 16 cases is logged and returns Failure. The calling decorator
            // node then treats it like a false condition.
            default: {
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
        }

        // Cleanup also runs after an init veto, because the break above lands here.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets the action or decorator with this id. A registered reset forward handles the id and
    /// the method returns at once. With no forward, or an id matching no case, control falls
    /// through to sender.ActiveAgent.Reset, and unknown ids are not logged here.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id) {
            case 15: {
                // On this early-return path only activeID is put back to -1.
                if (this.ARFNotifyDeath != null) {
                    this.ARFNotifyDeath(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 17: {
                if (this.ARFSeekTarget != null) {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 9: {
                if (this.ARFEvadeTarget != null) {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 6: {
                if (this.ARFDieEffect != null) {
                    this.ARFDieEffect(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 1: {
                if (this.ARFAdjustExperience != null) {
                    this.ARFAdjustExperience(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 5: {
                if (this.ARFDestroy != null) {
                    this.ARFDestroy(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 2: {
                if (this.ARFAttack != null) {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 20: {
                if (this.ARFStop != null) {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 19: {
                if (this.ARFStartAnimation != null) {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 22: {
                if (this.ARFWait != null) {
                    this.ARFWait(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 23: {
                if (this.ARFWalkRandomDir != null) {
                    this.ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 25: {
                if (this.DRFDuration != null) {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 31: {
                if (this.DRFWhileAlive != null) {
                    this.DRFWhileAlive(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 33: {
                if (this.DRFWhileNotCreative != null) {
                    this.DRFWhileNotCreative(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 36: {
                if (this.DRFWhileTargetNotInRange != null) {
                    this.DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }

            case 35: {
                if (this.DRFWhileTargetInRange != null) {
                    this.DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            }
        }

        // Reached when the id's reset slot is null or the id matched no case.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores an init forward for one id and reports whether the id is known. An unknown id stores
    /// nothing and returns false, and passing null clears the slot.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
            case 15: {
                this.AIFNotifyDeath = init;
                return true;
            }

            case 17: {
                this.AIFSeekTarget = init;
                return true;
            }

            case 9: {
                this.AIFEvadeTarget = init;
                return true;
            }

            case 6: {
                this.AIFDieEffect = init;
                return true;
            }

            case 1: {
                this.AIFAdjustExperience = init;
                return true;
            }

            case 5: {
                this.AIFDestroy = init;
                return true;
            }

            case 2: {
                this.AIFAttack = init;
                return true;
            }

            case 20: {
                this.AIFStop = init;
                return true;
            }

            case 19: {
                this.AIFStartAnimation = init;
                return true;
            }

            case 22: {
                this.AIFWait = init;
                return true;
            }

            case 23: {
                this.AIFWalkRandomDir = init;
                return true;
            }

            case 25: {
                this.DIFDuration = init;
                return true;
            }

            case 31: {
                this.DIFWhileAlive = init;
                return true;
            }

            case 33: {
                this.DIFWhileNotCreative = init;
                return true;
            }

            case 36: {
                this.DIFWhileTargetNotInRange = init;
                return true;
            }

            case 35: {
                this.DIFWhileTargetInRange = init;
                return true;
            }
        }

        // Unknown id: no slot was written.
        return false;
    }

    /// <summary>
    /// Same contract as SetInitForward, for the forward TickAgent calls on every tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
            case 15: {
                this.ATFNotifyDeath = tick;
                return true;
            }

            case 17: {
                this.ATFSeekTarget = tick;
                return true;
            }

            case 9: {
                this.ATFEvadeTarget = tick;
                return true;
            }

            case 6: {
                this.ATFDieEffect = tick;
                return true;
            }

            case 1: {
                this.ATFAdjustExperience = tick;
                return true;
            }

            case 5: {
                this.ATFDestroy = tick;
                return true;
            }

            case 2: {
                this.ATFAttack = tick;
                return true;
            }

            case 20: {
                this.ATFStop = tick;
                return true;
            }

            case 19: {
                this.ATFStartAnimation = tick;
                return true;
            }

            case 22: {
                this.ATFWait = tick;
                return true;
            }

            case 23: {
                this.ATFWalkRandomDir = tick;
                return true;
            }

            case 25: {
                this.DTFDuration = tick;
                return true;
            }

            case 31: {
                this.DTFWhileAlive = tick;
                return true;
            }

            case 33: {
                this.DTFWhileNotCreative = tick;
                return true;
            }

            case 36: {
                this.DTFWhileTargetNotInRange = tick;
                return true;
            }

            case 35: {
                this.DTFWhileTargetInRange = tick;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same contract as SetInitForward, for the forward ResetAgent calls instead of the agent's
    /// Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
            case 15: {
                this.ARFNotifyDeath = reset;
                return true;
            }

            case 17: {
                this.ARFSeekTarget = reset;
                return true;
            }

            case 9: {
                this.ARFEvadeTarget = reset;
                return true;
            }

            case 6: {
                this.ARFDieEffect = reset;
                return true;
            }

            case 1: {
                this.ARFAdjustExperience = reset;
                return true;
            }

            case 5: {
                this.ARFDestroy = reset;
                return true;
            }

            case 2: {
                this.ARFAttack = reset;
                return true;
            }

            case 20: {
                this.ARFStop = reset;
                return true;
            }

            case 19: {
                this.ARFStartAnimation = reset;
                return true;
            }

            case 22: {
                this.ARFWait = reset;
                return true;
            }

            case 23: {
                this.ARFWalkRandomDir = reset;
                return true;
            }

            case 25: {
                this.DRFDuration = reset;
                return true;
            }

            case 31: {
                this.DRFWhileAlive = reset;
                return true;
            }

            case 33: {
                this.DRFWhileNotCreative = reset;
                return true;
            }

            case 36: {
                this.DRFWhileTargetNotInRange = reset;
                return true;
            }

            case 35: {
                this.DRFWhileTargetInRange = reset;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Passes each of the 16 ids with a name string to the three-argument ReflectForwards overload,
    /// so the target object can fill the slots. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            // The eleven action ids come first; their numbers match the cases in TickAgent.
            this.ReflectForwards(target, 20, "StopAction");
            this.ReflectForwards(target, 19, "StartAnimationAction");
            this.ReflectForwards(target, 22, "WaitAction");
            this.ReflectForwards(target, 23, "WalkRandomDirAction");
            this.ReflectForwards(target, 17, "SeekTargetAction");
            this.ReflectForwards(target, 9, "EvadeTargetAction");
            this.ReflectForwards(target, 6, "DieEffectAction");
            this.ReflectForwards(target, 15, "NotifyDeathAction");
            this.ReflectForwards(target, 1, "AdjustExperienceAction");
            this.ReflectForwards(target, 5, "DestroyAction");
            this.ReflectForwards(target, 2, "AttackAction");

            // The five decorator ids follow.
            this.ReflectForwards(target, 25, "DurationDecorator");
            this.ReflectForwards(target, 31, "WhileAliveDecorator");
            this.ReflectForwards(target, 33, "WhileNotCreativeDecorator");
            this.ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
            this.ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
        }
    }

    /// <summary>
    /// Hands all 48 forward slots by reference, with the target, to Resources.ClearDelegate, so
    /// that helper can rewrite each field in place.
    /// </summary>
    public override void ResetForwards(object target) {
        Resources.ClearDelegate(ref AIFStop, target);
        Resources.ClearDelegate(ref ATFStop, target);
        Resources.ClearDelegate(ref ARFStop, target);
        Resources.ClearDelegate(ref AIFStartAnimation, target);
        Resources.ClearDelegate(ref ATFStartAnimation, target);
        Resources.ClearDelegate(ref ARFStartAnimation, target);
        Resources.ClearDelegate(ref AIFWait, target);
        Resources.ClearDelegate(ref ATFWait, target);
        Resources.ClearDelegate(ref ARFWait, target);
        Resources.ClearDelegate(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate(ref AIFSeekTarget, target);
        Resources.ClearDelegate(ref ATFSeekTarget, target);
        Resources.ClearDelegate(ref ARFSeekTarget, target);
        Resources.ClearDelegate(ref AIFEvadeTarget, target);
        Resources.ClearDelegate(ref ATFEvadeTarget, target);
        Resources.ClearDelegate(ref ARFEvadeTarget, target);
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
        Resources.ClearDelegate(ref AIFAttack, target);
        Resources.ClearDelegate(ref ATFAttack, target);
        Resources.ClearDelegate(ref ARFAttack, target);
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
    }

    /// <summary>
    /// idx0 is the root sequence's position, where 0 means node 1 and 1 means node 10. rst0 records
    /// whether the root has run since its last Reset0.
    /// </summary>
    private int idx0;
    private bool rst0;

    /// <summary>
    /// Root sequence over node 1 and then node 10, advancing at most one child per tick. For
    /// example: idx0 is 0, node 1 succeeds, idx0 becomes 1 and the result is Running. On the next
    /// tick node 10 succeeds, idx0 becomes 2, Reset0 sets it back to 0 and the result is Success. A
    /// Failure from either child resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        // Set before anything else, so a Reset0 call further down this method is not skipped by
        // its guard.
        this.rst0 = true;
        this.SetActiveComponent(0);
        switch (this.idx0) {
            case 0: {
                BehaveResult bhvr = this.Tick1(sender);
                switch (bhvr) {
                    case BehaveResult.Success: {
                        this.idx0++;
                        if (this.idx0 >= 2) {
                            this.Reset0(sender);
                            return BehaveResult.Success;
                        }

                        // A child succeeded but one remains, so the sequence reports Running and
                        // the next child starts on the next tick.
                        return BehaveResult.Running;
                    }

                    case BehaveResult.Failure: {
                        this.Reset0(sender);
                        return BehaveResult.Failure;
                    }

                    // Child still Running: idx0 is kept, so the same child resumes next tick.
                    default: {
                        return BehaveResult.Running;
                    }
                }
            }

            case 1: {
                BehaveResult bhvr = this.Tick10(sender);
                switch (bhvr) {
                    case BehaveResult.Success: {
                        this.idx0++;
                        if (this.idx0 >= 2) {
                            this.Reset0(sender);
                            return BehaveResult.Success;
                        }

                        return BehaveResult.Running;
                    }

                    case BehaveResult.Failure: {
                        this.Reset0(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        return BehaveResult.Running;
                    }
                }
            }

            // Reached only when idx0 is neither 0 nor 1; it resets the sequence and reports
            // Success.
            default: {
                this.Reset0(sender);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Puts the root back to its first child and resets both children. Each child's own rst guard
    /// makes this cheap. For example, after node 1 succeeded it has already run Reset1 and cleared
    /// rst1, so the Reset1 call here returns at once.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!this.rst0) {
            return;
        }

        // idx0 goes back to 0 before the children reset, so the sequence restarts from node 1 on
        // its next tick.
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset10(sender);
        this.rst0 = false;
    }

    /// <summary>
    /// Decorator node for id 31 over node 2. Success from the decorator runs node 2 and passes its
    /// final result up. Failure ends this branch as Success, so the root moves on to node 10.
    /// Running keeps ticking node 2, restarting it each time it finishes, and reports Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // init1 is true on the first tick after a reset, so TickAgent runs the init forward for id
        // 31 only then.
        BehaveResult bhvr = sender.TickAgent(31, this.init1, sender, string.Empty, 0);
        // Recorded on sender after the call returns, so LastTicked shows 31 when node 1 is done.
        sender.LastTickedDecorator = 31;
        switch (bhvr) {
            case BehaveResult.Success: {
                BehaveResult result = this.Tick2(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset1(sender);
                        return BehaveResult.Success;
                    }

                    case BehaveResult.Failure: {
                        this.Reset1(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        this.init1 = false;
                        return BehaveResult.Running;
                    }
                }
            }

            // A failing decorator counts as Success for the parent. For example, the root sequence
            // then advances idx0 to 1 and runs node 10 next tick.
            case BehaveResult.Failure: {
                this.Reset1(sender);
                return BehaveResult.Success;
            }

            // The decorator is still Running. When node 2 finishes, only node 2 is reset so it
            // starts over next tick, and the decorator itself keeps its state.
            default: {
                BehaveResult result = this.Tick2(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset2(sender);
                        break;
                    }

                    case BehaveResult.Failure: {
                        this.Reset2(sender);
                        break;
                    }
                }

                // Set false so the next tick calls the decorator without init.
                this.init1 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Restores init1, so the next tick re-inits id 31, resets the decorator through
    /// sender.ResetAgent and resets node 2. It is skipped when node 1 has not run since the last
    /// reset.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!this.rst1) {
            return;
        }

        this.init1 = true;
        sender.ResetAgent(31, sender, string.Empty, 0);
        this.Reset2(sender);
        this.rst1 = false;
    }

    /// <summary>
    /// Position and reset flag for the sequence at node 2, where index 0 is node 3 and index 1 is
    /// node 9.
    /// </summary>
    private int idx2;
    private bool rst2;

    /// <summary>
    /// Sequence over node 3 and then node 9, with the same one-child-per-tick stepping as Tick0. A
    /// Failure from either child resets it and fails, which node 1 passes up as Failure.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        this.rst2 = true;
        this.SetActiveComponent(2);
        switch (this.idx2) {
            case 0: {
                BehaveResult bhvr = this.Tick3(sender);
                switch (bhvr) {
                    // For example: node 3 succeeds, idx2 becomes 1 and the result is Running; node
                    // 9 runs on the following tick.
                    case BehaveResult.Success: {
                        this.idx2++;
                        if (this.idx2 >= 2) {
                            this.Reset2(sender);
                            return BehaveResult.Success;
                        }

                        return BehaveResult.Running;
                    }

                    case BehaveResult.Failure: {
                        this.Reset2(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        return BehaveResult.Running;
                    }
                }
            }

            case 1: {
                BehaveResult bhvr = this.Tick9(sender);
                switch (bhvr) {
                    case BehaveResult.Success: {
                        this.idx2++;
                        if (this.idx2 >= 2) {
                            this.Reset2(sender);
                            return BehaveResult.Success;
                        }

                        return BehaveResult.Running;
                    }

                    case BehaveResult.Failure: {
                        this.Reset2(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        return BehaveResult.Running;
                    }
                }
            }

            // Any idx2 other than 0 or 1 resets this sequence and reports Success.
            default: {
                this.Reset2(sender);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Restarts the sequence at node 3 and resets nodes 3 and 9; it returns at once if node 2 has
    /// not run since its last reset.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!this.rst2) {
            return;
        }

        this.idx2 = 0;
        this.Reset3(sender);
        this.Reset9(sender);
        this.rst2 = false;
    }

    /// <summary>
    /// Decorator node for id 33 over node 4, with the same outcome rules as Tick1. If id 33 fails,
    /// node 3 reports Success, so node 2 moves on to node 9 without running node 4.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        this.rst3 = true;
        this.SetActiveComponent(3);
        // init3 decides whether the init forward for id 33 runs on this call.
        BehaveResult bhvr = sender.TickAgent(33, this.init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 33;
        switch (bhvr) {
            case BehaveResult.Success: {
                BehaveResult result = this.Tick4(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset3(sender);
                        return BehaveResult.Success;
                    }

                    case BehaveResult.Failure: {
                        this.Reset3(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        this.init3 = false;
                        return BehaveResult.Running;
                    }
                }
            }

            // A false condition is reported upward as Success.
            case BehaveResult.Failure: {
                this.Reset3(sender);
                return BehaveResult.Success;
            }

            // The decorator is still Running: node 4 is ticked and restarted each time it finishes
            // until the decorator settles.
            default: {
                BehaveResult result = this.Tick4(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset4(sender);
                        break;
                    }

                    case BehaveResult.Failure: {
                        this.Reset4(sender);
                        break;
                    }
                }

                this.init3 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Restores init3, resets the decorator for id 33 through sender.ResetAgent and resets node 4;
    /// it returns at once if node 3 has not run.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!this.rst3) {
            return;
        }

        this.init3 = true;
        sender.ResetAgent(33, sender, string.Empty, 0);
        this.Reset4(sender);
        this.rst3 = false;
    }

    /// <summary>
    /// Position and reset flag for the sequence at node 4, where index 0 is node 5 and index 1 is
    /// node 7.
    /// </summary>
    private int idx4;
    private bool rst4;

    /// <summary>
    /// Sequence over node 5 and then node 7, one child per tick. Both children are decorator nodes,
    /// so a child whose condition fails still counts as Success and the sequence moves past it.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        this.rst4 = true;
        this.SetActiveComponent(4);
        switch (this.idx4) {
            case 0: {
                BehaveResult bhvr = this.Tick5(sender);
                switch (bhvr) {
                    // For example: node 5's decorator fails, Tick5 returns Success, idx4 becomes 1
                    // and the result is Running; node 7 runs next tick.
                    case BehaveResult.Success: {
                        this.idx4++;
                        if (this.idx4 >= 2) {
                            this.Reset4(sender);
                            return BehaveResult.Success;
                        }

                        return BehaveResult.Running;
                    }

                    case BehaveResult.Failure: {
                        this.Reset4(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        return BehaveResult.Running;
                    }
                }
            }

            case 1: {
                BehaveResult bhvr = this.Tick7(sender);
                switch (bhvr) {
                    case BehaveResult.Success: {
                        this.idx4++;
                        if (this.idx4 >= 2) {
                            this.Reset4(sender);
                            return BehaveResult.Success;
                        }

                        return BehaveResult.Running;
                    }

                    case BehaveResult.Failure: {
                        this.Reset4(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        return BehaveResult.Running;
                    }
                }
            }

            // Any idx4 other than 0 or 1 resets this sequence and reports Success.
            default: {
                this.Reset4(sender);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Restarts the sequence at node 5 and resets nodes 5 and 7; it returns at once if node 4 has
    /// not run.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!this.rst4) {
            return;
        }

        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }

    /// <summary>
    /// Decorator node for id 36 over nested tree node 6, passing 25 as the float parameter. The
    /// forward for id 36 can read it through ActiveFloatParameter during the call.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        this.rst5 = true;
        this.SetActiveComponent(5);
        // The float 25 reaches the forward only through the sender's ActiveFloatParameter, which
        // TickAgent clears when it returns.
        BehaveResult bhvr = sender.TickAgent(36, this.init5, sender, string.Empty, 25);
        sender.LastTickedDecorator = 36;
        switch (bhvr) {
            case BehaveResult.Success: {
                BehaveResult result = this.Tick6(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset5(sender);
                        return BehaveResult.Success;
                    }

                    case BehaveResult.Failure: {
                        this.Reset5(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        this.init5 = false;
                        return BehaveResult.Running;
                    }
                }
            }

            // Failure from id 36 skips node 6 and reports Success, so node 4 moves on to node 7.
            case BehaveResult.Failure: {
                this.Reset5(sender);
                return BehaveResult.Success;
            }

            // The decorator is still Running: node 6 is ticked, and reset whenever it finishes, so
            // the nested tree starts over next tick.
            default: {
                BehaveResult result = this.Tick6(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset6(sender);
                        break;
                    }

                    case BehaveResult.Failure: {
                        this.Reset6(sender);
                        break;
                    }
                }

                this.init5 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets id 36 with the same string and float used when ticking it, then resets the nested
    /// tree at node 6; it returns at once if node 5 has not run.
    /// </summary>
    private void Reset5(Tree sender) {
        if (!this.rst5) {
            return;
        }

        this.init5 = true;
        sender.ResetAgent(36, sender, string.Empty, 25);
        this.Reset6(sender);
        this.rst5 = false;
    }

    /// <summary>
    /// Ticks the nested tree ref6 with the sender's current agent and data. Its Success or Failure
    /// is passed up after resetting it, and Running is passed up with its state kept.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        this.rst6 = true;
        this.SetActiveComponent(6);
        // The nested tree receives sender as its own sender, so its decorators and actions
        // dispatch through the same TickAgent.
        BehaveResult bhvr = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (bhvr) {
            case BehaveResult.Success: {
                this.Reset6(sender);
                return BehaveResult.Success;
            }

            case BehaveResult.Failure: {
                this.Reset6(sender);
                return BehaveResult.Failure;
            }

            default: {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets ref6 only if it ran since the last reset, again using the sender's current agent and
    /// data.
    /// </summary>
    private void Reset6(Tree sender) {
        if (!this.rst6) {
            return;
        }

        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst6 = false;
    }

    /// <summary>
    /// Decorator node for id 35 over nested tree node 8, also passing 25. Its outcome rules match
    /// Tick5, and a failing id 35 reports Success so the sequence at node 4 completes.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        this.rst7 = true;
        this.SetActiveComponent(7);
        BehaveResult bhvr = sender.TickAgent(35, this.init7, sender, string.Empty, 25);
        sender.LastTickedDecorator = 35;
        switch (bhvr) {
            case BehaveResult.Success: {
                BehaveResult result = this.Tick8(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset7(sender);
                        return BehaveResult.Success;
                    }

                    case BehaveResult.Failure: {
                        this.Reset7(sender);
                        return BehaveResult.Failure;
                    }

                    default: {
                        this.init7 = false;
                        return BehaveResult.Running;
                    }
                }
            }

            // Failure from id 35 skips node 8 and reports Success.
            case BehaveResult.Failure: {
                this.Reset7(sender);
                return BehaveResult.Success;
            }

            // The decorator is still Running: node 8 is ticked and restarted each time it
            // finishes.
            default: {
                BehaveResult result = this.Tick8(sender);
                switch (result) {
                    case BehaveResult.Success: {
                        this.Reset8(sender);
                        break;
                    }

                    case BehaveResult.Failure: {
                        this.Reset8(sender);
                        break;
                    }
                }

                this.init7 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Restores init7, resets id 35 with the float 25 and resets node 8; it returns at once if node
    /// 7 has not run.
    /// </summary>
    private void Reset7(Tree sender) {
        if (!this.rst7) {
            return;
        }

        this.init7 = true;
        sender.ResetAgent(35, sender, string.Empty, 25);
        this.Reset8(sender);
        this.rst7 = false;
    }

    /// <summary>
    /// Ticks ref8 with the sender's agent and data and resets it when it finishes, the same as
    /// Tick6.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        this.rst8 = true;
        this.SetActiveComponent(8);
        BehaveResult bhvr = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (bhvr) {
            case BehaveResult.Success: {
                this.Reset8(sender);
                return BehaveResult.Success;
            }

            case BehaveResult.Failure: {
                this.Reset8(sender);
                return BehaveResult.Failure;
            }

            default: {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets ref8 only if it ran since the last reset.
    /// </summary>
    private void Reset8(Tree sender) {
        if (!this.rst8) {
            return;
        }

        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }

    /// <summary>
    /// Second child of the sequence at node 2. It runs ref9, a separate instance of ref6's type, so
    /// it does not share ref6's running state.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        this.rst9 = true;
        this.SetActiveComponent(9);
        BehaveResult bhvr = this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (bhvr) {
            case BehaveResult.Success: {
                this.Reset9(sender);
                return BehaveResult.Success;
            }

            case BehaveResult.Failure: {
                this.Reset9(sender);
                return BehaveResult.Failure;
            }

            default: {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets ref9 only if it ran since the last reset.
    /// </summary>
    private void Reset9(Tree sender) {
        if (!this.rst9) {
            return;
        }

        this.ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst9 = false;
    }

    /// <summary>
    /// Second child of the root sequence, reached only after node 1 reports Success. That includes
    /// the case where the decorator for id 31 failed.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        this.rst10 = true;
        this.SetActiveComponent(10);
        BehaveResult bhvr = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (bhvr) {
            case BehaveResult.Success: {
                this.Reset10(sender);
                return BehaveResult.Success;
            }

            case BehaveResult.Failure: {
                this.Reset10(sender);
                return BehaveResult.Failure;
            }

            default: {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets ref10 only if it ran since the last reset.
    /// </summary>
    private void Reset10(Tree sender) {
        if (!this.rst10) {
            return;
        }

        this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst10 = false;
    }

    /// <summary>
    /// Reset flags for the remaining nodes. Each is set when its TickN starts and cleared when its
    /// ResetN completes, which keeps the ResetN cascades from repeating work.
    /// </summary>
    private bool rst1;

    private bool rst3;

    private bool rst5;

    private bool rst6;

    private bool rst7;

    private bool rst8;

    private bool rst9;

    private bool rst10;
}
