/*
 * Runs one behaviour tree as a three-step sequence. The first branch is guarded by decorator 28
 * and runs the nested tree ref2; the second is guarded by decorator 26 and runs ref4; the third is
 * guarded by decorator 29 (parameter 0.2) and runs actions 13 then 10. Each node is a TickN/ResetN
 * pair of private methods, and TickN sets its rstN flag so ResetN only does work for nodes touched
 * since the last reset. Action and decorator work goes through the sender tree's TickAgent and
 * ResetAgent, which dispatch by numeric ID to registered forward delegates or fall back to the
 * agent's own Tick and Reset. Tick holds the agent and data only for the length of one call, and a
 * Reset that arrives during a tick is postponed until that tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT26 : Behave.Runtime.Tree {
    /// <summary>
    /// Index of the node most recently entered by a TickN call, set through SetActiveComponent; it
    /// stays -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// ID currently being dispatched by TickAgent or ResetAgent; it goes back to -1 once the
    /// dispatch finishes.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private bool tickActive = false;
    private float activeFloatParameter = 0;
    /// <summary>
    /// Agent and data supplied to the current Tick or Reset call; both are set back to null before
    /// those methods return, so they only mean something while a call is in progress.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    private float lastTickTime = 0;
    /// <summary>
    /// Holds the last action or decorator ID written through LastTickedAction or
    /// LastTickedDecorator, whichever setter ran most recently.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// Set when Reset arrives while a tick is running; Tick checks it after finishing and performs
    /// the postponed reset then.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the current TickAgent call, readable by handlers through
    /// TickInit.
    /// </summary>
    private bool init = false;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    /// <summary>
    /// Each behaviour ID has three optional delegates: an init forward that TickAgent runs only
    /// when init is true, a tick forward, and a reset forward. A-prefixed fields belong to action
    /// IDs and D-prefixed fields to decorator IDs.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFEnableBreath = null;
    private TickForward ATFEnableBreath = null;
    private ResetForward ARFEnableBreath = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward AIFFlyRandomDir = null;
    private TickForward ATFFlyRandomDir = null;
    private ResetForward ARFFlyRandomDir = null;
    private TickForward AIFStopFlying = null;
    private TickForward ATFStopFlying = null;
    private ResetForward ARFStopFlying = null;
    private TickForward AIFFlyRandomDirHorisontal = null;
    private TickForward ATFFlyRandomDirHorisontal = null;
    private ResetForward ARFFlyRandomDirHorisontal = null;
    private TickForward AIFFly = null;
    private TickForward ATFFly = null;
    private ResetForward ARFFly = null;
    private TickForward AIFJump = null;
    private TickForward ATFJump = null;
    private ResetForward ARFJump = null;
    /// <summary>
    /// Each initN flag is the init argument for node N and stays true until that node has reported
    /// Running, so a handler sees init true only on the first tick of a run.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Nested trees ticked as the children of nodes 2 and 4; they are built with the parameterless
    /// constructor, which runs Core.Init but neither Init nor ReflectForwards.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT27 ref2 = new BTBehaviourLibraryPrehistoricT27();
    private bool init3 = true;
    private BTBehaviourLibraryPrehistoricT28 ref4 = new BTBehaviourLibraryPrehistoricT28();
    private bool init5 = true;
    /// <summary>
    /// Position of the root sequence among its three children; keeping it between ticks lets the
    /// sequence resume at the child that last returned Running.
    /// </summary>
    private int idx0 = 0;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN, so resetting a branch
    /// that was never entered does nothing and sends no ResetAgent call for it.
    /// </summary>
    private bool rst0 = false;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private TickForward DIFIfGrounded = null;
    private TickForward DTFIfGrounded = null;
    private ResetForward DRFIfGrounded = null;
    private TickForward DIFIfRandom = null;
    private TickForward DTFIfRandom = null;
    private ResetForward DRFIfRandom = null;
    private TickForward DIFIfNotFlying = null;
    private TickForward DTFIfNotFlying = null;
    private ResetForward DRFIfNotFlying = null;
    private TickForward DIFIfFlying = null;
    private TickForward DTFIfFlying = null;
    private ResetForward DRFIfFlying = null;
    private bool init7 = true;
    private bool init8 = true;
    /// <summary>
    /// Position within node 6's two-step sequence, where 0 is action 13 and 1 is action 10.
    /// </summary>
    private int idx6 = 0;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    /// <summary>
    /// Runs Core.Init, then the base Init with the agent, and, when reflectAgent is true, calls
    /// ReflectForwards with the agent as target.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT26(IAgent agent, bool reflectAgent) {
      Behave.Runtime.Core.Init();
      if (resetRequest) {
      }
      Init(agent);
      if (reflectAgent) {
        ReflectForwards(agent);
      }
    }
    /// <summary>
    /// Convenience overload that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT26(IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// Used for the nested child trees; it only initialises the runtime, leaving the agent and
    /// every forward unset.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT26() {
      Behave.Runtime.Core.Init();
    }
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }}
    public override bool TickActive { get { return tickActive; } }
    /// <summary>
    /// Stored as the library's ContextType enum; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
    public override float Frequency { get { return 3; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Both setters also copy the value into lastTicked, so LastTicked reports whichever of an
    /// action or decorator ID was set last; setting decorator 28 and then action 13 leaves
    /// LastTicked at 13.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "FLYING/LavaDragonTargetNotInRange"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 380; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    
    public override bool Plugged { get { return true; } set{} }
    /// <summary>
    /// Records the node being ticked. Node 2 or 4 also exposes ref2 or ref4 through
    /// ActiveReferenceTree, and any other node sets it to null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent=id;
        switch(id)
        {
        case 2: activeReferenceTree = ref2; break;
        case 4: activeReferenceTree = ref4; break;
        default: activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// Entry point for one tick. tickActive stays true across the whole tree walk, so any Reset
    /// called during it is postponed instead of clearing state under the running nodes.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Timestamp taken from the runtime's clock and exposed as LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset requested during Tick0 runs here, after tickActive has been cleared, so it is
        // not postponed a second time.
        if(resetRequest) { Reset(agent, sender, data); }
        return result;
    }
    /// <summary>
    /// Clears the whole tree through Reset0 and sets the last-ticked action, decorator and context
    /// back to Unknown. If called while Tick is running, it only sets resetRequest and returns.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }
    /// <summary>
    /// Root sequence that advances by at most one child per tick. When Tick1 succeeds, idx0 becomes
    /// 1 and Running is returned, and the next tick starts Tick3. When Tick5 finally succeeds, idx0
    /// reaches 3, the tree is reset and Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch(idx0)
        {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick3(sender);
            break;
        case 2:
            result = Tick5(sender);
            break;
        // An index outside 0–2 counts as a finished sequence: state is reset and Success is
        // returned.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch(result)
        {
        case BehaveResult.Success:
            idx0++;
            if (idx0 >= 3) { Reset0(sender); return BehaveResult.Success; }
            return BehaveResult.Running;
        // Any child failure ends the sequence and resets it, so the next tick starts again at the
        // first child.
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        // Running leaves idx0 unchanged, so the same child is resumed on the next tick.
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the sequence index and all three child branches; the rst0 guard makes this a no-op if
    /// node 0 has not been ticked since the last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        Reset5(sender);
        rst0 = false;
    }
    /// <summary>
    /// Guard node that wraps the nested tree ref2 with decorator 28. A decorator Success runs the
    /// child and passes on its result. A decorator Failure skips the child and still reports
    /// Success, so the root sequence moves on to the next branch instead of failing.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // The ID call goes through the sender tree, so the forwards registered on the sender, not
        // on this instance, decide the decorator's result.
        BehaveResult tickResult = sender.TickAgent(28, init1, sender, string.Empty, 0);
        // Recorded after the call, so the sender reports decorator 28 as the last thing ticked.
        sender.LastTickedDecorator = 28;
        switch(tickResult)
        {
        case BehaveResult.Success:
            switch(Tick2(sender))
            {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                // Clearing init1 makes later ticks of the decorator pass init false while the
                // child keeps running, so its init forward is not run again.
                init1 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
        // While the decorator itself reports Running, the child is still ticked, but this node
        // stays Running whatever the child returns. A finished child is reset so it starts fresh
        // on its next pass.
        default:
            switch(Tick2(sender))
            {
            case BehaveResult.Success:
                Reset2(sender);
                break;
            case BehaveResult.Failure:
                Reset2(sender);
                break;
            }
            init1 = false;
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init1 back to true so the decorator starts fresh, sends decorator 28's reset through
    /// the sender, then resets the ref2 branch.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(28, sender, string.Empty, 0);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Ticks the nested tree ref2 with the sender's active agent and data, then resets ref2 when it
    /// finishes so the next run starts at its beginning.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult tickResult = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(tickResult)
        {
        case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Only resets ref2 if Tick2 has run since the last reset, so a tree that was never entered
    /// gets no Reset call.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }
    /// <summary>
    /// Same guard shape as Tick1, but with decorator 26 and the nested tree ref4; a decorator
    /// Failure skips ref4 and reports Success.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult tickResult = sender.TickAgent(26, init3, sender, string.Empty, 0);
        sender.LastTickedDecorator = 26;
        switch(tickResult)
        {
        case BehaveResult.Success:
            switch(Tick4(sender))
            {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                init3 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;
        default:
            switch(Tick4(sender))
            {
            case BehaveResult.Success:
                Reset4(sender);
                break;
            case BehaveResult.Failure:
                Reset4(sender);
                break;
            }
            init3 = false;
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Mirror of Reset1 for decorator 26 and the ref4 branch.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(26, sender, string.Empty, 0);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Ticks ref4 with the sender's active agent and data, and resets it when it finishes.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult tickResult = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(tickResult)
        {
        case BehaveResult.Success:
            Reset4(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset4(Tree sender)
    {
        if (!rst4) { return; }
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    /// <summary>
    /// Same guard shape with decorator 29, which receives 0.2 as its float parameter through
    /// ActiveFloatParameter; a decorator Failure skips the action sequence and reports Success.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult tickResult = sender.TickAgent(29, init5, sender, string.Empty, .2f);
        sender.LastTickedDecorator = 29;
        switch(tickResult)
        {
        case BehaveResult.Success:
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                init5 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Success;
        default:
            switch(Tick6(sender))
            {
            case BehaveResult.Success:
                Reset6(sender);
                break;
            case BehaveResult.Failure:
                Reset6(sender);
                break;
            }
            init5 = false;
            return BehaveResult.Running;
        }
    }
    private void Reset5(Tree sender)
    {
        if (!rst5) { return; }
        init5 = true;
        // The reset passes the same 0.2 parameter, so the decorator's reset handling sees the
        // value it was ticked with.
        sender.ResetAgent(29, sender, string.Empty, .2f);
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Sequence of action 13 then action 10. Unlike the root sequence, a child's Success ticks the
    /// next child within the same call by calling Tick6 again.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result;
        switch(idx6)
        {
        case 0:
            result = Tick7(sender);
            break;
        case 1:
            result = Tick8(sender);
            break;
        default:
            Reset6(sender);
            return BehaveResult.Success;
        }
        switch(result)
        {
        case BehaveResult.Success:
            // If Tick7 succeeds, idx6 becomes 1 and Tick6 calls itself, which runs Tick8. If that
            // also succeeds, idx6 becomes 2, the sequence resets and Success is returned, all
            // within one tick. If Tick8 reports Running instead, idx6 stays 1 and the next tick
            // resumes at Tick8.
            idx6++;
            if (idx6 >= 2) { Reset6(sender); return BehaveResult.Success; }
            else if (idx6-1 == 0) { return Tick6(sender); }
            else if (idx6-1 == 1) { return Tick6(sender); }
            return BehaveResult.Running;
        // A failure of either action resets the sequence, so the next entry starts again at action
        // 13.
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets idx6 back to 0 and resets both actions; it is skipped when node 6 has not been ticked
    /// since its last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) { return; }
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        rst6 = false;
    }
    /// <summary>
    /// Leaf that runs action 13 through the sender and records it as the sender's last ticked
    /// action.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult tickResult = sender.TickAgent(13, init7, sender, string.Empty, 0);
        sender.LastTickedAction = 13;
        // init7 is true for the next call only if this call finished, so the action sees init true
        // at the start of each run and false while it keeps running.
        init7 = (tickResult != BehaveResult.Running);
        switch(tickResult)
        {
        case BehaveResult.Success:
            Reset7(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init7 back to true so an interrupted action restarts with init, then sends the reset
    /// for action 13 through the sender.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent(13, sender, string.Empty, 0);
        rst7 = false;
    }
    /// <summary>
    /// Leaf that runs action 10 through the sender, with the same init handling as Tick7.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult tickResult = sender.TickAgent(10, init8, sender, string.Empty, 0);
        sender.LastTickedAction = 10;
        init8 = (tickResult != BehaveResult.Running);
        switch(tickResult)
        {
        case BehaveResult.Success:
            Reset8(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender)
    {
        if (!rst8) { return; }
        init8 = true;
        sender.ResetAgent(10, sender, string.Empty, 0);
        rst8 = false;
    }
    /// <summary>
    /// Dispatches an action or decorator ID. When init is true and an init forward is set, a
    /// Failure from it fails the call at once; otherwise the tick forward decides the result, and
    /// without one the active agent's own Tick does. An init forward that returns anything but
    /// Failure does not end the call, so the tick forward or the agent still runs in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        // Stored so that handlers can read TickInit during the call.
        this.init=init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id)
        {
        case 20:
            if (init && AIFStop!=null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFStop != null) { result = ATFStop(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 19:
            if (init && AIFStartAnimation!=null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 22:
            if (init && AIFWait!=null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFWait != null) { result = ATFWait(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 8:
            if (init && AIFEnableBreath!=null && AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFEnableBreath != null) { result = ATFEnableBreath(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 23:
            if (init && AIFWalkRandomDir!=null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 11:
            if (init && AIFFlyRandomDir!=null && AIFFlyRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFFlyRandomDir != null) { result = ATFFlyRandomDir(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 21:
            if (init && AIFStopFlying!=null && AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFStopFlying != null) { result = ATFStopFlying(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 12:
            if (init && AIFFlyRandomDirHorisontal!=null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFFlyRandomDirHorisontal != null) { result = ATFFlyRandomDirHorisontal(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 10:
            if (init && AIFFly!=null && AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFFly != null) { result = ATFFly(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 13:
            if (init && AIFJump!=null && AIFJump(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (ATFJump != null) { result = ATFJump(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 25:
            if (init && DIFDuration!=null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (DTFDuration != null) { result = DTFDuration(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 27:
            if (init && DIFIfGrounded!=null && DIFIfGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (DTFIfGrounded != null) { result = DTFIfGrounded(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 29:
            if (init && DIFIfRandom!=null && DIFIfRandom(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (DTFIfRandom != null) { result = DTFIfRandom(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 28:
            if (init && DIFIfNotFlying!=null && DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (DTFIfNotFlying != null) { result = DTFIfNotFlying(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        case 26:
            if (init && DIFIfFlying!=null && DIFIfFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
            else if (DTFIfFlying != null) { result = DTFIfFlying(sender); }
            else result = sender.ActiveAgent.Tick(sender);
            break;
        // An ID with no case here is logged as an error and fails the node instead of throwing.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure; break;
        }
        // The parameters are cleared after each dispatch, so ActiveID, ActiveStringParameter and
        // ActiveFloatParameter only hold values inside a handler.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// Gives a registered reset forward for the ID the first chance to handle the reset and returns
    /// right after calling it. Only when no forward is set, or the ID has no case, does the reset
    /// go to the active agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
        case 20: if (ARFStop != null) { ARFStop(sender); activeID = -1; return;} break;
        case 19: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return;} break;
        case 22: if (ARFWait != null) { ARFWait(sender); activeID = -1; return;} break;
        case 8: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return;} break;
        case 23: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return;} break;
        case 11: if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return;} break;
        case 21: if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return;} break;
        case 12: if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return;} break;
        case 10: if (ARFFly != null) { ARFFly(sender); activeID = -1; return;} break;
        case 13: if (ARFJump != null) { ARFJump(sender); activeID = -1; return;} break;
        case 25: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return;} break;
        case 27: if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return;} break;
        case 29: if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return;} break;
        case 28: if (DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return;} break;
        case 26: if (DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return;} break;
        }
        // Fallback for IDs without a reset forward; sender.ActiveAgent is dereferenced with no
        // check, so it must be set when this runs.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores the init forward for one of the fifteen IDs this tree dispatches, and returns false
    /// without storing anything for any other ID. Passing null empties the slot, and TickAgent then
    /// skips the init step for that ID.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
        case 20: AIFStop = init; break;
        case 19: AIFStartAnimation = init; break;
        case 22: AIFWait = init; break;
        case 8: AIFEnableBreath = init; break;
        case 23: AIFWalkRandomDir = init; break;
        case 11: AIFFlyRandomDir = init; break;
        case 21: AIFStopFlying = init; break;
        case 12: AIFFlyRandomDirHorisontal = init; break;
        case 10: AIFFly = init; break;
        case 13: AIFJump = init; break;
        case 25: DIFDuration = init; break;
        case 27: DIFIfGrounded = init; break;
        case 29: DIFIfRandom = init; break;
        case 28: DIFIfNotFlying = init; break;
        case 26: DIFIfFlying = init; break;
        default: return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the per-tick forward for an ID; while it is null, TickAgent falls back to the agent's
    /// Tick for that ID.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        case 20: ATFStop = tick; break;
        case 19: ATFStartAnimation = tick; break;
        case 22: ATFWait = tick; break;
        case 8: ATFEnableBreath = tick; break;
        case 23: ATFWalkRandomDir = tick; break;
        case 11: ATFFlyRandomDir = tick; break;
        case 21: ATFStopFlying = tick; break;
        case 12: ATFFlyRandomDirHorisontal = tick; break;
        case 10: ATFFly = tick; break;
        case 13: ATFJump = tick; break;
        case 25: DTFDuration = tick; break;
        case 27: DTFIfGrounded = tick; break;
        case 29: DTFIfRandom = tick; break;
        case 28: DTFIfNotFlying = tick; break;
        case 26: DTFIfFlying = tick; break;
        default: return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the reset forward for an ID; while it is null, ResetAgent falls back to the agent's
    /// Reset for that ID.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        case 20: ARFStop = reset; break;
        case 19: ARFStartAnimation = reset; break;
        case 22: ARFWait = reset; break;
        case 8: ARFEnableBreath = reset; break;
        case 23: ARFWalkRandomDir = reset; break;
        case 11: ARFFlyRandomDir = reset; break;
        case 21: ARFStopFlying = reset; break;
        case 12: ARFFlyRandomDirHorisontal = reset; break;
        case 10: ARFFly = reset; break;
        case 13: ARFJump = reset; break;
        case 25: DRFDuration = reset; break;
        case 27: DRFIfGrounded = reset; break;
        case 29: DRFIfRandom = reset; break;
        case 28: DRFIfNotFlying = reset; break;
        case 26: DRFIfFlying = reset; break;
        default: return false;
        }
        return true;
    }
    /// <summary>
    /// Passes each of the fifteen IDs, paired with a handler name such as JumpAction for ID 13, to
    /// the base ReflectForwards overload. A null target leaves every forward as it is.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 20, "StopAction");
            ReflectForwards(target, 19, "StartAnimationAction");
            ReflectForwards(target, 22, "WaitAction");
            ReflectForwards(target, 8, "EnableBreathAction");
            ReflectForwards(target, 23, "WalkRandomDirAction");
            ReflectForwards(target, 11, "FlyRandomDirAction");
            ReflectForwards(target, 21, "StopFlyingAction");
            ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
            ReflectForwards(target, 10, "FlyAction");
            ReflectForwards(target, 13, "JumpAction");
            ReflectForwards(target, 25, "DurationDecorator");
            ReflectForwards(target, 27, "IfGroundedDecorator");
            ReflectForwards(target, 29, "IfRandomDecorator");
            ReflectForwards(target, 28, "IfNotFlyingDecorator");
            ReflectForwards(target, 26, "IfFlyingDecorator");
        }
    }
    /// <summary>
    /// Passes each of the 45 forward fields, three per ID, by reference to Resources.ClearDelegate
    /// along with target, so each field can be changed in place.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
        Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
    }
}
