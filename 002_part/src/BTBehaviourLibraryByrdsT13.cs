/*
 * Runs a fixed three-step sequence for an agent: action 9 with no parameters, then action 8 with
 * the string parameter "WLObjCactusWren_Idle", then action 11 with float parameter 2. Tick wraps
 * the sequence in Tick0, which uses idx0 to choose among Tick1, Tick2 and Tick3. Each leaf calls
 * the sender tree's TickAgent, which uses an optional init, tick or reset delegate for that action
 * ID and otherwise falls back to the agent. The idx0 index, the rst flags and the init flags
 * persist between ticks, so a Running leaf resumes on the next Tick. A Reset requested during a
 * tick is held back until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryByrdsT13 : Behave.Runtime.Tree
{
    /// <summary>
    /// Sets every active and last-ticked field to its unknown or -1 value and marks all three
    /// leaves as needing an init call. It then initialises the runtime and the base tree, and binds
    /// forwards from the agent only if reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryByrdsT13(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
        init1 = init2 = init3 = true;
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
    internal BTBehaviourLibraryByrdsT13(Behave.Runtime.IAgent agent) : this(agent, true) {}
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
    private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
    private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
    private bool init1 = true;
    private bool init2 = true;
    /// <summary>
    /// Each flag is what the matching leaf passes as init to TickAgent. It is false only while that
    /// leaf's action keeps returning Running, and a finished result or a reset sets it back to
    /// true.
    /// </summary>
    private bool init3 = true;
    
    /// <summary>
    /// Only initialises the runtime; no agent is attached and no forwards are bound.
    /// </summary>
    internal BTBehaviourLibraryByrdsT13()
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
    /// Both last-ticked setters also write lastTicked, so LastTicked reflects whichever was set
    /// most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
    public override float LastTickTime { get { return this.lastTickTime; } }
    public override string Name { get { return "FLYING/WrenWander"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override bool TickInit { get { return init; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override int DataSize { get { return 51; } }
    public override bool DebugAvailable { get { return false; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports plugged; the setter discards its value.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }
    private float activeFloatParameter = 0f;
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private float lastTickTime = 0f;
    private int lastTicked = -1;
    /// <summary>
    /// True only while Tick is running. Reset checks it and, when it is set, only records
    /// resetRequest.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Marks a Reset that arrived during a tick, so Tick performs it after evaluation has finished.
    /// </summary>
    private bool resetRequest = false;
    private bool init = false;
    /// <summary>
    /// Forward delegates for each of the three actions. AIF runs on init ticks, ATF replaces the
    /// agent's tick and ARF replaces the agent's reset. When a delegate is null, the agent does
    /// that step itself.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop = default(Behave.Runtime.TickForward);
    private Behave.Runtime.TickForward ATFStop = default(Behave.Runtime.TickForward);
    private Behave.Runtime.ResetForward ARFStop = default(Behave.Runtime.ResetForward);
    private Behave.Runtime.TickForward AIFWait = default(Behave.Runtime.TickForward);
    private Behave.Runtime.TickForward ATFWait = default(Behave.Runtime.TickForward);
    private Behave.Runtime.ResetForward ARFWait = default(Behave.Runtime.ResetForward);
    private Behave.Runtime.TickForward AIFStartAnimation = default(Behave.Runtime.TickForward);
    private Behave.Runtime.TickForward ATFStartAnimation = default(Behave.Runtime.TickForward);
    private Behave.Runtime.ResetForward ARFStartAnimation = default(Behave.Runtime.ResetForward);
    
    /// <summary>
    /// Records the node being evaluated. There are no sub-tree cases, so activeReferenceTree is
    /// always null.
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
    /// ActiveAgent and ActiveData return the passed values only while Tick0 runs. Both are nulled
    /// before any deferred Reset.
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
        // Performs the reset that was deferred during the tick, now that tickActive is false.
        if (resetRequest) Reset(agent, sender, data);
        return r;
    }
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Called during a tick: the request is stored and the reset happens when Tick finishes.
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Clears the last-ticked markers and context, so state left over from the previous run is
        // not reported.
        this.lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches one leaf action. On an init call, a failing init forward fails the action right
    /// away. Otherwise the tick forward's result is used, or the sender's active agent ticks itself
    /// when there is no tick forward. An init forward that returns anything other than Failure is
    /// followed by the tick in the same call.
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
            case 9: // WLVerbStop
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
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
            case 11: // WLVerbWait
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if (ATFWait != null)
                {
                    r = ATFWait(sender);
                }
                else
                {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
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
            // An ID outside 8, 9 and 11 is logged and fails.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = Behave.Runtime.BehaveResult.Failure; break;
        }
        // The active ID and parameters are cleared so they are visible only during the dispatch.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return r;
    }
    /// <summary>
    /// Uses the reset forward for IDs 9, 11 and 8 when one is set and returns immediately.
    /// Otherwise, and for any other ID, the sender's active agent resets itself.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 9: // WLVerbStop
                if (ARFStop != null) { ARFStop(sender); this.activeID = -1; return; }
                break;
            case 11: // WLVerbWait
                if (ARFWait != null) { ARFWait(sender); this.activeID = -1; return; }
                break;
            case 8: // WLVerbStartAnimation
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); this.activeID = -1; return; }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores the init forward, or clears it with null. Returns false when the ID is not one of the
    /// three actions here.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 9: // WLVerbStop
                AIFStop = init;
                break;
            case 11: // WLVerbWait
                AIFWait = init;
                break;
            case 8: // WLVerbStartAnimation
                AIFStartAnimation = init;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same ID rule as SetInitForward, applied to tick forwards.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 9: // WLVerbStop
                ATFStop = tick;
                break;
            case 11: // WLVerbWait
                ATFWait = tick;
                break;
            case 8: // WLVerbStartAnimation
                ATFStartAnimation = tick;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same ID rule as SetInitForward, applied to reset forwards.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 9: // WLVerbStop
                ARFStop = reset;
                break;
            case 11: // WLVerbWait
                ARFWait = reset;
                break;
            case 8: // WLVerbStartAnimation
                ARFStartAnimation = reset;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Does nothing for a null target. Otherwise each of the three action IDs is passed to the base
    /// overload with the member name beside it.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            // Reflecting the WLVerbStop action.
            base.ReflectForwards(target, 9, "StopAction");
            // Reflecting the WLVerbWait action.
            base.ReflectForwards(target, 11, "WaitAction");
            // Reflecting the WLVerbStartAnimation action.
            base.ReflectForwards(target, 8, "StartAnimationAction");
        }
    }
    /// <summary>
    /// Passes all nine forward fields by reference to Resources.ClearDelegate with the same target.
    /// </summary>
    public override void ResetForwards(object target)
    {
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
    }
    /// <summary>
    /// Index of the child to tick next. rst0 is set once the sequence has been ticked and cleared
    /// by Reset0.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    /// <summary>
    /// Sequence node whose children do not all advance alike. Tick 1: action 9 succeeds, idx0
    /// becomes 1, and since that is neither 3 nor 2 the node returns Running, so action 8 waits for
    /// the next Tick. Tick 2: action 8 succeeds, idx0 becomes 2, and Tick0 recurses straight into
    /// action 11 with init true. While action 11 returns Running, Running goes up and later ticks
    /// pass init false. Its Success takes idx0 to 3, Reset0 puts it back to 0 and the sequence
    /// returns Success.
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
                case 2:
                result = Tick3(sender);
                break;
            // An index outside the three children is handled as a finished sequence.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if (idx0 >= 3)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if (idx0 == 2)
                {
                    // Only the step from the second child to the third continues within the same
                    // tick.
                    return Tick0(sender);
                }
                else return Behave.Runtime.BehaveResult.Running;
            // A failure in any child fails the sequence and resets all children.
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
        // Never get here unless the evaluation order is corrupted.
    }
    
    /// <summary>
    /// Returns early if the sequence has not been ticked since its last reset, which keeps a
    /// repeated reset from calling ResetAgent again.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        // Each leaf reset notifies the agent only if that leaf ran without finishing, since a
        // finished leaf has already reset itself and cleared its rst flag.
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        rst0 = false;
    }
    
    private bool rst1 = false;
    /// <summary>
    /// Leaf for action 9 with an empty string and zero float parameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Dispatched through sender, so the sender tree's forwards and agent decide the result.
        Behave.Runtime.BehaveResult result = sender.TickAgent(9, init1, sender, string.Empty, 0.000000f);
        // Records the action on sender, which also updates the sender's LastTicked.
        sender.LastTickedAction = 9;
        // init1 stays false only while the action is Running, so init forwards run once per
        // attempt.
        init1 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // A finished action is reset immediately, after success as well as after failure.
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
        // Skips unless leaf 1 was ticked since its last reset; otherwise it restores init1 and
        // sends the reset for action 9.
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(9, sender, string.Empty, 0.000000f);
        rst1 = false;
    }
    private bool rst2 = false;
    /// <summary>
    /// Leaf for action 8 with the string parameter "WLObjCactusWren_Idle"; init and reset are
    /// handled the same way as in Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = sender.TickAgent(8, init2, sender, "WLObjCactusWren_Idle", 0.000000f);
        sender.LastTickedAction = 8;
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
        if (!rst2) return;
        init2 = true;
        // The reset carries the same string parameter that the tick used.
        sender.ResetAgent(8, sender, "WLObjCactusWren_Idle", 0.000000f);
        rst2 = false;
    }
    private bool rst3 = false;
    /// <summary>
    /// Leaf for action 11 with float parameter 2; init and reset are handled the same way as in
    /// Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(11, init3, sender, string.Empty, 2.000000f);
        sender.LastTickedAction = 11;
        // While action 11 keeps returning Running, each later tick calls it with init false.
        init3 = result != Behave.Runtime.BehaveResult.Running;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                    return Behave.Runtime.BehaveResult.Running;
        }
        // Never get here unless the evaluation order is corrupted.
    }
    
    private void Reset3(Behave.Runtime.Tree sender)
    {
        // Skips unless leaf 3 was ticked since its last reset; otherwise it restores init3 and
        // sends the reset for action 11 with the same float parameter of 2.
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(11, sender, string.Empty, 2.000000f);
        rst3 = false;
    }
}
