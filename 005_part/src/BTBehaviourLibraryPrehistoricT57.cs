/*
 * Runs a fixed behaviour tree as a Tree subclass. Tick stores the agent and data, then walks a
 * root sequence of three sub-sequences whose leaves are sent by numeric id through the sender
 * tree's TickAgent and ResetAgent. Each composite keeps the index of its current child and each
 * leaf keeps an init flag, so a Running result resumes at the same node on the next Tick.
 * TickAgent routes an id to a bound init or tick delegate and falls back to the agent's own Tick;
 * the Set*Forward methods, ReflectForwards and ResetForwards manage those delegates. Two nodes
 * tick separately owned trees, one node wraps a leaf in a decorator, and a Reset requested during
 * a Tick waits until that Tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT57 : Tree
{
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Stamped at the start of each Tick and never cleared, so it always holds the start time of
    /// the latest Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Written by both last-ticked setters, so it holds whichever action or decorator id was set
    /// most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick runs Tick0, which makes Reset defer itself through
    /// resetRequest; init mirrors the init flag of the latest TickAgent call and is exposed as
    /// TickInit.
    /// </summary>
    private bool tickActive, resetRequest, init;

    internal BTBehaviourLibraryPrehistoricT57(IAgent agent, bool reflectAgent)
    {
        // Core.Init runs in every constructor, directly or through chaining, before any agent is
        // bound.
        Core.Init();		
		
        Init(agent);

        // With reflectAgent set, the agent is handed to ReflectForwards, which requests a binding
        // for each of the eight leaf ids by the names listed there.
        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Convenience constructor that always reflects the agent's forwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT57(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Starts at -1 and afterwards keeps the id of the most recently entered node, even after Tick
    /// returns, because nothing sets it back.
    /// </summary>
    private int activeComponent = -1;
	
    /// <summary>
    /// Holds a leaf id only while TickAgent or ResetAgent is running, and is -1 otherwise.
    /// </summary>
    private int activeID = -1;

    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
                
	private string activeStringParameter = string.Empty;
	
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;

    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

    /// <summary>
    /// Binds no agent and no delegates, so each leaf falls back to the agent's own Tick and Reset
    /// until forwards are set.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricT57()
    {
		Core.Init();	
    }

	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
	}

	public override bool TickActive 
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{ 
		get { return (int)activeContext; }
		// The setter casts any int into the context enum without a range check.
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}

    public override float Frequency
    {
		get { return 3f; }
    }
	
	public override int ActiveID 
	{
		get { return activeID; }
	}
	
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	
	public override object ActiveData
	{
		get { return activeData; }
	}
	
	public override int LastTicked
	{
        get { return lastTicked; }
	}
	
	public override int LastTickedAction
	{
        get { return (int)lastTickedAction; }
		// Also overwrites lastTicked; for example, Tick9 sets decorator 25 and Tick10 then sets
		// action 9, which leaves LastTicked at 9.
		set 
        { 
            lastTicked = (int)(lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value); 
        }
	}
	
	public override int LastTickedDecorator
	{
        get { return (int)lastTickedDecorator; }     
		set 
        {
            lastTicked = (int)(lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value);
        }
	}
	
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	
	public override string Name
	{
		get { return "PREHISTORIC/HydraChase"; }
	}
	
    public override string ToString()
    {
	    return Name;
    }
	
    public override int ActiveComponent
    {
		get { return activeComponent; }
    }
	
    public override bool TickInit
    {
		get { return init; }
    }
	
    public override Tree ActiveReferenceTree
    {
		get { return activeReferenceTree; }
    }
	
	public override int DataSize
	{
		get { return 577; }
	}
	
	public override bool DebugAvailable
	{
		get { return false; }
	}
	
	public override byte[] AssetData
	{
		get { return null; }
	}

    /// <summary>
    /// The setter ignores its value, so Plugged reports true in every case.
    /// </summary>
    public override bool Plugged
    {
		get { return true; }
		set { }
    }

    /// <summary>
    /// Only ids 6 and 11 tick another tree, so only they expose one through ActiveReferenceTree;
    /// any other id clears it.
    /// </summary>
    private void SetActiveComponent(int id)
    {
	    activeComponent = id;
	
	    switch (id)
	    {		
		    case 6:
                activeReferenceTree = reference6;
            break;
		    case 11:
                activeReferenceTree = reference11;
            break;
		    default:
                activeReferenceTree = null;
            break;
		}
    }

    /// <summary>
    /// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs. The
    /// root's result is returned even when a deferred Reset has run in between.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
		tickActive = true;

        activeAgent = agent;
        activeData = data;

        lastTickTime = Resources.Time;

        BehaveResult node = Tick0(sender);

        activeData = null;
        activeAgent = null;
		
		tickActive = false;
		
		// A Reset called from inside Tick0 only sets resetRequest; running it here, after
		// tickActive is false, lets it go through with the same agent and data.
		if(resetRequest)
			Reset(agent, sender, data);
		
        return node;
    }

    /// <summary>
    /// Resets every ticked node through Reset0, then clears the last-ticked action, the decorator
    /// and the context; lastTicked and lastTickTime keep their values.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
		if(tickActive)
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

        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }

    /// <summary>
    /// The id and parameters are published through ActiveID, ActiveStringParameter and
    /// ActiveFloatParameter while the handler runs, and cleared afterwards. For a known id, the
    /// init delegate runs only when init is true and can only veto with Failure; any other init
    /// result is dropped, and the tick delegate, or failing that the sender's active agent,
    /// supplies the result.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        activeID = id;
        this.init = init; 
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch(id)
        {
		// Example: id 2 with init true, an init delegate returning Running and a tick delegate
		// returning Success yields Success; if the init delegate returns Failure, the tick
		// delegate is not called.
		case 2: if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 9: if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 14: if(init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFLookAtTarget != null) result = ATFLookAtTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 17: if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 18: if(init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFSpawnChild != null) result = ATFSpawnChild(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 19: if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 20: if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
		case 25: if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
            // An id with no case is logged and treated as Failure, and the cleanup below still
            // runs.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// Ids without a reset delegate, unknown ids included, fall back to Reset on the sender's
    /// active agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
		// When a reset delegate exists, the early return clears only activeID, so the string and
		// float parameters keep their values until the next call.
		case 2: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 9: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 14: if(ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 17: if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 18: if(ARFSpawnChild != null) { ARFSpawnChild(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 19: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 20: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
		case 25: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } else sender.ActiveAgent.Reset(sender); break;
        default: sender.ActiveAgent.Reset(sender); break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Binds the init delegate for one of the eight known ids and returns false, changing nothing,
    /// for any other id; passing null makes TickAgent skip the init step.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
		switch (id)
		{		
		case 2: AIFAttack = init; break;
		case 9: AIFEvadeTarget = init; break;
		case 14: AIFLookAtTarget = init; break;
		case 17: AIFSeekTarget = init; break;
		case 18: AIFSpawnChild = init; break;
		case 19: AIFStartAnimation = init; break;
		case 20: AIFStop = init; break;
		case 25: DIFDuration = init; break;
			default: return false;
		}
		
		return true;
    }
	
    /// <summary>
    /// Same id table as SetInitForward; a null tick delegate makes TickAgent fall back to the
    /// agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
		switch (id)
		{		
		case 2: ATFAttack = tick; break;
		case 9: ATFEvadeTarget = tick; break;
		case 14: ATFLookAtTarget = tick; break;
		case 17: ATFSeekTarget = tick; break;
		case 18: ATFSpawnChild = tick; break;
		case 19: ATFStartAnimation = tick; break;
		case 20: ATFStop = tick; break;
		case 25: DTFDuration = tick; break;
			default: return false;
		}
		
		return true;
    }
	
    /// <summary>
    /// Same id table again; a null reset delegate makes ResetAgent fall back to the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
		switch (id)
		{		
		case 2: ARFAttack = reset; break;
		case 9: ARFEvadeTarget = reset; break;
		case 14: ARFLookAtTarget = reset; break;
		case 17: ARFSeekTarget = reset; break;
		case 18: ARFSpawnChild = reset; break;
		case 19: ARFStartAnimation = reset; break;
		case 20: ARFStop = reset; break;
		case 25: DRFDuration = reset; break;
			default: return false;
		}
		
		return true;
    }

    /// <summary>
    /// A null target does nothing; otherwise each of the eight leaf ids is paired with its handler
    /// name for the three-argument ReflectForwards.
    /// </summary>
    public override void ReflectForwards(object target)
    {
		if(target == null)
			return;  
        
	ReflectForwards(target, 20, "StopAction");
	ReflectForwards(target, 19, "StartAnimationAction");
	ReflectForwards(target, 18, "SpawnChildAction");
	ReflectForwards(target, 14, "LookAtTargetAction");
	ReflectForwards(target, 2, "AttackAction");
	ReflectForwards(target, 17, "SeekTargetAction");
	ReflectForwards(target, 9, "EvadeTargetAction");
	ReflectForwards(target, 25, "DurationDecorator");
    }

    /// <summary>
    /// For each of the 24 delegate fields, the field is passed by reference together with target to
    /// Resources.ClearDelegate.
    /// </summary>
    public override void ResetForwards(object target)
    {
	
	Resources.ClearDelegate<TickForward>(ref AIFStop, target); Resources.ClearDelegate<TickForward>(ref ATFStop, target); Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
	Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target); Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target); Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
	Resources.ClearDelegate<TickForward>(ref AIFSpawnChild, target); Resources.ClearDelegate<TickForward>(ref ATFSpawnChild, target); Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild, target);
	Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target); Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target); Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
	Resources.ClearDelegate<TickForward>(ref AIFAttack, target); Resources.ClearDelegate<TickForward>(ref ATFAttack, target); Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
	Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target); Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target); Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
	Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target); Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target); Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
	Resources.ClearDelegate<TickForward>(ref DIFDuration, target); Resources.ClearDelegate<TickForward>(ref DTFDuration, target); Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    }

	/// <summary>
	/// Each leaf id has three delegates: the AIF or DIF one runs on a leaf's init tick, the ATF or
	/// DTF one on every tick, and the ARF or DRF one on reset, as routed by TickAgent and
	/// ResetAgent.
	/// </summary>
	private TickForward AIFStop, ATFStop;
	
	private ResetForward ARFStop;
	
	private TickForward AIFStartAnimation, ATFStartAnimation;
	
	private ResetForward ARFStartAnimation;
	
	private TickForward AIFSpawnChild, ATFSpawnChild;
	
	private ResetForward ARFSpawnChild;
	
	private TickForward AIFLookAtTarget, ATFLookAtTarget;
	
	private ResetForward ARFLookAtTarget;
	
	private TickForward AIFAttack, ATFAttack;
	
	private ResetForward ARFAttack;
	
	private TickForward AIFSeekTarget, ATFSeekTarget;
	
	private ResetForward ARFSeekTarget;
	
	private TickForward AIFEvadeTarget, ATFEvadeTarget;
	
	private ResetForward ARFEvadeTarget;
	
	private TickForward DIFDuration, DTFDuration;
	
	private ResetForward DRFDuration;

    /// <summary>
    /// index0 is the root sequence's current child, from 0 to 2; reset0 records that the root was
    /// ticked since its last reset, so Reset0 does nothing otherwise.
    /// </summary>
    private int index0 = 0; 
    private bool reset0;
	
    /// <summary>
    /// Root sequence of Tick1, Tick4 and Tick7. A success from Tick1 only advances the index and
    /// reports Running, so Tick4 starts on the next Tick; a success from Tick4 recurses, so Tick7
    /// starts in the same call. Any failure resets the whole sequence and fails.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        reset0 = true;
        SetActiveComponent(0);
        switch(index0)
        {
            case 0: switch(Tick1(sender)) { case BehaveResult.Success: index0 = 1; return BehaveResult.Running; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            case 1: switch(Tick4(sender)) { case BehaveResult.Success: index0 = 2; return Tick0(sender); case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            case 2: switch(Tick7(sender)) { case BehaveResult.Success: Reset0(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            default: Reset0(sender); return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Each child reset is guarded by its own flag, so nodes not ticked since their last reset send
    /// no ResetAgent.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!reset0) return;
        index0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset7(sender);
        reset0 = false;
    }
	
    private int index1 = 0; 
    private bool reset1;
	
    /// <summary>
    /// Sequence of Tick2 then Tick3, where a success of Tick2 returns Running instead of starting
    /// Tick3. Traced from a fresh tree with every leaf finishing at once: the first Tick runs
    /// Tick2, the second runs Tick3 and completes Tick1, and only the third reaches Tick4.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        reset1 = true;
        SetActiveComponent(1);
        switch(index1)
        {
            case 0: switch(Tick2(sender)) { case BehaveResult.Success: index1 = 1; return BehaveResult.Running; case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            case 1: switch(Tick3(sender)) { case BehaveResult.Success: Reset1(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            default: Reset1(sender); return BehaveResult.Success;
        }
    }
    private void Reset1(Tree sender)
    {
        if(!reset1) return;
        index1 = 0;
        Reset2(sender);
        Reset3(sender);
        reset1 = false;
    }
	
    /// <summary>
    /// Stays false only while the leaf keeps returning Running, so the first call after a
    /// completion or a reset passes init true again.
    /// </summary>
    private bool init2 = true;	
    private bool reset2;
    /// <summary>
    /// Leaf for id 19 with string Walk, sent through sender, so the sender's bindings handle it and
    /// record it as its last ticked action.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
		reset2 = true;
        SetActiveComponent(2);
		
		var result = sender.TickAgent(19, init2, sender, "Walk", 0.0f); 
        sender.LastTickedAction = 19; init2 = !(result == BehaveResult.Running);
		
        switch (result)
        {
			case BehaveResult.Success : Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure : Reset2(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Restores init2 and asks the sender to reset id 19 with the same parameters used to tick it.
    /// </summary>
    private void Reset2(Tree sender)
    {
		if(!reset2) return;
        init2 = true;
		sender.ResetAgent(19, sender, "Walk", 0.0f);
		reset2 = false;
    }
	
    private bool init3 = true;	
    private bool reset3;
    /// <summary>
    /// Same leaf pattern as Tick2 for id 17, whose float argument 3.0 is passed unchanged to both
    /// TickAgent and ResetAgent.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
		reset3 = true;
        SetActiveComponent(3);
		
		var result = sender.TickAgent(17, init3, sender, string.Empty, 3.0f); 
        sender.LastTickedAction = 17; init3 = !(result == BehaveResult.Running);
		
        switch (result)
        {
			case BehaveResult.Success : Reset3(sender); return BehaveResult.Success;
			case BehaveResult.Failure : Reset3(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset3(Tree sender)
    {
		if(!reset3) return;
        init3 = true;
		sender.ResetAgent(17, sender, string.Empty, 3.0f);
		reset3 = false;
    }
	
    private int index4 = 0; 
    private bool reset4;
	
    /// <summary>
    /// Sequence of Tick5 then Tick6; a success of Tick5 recurses, so Tick6 is ticked in the same
    /// call.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        reset4 = true;
        SetActiveComponent(4);
        switch(index4)
        {
            case 0: switch(Tick5(sender)) { case BehaveResult.Success: index4 = 1; return Tick4(sender); case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            case 1: switch(Tick6(sender)) { case BehaveResult.Success: Reset4(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            default: Reset4(sender); return BehaveResult.Success;
        }
    }
    private void Reset4(Tree sender)
    {
        if(!reset4) return;
        index4 = 0;
        Reset5(sender);
        Reset6(sender);
        reset4 = false;
    }
	
    private bool init5 = true;	
    private bool reset5;
    /// <summary>
    /// Leaf for id 20 with empty parameters, following the same init and reset pattern as the other
    /// leaves.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
		reset5 = true;
        SetActiveComponent(5);
		
		var result = sender.TickAgent(20, init5, sender, string.Empty, 0.0f); 
        sender.LastTickedAction = 20; init5 = !(result == BehaveResult.Running);
		
        switch (result)
        {
			case BehaveResult.Success : Reset5(sender); return BehaveResult.Success;
			case BehaveResult.Failure : Reset5(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset5(Tree sender)
    {
		if(!reset5) return;
        init5 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.0f);
		reset5 = false;
    }
	
    /// <summary>
    /// A separate tree instance owned by this one, ticked and reset with the sender's current agent
    /// and data and with this call's sender.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT58 reference6 = new BTBehaviourLibraryPrehistoricT58();
    private bool reset6;
    /// <summary>
    /// The referenced tree's result is passed straight up, and completion resets it so its next
    /// Tick starts fresh.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
		reset6 = true;
        SetActiveComponent(6);
		
		switch(reference6.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success: Reset6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
    }
    /// <summary>
    /// Guarded so reference6 is reset only if Tick6 ran since the last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
		if(!reset6) return;
		reference6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		reset6 = false;
    }
    /// <summary>
    /// Current child of the Tick7 sequence, from 0 to 2.
    /// </summary>
    private int index7 = 0; 
    private bool reset7;
	
    /// <summary>
    /// Sequence of Tick8, Tick9 and Tick11; each success recurses, so all three can finish in one
    /// call if each completes at once.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        reset7 = true;
        SetActiveComponent(7);
        switch(index7)
        {
            case 0: switch(Tick8(sender)) { case BehaveResult.Success: index7 = 1; return Tick7(sender); case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            case 1: switch(Tick9(sender)) { case BehaveResult.Success: index7 = 2; return Tick7(sender); case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            case 2: switch(Tick11(sender)) { case BehaveResult.Success: Reset7(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure; default: return BehaveResult.Running; }
            default: Reset7(sender); return BehaveResult.Success;
        }
    }
    private void Reset7(Tree sender)
    {
        if(!reset7) return;
        index7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset11(sender);
        reset7 = false;
    }
	
    private bool init8 = true;	
    private bool reset8;
    /// <summary>
    /// Repeats the Walk leaf of Tick2 with its own init and reset flags, so the two occurrences
    /// never share state.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
		reset8 = true;
        SetActiveComponent(8);
		
		var result = sender.TickAgent(19, init8, sender, "Walk", 0.0f); 
        sender.LastTickedAction = 19; init8 = !(result == BehaveResult.Running);
		
        switch (result)
        {
			case BehaveResult.Success : Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure : Reset8(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset8(Tree sender)
    {
		if(!reset8) return;
        init8 = true;
		sender.ResetAgent(19, sender, "Walk", 0.0f);
		reset8 = false;
    }
    /// <summary>
    /// Unlike the action leaves, this flag is set false only on the decorator's Running paths below
    /// and is restored only by Reset9, so the decorator's init delegate runs once per activation.
    /// </summary>
    private bool init9 = true; 
    private bool reset9;
	
    /// <summary>
    /// Decorator id 25 with float 1.0 around Tick10, recorded as the last ticked decorator rather
    /// than an action. The decorator's own result picks the outcome: Success ticks the child once
    /// and returns the child's final result, or Running if the child is still going.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        reset9 = true;
        SetActiveComponent(9);
		
		var result = sender.TickAgent(25, init9, sender, string.Empty, 1.0f); 
        sender.LastTickedDecorator = 25;
		
        switch (result)
        {
			case BehaveResult.Success: 
				switch(Tick10(sender))
				{
					case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
				}
				init9 = false; 
				return BehaveResult.Running;
			// A decorator Failure ends this node with Success without ticking the child, and
			// Reset9 resets both the decorator and the child.
			case BehaveResult.Failure : Reset9(sender); return BehaveResult.Success;
			// While the decorator is Running, a finished child's result is discarded and the child
			// starts again with init on the next call, so the child repeats until the decorator
			// itself completes.
			default:
				switch(Tick10(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset10(sender); break;
				}
				init9 = false; 
				return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator before its child, so ResetAgent for id 25 is sent before the one for id
    /// 9.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if(!reset9) return;
        init9 = true;
		sender.ResetAgent(25, sender, string.Empty, 1.0f);
        Reset10(sender);
		reset9 = false;
    }
	
    private bool init10 = true;	
    private bool reset10;
    /// <summary>
    /// Leaf for id 9 with empty parameters, reached only through Tick9.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
		reset10 = true;
        SetActiveComponent(10);
		
		var result = sender.TickAgent(9, init10, sender, string.Empty, 0.0f); 
        sender.LastTickedAction = 9; init10 = !(result == BehaveResult.Running);
		
        switch (result)
        {
			case BehaveResult.Success : Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure : Reset10(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    private void Reset10(Tree sender)
    {
		if(!reset10) return;
        init10 = true;
		sender.ResetAgent(9, sender, string.Empty, 0.0f);
		reset10 = false;
    }
	
    /// <summary>
    /// A second separately owned tree, handled exactly like reference6 but as the last step of the
    /// Tick7 sequence.
    /// </summary>
    private BTBehaviourLibraryPrehistoricT59 reference11 = new BTBehaviourLibraryPrehistoricT59();
    private bool reset11;
    private BehaveResult Tick11(Tree sender)
    {
		reset11 = true;
        SetActiveComponent(11);
		
		switch(reference11.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
    }
    /// <summary>
    /// Guarded so reference11 is reset only if Tick11 ran since the last reset.
    /// </summary>
    private void Reset11(Tree sender)
    {
		if(!reset11) return;
		reference11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		reset11 = false;
    }
}
