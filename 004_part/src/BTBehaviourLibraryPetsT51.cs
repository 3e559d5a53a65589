/*
 * Runs one fixed behaviour tree for an agent. The tree is a three-step root sequence whose middle
 * step nests decorator-guarded sequences and sub-tree instances held in ref fields. Tick and Reset
 * are the entry points: they set the active agent and data, walk the private TickN/ResetN chain,
 * then clear that state again, deferring any Reset requested during a tick. Each leaf or decorator
 * is evaluated through sender.TickAgent by numeric id, which dispatches to bound init, tick and
 * reset forwards or falls back to the agent itself. Forwards are bound by the Set*Forward methods
 * or by name in ReflectForwards, and unbound in ResetForwards.
 */
using Behave.Runtime;
using Tree = Behave.Runtime.Tree;

/// <summary>
/// Tree subclass whose idx, rst and init fields and ref sub-trees are per instance, so one instance
/// holds the progress of one evaluation between ticks. Two agents ticking the same instance would
/// share and overwrite that progress.
/// </summary>
public class BTBehaviourLibraryPetsT51 : Tree
{
    /// <summary>
    /// Data passed to Tick or Reset, exposed through ActiveData only while that call runs. It is
    /// set back to null afterwards, so reads outside a call see null.
    /// </summary>
    private object activeData;
    /// <summary>
    /// Set by SetActiveComponent to the ref sub-tree of the node being visited, or null when that
    /// node has none. It is not cleared when a tick ends, so it keeps pointing at the last visited
    /// node's sub-tree.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Number of the TickN node most recently entered. It is -1 only until the first tick and keeps
    /// its last value afterwards.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick call. It is not updated by Reset.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
    /// written last, action or decorator.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only between the start and end of Tick. Reset reads it to decide whether to run now or
    /// defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by Reset when it is called during a tick. Tick checks it after the walk and performs the
    /// reset then; Reset clears it when it finally runs.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Id of the action or decorator currently being dispatched by TickAgent or ResetAgent, or -1
    /// outside those calls.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Init flag of the current TickAgent call, exposed through TickInit. It is not cleared when
    /// the call returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// String parameter of the current TickAgent or ResetAgent call. Forwards are invoked with only
    /// the sender, so this field (read through ActiveStringParameter) is how they can see the
    /// parameter.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Float parameter of the current dispatch, such as the 25, 20 or 30 passed by some decorator
    /// nodes. It goes back to 0 after TickAgent.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent passed to Tick or Reset. It is non-null only during those calls, which the agent
    /// fallback in TickAgent and the sub-tree calls depend on.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Context, last action and last decorator all start as Unknown, and Reset puts all three back
    /// to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Forward delegates come in threes per id. The AIF/DIF field runs only on a node's first tick
    /// and can veto it by returning Failure. The ATF/DTF field replaces the agent's own tick, and
    /// the ARF/DRF field replaces the agent's reset. A-prefixed fields serve the ids
    /// ReflectForwards binds to "...Action" names, and D-prefixed fields serve the "...Decorator"
    /// ones. A null field leaves that step to the agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFFacePlayer;
    private TickForward ATFFacePlayer;
    private ResetForward ARFFacePlayer;
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFStopFlying;
    private TickForward ATFStopFlying;
    private ResetForward ARFStopFlying;
    private TickForward AIFDragonSeekPlayer;
    private TickForward ATFDragonSeekPlayer;
    private ResetForward ARFDragonSeekPlayer;
    private TickForward AIFSeekPlayer;
    private TickForward ATFSeekPlayer;
    private ResetForward ARFSeekPlayer;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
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
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFAttackSnowballs;
    private TickForward ATFAttackSnowballs;
    private ResetForward ARFAttackSnowballs;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    /// <summary>
    /// Decorator forwards start here. Decorators use ids 29 to 47 and actions use 1 to 27 from the
    /// same id space, so TickAgent and the setters tell the two apart only by the id value.
    /// </summary>
    private TickForward DIFWhilePlayerInRange;
    private TickForward DTFWhilePlayerInRange;
    private ResetForward DRFWhilePlayerInRange;
    private TickForward DIFWhilePlayerNotInRange;
    private TickForward DTFWhilePlayerNotInRange;
    private ResetForward DRFWhilePlayerNotInRange;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFIfNotFlying;
    private TickForward DTFIfNotFlying;
    private ResetForward DRFIfNotFlying;
    private TickForward DIFIfFlying;
    private TickForward DTFIfFlying;
    private ResetForward DRFIfFlying;
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
    private TickForward DIFIfGrounded;
    private TickForward DTFIfGrounded;
    private ResetForward DRFIfGrounded;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    private TickForward DIFIfPlayerHigh;
    private TickForward DTFIfPlayerHigh;
    private ResetForward DRFIfPlayerHigh;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetIsLoot;
    private TickForward DTFWhileTargetIsLoot;
    private ResetForward DRFWhileTargetIsLoot;
    private TickForward DIFWhileTargetIsMob;
    private TickForward DTFWhileTargetIsMob;
    private ResetForward DRFWhileTargetIsMob;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    /// <summary>
    /// Sub-tree instances, one for each place in this tree that runs a referenced tree. The number
    /// in each name is the component number that SetActiveComponent maps to it. ref7 and ref27
    /// share a type, as do ref15 and ref24, and ref17 and ref26, but each is a separate instance,
    /// so each place keeps its own running state.
    /// </summary>
    private BTBehaviourLibraryPetsT66 ref7 = new BTBehaviourLibraryPetsT66();
    private BTBehaviourLibraryPetsT54 ref15 = new BTBehaviourLibraryPetsT54();
    private BTBehaviourLibraryPetsT55 ref17 = new BTBehaviourLibraryPetsT55();
    private BTBehaviourLibraryPetsT65 ref19 = new BTBehaviourLibraryPetsT65();
    private BTBehaviourLibraryPetsT54 ref24 = new BTBehaviourLibraryPetsT54();
    private BTBehaviourLibraryPetsT55 ref26 = new BTBehaviourLibraryPetsT55();
    private BTBehaviourLibraryPetsT66 ref27 = new BTBehaviourLibraryPetsT66();
    private BTBehaviourLibraryPetsT59 ref33 = new BTBehaviourLibraryPetsT59();
    private BTBehaviourLibraryPetsT60 ref35 = new BTBehaviourLibraryPetsT60();
    private BTBehaviourLibraryPetsT67 ref36 = new BTBehaviourLibraryPetsT67();
    private BTBehaviourLibraryPetsT56 ref37 = new BTBehaviourLibraryPetsT56();
    /// <summary>
    /// Per-node first-tick flags passed as the init argument to TickAgent. They start true, become
    /// false once the node returns Running, and return to true in the node's Reset, so an init
    /// forward runs again only after the node finishes or is reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init10 = true;
    private bool init12 = true;
    private bool init14 = true;
    private bool init16 = true;
    private bool init18 = true;
    private bool init21 = true;
    private bool init23 = true;
    private bool init25 = true;
    private bool init28 = true;
    private bool init30 = true;
    private bool init32 = true;
    private bool init34 = true;
    /// <summary>
    /// Position of the root sequence, from 0 to 2, kept between ticks so a Running child is resumed
    /// on the next tick instead of restarted. The value 3 is reached only for the instant before
    /// Reset0 clears it.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN is set whenever node N is ticked and cleared by ResetN. ResetN returns at once while
    /// the flag is false, so a reset reaches only nodes visited since their last reset, and
    /// ResetAgent is never sent for a leaf that was not ticked.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    /// <summary>
    /// The other idx fields hold the position within the two-child sequences at nodes 3, 5, 9, 11,
    /// 13, 20, 22, 29 and 31. Each is 0 or 1 while its sequence is unfinished.
    /// </summary>
    private int idx3;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private int idx9;
    private bool rst9;
    private bool rst10;
    private int idx11;
    private bool rst11;
    private bool rst12;
    private int idx13;
    private bool rst13;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;
    private bool rst18;
    private bool rst19;
    private int idx20;
    private bool rst20;
    private bool rst21;
    private int idx22;
    private bool rst22;
    private bool rst23;
    private bool rst24;
    private bool rst25;
    private bool rst26;
    private bool rst27;
    private bool rst28;
    private int idx29;
    private bool rst29;
    private bool rst30;
    private int idx31;
    private bool rst31;
    private bool rst32;
    private bool rst33;
    private bool rst34;
    private bool rst35;
    private bool rst36;
    private bool rst37;

    /// <summary>
    /// Core.Init runs before base.Init so the runtime is initialised before the agent is attached.
    /// With reflectAgent true, forwards are bound by looking up named members on the agent. A null
    /// agent makes ReflectForwards return early, leaving every forward null.
    /// </summary>
    internal BTBehaviourLibraryPetsT51(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        base.Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent as object);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection on, so forwards are looked up on the
    /// agent by default.
    /// </summary>
    internal BTBehaviourLibraryPetsT51(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Builds the tree without an agent or any forwards, running only Core.Init. The ref fields in
    /// this class are also created through parameterless constructors and receive their agent only
    /// through each Tick call.
    /// </summary>
    internal BTBehaviourLibraryPetsT51()
    {
        Core.Init();
    }

    /// <summary>
    /// Enum type of the action ids, handed to the runtime through the base property.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof (BLBehaviourLibraryPets.ActionType);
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
    /// Stored as the library's context enum but exchanged as int. Any int is cast without a range
    /// check, and Reset puts the value back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int) activeContext;
        }
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType) value;
        }
    }

    /// <summary>
    /// Fixed value returned to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 3f;
        }
    }

    /// <summary>
    /// Returns -1 outside TickAgent and ResetAgent, because both set the field back to -1 before
    /// returning.
    /// </summary>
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
    /// The setter also writes lastTicked. For example, setting LastTickedAction to 8 and then
    /// LastTickedDecorator to 36 leaves LastTickedAction at 8 but LastTicked at 36.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int) lastTickedAction;
        }
        set
        {
            lastTickedAction = ((BLBehaviourLibraryPets.ActionType) value);
            lastTicked = (int) lastTickedAction;
        }
    }

    /// <summary>
    /// Mirrors LastTickedAction for decorator ids and overwrites the same lastTicked field.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int) lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType) value);
            lastTicked = (int) lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    /// <summary>
    /// Fixed tree name, which ToString also returns.
    /// </summary>
    public override string Name
    {
        get
        {
            return "LAVA/LavaDragonBehaviour";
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

    /// <summary>
    /// Init flag of the last TickAgent call. It is not reset afterwards, so after a call returns it
    /// still reports that call's value.
    /// </summary>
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
            return 2974;
        }
    }

    /// <summary>
    /// Debugging support and embedded asset data are both reported as absent.
    /// </summary>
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
    /// Always reports true; assignments are accepted and discarded.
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
    /// Records the node number and selects its sub-tree, if it has one. Only the numbers of nodes
    /// that tick a ref field (7, 15, 17, 19, 24, 26, 27, 33, 35, 36, 37) yield a tree. Example:
    /// Tick7 passes 7 and gets ref7, while Tick6 passes 6 and gets null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 7:
                activeReferenceTree = ref7;
                break;
            case 15:
                activeReferenceTree = ref15;
                break;
            case 17:
                activeReferenceTree = ref17;
                break;
            case 19:
                activeReferenceTree = ref19;
                break;
            case 24:
                activeReferenceTree = ref24;
                break;
            case 26:
                activeReferenceTree = ref26;
                break;
            case 27:
                activeReferenceTree = ref27;
                break;
            case 33:
                activeReferenceTree = ref33;
                break;
            case 35:
                activeReferenceTree = ref35;
                break;
            case 36:
                activeReferenceTree = ref36;
                break;
            case 37:
                activeReferenceTree = ref37;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Entry point for one evaluation step. It exposes agent and data to the nodes, runs the root
    /// sequence once and hides them again. Sender is passed unchanged to every node, so TickAgent,
    /// ResetAgent, LastTicked* and ActiveAgent calls go to the sender, which need not be this
    /// instance.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Taken before the walk, so every node in this step sees the same tick time.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        // Cleared right after the walk, so ActiveAgent and ActiveData are null between ticks.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset that arrived during Tick0 set only resetRequest. It is carried out here once
        // tickActive is false; otherwise Reset would return early again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Returns the whole tree to its start state. It sets agent and data first because the ResetN
    /// methods pass sender.ActiveAgent and sender.ActiveData to the sub-trees, and the agent
    /// fallback in ResetAgent calls into the agent.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting in the middle of a walk would clear idx and rst fields that TickN methods are
        // still using, so the request is recorded and left to Tick.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Does nothing unless the root was ticked since its last reset, because Reset0 checks
        // rst0.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // These are cleared after the walk, so values written by nodes reset during Reset0 do not
        // survive it.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator by id. The id, init flag and parameters are stored first
    /// so forwards, which receive only the sender, can read them through the Active* properties and
    /// TickInit. The result is Failure for an unknown id or an init veto; otherwise it is whatever
    /// the tick forward or the agent returns.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter,
        float floatParameter)
    {
        // Starts as Success, but every branch assigns its own result, so this value is never
        // returned unchanged.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Each case follows the same rule. Example for id 8 with init true: if AIFEnableBreath is
        // bound and returns Failure, the result is Failure and no tick runs. Otherwise
        // ATFEnableBreath runs if bound, else the agent's own Tick. With init false the init
        // forward is skipped entirely.
        switch (id)
        {
            case 23:
                // The init forward runs only when init is true and only its Failure changes the
                // outcome. A Success or Running from it falls through to the tick step in the same
                // call.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    // Fallback when no tick forward is bound. It needs sender.ActiveAgent to be
                    // non-null, which holds for this class only while Tick is running.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 21:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10:
                if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFacePlayer != null)
                {
                    result = ATFFacePlayer(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 14:
                if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFJump != null)
                {
                    result = ATFJump(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 11:
                if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFly != null)
                {
                    result = ATFFly(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 7:
                if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDragonSeekTarget != null)
                {
                    result = ATFDragonSeekTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 20:
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 24:
                if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStopFlying != null)
                {
                    result = ATFStopFlying(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 6:
                if (init && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDragonSeekPlayer != null)
                {
                    result = ATFDragonSeekPlayer(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 19:
                if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFSeekPlayer != null)
                {
                    result = ATFSeekPlayer(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 26:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 25:
                if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFTeleportToPlayer != null)
                {
                    result = ATFTeleportToPlayer(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 17:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 18:
                if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFPetLoseExperience != null)
                {
                    result = ATFPetLoseExperience(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 4:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 27:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
                if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFEnableBreath != null)
                {
                    result = ATFEnableBreath(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12:
                if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFlyRandomDir != null)
                {
                    result = ATFFlyRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 13:
                if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFlyRandomDirHorisontal != null)
                {
                    result = ATFFlyRandomDirHorisontal(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 9:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 3:
                if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFAttackSnowballs != null)
                {
                    result = ATFAttackSnowballs(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 1:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator ids use the same init-then-tick rule as actions. The value returned here
            // is what the TickN decorator nodes switch on to decide whether to run their child.
            case 41:
                if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhilePlayerInRange != null)
                {
                    result = DTFWhilePlayerInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 42:
                if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhilePlayerNotInRange != null)
                {
                    result = DTFWhilePlayerNotInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 34:
                if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfRandom != null)
                {
                    result = DTFIfRandom(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            case 32:
                if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfNotFlying != null)
                {
                    result = DTFIfNotFlying(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 30:
                if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfFlying != null)
                {
                    result = DTFIfFlying(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 35:
                if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfTargetHigh != null)
                {
                    result = DTFIfTargetHigh(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 31:
                if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfGrounded != null)
                {
                    result = DTFIfGrounded(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 47:
                if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetNotInRange != null)
                {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 38:
                if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 40:
                if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 33:
                if (init && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfPlayerHigh != null)
                {
                    result = DTFIfPlayerHigh(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 29:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 44:
                if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetInRange != null)
                {
                    result = DTFWhileTargetInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 39:
                if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileNotCreative != null)
                {
                    result = DTFWhileNotCreative(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 45:
                if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetIsLoot != null)
                {
                    result = DTFWhileTargetIsLoot(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 46:
                if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileTargetIsMob != null)
                {
                    result = DTFWhileTargetIsMob(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 36:
                if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // An id with no case is logged with its value and treated as Failure. The enclosing
            // node then handles it like any other failure.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Cleared on every path except an exception, so ActiveID, ActiveStringParameter and
        // ActiveFloatParameter read -1, empty and 0 between dispatches.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Reset counterpart of TickAgent. A bound reset forward for the id is called instead of the
    /// agent's Reset. Ids with no case, or with no forward bound, fall through to the agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 23:
                // With a reset forward bound, the method returns here after clearing only
                // activeID. The string and float parameters stay set until the next dispatch
                // overwrites them.
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFFacePlayer != null)
                {
                    ARFFacePlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 14:
                if (ARFJump != null)
                {
                    ARFJump(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if (ARFFly != null)
                {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 7:
                if (ARFDragonSeekTarget != null)
                {
                    ARFDragonSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 20:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 24:
                if (ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFDragonSeekPlayer != null)
                {
                    ARFDragonSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if (ARFSeekPlayer != null)
                {
                    ARFSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 26:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 25:
                if (ARFTeleportToPlayer != null)
                {
                    ARFTeleportToPlayer(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 18:
                if (ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 4:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 27:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if (ARFEnableBreath != null)
                {
                    ARFEnableBreath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFFlyRandomDirHorisontal != null)
                {
                    ARFFlyRandomDirHorisontal(sender);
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
            case 3:
                if (ARFAttackSnowballs != null)
                {
                    ARFAttackSnowballs(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 1:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 41:
                if (DRFWhilePlayerInRange != null)
                {
                    DRFWhilePlayerInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 42:
                if (DRFWhilePlayerNotInRange != null)
                {
                    DRFWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 34:
                if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 32:
                if (DRFIfNotFlying != null)
                {
                    DRFIfNotFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 30:
                if (DRFIfFlying != null)
                {
                    DRFIfFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 35:
                if (DRFIfTargetHigh != null)
                {
                    DRFIfTargetHigh(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 31:
                if (DRFIfGrounded != null)
                {
                    DRFIfGrounded(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 47:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 38:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 40:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 33:
                if (DRFIfPlayerHigh != null)
                {
                    DRFIfPlayerHigh(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 29:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 44:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 39:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 45:
                if (DRFWhileTargetIsLoot != null)
                {
                    DRFWhileTargetIsLoot(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 46:
                if (DRFWhileTargetIsMob != null)
                {
                    DRFWhileTargetIsMob(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 36:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached for unbound forwards and for unknown ids alike, because this switch has no
        // default. Like the tick fallback, it needs sender.ActiveAgent to be non-null.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores an init forward for a known id and returns true. Passing null unbinds it. An id not
    /// listed returns false and changes nothing; the same holds for SetTickForward and
    /// SetResetForward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 23:
                AIFStop = init;
                break;
            case 21:
                AIFStartAnimation = init;
                break;
            case 10:
                AIFFacePlayer = init;
                break;
            case 14:
                AIFJump = init;
                break;
            case 11:
                AIFFly = init;
                break;
            case 7:
                AIFDragonSeekTarget = init;
                break;
            case 20:
                AIFSeekTarget = init;
                break;
            case 24:
                AIFStopFlying = init;
                break;
            case 6:
                AIFDragonSeekPlayer = init;
                break;
            case 19:
                AIFSeekPlayer = init;
                break;
            case 26:
                AIFWait = init;
                break;
            case 5:
                AIFDieEffect = init;
                break;
            case 25:
                AIFTeleportToPlayer = init;
                break;
            case 17:
                AIFNotifyDeath = init;
                break;
            case 18:
                AIFPetLoseExperience = init;
                break;
            case 4:
                AIFDestroy = init;
                break;
            case 27:
                AIFWalkRandomDir = init;
                break;
            case 8:
                AIFEnableBreath = init;
                break;
            case 12:
                AIFFlyRandomDir = init;
                break;
            case 13:
                AIFFlyRandomDirHorisontal = init;
                break;
            case 9:
                AIFEvadeTarget = init;
                break;
            case 3:
                AIFAttackSnowballs = init;
                break;
            case 1:
                AIFAttack = init;
                break;
            case 41:
                DIFWhilePlayerInRange = init;
                break;
            case 42:
                DIFWhilePlayerNotInRange = init;
                break;
            case 34:
                DIFIfRandom = init;
                break;
            case 32:
                DIFIfNotFlying = init;
                break;
            case 30:
                DIFIfFlying = init;
                break;
            case 35:
                DIFIfTargetHigh = init;
                break;
            case 31:
                DIFIfGrounded = init;
                break;
            case 47:
                DIFWhileTargetNotInRange = init;
                break;
            case 38:
                DIFWhileHealth = init;
                break;
            case 40:
                DIFWhileNotHealth = init;
                break;
            case 33:
                DIFIfPlayerHigh = init;
                break;
            case 29:
                DIFDuration = init;
                break;
            case 44:
                DIFWhileTargetInRange = init;
                break;
            case 39:
                DIFWhileNotCreative = init;
                break;
            case 45:
                DIFWhileTargetIsLoot = init;
                break;
            case 46:
                DIFWhileTargetIsMob = init;
                break;
            case 36:
                DIFWhileAlive = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Binds the delegate TickAgent uses in place of the agent's Tick for this id; it is consulted
    /// on every tick, not only the first.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 23:
                ATFStop = tick;
                break;
            case 21:
                ATFStartAnimation = tick;
                break;
            case 10:
                ATFFacePlayer = tick;
                break;
            case 14:
                ATFJump = tick;
                break;
            case 11:
                ATFFly = tick;
                break;
            case 7:
                ATFDragonSeekTarget = tick;
                break;
            case 20:
                ATFSeekTarget = tick;
                break;
            case 24:
                ATFStopFlying = tick;
                break;
            case 6:
                ATFDragonSeekPlayer = tick;
                break;
            case 19:
                ATFSeekPlayer = tick;
                break;
            case 26:
                ATFWait = tick;
                break;
            case 5:
                ATFDieEffect = tick;
                break;
            case 25:
                ATFTeleportToPlayer = tick;
                break;
            case 17:
                ATFNotifyDeath = tick;
                break;
            case 18:
                ATFPetLoseExperience = tick;
                break;
            case 4:
                ATFDestroy = tick;
                break;
            case 27:
                ATFWalkRandomDir = tick;
                break;
            case 8:
                ATFEnableBreath = tick;
                break;
            case 12:
                ATFFlyRandomDir = tick;
                break;
            case 13:
                ATFFlyRandomDirHorisontal = tick;
                break;
            case 9:
                ATFEvadeTarget = tick;
                break;
            case 3:
                ATFAttackSnowballs = tick;
                break;
            case 1:
                ATFAttack = tick;
                break;
            case 41:
                DTFWhilePlayerInRange = tick;
                break;
            case 42:
                DTFWhilePlayerNotInRange = tick;
                break;
            case 34:
                DTFIfRandom = tick;
                break;
            case 32:
                DTFIfNotFlying = tick;
                break;
            case 30:
                DTFIfFlying = tick;
                break;
            case 35:
                DTFIfTargetHigh = tick;
                break;
            case 31:
                DTFIfGrounded = tick;
                break;
            case 47:
                DTFWhileTargetNotInRange = tick;
                break;
            case 38:
                DTFWhileHealth = tick;
                break;
            case 40:
                DTFWhileNotHealth = tick;
                break;
            case 33:
                DTFIfPlayerHigh = tick;
                break;
            case 29:
                DTFDuration = tick;
                break;
            case 44:
                DTFWhileTargetInRange = tick;
                break;
            case 39:
                DTFWhileNotCreative = tick;
                break;
            case 45:
                DTFWhileTargetIsLoot = tick;
                break;
            case 46:
                DTFWhileTargetIsMob = tick;
                break;
            case 36:
                DTFWhileAlive = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Binds the delegate ResetAgent calls in place of the agent's Reset for this id.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 23:
                ARFStop = reset;
                break;
            case 21:
                ARFStartAnimation = reset;
                break;
            case 10:
                ARFFacePlayer = reset;
                break;
            case 14:
                ARFJump = reset;
                break;
            case 11:
                ARFFly = reset;
                break;
            case 7:
                ARFDragonSeekTarget = reset;
                break;
            case 20:
                ARFSeekTarget = reset;
                break;
            case 24:
                ARFStopFlying = reset;
                break;
            case 6:
                ARFDragonSeekPlayer = reset;
                break;
            case 19:
                ARFSeekPlayer = reset;
                break;
            case 26:
                ARFWait = reset;
                break;
            case 5:
                ARFDieEffect = reset;
                break;
            case 25:
                ARFTeleportToPlayer = reset;
                break;
            case 17:
                ARFNotifyDeath = reset;
                break;
            case 18:
                ARFPetLoseExperience = reset;
                break;
            case 4:
                ARFDestroy = reset;
                break;
            case 27:
                ARFWalkRandomDir = reset;
                break;
            case 8:
                ARFEnableBreath = reset;
                break;
            case 12:
                ARFFlyRandomDir = reset;
                break;
            case 13:
                ARFFlyRandomDirHorisontal = reset;
                break;
            case 9:
                ARFEvadeTarget = reset;
                break;
            case 3:
                ARFAttackSnowballs = reset;
                break;
            case 1:
                ARFAttack = reset;
                break;
            case 41:
                DRFWhilePlayerInRange = reset;
                break;
            case 42:
                DRFWhilePlayerNotInRange = reset;
                break;
            case 34:
                DRFIfRandom = reset;
                break;
            case 32:
                DRFIfNotFlying = reset;
                break;
            case 30:
                DRFIfFlying = reset;
                break;
            case 35:
                DRFIfTargetHigh = reset;
                break;
            case 31:
                DRFIfGrounded = reset;
                break;
            case 47:
                DRFWhileTargetNotInRange = reset;
                break;
            case 38:
                DRFWhileHealth = reset;
                break;
            case 40:
                DRFWhileNotHealth = reset;
                break;
            case 33:
                DRFIfPlayerHigh = reset;
                break;
            case 29:
                DRFDuration = reset;
                break;
            case 44:
                DRFWhileTargetInRange = reset;
                break;
            case 39:
                DRFWhileNotCreative = reset;
                break;
            case 45:
                DRFWhileTargetIsLoot = reset;
                break;
            case 46:
                DRFWhileTargetIsMob = reset;
                break;
            case 36:
                DRFWhileAlive = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// For each id, hands the base class the member name to look for on target, pairing ids with
    /// names such as 8 with "EnableBreathAction". A null target returns before any lookup. The ids
    /// here match the cases in TickAgent and the setters.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }
        base.ReflectForwards(target, 23, "StopAction");
        base.ReflectForwards(target, 21, "StartAnimationAction");
        base.ReflectForwards(target, 10, "FacePlayerAction");
        base.ReflectForwards(target, 14, "JumpAction");
        base.ReflectForwards(target, 11, "FlyAction");
        base.ReflectForwards(target, 7, "DragonSeekTargetAction");
        base.ReflectForwards(target, 20, "SeekTargetAction");
        base.ReflectForwards(target, 24, "StopFlyingAction");
        base.ReflectForwards(target, 6, "DragonSeekPlayerAction");
        base.ReflectForwards(target, 19, "SeekPlayerAction");
        base.ReflectForwards(target, 26, "WaitAction");
        base.ReflectForwards(target, 5, "DieEffectAction");
        base.ReflectForwards(target, 25, "TeleportToPlayerAction");
        base.ReflectForwards(target, 17, "NotifyDeathAction");
        base.ReflectForwards(target, 18, "PetLoseExperienceAction");
        base.ReflectForwards(target, 4, "DestroyAction");
        base.ReflectForwards(target, 27, "WalkRandomDirAction");
        base.ReflectForwards(target, 8, "EnableBreathAction");
        base.ReflectForwards(target, 12, "FlyRandomDirAction");
        base.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
        base.ReflectForwards(target, 9, "EvadeTargetAction");
        base.ReflectForwards(target, 3, "AttackSnowballsAction");
        base.ReflectForwards(target, 1, "AttackAction");
        // Decorator ids are paired with names ending in "Decorator", and these names decide which
        // D-prefixed fields get bound.
        base.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
        base.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
        base.ReflectForwards(target, 34, "IfRandomDecorator");
        base.ReflectForwards(target, 32, "IfNotFlyingDecorator");
        base.ReflectForwards(target, 30, "IfFlyingDecorator");
        base.ReflectForwards(target, 35, "IfTargetHighDecorator");
        base.ReflectForwards(target, 31, "IfGroundedDecorator");
        base.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
        base.ReflectForwards(target, 38, "WhileHealthDecorator");
        base.ReflectForwards(target, 40, "WhileNotHealthDecorator");
        base.ReflectForwards(target, 33, "IfPlayerHighDecorator");
        base.ReflectForwards(target, 29, "DurationDecorator");
        base.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
        base.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
        base.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
        base.ReflectForwards(target, 46, "WhileTargetIsMobDecorator");
        base.ReflectForwards(target, 36, "WhileAliveDecorator");
    }

    /// <summary>
    /// Passes each of the forward fields by ref with target to Resources.ClearDelegate, covering
    /// all three kinds for every action and decorator id. It keeps the same order as the field
    /// list.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFFacePlayer, target);
        Resources.ClearDelegate<TickForward>(ref ATFFacePlayer, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFacePlayer, target);
        Resources.ClearDelegate<TickForward>(ref AIFJump, target);
        Resources.ClearDelegate<TickForward>(ref ATFJump, target);
        Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
        Resources.ClearDelegate<TickForward>(ref AIFFly, target);
        Resources.ClearDelegate<TickForward>(ref ATFFly, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
        Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
        Resources.ClearDelegate<TickForward>(ref AIFDragonSeekPlayer, target);
        Resources.ClearDelegate<TickForward>(ref ATFDragonSeekPlayer, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekPlayer, target);
        Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
        Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
        Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
        Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
        Resources.ClearDelegate<TickForward>(ref AIFTeleportToPlayer, target);
        Resources.ClearDelegate<TickForward>(ref ATFTeleportToPlayer, target);
        Resources.ClearDelegate<ResetForward>(ref ARFTeleportToPlayer, target);
        Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
        Resources.ClearDelegate<TickForward>(ref AIFPetLoseExperience, target);
        Resources.ClearDelegate<TickForward>(ref ATFPetLoseExperience, target);
        Resources.ClearDelegate<ResetForward>(ref ARFPetLoseExperience, target);
        Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
        Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
        Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
        Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
        Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
        Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttackSnowballs, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttackSnowballs, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttackSnowballs, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerNotInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
        Resources.ClearDelegate<TickForward>(ref DIFIfPlayerHigh, target);
        Resources.ClearDelegate<TickForward>(ref DTFIfPlayerHigh, target);
        Resources.ClearDelegate<ResetForward>(ref DRFIfPlayerHigh, target);
        Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsLoot, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsLoot, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsLoot, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
        Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
        Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
        Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
    }

    /// <summary>
    /// Root sequence of three children: action 8, the decorator node at 2, and sub-tree ref37. It
    /// advances at most one child per tick. Example: with idx0 at 0, Tick1 succeeds, so idx0
    /// becomes 1 and Running is returned. Two later successes bring idx0 to 3, and then Reset0 runs
    /// and Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        // Component 0 has no sub-tree, so this clears ActiveReferenceTree until a child sets it.
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick37(sender);
                break;
            // Reached only if idx0 is already past the last child. The sequence restarts and
            // counts as done.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            // A successful child only moves the index forward. The next child is ticked on the
            // next call, not in this one.
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any failing child fails the whole sequence and resets it, so the next tick starts
            // again from the first child.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the children in order after zeroing the index. Each child's own rst flag decides
    /// whether it does any work.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset37(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf node dispatching action id 8, which TickAgent routes to the EnableBreath forwards, with
    /// the string parameter "false". Success and Failure both reset the leaf before being returned.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(8, init1, sender, "false", 0f);
        // Written on the sender after the call, so it records this action even if the forward
        // itself set a different value.
        sender.LastTickedAction = 8;
        // Keeps init1 false only while the action is Running, so the init forward runs again on
        // the next fresh start.
        init1 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores the first-tick flag and sends ResetAgent for id 8 with the same "false" parameter
    /// used when ticking.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(8, sender, "false", 0f);
        rst1 = false;
    }

    /// <summary>
    /// Decorator node for id 36, routed to the WhileAlive forwards, around the sequence at node 3.
    /// If the decorator reports Success, the child is ticked and a finished child ends the node
    /// with its result. If it reports Failure, the child is skipped and the node returns Success,
    /// so the root sequence moves on. If it reports Running, the child is still ticked.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(36, init2, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 36;
        switch (result)
        {
            case BehaveResult.Success:
                // When the child finishes, Reset2 resets both the decorator (through ResetAgent
                // 36) and the child, so the next visit starts from a fresh init.
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        return BehaveResult.Failure;
                }
                // The child is still running, so the decorator's init forward is not repeated on
                // later ticks.
                init2 = false;
                return BehaveResult.Running;
            // A failed decorator is reported upward as Success. For example, if WhileAlive fails
            // on the first tick, the root advances idx0 to 2 and Tick37 runs on the next tick.
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Success;
            // Decorator Running: a finished child is reset on its own so it starts over next tick,
            // while the decorator stays active. The node keeps returning Running until the
            // decorator reports Success or Failure.
            default:
                switch (Tick3(sender))
                {
                    case BehaveResult.Success:
                        Reset3(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init2, resets the decorator id, and then resets the nested sequence so none of its
    /// progress leaks into the next run.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(36, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Two-step sequence under WhileAlive: the node guarded by id 41, then the node guarded by id
    /// 42. It advances one child per tick, like the root.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {

        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result;
        switch (idx3)
        {
            case 0:
                result = Tick4(sender);
                break;
            case 1:
                result = Tick28(sender);
                break;
            default:
                Reset3(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // After the second success idx3 reaches 2, the limit for this two-child sequence,
                // and the sequence resets itself.
                ++idx3;
                if (idx3 >= 2)
                {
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

    /// <summary>
    /// Zeroes the index and resets both guarded children. Their rst flags skip any that were not
    /// ticked.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        idx3 = 0;
        Reset4(sender);
        Reset28(sender);
        rst3 = false;
    }

    /// <summary>
    /// Decorator id 41, routed to the WhilePlayerInRange forwards, with float parameter 25,
    /// guarding the sequence at node 5. It uses the same three-way rule as node 2, so a failed
    /// check makes the node succeed without running the child.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(41, init4, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 41;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        return BehaveResult.Failure;
                }
                init4 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Success;
            default:
                switch (Tick5(sender))
                {
                    case BehaveResult.Success:
                        Reset5(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes the same float parameter of 25 to ResetAgent that Tick4 used, so a reset forward sees
    /// the same parameters as the tick.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(41, sender, string.Empty, 25f);
        Reset5(sender);
        rst4 = false;
    }

    /// <summary>
    /// Sequence of the node guarded by id 47 and the node guarded by id 44, both with parameter 20.
    /// Because a failed guard counts as Success, the sequence usually moves to its second child
    /// whichever guard fails.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {

        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0:
                result = Tick6(sender);
                break;
            case 1:
                result = Tick8(sender);
                break;
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx5;
                if (idx5 >= 2)
                {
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

    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset8(sender);
        rst5 = false;
    }

    /// <summary>
    /// Decorator id 47, routed to the WhileTargetNotInRange forwards, with parameter 20, around the
    /// sub-tree ref7.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(47, init6, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 47;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                }
                init6 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;
            default:
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                        Reset7(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        break;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator with parameter 20 and then the sub-tree node under it.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(47, sender, string.Empty, 20f);
        Reset7(sender);
        rst6 = false;
    }

    /// <summary>
    /// Ticks sub-tree ref7 with the sender's current agent and data, which are set only during the
    /// sender's tick. The sub-tree's Success or Failure is passed up after resetting it, and
    /// Running is passed up as is.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref7 with the sender's agent and data. Reset on a Tree defers itself while that tree
    /// is mid-tick, as this class's own Reset shows.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }

    /// <summary>
    /// Decorator id 44, routed to the WhileTargetInRange forwards, with parameter 20, guarding the
    /// sequence at node 9. It is ticked only after node 6 has succeeded, either through ref7
    /// succeeding or through its guard failing.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(44, init8, sender, string.Empty, 20f);
        sender.LastTickedDecorator = 44;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                        Reset8(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        return BehaveResult.Failure;
                }
                init8 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Success;
            default:
                switch (Tick9(sender))
                {
                    case BehaveResult.Success:
                        Reset9(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset9(sender);
                        break;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init8 and resets decorator 44 and then the sequence at node 9 beneath it.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(44, sender, string.Empty, 20f);
        Reset9(sender);
        rst8 = false;
    }

    /// <summary>
    /// Sequence of the node guarded by id 39 and the unguarded sequence at node 20. Node 20 runs
    /// only after node 10 has succeeded, including when its guard failed.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {

        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result;
        switch (idx9)
        {
            case 0:
                result = Tick10(sender);
                break;
            case 1:
                result = Tick20(sender);
                break;
            default:
                Reset9(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx9;
                if (idx9 >= 2)
                {
                    Reset9(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx9 and resets both children, including the deeper chain under node 20.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        idx9 = 0;
        Reset10(sender);
        Reset20(sender);
        rst9 = false;
    }

    /// <summary>
    /// Decorator id 39, routed to the WhileNotCreative forwards, with no float parameter, guarding
    /// the sequence at node 11.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result = sender.TickAgent(39, init10, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 39;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset10(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset10(sender);
                        return BehaveResult.Failure;
                }
                init10 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Success;
            default:
                switch (Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset11(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset11(sender);
                        break;
                }
                init10 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 39 and the sequence under it.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent(39, sender, string.Empty, 0f);
        Reset11(sender);
        rst10 = false;
    }

    /// <summary>
    /// Sequence of the node guarded by id 45 and the node guarded by id 46.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {

        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result;
        switch (idx11)
        {
            case 0:
                result = Tick12(sender);
                break;
            case 1:
                result = Tick18(sender);
                break;
            default:
                Reset11(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx11;
                if (idx11 >= 2)
                {
                    Reset11(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx11 and resets nodes 12 and 18 and their subtrees.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }
        idx11 = 0;
        Reset12(sender);
        Reset18(sender);
        rst11 = false;
    }

    /// <summary>
    /// Decorator id 45, routed to the WhileTargetIsLoot forwards, guarding the sequence at node 13.
    /// Node 21 dispatches the same id with its own init21 flag, so the two places track their first
    /// tick separately.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(45, init12, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch (result)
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
                        Reset13(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset13(sender);
                        break;
                }
                init12 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init12 and resets decorator 45 for this node only; node 21's state is untouched.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset13(sender);
        rst12 = false;
    }

    /// <summary>
    /// Sequence of a node guarded by id 32 followed by a node guarded by id 30. Each guard's
    /// failure counts as success, so on a tick where one guard passes and the other fails, only the
    /// passing guard's sub-tree actually runs.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {

        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result;
        switch (idx13)
        {
            case 0:
                result = Tick14(sender);
                break;
            case 1:
                result = Tick16(sender);
                break;
            default:
                Reset13(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx13;
                if (idx13 >= 2)
                {
                    Reset13(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx13 and resets nodes 14 and 16.
    /// </summary>
    private void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }
        idx13 = 0;
        Reset14(sender);
        Reset16(sender);
        rst13 = false;
    }

    /// <summary>
    /// Decorator id 32, routed to the IfNotFlying forwards, around sub-tree ref15.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent(32, init14, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 32;
        switch (result)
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
                        Reset15(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset15(sender);
                        break;
                }
                init14 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init14, resets decorator 32, and then resets ref15 through Reset15.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }
        init14 = true;
        sender.ResetAgent(32, sender, string.Empty, 0f);
        Reset15(sender);
        rst14 = false;
    }

    /// <summary>
    /// Ticks ref15 with the sender's agent and data and resets it once it finishes.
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

    /// <summary>
    /// Resets ref15 only if it was ticked since its last reset.
    /// </summary>
    private void Reset15(Tree sender)
    {
        if (!rst15)
        {
            return;
        }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }

    /// <summary>
    /// Decorator id 30, routed to the IfFlying forwards, around sub-tree ref17.
    /// </summary>
    private BehaveResult Tick16(Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result = sender.TickAgent(30, init16, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 30;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick17(sender))
                {
                    case BehaveResult.Success:
                        Reset16(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset16(sender);
                        return BehaveResult.Failure;
                }
                init16 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset16(sender);
                return BehaveResult.Success;
            default:
                switch (Tick17(sender))
                {
                    case BehaveResult.Success:
                        Reset17(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset17(sender);
                        break;
                }
                init16 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init16, resets decorator 30, and resets ref17.
    /// </summary>
    private void Reset16(Tree sender)
    {
        if (!rst16)
        {
            return;
        }
        init16 = true;
        sender.ResetAgent(30, sender, string.Empty, 0f);
        Reset17(sender);
        rst16 = false;
    }

    /// <summary>
    /// Ticks ref17. Its result becomes the result of node 16 when decorator 30 reported Success.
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

    /// <summary>
    /// Resets ref17 with the sender's agent and data.
    /// </summary>
    private void Reset17(Tree sender)
    {
        if (!rst17)
        {
            return;
        }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }

    /// <summary>
    /// Decorator id 46, routed to the WhileTargetIsMob forwards, around sub-tree ref19. It runs
    /// only after node 12 has succeeded.
    /// </summary>
    private BehaveResult Tick18(Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult result = sender.TickAgent(46, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 46;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick19(sender))
                {
                    case BehaveResult.Success:
                        Reset18(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset18(sender);
                        return BehaveResult.Failure;
                }
                init18 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset18(sender);
                return BehaveResult.Success;
            default:
                switch (Tick19(sender))
                {
                    case BehaveResult.Success:
                        Reset19(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset19(sender);
                        break;
                }
                init18 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init18, resets decorator 46, and resets ref19.
    /// </summary>
    private void Reset18(Tree sender)
    {
        if (!rst18)
        {
            return;
        }
        init18 = true;
        sender.ResetAgent(46, sender, string.Empty, 0f);
        Reset19(sender);
        rst18 = false;
    }

    /// <summary>
    /// Ticks ref19 with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick19(Tree sender)
    {
        rst19 = true;
        SetActiveComponent(19);
        BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset19(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset19(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref19 if it was visited.
    /// </summary>
    private void Reset19(Tree sender)
    {
        if (!rst19)
        {
            return;
        }
        ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst19 = false;
    }

    /// <summary>
    /// Unguarded sequence of the node guarded by id 45 and sub-tree ref27. ref27 is reached only
    /// after node 21 succeeds, including when its guard failed.
    /// </summary>
    private BehaveResult Tick20(Tree sender)
    {
        rst20 = true;
        SetActiveComponent(20);
        BehaveResult result;
        switch (idx20)
        {
            case 0:
                result = Tick21(sender);
                break;
            case 1:
                result = Tick27(sender);
                break;
            default:
                Reset20(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx20;
                if (idx20 >= 2)
                {
                    Reset20(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset20(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx20 and resets node 21 and ref27.
    /// </summary>
    private void Reset20(Tree sender)
    {
        if (!rst20)
        {
            return;
        }
        idx20 = 0;
        Reset21(sender);
        Reset27(sender);
        rst20 = false;
    }

    /// <summary>
    /// Second use of decorator id 45, with its own flags init21 and rst21, guarding the sequence at
    /// node 22. Its reset sends ResetAgent 45 just like node 12, so a reset forward for that id
    /// cannot tell the two places apart except by reading ActiveComponent.
    /// </summary>
    private BehaveResult Tick21(Tree sender)
    {
        rst21 = true;
        SetActiveComponent(21);
        BehaveResult result = sender.TickAgent(45, init21, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 45;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick22(sender))
                {
                    case BehaveResult.Success:
                        Reset21(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset21(sender);
                        return BehaveResult.Failure;
                }
                init21 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset21(sender);
                return BehaveResult.Success;
            default:
                switch (Tick22(sender))
                {
                    case BehaveResult.Success:
                        Reset22(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset22(sender);
                        break;
                }
                init21 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init21, resets decorator 45, and resets the sequence under it.
    /// </summary>
    private void Reset21(Tree sender)
    {
        if (!rst21)
        {
            return;
        }
        init21 = true;
        sender.ResetAgent(45, sender, string.Empty, 0f);
        Reset22(sender);
        rst21 = false;
    }

    /// <summary>
    /// Sequence of a node guarded by id 32 and a node guarded by id 30, with separate instances
    /// ref24 and ref26 from the pair under node 13.
    /// </summary>
    private BehaveResult Tick22(Tree sender)
    {

        rst22 = true;
        SetActiveComponent(22);
        BehaveResult result;
        switch (idx22)
        {
            case 0:
                result = Tick23(sender);
                break;
            case 1:
                result = Tick25(sender);
                break;
            default:
                Reset22(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx22;
                if (idx22 >= 2)
                {
                    Reset22(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset22(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx22 and resets nodes 23 and 25.
    /// </summary>
    private void Reset22(Tree sender)
    {
        if (!rst22)
        {
            return;
        }
        idx22 = 0;
        Reset23(sender);
        Reset25(sender);
        rst22 = false;
    }

    /// <summary>
    /// Decorator id 32, routed to the IfNotFlying forwards, around sub-tree ref24, using its own
    /// init23 flag.
    /// </summary>
    private BehaveResult Tick23(Tree sender)
    {
        rst23 = true;
        SetActiveComponent(23);
        BehaveResult result = sender.TickAgent(32, init23, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick24(sender))
                {
                    case BehaveResult.Success:
                        Reset23(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset23(sender);
                        return BehaveResult.Failure;
                }
                init23 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset23(sender);
                return BehaveResult.Success;
            default:
                switch (Tick24(sender))
                {
                    case BehaveResult.Success:
                        Reset24(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset24(sender);
                        break;
                }
                init23 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init23, resets decorator 32, and resets ref24.
    /// </summary>
    private void Reset23(Tree sender)
    {
        if (!rst23)
        {
            return;
        }
        init23 = true;
        sender.ResetAgent(32, sender, string.Empty, 0f);
        Reset24(sender);
        rst23 = false;
    }

    /// <summary>
    /// Ticks ref24. It has the same type as ref15 but its own instance and state.
    /// </summary>
    private BehaveResult Tick24(Tree sender)
    {
        rst24 = true;
        SetActiveComponent(24);
        BehaveResult result = ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset24(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset24(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref24 with the sender's agent and data.
    /// </summary>
    private void Reset24(Tree sender)
    {
        if (!rst24)
        {
            return;
        }
        ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst24 = false;
    }

    /// <summary>
    /// Decorator id 30, routed to the IfFlying forwards, around sub-tree ref26.
    /// </summary>
    private BehaveResult Tick25(Tree sender)
    {
        rst25 = true;
        SetActiveComponent(25);
        BehaveResult result = sender.TickAgent(30, init25, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 30;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick26(sender))
                {
                    case BehaveResult.Success:
                        Reset25(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset25(sender);
                        return BehaveResult.Failure;
                }
                init25 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset25(sender);
                return BehaveResult.Success;
            default:
                switch (Tick26(sender))
                {
                    case BehaveResult.Success:
                        Reset26(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset26(sender);
                        break;
                }
                init25 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init25, resets decorator 30, and resets ref26.
    /// </summary>
    private void Reset25(Tree sender)
    {
        if (!rst25)
        {
            return;
        }
        init25 = true;
        sender.ResetAgent(30, sender, string.Empty, 0f);
        Reset26(sender);
        rst25 = false;
    }

    /// <summary>
    /// Ticks ref26, a separate instance of the same type as ref17.
    /// </summary>
    private BehaveResult Tick26(Tree sender)
    {
        rst26 = true;
        SetActiveComponent(26);
        BehaveResult result = ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset26(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset26(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref26 if it was visited.
    /// </summary>
    private void Reset26(Tree sender)
    {
        if (!rst26)
        {
            return;
        }
        ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst26 = false;
    }

    /// <summary>
    /// Ticks sub-tree ref27, the second step of node 20, with no decorator of its own.
    /// </summary>
    private BehaveResult Tick27(Tree sender)
    {
        rst27 = true;
        SetActiveComponent(27);
        BehaveResult result = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset27(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset27(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref27 with the sender's agent and data.
    /// </summary>
    private void Reset27(Tree sender)
    {
        if (!rst27)
        {
            return;
        }
        ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst27 = false;
    }

    /// <summary>
    /// Decorator id 42, routed to the WhilePlayerNotInRange forwards, with parameter 25, guarding
    /// the sequence at node 29. It is the second step of node 3 and runs after the id 41 branch has
    /// succeeded or been skipped.
    /// </summary>
    private BehaveResult Tick28(Tree sender)
    {
        rst28 = true;
        SetActiveComponent(28);
        BehaveResult result = sender.TickAgent(42, init28, sender, string.Empty, 25f);
        sender.LastTickedDecorator = 42;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick29(sender))
                {
                    case BehaveResult.Success:
                        Reset28(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset28(sender);
                        return BehaveResult.Failure;
                }
                init28 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset28(sender);
                return BehaveResult.Success;
            default:
                switch (Tick29(sender))
                {
                    case BehaveResult.Success:
                        Reset29(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset29(sender);
                        break;
                }
                init28 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets decorator 42 with the same parameter 25 and then the sequence under it.
    /// </summary>
    private void Reset28(Tree sender)
    {
        if (!rst28)
        {
            return;
        }
        init28 = true;
        sender.ResetAgent(42, sender, string.Empty, 25f);
        Reset29(sender);
        rst28 = false;
    }

    /// <summary>
    /// Sequence of the node guarded by id 41, this time with parameter 30, and sub-tree ref36.
    /// </summary>
    private BehaveResult Tick29(Tree sender)
    {

        rst29 = true;
        SetActiveComponent(29);
        BehaveResult result;
        switch (idx29)
        {
            case 0:
                result = Tick30(sender);
                break;
            case 1:
                result = Tick36(sender);
                break;
            default:
                Reset29(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx29;
                if (idx29 >= 2)
                {
                    Reset29(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset29(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx29 and resets node 30 and ref36.
    /// </summary>
    private void Reset29(Tree sender)
    {
        if (!rst29)
        {
            return;
        }
        idx29 = 0;
        Reset30(sender);
        Reset36(sender);
        rst29 = false;
    }

    /// <summary>
    /// Decorator id 41 again, here with float parameter 30 instead of the 25 used at node 4. A
    /// forward can tell the two uses apart only through ActiveFloatParameter.
    /// </summary>
    private BehaveResult Tick30(Tree sender)
    {
        rst30 = true;
        SetActiveComponent(30);
        BehaveResult result = sender.TickAgent(41, init30, sender, string.Empty, 30f);
        sender.LastTickedDecorator = 41;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick31(sender))
                {
                    case BehaveResult.Success:
                        Reset30(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset30(sender);
                        return BehaveResult.Failure;
                }
                init30 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset30(sender);
                return BehaveResult.Success;
            default:
                switch (Tick31(sender))
                {
                    case BehaveResult.Success:
                        Reset31(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset31(sender);
                        break;
                }
                init30 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes parameter 30 to ResetAgent, matching this node's tick rather than node 4's.
    /// </summary>
    private void Reset30(Tree sender)
    {
        if (!rst30)
        {
            return;
        }
        init30 = true;
        sender.ResetAgent(41, sender, string.Empty, 30f);
        Reset31(sender);
        rst30 = false;
    }

    /// <summary>
    /// Sequence of a node guarded by id 32 and a node guarded by id 30, each running a different
    /// sub-tree type from the other two pairs.
    /// </summary>
    private BehaveResult Tick31(Tree sender)
    {

        rst31 = true;
        SetActiveComponent(31);
        BehaveResult result;
        switch (idx31)
        {
            case 0:
                result = Tick32(sender);
                break;
            case 1:
                result = Tick34(sender);
                break;
            default:
                Reset31(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                ++idx31;
                if (idx31 >= 2)
                {
                    Reset31(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset31(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Zeroes idx31 and resets nodes 32 and 34.
    /// </summary>
    private void Reset31(Tree sender)
    {
        if (!rst31)
        {
            return;
        }
        idx31 = 0;
        Reset32(sender);
        Reset34(sender);
        rst31 = false;
    }

    /// <summary>
    /// Decorator id 32, routed to the IfNotFlying forwards, around sub-tree ref33.
    /// </summary>
    private BehaveResult Tick32(Tree sender)
    {
        rst32 = true;
        SetActiveComponent(32);
        BehaveResult result = sender.TickAgent(32, init32, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 32;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick33(sender))
                {
                    case BehaveResult.Success:
                        Reset32(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset32(sender);
                        return BehaveResult.Failure;
                }
                init32 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset32(sender);
                return BehaveResult.Success;
            default:
                switch (Tick33(sender))
                {
                    case BehaveResult.Success:
                        Reset33(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset33(sender);
                        break;
                }
                init32 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init32, resets decorator 32, and resets ref33.
    /// </summary>
    private void Reset32(Tree sender)
    {
        if (!rst32)
        {
            return;
        }
        init32 = true;
        sender.ResetAgent(32, sender, string.Empty, 0f);
        Reset33(sender);
        rst32 = false;
    }

    /// <summary>
    /// Ticks ref33 with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick33(Tree sender)
    {
        rst33 = true;
        SetActiveComponent(33);
        BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset33(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset33(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref33 if it was visited.
    /// </summary>
    private void Reset33(Tree sender)
    {
        if (!rst33)
        {
            return;
        }
        ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst33 = false;
    }

    /// <summary>
    /// Decorator id 30, routed to the IfFlying forwards, around sub-tree ref35.
    /// </summary>
    private BehaveResult Tick34(Tree sender)
    {
        rst34 = true;
        SetActiveComponent(34);
        BehaveResult result = sender.TickAgent(30, init34, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 30;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick35(sender))
                {
                    case BehaveResult.Success:
                        Reset34(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset34(sender);
                        return BehaveResult.Failure;
                }
                init34 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset34(sender);
                return BehaveResult.Success;
            default:
                switch (Tick35(sender))
                {
                    case BehaveResult.Success:
                        Reset35(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset35(sender);
                        break;
                }
                init34 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init34, resets decorator 30, and resets ref35.
    /// </summary>
    private void Reset34(Tree sender)
    {
        if (!rst34)
        {
            return;
        }
        init34 = true;
        sender.ResetAgent(30, sender, string.Empty, 0f);
        Reset35(sender);
        rst34 = false;
    }

    /// <summary>
    /// Ticks ref35 with the sender's agent and data.
    /// </summary>
    private BehaveResult Tick35(Tree sender)
    {
        rst35 = true;
        SetActiveComponent(35);
        BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset35(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset35(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref35 if it was visited.
    /// </summary>
    private void Reset35(Tree sender)
    {
        if (!rst35)
        {
            return;
        }
        ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst35 = false;
    }

    /// <summary>
    /// Ticks sub-tree ref36, the unguarded second step of node 29.
    /// </summary>
    private BehaveResult Tick36(Tree sender)
    {
        rst36 = true;
        SetActiveComponent(36);
        BehaveResult result = ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset36(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset36(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref36 with the sender's agent and data.
    /// </summary>
    private void Reset36(Tree sender)
    {
        if (!rst36)
        {
            return;
        }
        ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst36 = false;
    }

    /// <summary>
    /// Last step of the root sequence, ticking ref37. Its Success completes the root: idx0 reaches
    /// 3 and the whole tree resets. Its Failure fails the root.
    /// </summary>
    private BehaveResult Tick37(Tree sender)
    {
        rst37 = true;
        SetActiveComponent(37);
        BehaveResult result = ref37.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset37(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset37(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref37. Reset0 calls it last, after the WhileAlive branch has been reset.
    /// </summary>
    private void Reset37(Tree sender)
    {
        if (!rst37)
        {
            return;
        }
        ref37.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst37 = false;
    }
}
