/*
 * Runs a fixed two-step sequence for an agent: first action 8 with the string parameter
 * "WLObjCactusWren_Flying", then action 4 with an empty string, each sent through the sender
 * tree's TickAgent. Tick wraps the sequence in Tick0, which picks the current child by idx0 and
 * calls Tick1 or Tick2, and the Reset0/Reset1/Reset2 chain undoes progress and tells the agent to
 * reset. For each action ID, optional init, tick and reset delegates take the place of the default
 * call into the agent's own Tick or Reset. The idx0 index and the rst and init flags persist
 * between ticks, so an action that reports Running resumes on the next Tick with init false.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT12 : Behave.Runtime.Tree
{
    /// <summary>
    /// Sets every active and last-ticked field back to its unknown or -1 value and marks both
    /// leaves as needing an init call. It then initialises the runtime and the base tree, and binds
    /// forwards from the agent only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryByrdsT12(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
        init1 = init2 = true;
        Behave.Runtime.Core.Init();
        if (this.resetRequest)
        {
            // This tree was affected by loops while building, the static allocations should be reset to reinitialize...
        }
        Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }
    
    /// <summary>
    /// Overload that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryByrdsT12(Behave.Runtime.IAgent agent) : this(agent, true) {}
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
    private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
    private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
    /// <summary>
    /// When true, the next TickAgent call for leaf 1 (or leaf 2) passes init, so the init forward
    /// runs. The flag drops to false while the action reports Running and goes back to true on any
    /// finished result or on reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    
    /// <summary>
    /// Only initialises the runtime; no agent is attached and no forwards are bound.
    /// </summary>
    internal BTBehaviourLibraryByrdsT12()
    {
        Behave.Runtime.Core.Init();
    }

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryByrds.ActionType); } }

    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryByrds.ContextType)value; } }
    public override float Frequency { get { return 10.000000f; } }
    public override int ActiveID { get { return this.activeID; } }
    public override string ActiveStringParameter { get { return this.activeStringParameter; } }
    public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return this.lastTicked; } }
    /// <summary>
    /// Setting either last-ticked property also overwrites lastTicked, so LastTicked reports
    /// whichever of action or decorator was written last.
    /// </summary>
    public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
    public override float LastTickTime { get { return this.lastTickTime; } }
    public override string Name { get { return "FLYING/WrenEvadeFly"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 46; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports plugged; assignments are ignored.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }
    private float activeFloatParameter = 0f;
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private float lastTickTime = 0f;
    private int lastTicked = -1;
    /// <summary>
    /// True only while Tick is running; Reset reads it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a tick, so the reset runs after Tick has unwound instead of
    /// clearing state mid-evaluation.
    /// </summary>
    private bool resetRequest = false;
    private bool init = false;
    /// <summary>
    /// Forward delegates for each action. AIF runs on an init tick, ATF replaces the agent's tick
    /// and ARF replaces the agent's reset. Null means the agent handles that step itself.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation = default(Behave.Runtime.TickForward);
    private Behave.Runtime.TickForward ATFStartAnimation = default(Behave.Runtime.TickForward);
    private Behave.Runtime.ResetForward ARFStartAnimation = default(Behave.Runtime.ResetForward);
    private Behave.Runtime.TickForward AIFEvadeTarget = default(Behave.Runtime.TickForward);
    private Behave.Runtime.TickForward ATFEvadeTarget = default(Behave.Runtime.TickForward);
    private Behave.Runtime.ResetForward ARFEvadeTarget = default(Behave.Runtime.ResetForward);
    
    /// <summary>
    /// Records which node is being evaluated. No case sets a sub-tree, so activeReferenceTree is
    /// always cleared.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default: this.activeReferenceTree = null; break;
        }
    }
    /// <summary>
    /// The agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs, and
    /// are nulled afterwards.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        var r = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        tickActive = false;
        // Runs a Reset that was requested during the tick, now that tickActive is false.
        if (resetRequest) Reset(agent, sender, data);
        return r;
    }
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Deferred: Tick calls Reset again once evaluation has finished.
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Clears the last-ticked markers and context after the node reset, so the next run starts
        // from unknown.
        this.lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches a leaf action by ID. For a known ID on an init call, a failing init forward fails
    /// the action at once. Otherwise the tick forward, if set, gives the result, and without one
    /// the sender's active agent ticks itself. An init forward that does not fail lets the tick run
    /// in the same call.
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
            case 8: // WLVerbStartAnimation
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    r = ATFStartAnimation(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 4: // WLVerbEvadeTarget
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if (ATFEvadeTarget != null)
                {
                    r = ATFEvadeTarget(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            // IDs this tree does not use are logged and treated as Failure.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = Behave.Runtime.BehaveResult.Failure; break;
        }
        // The active ID and parameters are visible to forwards and the agent only for the length
        // of the call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return r;
    }
    /// <summary>
    /// If a reset forward is set for the ID, it is called and the method returns right away.
    /// Otherwise, including for unknown IDs, the sender's active agent resets itself.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 8: // WLVerbStartAnimation
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); this.activeID = -1; return; }
                break;
            case 4: // WLVerbEvadeTarget
                if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); this.activeID = -1; return; }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores the init forward, or clears it when given null. Returns false for IDs this tree does
    /// not use, so the caller knows nothing was stored.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 8: // WLVerbStartAnimation
                AIFStartAnimation = init;
                break;
            case 4: // WLVerbEvadeTarget
                AIFEvadeTarget = init;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same ID rule as SetInitForward, applied to the tick forward.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 8: // WLVerbStartAnimation
                ATFStartAnimation = tick;
                break;
            case 4: // WLVerbEvadeTarget
                ATFEvadeTarget = tick;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same ID rule as SetInitForward, applied to the reset forward.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 8: // WLVerbStartAnimation
                ARFStartAnimation = reset;
                break;
            case 4: // WLVerbEvadeTarget
                ARFEvadeTarget = reset;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// A null target binds nothing. Otherwise each action ID is passed to the base overload
    /// together with the member name given beside it.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // Reflecting the WLVerbStartAnimation action.
            base.ReflectForwards(target, 8, "StartAnimationAction");
            // Reflecting the WLVerbEvadeTarget action.
            base.ReflectForwards(target, 4, "EvadeTargetAction");
        }
    }
    /// <summary>
    /// Passes each of the six forward fields by reference to Resources.ClearDelegate, with the same
    /// target each time.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
    }
    /// <summary>
    /// Index of the sequence child to tick next. rst0 records that the sequence has been ticked
    /// since its last reset.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    /// <summary>
    /// Sequence node. Example: idx0 is 0 and action 8 returns Success, so idx0 becomes 1 and Tick0
    /// calls itself to start action 4 in the same tick. If action 4 returns Running, Running goes
    /// up and idx0 stays 1, so the next Tick resumes at action 4 with init false. When it succeeds,
    /// idx0 reaches 2, Reset0 sets it back to 0 and Success is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
                case 1:
                result = Tick2(sender);
                break;
            // An index outside the children is treated as a finished sequence.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if (idx0 == 1)
                {
                    // The recursion only happens on the step from the first child to the second,
                    // so both children can finish within one tick.
                    return Tick0(sender);
                }
                else return Behave.Runtime.BehaveResult.Running;
            // A failing child fails the whole sequence and resets both children.
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
        // Never get here unless the evaluation order is corrupted.
    }
    
    /// <summary>
    /// Does nothing when the sequence has not been ticked since the last reset, so repeated resets
    /// do not call ResetAgent again.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        // Each leaf reset notifies the agent only if that leaf's rst flag is still set. After a
        // normal finish no flag is set, so nothing is sent.
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    
    private bool rst1 = false;
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // The call goes through sender, so the sender tree's forwards and agent handle it, and
        // that tree may be this one.
        Behave.Runtime.BehaveResult result = sender.TickAgent(8, init1, sender, "WLObjCactusWren_Flying", 0.000000f);
        // Written on sender, which also updates that tree's LastTicked.
        sender.LastTickedAction = 8;
        // The next call passes init only if this one finished; an action that is still Running
        // continues with init false.
        init1 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // A finished action is reset at once, so ResetAgent runs after success as well as
                // after failure.
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                    return Behave.Runtime.BehaveResult.Running;
        }
        // Never get here unless the evaluation order is corrupted.
    }
    
    private void Reset1(Behave.Runtime.Tree sender)
    {
        // Guard that sends ResetAgent for action 8 at most once per run of the leaf.
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(8, sender, "WLObjCactusWren_Flying", 0.000000f);
        rst1 = false;
    }
    private bool rst2 = false;
    /// <summary>
    /// Leaf for action 4 with an empty string parameter; init and reset are handled the same way as
    /// in Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = sender.TickAgent(4, init2, sender, string.Empty, 0.000000f);
        sender.LastTickedAction = 4;
        init2 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                    return Behave.Runtime.BehaveResult.Running;
        }
        // Never get here unless the evaluation order is corrupted.
    }
    
    private void Reset2(Behave.Runtime.Tree sender)
    {
        // Skips when leaf 2 was not ticked since its last reset; otherwise it restores init2 and
        // tells the agent side to reset action 4.
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(4, sender, string.Empty, 0.000000f);
        rst2 = false;
    }
}
