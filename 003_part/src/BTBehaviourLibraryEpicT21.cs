/*
 * Runs a two-step behaviour tree for an agent. A root sequence first ticks a priority node, which
 * on its first tick asks the agent to pick one of two StartAnimation leaves (parameter "attack2"
 * or "attack1"), and then ticks an Attack leaf. Tick and Reset store the agent and data for the
 * duration of the call, walk the Tick0–Tick4 or Reset0–Reset4 chain, and then clear them. Leaves
 * reach the agent through sender.TickAgent and ResetAgent, which use forward delegates when they
 * are set and otherwise fall back to the agent's own Tick and Reset. Per-node idx, init and rst
 * fields carry progress between ticks, so a Running node resumes where it stopped.
 */
using System;
using Behave.Debugger;
using Behave.Runtime;

public class BTBehaviourLibraryEpicT21 : Tree
{

    //Internal variables
    private int activeComponent = -1;
    /// <summary>
    /// Holds the action ID only while TickAgent or ResetAgent runs, and is -1 the rest of the time.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Set only for the span of a Tick or Reset call and nulled afterwards, so it is null between
    /// calls.
    /// </summary>
    private IAgent activeAgent;
    private System.Object activeData;
    private Tree activeReferenceTree;
    private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;

    //Timing variables
    private float lastTickTime;
    private int lastTicked;
    private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
    private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;

    //Internal switches
    private bool tickActive ;
    /// <summary>
    /// Set when Reset is called while a tick is in progress; Tick checks it after the tree returns
    /// and runs the deferred reset then.
    /// </summary>
    private bool resetRequest;
    bool m_Plugged = true;
    private bool init;
    
    /// <summary>
    /// Registers with the debugger before base.Init and sets m_DidRegisterDebug so
    /// SetActiveComponent pushes updates. With reflectAgent false, no forwards are bound here, so
    /// leaves use the agent's Tick and Reset until forwards are set.
    /// </summary>
    internal BTBehaviourLibraryEpicT21(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        
        base.Init(agent);
        
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }


    internal BTBehaviourLibraryEpicT21(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Skips debugger registration, so SetActiveComponent never calls Debugging.Update on an
    /// instance built this way.
    /// </summary>
    internal BTBehaviourLibraryEpicT21()
    {    
        Core.Init();

    }

    // =====================================================================

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryEpic.ActionType); } }

    public override bool TickActive { get { return tickActive; } }

    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryEpic.ContextType)value; } }

    public override float Frequency { get { return 3; } }

    public override int ActiveID { get { return activeID; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// Setting either last-ticked property also overwrites LastTicked with the same integer, so
    /// LastTicked follows whichever of the two was set last.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)(lastTickedAction); } }

    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }

    public override float LastTickTime { get { return lastTickTime; } }

    public override string Name { get { return "EPIC/VariantAragogAttack"; } }

    public override System.String ToString()
    {
        return Name;
    }


    public override int ActiveComponent { get { return activeComponent; } }

    public override bool TickInit { get { return init; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override int DataSize { get { return 56; } }

    /// <summary>
    /// Unregisters from the debugger when the instance is collected.
    /// </summary>
    ~BTBehaviourLibraryEpicT21() { Debugging.Unregister(this); }

    public override bool DebugAvailable { get { return true; } }

    public override byte[] AssetData
    {
        get { return BLBehaviourLibraryEpic.TreeAssetData(21, this); }
    }

    public override bool Plugged
    {
        get
        {
            return m_Plugged;
        }
        set
        {
            m_Plugged = value;
        }
    }

    bool m_DidRegisterDebug;

    /// <summary>
    /// Records the node being entered (0 to 4) and clears the reference tree; only instances
    /// registered in the constructor notify the debugger.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;

        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Debugging.RegisterReferenceTree(activeReferenceTree);
        }

        if (m_DidRegisterDebug)
        {
            Debugging.Update(this);
        }
    }

    /// <summary>
    /// Flags the tick as active so a Reset during Tick0 is deferred rather than tearing down node
    /// state mid-walk; agent and data are exposed only while the tree runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs the deferred reset with the same agent and data; tickActive is already false here,
        // so Reset proceeds instead of deferring again.
        if (resetRequest) { Reset(agent, sender, data); }
        return result;
    }

    /// <summary>
    /// During a tick this only records the request. Otherwise it clears node progress through
    /// Reset0 and sets the last-ticked and context values back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
    }


    /// <summary>
    /// Chooses how to run one action: for ID 13 (StartAnimation) or 2 (Attack), a failing init
    /// forward on the first tick ends with Failure without ticking, a tick forward comes next, and
    /// the agent's own Tick is the fallback.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // The init forward is consulted only when init is true, so while the action keeps
            // returning Running, later ticks go straight to the tick forward or the agent.
            case 13: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 2: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFAttack != null) result = ATFAttack(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            // Any ID besides 13 and 2 is logged and fails the leaf.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        // For action IDs, a debugger override registered under the action's enum name replaces
        // whatever result the forward or agent produced.
        if (BLBehaviourLibraryEpic.IsAction(id))
        {
            string overrideName = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
        	if (Debugging.HasOverride(sender, overrideName)) result = Debugging.GetOverride(sender, overrideName);
        }

        return result;
    }

    /// <summary>
    /// When a reset forward exists, only it runs and the method returns early; otherwise, including
    /// for IDs other than 13 and 2, the agent's own Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 13: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
            case 2: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Returns false for any ID other than 13 or 2, telling callers the action is not in this tree;
    /// passing null removes the forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 13: AIFStartAnimation = init; break;
            case 2: AIFAttack = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 13: ATFStartAnimation = tick; break;
            case 2: ATFAttack = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 13: ARFStartAnimation = reset; break;
            case 2: ARFAttack = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Does nothing for a null target; otherwise passes each action ID with its name to the base
    /// overload, covering both actions.
    /// </summary>
    public override void ReflectForwards(System.Object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 13, "StartAnimationAction");
            ReflectForwards(target, 2, "AttackAction");
        }
    }

    /// <summary>
    /// Hands all six forward fields by reference to Resources.ClearDelegate with the target,
    /// covering init, tick and reset for both actions.
    /// </summary>
    public override void ResetForwards(System.Object target)
    {
        Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
        Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
        Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
        Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
        Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
    }

    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;


    /// <summary>
    /// Root sequence, where idx0 selects the child: 0 ticks the priority node and 1 ticks the
    /// Attack leaf. rst0 marks that Reset0 has work to do.
    /// </summary>
    int idx0 = 0; bool rst0 = false;private BehaveResult Tick0(Tree sender) /* Inline Sequence */ 
    {
        rst0 = true;
        SetActiveComponent(0);
        //	ID: 0  Parent: -1  
        //	Root Sequence 
        if (Debugging.ShouldBreak(this, 0))
        {
            // At a breakpoint the sender is unplugged and Running is returned to pause; if it was
            // already unplugged, the tick carries on instead.
            bool m_wasPlugged = sender.Plugged; sender.Plugged = false; if (m_wasPlugged)
                return BehaveResult.Running;
        }
         int sw_0 = idx0;
        BehaveResult __result0 = BehaveResult.Success;
         switch (sw_0) { 
            case 0: __result0 = Tick1(sender);
            break;
            case 1: __result0 = Tick4(sender);
            break;
            default: { Reset0(sender); return BehaveResult.Success; } }
         // Example: the priority node succeeds, idx0 becomes 1, and Tick0 recurses so Attack
         // starts in the same tick. If Attack returns Running, idx0 stays 1 for the next tick;
         // Success makes idx0 2 and resets. Any failure resets and fails.
         switch (__result0) { case BehaveResult.Success: idx0 += 1; if ((idx0 >= 2)) { Reset0(sender); return BehaveResult.Success; } if(idx0 == 1) return Tick0(sender); return BehaveResult.Running ; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure ; default: return BehaveResult.Running; } ;
    }
    /// <summary>
    /// The rst guards mean resetting a node that has not ticked since its last reset does nothing,
    /// so cascading through both children is cheap.
    /// </summary>
    void Reset0(Tree sender)

    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }
    /// <summary>
    /// Priority node: init1 marks that a child still has to be chosen, and idx1 holds the chosen
    /// child's ID (2 or 3).
    /// </summary>
    bool init1 = true; int idx1 = 0; bool rst1 = false;private BehaveResult Tick1(Tree sender) /* Inline Priority */ 
    {
        rst1 = true;
        SetActiveComponent(1);
        //	ID: 1  Parent: 0  
        //	Root Priority 
        if (Debugging.ShouldBreak(this, 1))
        {
            bool m_wasPlugged = sender.Plugged; sender.Plugged = false; if (m_wasPlugged)
                return BehaveResult.Running;
        }
        if (init1)
        {
            // The agent picks among the outputs; PriorityOutput1 maps to the "attack2" leaf and
            // PriorityOutput2 to the "attack1" leaf. Unknown or any other value fails the node
            // without ticking a child.
            BLBehaviourLibraryEpic.PriorityType _priority1 = (BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1, 0, 1 });
            switch (_priority1)
            {
                case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1: idx1 = 2; break;
                 case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2: idx1 = 3; break;
                case BLBehaviourLibraryEpic.PriorityType.Unknown: return BehaveResult.Failure;
               default: return BehaveResult.Failure;
            }
        }
         int sw_1 = idx1; BehaveResult __result1=BehaveResult.Failure; ; switch (sw_1) { 
            case 2: __result1 = Tick2(sender);
            break;
            case 3: __result1 = Tick3(sender);
            break;
        ;}
         // On Running, init1 is cleared so the next tick keeps the same child instead of asking
         // the agent again; Success or Failure resets the node so the next run chooses afresh.
         switch (__result1) { case BehaveResult.Success: Reset1(sender); return BehaveResult.Success ; case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure ; case BehaveResult.Running: init1 = false; return BehaveResult.Running ; default: return BehaveResult.Failure; }
    }
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    /// <summary>
    /// Leaf that runs StartAnimation (ID 13) with parameter "attack2".
    /// </summary>
    bool init2 = true; bool rst2 = false;private BehaveResult Tick2(Tree sender) /* Inline LeafNodes.Action */ 
    {
        rst2 = true;
        SetActiveComponent(2);
        //	ID: 2  Parent: 1  
        //	Action Predefined Input: attack2 
        if (Debugging.ShouldBreak(this, 2))
        {
            bool m_wasPlugged = sender.Plugged; sender.Plugged = false; if (m_wasPlugged)
                return BehaveResult.Running;
        }
        BehaveResult __result2=sender.TickAgent(13, init2, sender, "attack2", 0);
        sender.LastTickedAction = (int)(BLBehaviourLibraryEpic.ActionType.StartAnimation);
        // init2 stays true only when the result is final, so the next call on a Running action is
        // a continuation and the init forward is skipped.
        init2 = !(__result2 == BehaveResult.Running);
        //	ID: 2 Action
        if (__result2 == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (__result2 == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Clears the init flag and calls ResetAgent for the leaf's action, but only if the leaf ticked
    /// since its last reset.
    /// </summary>
    void Reset2(Tree sender)

    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(13, sender, "attack2", 0);
        rst2 = false;
    }
    /// <summary>
    /// Same as the "attack2" leaf, but with parameter "attack1"; it has its own init and rst flags,
    /// so each leaf tracks its own progress.
    /// </summary>
    bool init3 = true; bool rst3 = false;private BehaveResult Tick3(Tree sender) /* Inline LeafNodes.Action */ 
    {
        rst3 = true;
        SetActiveComponent(3);
        //	ID: 3  Parent: 1  
        //	Action Predefined Input: attack1 
        if (Debugging.ShouldBreak(this, 3))
        {
            bool m_wasPlugged = sender.Plugged; sender.Plugged = false; if (m_wasPlugged)
                return BehaveResult.Running;
        }
        BehaveResult __result3=sender.TickAgent(13, init3, sender, "attack1", 0);
        sender.LastTickedAction = (int)(BLBehaviourLibraryEpic.ActionType.StartAnimation);
        init3 = !(__result3 == BehaveResult.Running);
        //	ID: 3 Action
        if (__result3 == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (__result3 == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset3(Tree sender)

    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(13, sender, "attack1", 0);
        rst3 = false;
    }
    /// <summary>
    /// Leaf that runs Attack (ID 2) with an empty string parameter; it is reached only after the
    /// priority node succeeds.
    /// </summary>
    bool init4 = true; bool rst4 = false;private BehaveResult Tick4(Tree sender) /* Inline LeafNodes.Action */ 
    {
        rst4 = true;
        SetActiveComponent(4);
        //	ID: 4  Parent: 0  
        //	Action Normal 
        if (Debugging.ShouldBreak(this, 4))
        {
            bool m_wasPlugged = sender.Plugged; sender.Plugged = false; if (m_wasPlugged)
                return BehaveResult.Running;
        }
        BehaveResult __result4=sender.TickAgent(2, init4, sender, string.Empty, 0);
        sender.LastTickedAction = (int)(BLBehaviourLibraryEpic.ActionType.Attack);
        init4 = !(__result4 == BehaveResult.Running);
        //	ID: 4 Action
        if (__result4 == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (__result4 == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the Attack action through ResetAgent with the same empty parameter used when it was
    /// ticked.
    /// </summary>
    void Reset4(Tree sender)

    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(2, sender, string.Empty, 0);
        rst4 = false;
    }

}
