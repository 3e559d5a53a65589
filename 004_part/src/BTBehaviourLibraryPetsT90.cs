/// <summary>
/// Runs one behaviour tree a step per Tick call, as a three-step sequence: library action 11, then
/// a branch guarded by decorator 30, then a branch guarded by decorator 34. The decorator-30 branch
/// runs a decorator-41 routine of actions 23, 21 and 10, then a decorator-42 branch into a nested
/// BTBehaviourLibraryPetsT89 tree; the decorator-34 branch runs actions 14 and 11. Each numbered
/// node has a TickN/ResetN pair sharing per-node index, init and reset flags, so a node that
/// returns Running resumes where it stopped on the next Tick. Leaf and decorator nodes call
/// TickAgent on the sender tree, which routes each library ID to a bound init, tick or reset
/// delegate, or else to the active agent. A Reset requested during a Tick waits until that Tick
/// ends.
/// </summary>
public class BTBehaviourLibraryPetsT90 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float parameter of the ID being dispatched by TickAgent or ResetAgent; TickAgent sets it
    /// back to 0 when it finishes.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are held only for the span of Tick or Reset and set back to null afterwards,
    /// so ActiveAgent and ActiveData read null between those calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Set by SetActiveComponent: ref14 while component 14 is current, null for every other
    /// component.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time captured at the start of the most recent Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of LastTickedAction or LastTickedDecorator was last written through its
    /// property setter.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running Tick0; Reset checks it to decide whether to run now or
    /// defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset arrives while tickActive is true; Tick then performs that Reset once the step
    /// has produced its result.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag from the most recent TickAgent call, exposed through TickInit; TickAgent does not
    /// clear it afterwards.
    /// </summary>
    private bool init;

    /// <summary>
    /// Number of the TickN node most recently entered, or -1 before any tick. Node numbers are a
    /// separate numbering from the library IDs passed to TickAgent: node 14 is the nested tree,
    /// while ID 14 is the action ticked by node 11.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Library ID being dispatched; -1 outside TickAgent and ResetAgent.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String parameter of the ID being dispatched, empty between dispatches; node 6 is the only
    /// node here that passes a non-empty one.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// The context and last-ticked enums start at Unknown, and Reset returns them to Unknown.
    /// </summary>
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Each library ID has three delegate slots: an init forward (AIF/DIF) checked on a node's
    /// first tick, a tick forward (ATF/DTF) used on every tick, and a reset forward (ARF/DRF).
    /// A-prefixed slots serve the action IDs and D-prefixed slots serve the decorator IDs. A null
    /// slot makes TickAgent or ResetAgent fall back to the sender's active agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFFlyRandomDir;
    private Behave.Runtime.TickForward ATFFlyRandomDir;
    private Behave.Runtime.ResetForward ARFFlyRandomDir;
    private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
    private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
    private Behave.Runtime.TickForward AIFStopFlying;
    private Behave.Runtime.TickForward ATFStopFlying;
    private Behave.Runtime.ResetForward ARFStopFlying;
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFFacePlayer;
    private Behave.Runtime.TickForward ATFFacePlayer;
    private Behave.Runtime.ResetForward ARFFacePlayer;
    private Behave.Runtime.TickForward AIFJump;
    private Behave.Runtime.TickForward ATFJump;
    private Behave.Runtime.ResetForward ARFJump;
    private Behave.Runtime.TickForward AIFFly;
    private Behave.Runtime.TickForward ATFFly;
    private Behave.Runtime.ResetForward ARFFly;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfGrounded;
    private Behave.Runtime.TickForward DTFIfGrounded;
    private Behave.Runtime.ResetForward DRFIfGrounded;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    private Behave.Runtime.TickForward DIFIfFlying;
    private Behave.Runtime.TickForward DTFIfFlying;
    private Behave.Runtime.ResetForward DRFIfFlying;

    /// <summary>
    /// Index of the child the Tick0 sequence runs next, 0 to 2; Reset0 returns it to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Set whenever Tick0 runs and cleared by Reset0, so Reset0 does nothing for a node that has
    /// not run since its last reset. Every numbered node below repeats the same idx, rst and init
    /// pattern.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// True means the next TickAgent call for node 1 passes init=true. It starts true and is
    /// restored by Reset1.
    /// </summary>
    private bool init1 = true;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool init3 = true;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool init5 = true;
    private bool rst5;
    private bool init6 = true;
    private bool rst6;
    private bool init7 = true;
    private bool rst7;
    private bool init8 = true;
    private bool rst8;
    private bool init9 = true;
    private bool rst9;
    private int idx10;
    private bool rst10;
    private bool init11 = true;
    private bool rst11;
    private bool init12 = true;
    private bool rst12;
    private bool init13 = true;
    private bool rst13;
    /// <summary>
    /// Nested tree ticked by node 14 with this tree's sender; it is exposed as ActiveReferenceTree
    /// while component 14 is active.
    /// </summary>
    private BTBehaviourLibraryPetsT89 ref14 = new BTBehaviourLibraryPetsT89();
    private bool rst14;

    /// <summary>
    /// Restores every per-tree field to its start value, then initialises the runtime core and the
    /// base tree with agent. When reflectAgent is true, the same agent is passed to ReflectForwards
    /// as its target.
    /// </summary>
    internal BTBehaviourLibraryPetsT90(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        // Re-applies the init flags' start values and creates a fresh nested tree, so a new
        // instance starts every node from its first tick.
        init1 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        init11 = true;
        init12 = true;
        init13 = true;
        ref14 = new BTBehaviourLibraryPetsT89();
        // Core.Init is called before base.Init here, and it is also the only call in the
        // parameterless constructor.
        Behave.Runtime.Core.Init();
        if (resetRequest)
        {
        }
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Equivalent to the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryPetsT90(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Only initialises the runtime core. The base tree is not given an agent and no forwards are
    /// reflected, so the forward slots stay null until set through the Set...Forward methods or
    /// ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT90()
    {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Enum type that the action IDs used by this tree belong to.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }

    /// <summary>
    /// Lets callers see that a step is in progress; Reset uses the same field to defer itself.
    /// </summary>
    public override bool TickActive
    {
        get
        {
            return this.tickActive;
        }
    }

    /// <summary>
    /// Stored as the library ContextType enum and converted to and from int; Reset sets it back to
    /// Unknown.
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

    public override float Frequency
    {
        get
        {
            return 3f;
        }
    }

    /// <summary>
    /// Valid only during a TickAgent or ResetAgent dispatch; reads -1 otherwise.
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

    public override Behave.Runtime.IAgent ActiveAgent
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
    /// The setter also copies the value into lastTicked. Each leaf node sets this on sender right
    /// after its TickAgent call.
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
    /// Like LastTickedAction, the setter overwrites lastTicked, so LastTicked follows whichever of
    /// the two was set most recently.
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

    public override string Name
    {
        get
        {
            return "PHENIX/PlayerInRange";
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
            return this.activeComponent;
        }
    }

    /// <summary>
    /// Init flag of the most recent TickAgent call. It is left in place after the call, unlike
    /// ActiveID and the parameters.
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

    public override int DataSize
    {
        get
        {
            return 201;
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
    /// Records the node number being ticked. Only node 14 has a nested tree, so any other number
    /// clears activeReferenceTree. Every TickN calls this first, so after a step ActiveComponent
    /// holds the last node entered, not the root.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 14:
            this.activeReferenceTree = ref14;
            break;
            default:
            this.activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Runs one step of the root node. It records agent, data and the current Resources.Time, ticks
    /// Tick0 with sender, then clears agent and data. tickActive is lowered before the
    /// deferred-reset check, so a Reset requested during the step runs now instead of deferring
    /// again.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult r = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A Reset called while the step was running was only recorded. It runs here with the same
        // agent, sender and data after r has been computed, so the caller still receives that
        // step's result.
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }

        return r;
    }

    /// <summary>
    /// While a Tick is in progress this only sets resetRequest and returns. Otherwise it resets the
    /// whole tree through Reset0, with agent and data available during that reset, then returns the
    /// last-ticked action, decorator and context to Unknown. lastTicked itself keeps its value,
    /// because those fields are written directly rather than through the property setters.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one node tick by library ID. The ID, init flag and parameters are published first
    /// so a forward or the agent can read them through ActiveID, TickInit, ActiveStringParameter
    /// and ActiveFloatParameter; all but init are cleared afterwards. Example: init=true, the init
    /// forward returns Success and the tick forward returns Running, so r is Running.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 21:
            // An init forward that returns anything other than Failure does not end the call.
            // Control falls through to the tick forward or the agent in the same call, so the
            // first tick runs both.
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFStartAnimation != null)
            {
                r = ATFStartAnimation(sender);
            }
            else
            {
                // Without a tick forward, the agent held by sender is ticked with sender itself.
                // The nodes in this class call TickAgent on sender, so the ID and parameters set
                // above are readable from that same tree.
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            // Every case below repeats the same init-veto, tick-forward, agent-fallback order with
            // that ID's own slots.
            case 12:
            if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFFlyRandomDir != null)
            {
                r = ATFFlyRandomDir(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 13:
            if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFFlyRandomDirHorisontal != null)
            {
                r = ATFFlyRandomDirHorisontal(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 24:
            if (init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFStopFlying != null)
            {
                r = ATFStopFlying(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 23:
            if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFStop != null)
            {
                r = ATFStop(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 10:
            if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFFacePlayer != null)
            {
                r = ATFFacePlayer(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 14:
            if (init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFJump != null)
            {
                r = ATFJump(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 11:
            if (init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (ATFFly != null)
            {
                r = ATFFly(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 29:
            if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (DTFDuration != null)
            {
                r = DTFDuration(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 31:
            if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (DTFIfGrounded != null)
            {
                r = DTFIfGrounded(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 41:
            if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (DTFWhilePlayerInRange != null)
            {
                r = DTFWhilePlayerInRange(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 42:
            if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (DTFWhilePlayerNotInRange != null)
            {
                r = DTFWhilePlayerNotInRange(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 34:
            if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (DTFIfRandom != null)
            {
                r = DTFIfRandom(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            case 30:
            if (init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
            {
                r = Behave.Runtime.BehaveResult.Failure;
            }
            else if (DTFIfFlying != null)
            {
                r = DTFIfFlying(sender);
            }
            else
            {
                r = sender.ActiveAgent.Tick(sender);
            }

            break;
            // An unknown ID is logged and treated as Failure, which the calling node handles like
            // any failed child.
            default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            r = Behave.Runtime.BehaveResult.Failure;
            break;
        }

        // After this, ActiveID reads -1 and the parameters read empty and 0 between dispatches.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        return r;
    }

    /// <summary>
    /// Resets one node by library ID. A bound reset forward handles it alone; otherwise the
    /// sender's active agent is reset with sender. Unlike TickAgent, an unknown ID logs nothing and
    /// reaches the agent fallback.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 21:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                // The early return only sets activeID back to -1. activeStringParameter and
                // activeFloatParameter keep the values set above until the next dispatch replaces
                // them.
                this.activeID = -1;
                return;
            }

            break;
            case 12:
            if (ARFFlyRandomDir != null)
            {
                ARFFlyRandomDir(sender);
                this.activeID = -1;
                return;
            }

            break;
            case 13:
            if (ARFFlyRandomDirHorisontal != null)
            {
                ARFFlyRandomDirHorisontal(sender);
                this.activeID = -1;
                return;
            }

            break;
            case 24:
            if (ARFStopFlying != null)
            {
                ARFStopFlying(sender);
                this.activeID = -1;
                return;
            }

            break;
            case 23:
            if (ARFStop != null)
            {
                ARFStop(sender);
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
            case 14:
            if (ARFJump != null)
            {
                ARFJump(sender);
                this.activeID = -1;
                return;
            }

            break;
            case 11:
            if (ARFFly != null)
            {
                ARFFly(sender);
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
            case 31:
            if (DRFIfGrounded != null)
            {
                DRFIfGrounded(sender);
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
            case 42:
            if (DRFWhilePlayerNotInRange != null)
            {
                DRFWhilePlayerNotInRange(sender);
                this.activeID = -1;
                return;
            }

            break;
            case 34:
            if (DRFIfRandom != null)
            {
                DRFIfRandom(sender);
                this.activeID = -1;
                return;
            }

            break;
            case 30:
            if (DRFIfFlying != null)
            {
                DRFIfFlying(sender);
                this.activeID = -1;
                return;
            }

            break;
        }

        // Reached when the ID has no reset forward bound or is not one of the listed IDs.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the delegate in the init slot for the given library ID and returns true. For an ID
    /// outside the fourteen handled here it stores nothing and returns false. Passing null empties
    /// the slot, so TickAgent skips the init check for that ID.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 21:
            this.AIFStartAnimation = init;
            break;
            case 12:
            this.AIFFlyRandomDir = init;
            break;
            case 13:
            this.AIFFlyRandomDirHorisontal = init;
            break;
            case 24:
            this.AIFStopFlying = init;
            break;
            case 23:
            this.AIFStop = init;
            break;
            case 10:
            this.AIFFacePlayer = init;
            break;
            case 14:
            this.AIFJump = init;
            break;
            case 11:
            this.AIFFly = init;
            break;
            case 29:
            this.DIFDuration = init;
            break;
            case 31:
            this.DIFIfGrounded = init;
            break;
            case 41:
            this.DIFWhilePlayerInRange = init;
            break;
            case 42:
            this.DIFWhilePlayerNotInRange = init;
            break;
            case 34:
            this.DIFIfRandom = init;
            break;
            case 30:
            this.DIFIfFlying = init;
            break;
            default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same ID-to-slot mapping for tick forwards. A null tick slot makes TickAgent tick
    /// the agent instead.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 21:
            this.ATFStartAnimation = tick;
            break;
            case 12:
            this.ATFFlyRandomDir = tick;
            break;
            case 13:
            this.ATFFlyRandomDirHorisontal = tick;
            break;
            case 24:
            this.ATFStopFlying = tick;
            break;
            case 23:
            this.ATFStop = tick;
            break;
            case 10:
            this.ATFFacePlayer = tick;
            break;
            case 14:
            this.ATFJump = tick;
            break;
            case 11:
            this.ATFFly = tick;
            break;
            case 29:
            this.DTFDuration = tick;
            break;
            case 31:
            this.DTFIfGrounded = tick;
            break;
            case 41:
            this.DTFWhilePlayerInRange = tick;
            break;
            case 42:
            this.DTFWhilePlayerNotInRange = tick;
            break;
            case 34:
            this.DTFIfRandom = tick;
            break;
            case 30:
            this.DTFIfFlying = tick;
            break;
            default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same mapping for reset forwards. A null slot makes ResetAgent reset the agent
    /// instead.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 21:
            this.ARFStartAnimation = reset;
            break;
            case 12:
            this.ARFFlyRandomDir = reset;
            break;
            case 13:
            this.ARFFlyRandomDirHorisontal = reset;
            break;
            case 24:
            this.ARFStopFlying = reset;
            break;
            case 23:
            this.ARFStop = reset;
            break;
            case 10:
            this.ARFFacePlayer = reset;
            break;
            case 14:
            this.ARFJump = reset;
            break;
            case 11:
            this.ARFFly = reset;
            break;
            case 29:
            this.DRFDuration = reset;
            break;
            case 31:
            this.DRFIfGrounded = reset;
            break;
            case 41:
            this.DRFWhilePlayerInRange = reset;
            break;
            case 42:
            this.DRFWhilePlayerNotInRange = reset;
            break;
            case 34:
            this.DRFIfRandom = reset;
            break;
            case 30:
            this.DRFIfFlying = reset;
            break;
            default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Does nothing for a null target. Otherwise it pairs each of the fourteen library IDs handled
    /// by TickAgent with a name and passes both, with target, to the base overload.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }

        this.ReflectForwards(target, 21, "StartAnimationAction");
        this.ReflectForwards(target, 12, "FlyRandomDirAction");
        this.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
        this.ReflectForwards(target, 24, "StopFlyingAction");
        this.ReflectForwards(target, 23, "StopAction");
        this.ReflectForwards(target, 10, "FacePlayerAction");
        this.ReflectForwards(target, 14, "JumpAction");
        this.ReflectForwards(target, 11, "FlyAction");
        this.ReflectForwards(target, 29, "DurationDecorator");
        this.ReflectForwards(target, 31, "IfGroundedDecorator");
        this.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
        this.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
        this.ReflectForwards(target, 34, "IfRandomDecorator");
        this.ReflectForwards(target, 30, "IfFlyingDecorator");
    }

    /// <summary>
    /// Passes every one of the 42 forward slots, fourteen IDs times three, to
    /// Resources.ClearDelegate by reference together with target, so that call can rewrite any
    /// slot. A slot added to the class is left untouched unless it is listed here too.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFacePlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
    }

    /// <summary>
    /// Root sequence of three children run in order: node 13 (action 11), node 1 (decorator 30 over
    /// node 2) and node 9 (decorator 34 over node 10). A child's Success advances idx0 but returns
    /// Running, so the next child starts on a later Tick; a Failure resets the whole sequence and
    /// fails. Example: tick 1, node 13 succeeds, idx0 is 1, Running; tick 2 runs node 1; tick 3,
    /// node 9 succeeds, idx0 reaches 3, Reset0 runs and the result is Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the node as started so that Reset0 will actually reset it.
        this.rst0 = true;
        this.SetActiveComponent(0);
        switch (this.idx0)
        {
            case 0:
            switch (this.Tick13(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx0;
                if (this.idx0 >= 3)
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            case 1:
            switch (this.Tick1(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx0;
                if (this.idx0 >= 3)
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            case 2:
            switch (this.Tick9(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx0;
                if (this.idx0 >= 3)
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            // An idx0 outside 0 to 2 is treated as a completed sequence.
            default:
            this.Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Returns the sequence to its first child and resets all three children in order. Each child's
    /// own rst flag makes its reset a no-op if that child never ran.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!this.rst0)
        {
            return;
        }

        this.idx0 = 0;
        this.Reset13(sender);
        this.Reset1(sender);
        this.Reset9(sender);
        this.rst0 = false;
    }

    /// <summary>
    /// Decorator node for library ID 30 around node 2. On decorator Success the child is ticked and
    /// its result passed through. On decorator Failure the child is skipped, the node resets and
    /// reports Success. On decorator Running the child is ticked too and the node stays Running;
    /// when the child finishes, only the child is reset so it starts over.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // init1 is true only on the first tick after a reset, so the decorator's init forward is
        // checked once per activation.
        Behave.Runtime.BehaveResult r = sender.TickAgent(30, this.init1, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 30;
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
            switch (this.Tick2(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                // Cleared so that later ticks of this still-running node pass init=false to the
                // decorator.
                this.init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            }

            case Behave.Runtime.BehaveResult.Failure:
            this.Reset1(sender);
            // A failed guard reports Success, so the parent sequence skips this branch and moves
            // on instead of failing.
            return Behave.Runtime.BehaveResult.Success;
            default:
            // While the decorator itself keeps Running, the child's finish does not end this node.
            // Reset2 sends the child back to its first step, and the decorator is ticked again on
            // the next Tick with init false.
            switch (this.Tick2(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset2(sender);
                break;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(sender);
                break;
            }

            this.init1 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init1, resets decorator ID 30 through sender, then resets the child, so the next
    /// tick initialises the decorator again.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!this.rst1)
        {
            return;
        }

        this.init1 = true;
        sender.ResetAgent(30, sender, string.Empty, 0f);
        this.Reset2(sender);
        this.rst1 = false;
    }

    /// <summary>
    /// Sequence of node 3 (decorator 41 over node 4) then node 8 (decorator 42 over node 14). As in
    /// Tick0, a success moves to the next child on the following Tick rather than at once.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        switch (this.idx2)
        {
            case 0:
            switch (this.Tick3(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx2;
                if (this.idx2 >= 2)
                {
                    this.Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            case 1:
            switch (this.Tick8(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx2;
                if (this.idx2 >= 2)
                {
                    this.Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            default:
            this.Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }

    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!this.rst2)
        {
            return;
        }

        // Sends the sequence back to node 3 and resets both children if they ran.
        this.idx2 = 0;
        this.Reset3(sender);
        this.Reset8(sender);
        this.rst2 = false;
    }

    /// <summary>
    /// Decorator 41 over node 4, using the same Success/Failure/Running handling as Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        // The 6f reaches the handler of ID 41 through ActiveFloatParameter, and Reset3 passes the
        // same value when resetting that ID.
        Behave.Runtime.BehaveResult r = sender.TickAgent(41, this.init3, sender, string.Empty, 6f);
        sender.LastTickedDecorator = 41;
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
            switch (this.Tick4(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                this.init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            }

            case Behave.Runtime.BehaveResult.Failure:
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
            default:
            switch (this.Tick4(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset4(sender);
                break;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset4(sender);
                break;
            }

            this.init3 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, resets ID 41 with the same 6f parameter, then resets the inner sequence.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!this.rst3)
        {
            return;
        }

        this.init3 = true;
        sender.ResetAgent(41, sender, string.Empty, 6f);
        this.Reset4(sender);
        this.rst3 = false;
    }

    /// <summary>
    /// Sequence over nodes 5, 6 and 7 that, unlike Tick0 and Tick2, re-enters itself after each
    /// success so later children run in the same Tick. Example: node 5 succeeds, idx4 is 1 and
    /// Tick4 recurses into node 6; that succeeds, idx4 is 2 and the recursion runs node 7; if node
    /// 7 returns Running, Running goes back up and the next Tick resumes at node 7. Recursion goes
    /// at most three calls deep.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        switch (this.idx4)
        {
            case 0:
            switch (this.Tick5(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx4;
                if (this.idx4 >= 3)
                {
                    this.Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                // After an increment that stays below 3, idx4 is 1 or 2, so one of these two
                // checks holds and the next child runs at once.
                if ((this.idx4 - 1) == 0)
                {
                    return this.Tick4(sender);
                }

                if ((this.idx4 - 1) == 1)
                {
                    return this.Tick4(sender);
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            case 1:
            switch (this.Tick6(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx4;
                if (this.idx4 >= 3)
                {
                    this.Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                if ((this.idx4 - 1) == 0)
                {
                    return this.Tick4(sender);
                }

                if ((this.idx4 - 1) == 1)
                {
                    return this.Tick4(sender);
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            case 2:
            switch (this.Tick7(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx4;
                if (this.idx4 >= 3)
                {
                    this.Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                if ((this.idx4 - 1) == 0)
                {
                    return this.Tick4(sender);
                }

                if ((this.idx4 - 1) == 1)
                {
                    return this.Tick4(sender);
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            default:
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Sends the sequence back to node 5 and resets each of the three leaves that ran.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!this.rst4)
        {
            return;
        }

        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset6(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }

    /// <summary>
    /// Leaf for library action 23. Its init flag stays false only while the action reports Running.
    /// Finishing either way resets the leaf, which calls ResetAgent for the ID and sets init back
    /// to true.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult r = sender.TickAgent(23, this.init5, sender, string.Empty, 0f);
        sender.LastTickedAction = 23;
        // Example: the first call returns Running, so init5 becomes false and the next Tick passes
        // init false; a later Success resets the leaf and init5 is true again.
        this.init5 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 23 only if the leaf ran since its last reset, and sets init5 back so the next
    /// run starts with init true.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!this.rst5)
        {
            return;
        }

        this.init5 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        this.rst5 = false;
    }

    /// <summary>
    /// Leaf for action 21 with string parameter "Fly", readable through ActiveStringParameter
    /// during the dispatch. Reset6 passes the same string when resetting it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult r = sender.TickAgent(21, this.init6, sender, "Fly", 0f);
        sender.LastTickedAction = 21;
        this.init6 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init6 and resets ID 21 with the same string parameter used when ticking it.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!this.rst6)
        {
            return;
        }

        this.init6 = true;
        sender.ResetAgent(21, sender, "Fly", 0f);
        this.rst6 = false;
    }

    /// <summary>
    /// Leaf for action 10 following the same pattern as Tick5; it is the last step of the Tick4
    /// sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult r = sender.TickAgent(10, this.init7, sender, string.Empty, 0f);
        sender.LastTickedAction = 10;
        this.init7 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init7 and resets ID 10 if the leaf ran.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!this.rst7)
        {
            return;
        }

        this.init7 = true;
        sender.ResetAgent(10, sender, string.Empty, 0f);
        this.rst7 = false;
    }

    /// <summary>
    /// Decorator 42 with float parameter 6 over node 14, handled like Tick1. Node 14 runs the
    /// nested tree, so that tree is ticked only while this decorator returns Success or Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        Behave.Runtime.BehaveResult r = sender.TickAgent(42, this.init8, sender, string.Empty, 6f);
        sender.LastTickedDecorator = 42;
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
            switch (this.Tick14(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                this.init8 = false;
                return Behave.Runtime.BehaveResult.Running;
            }

            case Behave.Runtime.BehaveResult.Failure:
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
            default:
            // While decorator 42 keeps Running, a finished nested tree is reset and is ticked
            // again from its start on the next Tick.
            switch (this.Tick14(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset14(sender);
                break;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset14(sender);
                break;
            }

            this.init8 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init8, resets ID 42 with the same 6f parameter, then resets the nested tree if it
    /// ran.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!this.rst8)
        {
            return;
        }

        this.init8 = true;
        sender.ResetAgent(42, sender, string.Empty, 6f);
        this.Reset14(sender);
        this.rst8 = false;
    }

    /// <summary>
    /// Decorator 34 with float parameter 0.2 over node 10. A Failure from it still counts as
    /// Success for Tick0, so the root sequence completes whether or not node 10 runs.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        this.rst9 = true;
        this.SetActiveComponent(9);
        Behave.Runtime.BehaveResult r = sender.TickAgent(34, this.init9, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = 34;
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
            switch (this.Tick10(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset9(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                this.init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            }

            case Behave.Runtime.BehaveResult.Failure:
            this.Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
            default:
            switch (this.Tick10(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                this.Reset10(sender);
                break;
                case Behave.Runtime.BehaveResult.Failure:
                this.Reset10(sender);
                break;
            }

            this.init9 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init9, resets ID 34 with the same 0.2f parameter, then resets the inner sequence.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!this.rst9)
        {
            return;
        }

        this.init9 = true;
        sender.ResetAgent(34, sender, string.Empty, 0.2f);
        this.Reset10(sender);
        this.rst9 = false;
    }

    /// <summary>
    /// Two-step self-continuing sequence like Tick4: node 11 (action 14) then node 12 (action 11),
    /// so both can finish in one Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        this.rst10 = true;
        this.SetActiveComponent(10);
        switch (this.idx10)
        {
            case 0:
            switch (this.Tick11(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx10;
                if (this.idx10 >= 2)
                {
                    this.Reset10(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                if ((this.idx10 - 1) == 0)
                {
                    return this.Tick10(sender);
                }

                if ((this.idx10 - 1) == 1)
                {
                    return this.Tick10(sender);
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            case 1:
            switch (this.Tick12(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                ++this.idx10;
                if (this.idx10 >= 2)
                {
                    this.Reset10(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

                if ((this.idx10 - 1) == 0)
                {
                    return this.Tick10(sender);
                }

                if ((this.idx10 - 1) == 1)
                {
                    return this.Tick10(sender);
                }

                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Running:
                return Behave.Runtime.BehaveResult.Running;
                default:
                this.Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }

            default:
            this.Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Sends the sequence back to node 11 and resets both leaves if they ran.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!this.rst10)
        {
            return;
        }

        this.idx10 = 0;
        this.Reset11(sender);
        this.Reset12(sender);
        this.rst10 = false;
    }

    /// <summary>
    /// Leaf for action 14 following the same init/reset pattern as Tick5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        this.rst11 = true;
        this.SetActiveComponent(11);
        Behave.Runtime.BehaveResult r = sender.TickAgent(14, this.init11, sender, string.Empty, 0f);
        sender.LastTickedAction = 14;
        this.init11 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender)
    {
        if (!this.rst11)
        {
            return;
        }

        this.init11 = true;
        sender.ResetAgent(14, sender, string.Empty, 0f);
        this.rst11 = false;
    }

    /// <summary>
    /// Leaf for action 11. Node 13 dispatches the same ID but keeps its own init and rst flags, so
    /// the two leaves start and reset independently of each other.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        this.rst12 = true;
        this.SetActiveComponent(12);
        Behave.Runtime.BehaveResult r = sender.TickAgent(11, this.init12, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        this.init12 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset12(Behave.Runtime.Tree sender)
    {
        if (!this.rst12)
        {
            return;
        }

        this.init12 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        this.rst12 = false;
    }

    /// <summary>
    /// Leaf for action 11 at the head of the root sequence. Its Success lets Tick0 move to node 1
    /// on the next Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        this.rst13 = true;
        this.SetActiveComponent(13);
        Behave.Runtime.BehaveResult r = sender.TickAgent(11, this.init13, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        this.init13 = r != Behave.Runtime.BehaveResult.Running;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset13(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset13(Behave.Runtime.Tree sender)
    {
        if (!this.rst13)
        {
            return;
        }

        this.init13 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        this.rst13 = false;
    }

    /// <summary>
    /// Ticks the nested tree with the agent and data held by sender, passing sender on as that
    /// tree's sender. A finished result is passed straight up after resetting the nested tree.
    /// Running leaves its state in place for the next Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        this.rst14 = true;
        this.SetActiveComponent(14);
        Behave.Runtime.BehaveResult r = this.ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
            this.Reset14(sender);
            return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
            this.Reset14(sender);
            return Behave.Runtime.BehaveResult.Failure;
            default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the nested tree only if it was ticked since the last reset, using the agent and data
    /// held by sender.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender)
    {
        if (!this.rst14)
        {
            return;
        }

        this.ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst14 = false;
    }
}
