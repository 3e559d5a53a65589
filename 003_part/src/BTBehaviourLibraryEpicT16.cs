/*
 * A behaviour tree that picks one of four branches through the agent's priority selection and runs
 * it across as many ticks as it needs. Tick stores the agent and data, calls Tick0, and clears
 * them again. Tick0 stores the winning child index in idx0 and keeps it while the branch reports
 * Running. Branches 1 and 2 each run one nested tree; branches 3 and 6 are sequences of two and
 * three nested trees, stepped by idx3 and idx6. Each TickN sets its rstN flag so ResetN only
 * clears nodes that actually ran, and resets cascade from the root downward.
 */
using Behave.Runtime;
using BM = BLBehaviourLibraryEpic;
using AT = BLBehaviourLibraryEpic.ActionType;
using DT = BLBehaviourLibraryEpic.DecoratorType;
using OT = BLBehaviourLibraryEpic.PriorityType;

/// <summary>
/// Component ids 0 to 9 name the nodes; ids 1, 2, 4, 5, 7, 8 and 9 are nested trees, and 0, 3 and 6
/// are composite nodes handled here.
/// </summary>
public class BTBehaviourLibraryEpicT16 : Tree
{
	#region Construction

	/// <summary>
	/// Per-call context that Tick, Reset, TickAgent and ResetAgent set before working and clear
	/// afterwards, exposed through the Active* properties.
	/// </summary>
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick runs; Reset checks it and sets resetRequest instead of resetting
	/// mid-tick.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	bool m_DidRegisterDebug;
	/// <summary>
	/// Per-action hooks: AIF fields run only when TickAgent gets init true, ATF fields replace the
	/// agent's Tick, and ARF fields replace the agent's Reset.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFShivaEarthQuake;
	TickForward ATFShivaEarthQuake;
	ResetForward ARFShivaEarthQuake;
	TickForward AIFEarthQuakeEffect;
	TickForward ATFEarthQuakeEffect;
	ResetForward ARFEarthQuakeEffect;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	/// <summary>
	/// Root branch chosen by priority: 1, 2, 3 or 6, and 0 after Reset0.
	/// </summary>
	int idx0;
	/// <summary>
	/// Each rstN is set when node N ticks and cleared by ResetN, so a reset of a node that never
	/// ran returns at once.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	/// <summary>
	/// Position in the two-child sequence: 0 runs ref4, 1 runs ref5, and 2 or more ends it.
	/// </summary>
	int idx3;
	bool rst3;
	bool rst4;
	bool rst5;
	/// <summary>
	/// Position in the three-child sequence run by Tick6: 0, 1 and 2 select ref7, ref8 and ref9.
	/// </summary>
	int idx6;
	bool rst6;
	bool rst7;
	bool rst8;
	bool rst9;
	
	/// <summary>
	/// Core.Init runs before debugger registration, and m_DidRegisterDebug is set only after
	/// Register succeeds, so SetActiveComponent calls Debugging.Update only for a registered tree.
	/// </summary>
	internal BTBehaviourLibraryEpicT16(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
		m_Plugged = true;

        init0 = true;
		// Six slots share the T12 type, but each gets its own instance, so their running state
		// stays separate.
		ref1 = new BTBehaviourLibraryEpicT19();
		ref2 = new BTBehaviourLibraryEpicT12();
		ref4 = new BTBehaviourLibraryEpicT12();
		ref5 = new BTBehaviourLibraryEpicT12();
		ref7 = new BTBehaviourLibraryEpicT12();
		ref8 = new BTBehaviourLibraryEpicT12();
		ref9 = new BTBehaviourLibraryEpicT12();

		Behave.Runtime.Core.Init();
		
		Behave.Debugger.Debugging.Register(this, agent);
	    m_DidRegisterDebug = true;
		
		Init(agent);

		if (reflectAgent)
		{
			// Binds the agent's methods named in ReflectForwards to the action ids.
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Creates the tree with reflection of agent methods turned on.
	/// </summary>
	internal BTBehaviourLibraryEpicT16(IAgent agent) : this(agent, true)
	{
	}
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	bool m_Plugged = true;
	bool init0 = true;
	BTBehaviourLibraryEpicT19 ref1 = new BTBehaviourLibraryEpicT19();
	BTBehaviourLibraryEpicT12 ref2 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref4 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref5 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref7 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref8 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref9 = new BTBehaviourLibraryEpicT12();

	/// <summary>
	/// Only initialises the core; no debugger registration, Init call or reflection happens, so
	/// m_DidRegisterDebug stays false.
	/// </summary>
	internal BTBehaviourLibraryEpicT16()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryEpic.ActionType);
		}
	}

	#endregion

	#region Properties

	
	/// <summary>
	/// Reset reads this to decide whether it must defer.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	// Context

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BM.ContextType)value;
		}
	}

	// Info

	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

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
	#pragma warning disable 0114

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
	/// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked holds whichever was set last.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (AT)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (DT)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
#pragma warning restore 0114
	public override string Name
	{
		get
		{
			return "EPIC/ShivaChooseAttack2";
		}
	}

	public override System.String ToString()
	{
		return this.Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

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
			return 424;
		}
	}
	
	#endregion
	
	#region Debug

	/// <summary>
	/// Runs when the garbage collector finalizes the instance and removes the tree from the
	/// debugger.
	/// </summary>
	~BTBehaviourLibraryEpicT16()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}
	
	public override bool DebugAvailable
	{
		get
		{
			return true;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return BM.TreeAssetData(16, this);
		}
	}
	
	public override bool Plugged
	{
		get
		{
			return this.m_Plugged;
		}
		set
		{
			this.m_Plugged = value;
		}
	}

	#endregion
	
	/// <summary>
	/// Maps a component id to its nested tree. Ids 0, 3 and 6 fall to default and get null, because
	/// those nodes are evaluated inline. A nested tree is registered with the debugger while its ID
	/// is still 0.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
            case 1:
			    this.activeReferenceTree = ref1;
			    break;
            case 2:
			    this.activeReferenceTree = ref2;
			    break;
            case 4:
			    this.activeReferenceTree = ref4;
			    break;
            case 5:
			    this.activeReferenceTree = ref5;
			    break;
            case 7:
			    this.activeReferenceTree = ref7;
			    break;
            case 8:
			    this.activeReferenceTree = ref8;
			    break;
            case 9:
			    this.activeReferenceTree = ref9;
			    break;
			default:
				this.activeReferenceTree = null;
				break;
		}
		if (this.activeReferenceTree != null && this.activeReferenceTree.ID == 0)
		{
			Behave.Debugger.Debugging.RegisterReferenceTree(this.activeReferenceTree);
		}

        if (m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
	}

	//Functions
	public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// tickActive is raised before Tick0 so that any Reset call made during evaluation only
		// sets resetRequest.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset runs once tickActive is false again, so this call resets at once
		// instead of deferring again.
		if (resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (tickActive == true)
		{
			resetRequest = true;
			return;
		}
		// After Reset0 the last-ticked action, decorator and context also go back to Unknown.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BM.ActionType.Unknown;
		lastTickedDecorator = BM.DecoratorType.Unknown;
		activeContext = BM.ContextType.Unknown;
	}

	/// <summary>
	/// Handles the tree's four action ids (13, 11, 5 and 2) and returns Failure for any other id
	/// after logging it.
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
            case 13:
			    // With init true, a bound init hook returning Failure ends the action at once. If
			    // it returns anything else, the tick hook or the agent's Tick still runs in the
			    // same call. For example, init true with AIF returning Success leads straight to
			    // ATF.
			    if ((init == true) && (this.AIFStartAnimation != null) && (this.AIFStartAnimation(sender) == BehaveResult.Failure))
			    {
				    result = BehaveResult.Failure;
			    }
			    else if (this.ATFStartAnimation != null)
			    {
				    result = this.ATFStartAnimation(sender);
			    }
			    else
		            result = sender.ActiveAgent.Tick(sender);

			    break;
            case 11:
			    if ((init == true) && (this.AIFShivaEarthQuake != null) && (this.AIFShivaEarthQuake(sender) == BehaveResult.Failure))
			    {
				    result = BehaveResult.Failure;
			    }
			    else if (this.ATFShivaEarthQuake != null)
			    {
				    result = this.ATFShivaEarthQuake(sender);
			    }
			    else
		            result = sender.ActiveAgent.Tick(sender);

			    break;
            case 5:
			    if ((init == true) && (this.AIFEarthQuakeEffect != null) && (this.AIFEarthQuakeEffect(sender) == BehaveResult.Failure))
			    {
				    result = BehaveResult.Failure;
			    }
			    else if (this.ATFEarthQuakeEffect != null)
			    {
				    result = this.ATFEarthQuakeEffect(sender);
			    }
			    else
		            result = sender.ActiveAgent.Tick(sender);

			    break;
            case 2:
			    if ((init == true) && (this.AIFAttack != null) && (this.AIFAttack(sender) == BehaveResult.Failure))
			    {
				    result = BehaveResult.Failure;
			    }
			    else if (this.ATFAttack != null)
			    {
				    result = this.ATFAttack(sender);
			    }
			    else
		            result = sender.ActiveAgent.Tick(sender);

			    break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The context is cleared before the override check, so the action always runs even when
		// the debugger replaces its result.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		// Only for ids that the library counts as actions: a debugger override registered under
		// the action's enum name replaces the computed result.
		string actionName; if (BM.IsAction(id) == true && Behave.Debugger.Debugging.HasOverride(sender, actionName = ((BM.ActionType)id).ToString()) == true) return Behave.Debugger.Debugging.GetOverride(sender, actionName);
		return result;
	}

	/// <summary>
	/// A bound reset hook handles the id and returns early. Otherwise, and for id 12 or any
	/// unmatched id, the agent's own Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
            case 13:
			    if (this.ARFStartAnimation != null)
			    {
				    this.ARFStartAnimation(sender);
				    activeID = -1;
				    return;
			    }

			    break;
            case 11:
			    if (this.ARFShivaEarthQuake != null)
			    {
				    this.ARFShivaEarthQuake(sender);
				    activeID = -1;
				    return;
			    }

			    break;
            case 5:
			    if (this.ARFEarthQuakeEffect != null)
			    {
				    this.ARFEarthQuakeEffect(sender);
				    activeID = -1;
				    return;
			    }

			    break;
            case 2:
			    if (this.ARFAttack != null)
			    {
				    this.ARFAttack(sender);
				    activeID = -1;
				    return;
			    }

			    break;
            // Id 12 has no hook slot, so it falls through to the agent's Reset.
            case 12:
		        break;
		}
        sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for ids without a hook slot, so a caller can tell the id was ignored; the same
	/// holds for SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
            case 13:
			    this.AIFStartAnimation = init;
			    return true;
            case 11:
			    this.AIFShivaEarthQuake = init;
			    return true;
            case 5:
			    this.AIFEarthQuakeEffect = init;
			    return true;
            case 2:
			    this.AIFAttack = init;
			    return true;
			default:
				return false;
		}
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
            case 13:
			    this.ATFStartAnimation = tick;
			    return true;
            case 11:
			    this.ATFShivaEarthQuake = tick;
			    return true;
            case 5:
			    this.ATFEarthQuakeEffect = tick;
			    return true;
            case 2:
			    this.ATFAttack = tick;
			    return true;
			default:
				return false;
		}
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
            case 13:
			    this.ARFStartAnimation = reset;
			    return true;
            case 11:
			    this.ARFShivaEarthQuake = reset;
			    return true;
            case 5:
			    this.ARFEarthQuakeEffect = reset;
			    return true;
            case 2:
			    this.ARFAttack = reset;
			    return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// A null target binds nothing. Each name is paired with the id that TickAgent and ResetAgent
	/// switch on.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		this.ReflectForwards(target, 13, "StartAnimationAction");
		this.ReflectForwards(target, 11, "ShivaEarthQuakeAction");
		this.ReflectForwards(target, 5, "EarthQuakeEffectAction");
		this.ReflectForwards(target, 2, "AttackAction");
	}

	/// <summary>
	/// Passes each of the twelve hook fields by ref together with the target to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFShivaEarthQuake, target);
		Resources.ClearDelegate(ref ATFShivaEarthQuake, target);
		Resources.ClearDelegate(ref ARFShivaEarthQuake, target);
		Resources.ClearDelegate(ref AIFEarthQuakeEffect, target);
		Resources.ClearDelegate(ref ATFEarthQuakeEffect, target);
		Resources.ClearDelegate(ref ARFEarthQuakeEffect, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
	}

    /// <summary>
    /// When the debugger breaks here while the sender is plugged, the sender is unplugged and the
    /// tick returns Running without evaluating. The next tick then passes through because Plugged
    /// is already false. Every TickN repeats this.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
    rst0 = true;
	    SetActiveComponent(0);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
    // A new branch is chosen only while init0 is true; a Running branch keeps init0 false, so
    // later ticks resume it instead of selecting again. Priority output 4 maps to branch 6.
    // Unknown or an unmatched output returns Failure before any branch runs.
    if (init0 == true)
    {
		    switch ((OT)sender.ActiveAgent.SelectTopPriority(sender, 1, 0, 2, 3))
		    {
            case OT.PriorityOutput2:
				    idx0 = 2;
				    break;
            case OT.PriorityOutput1:
				    idx0 = 1;
				    break;
            case OT.PriorityOutput3:
				    idx0 = 3;
				    break;
            case OT.PriorityOutput4:
				    idx0 = 6;
				    break;
            case OT.Unknown:
			    return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
		    }
    }
	// Stays Failure if idx0 holds none of the four branch indices.
	BehaveResult result = BehaveResult.Failure;
	switch (idx0)
	{
		case 2:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick1(sender);
			break;
		case 3:
			result = Tick3(sender);
			break;
		case 6:
			result = Tick6(sender);
			break;
	}
	// Success or Failure resets the whole subtree, so the next tick selects a branch again.
	switch (result)
	{
	case BehaveResult.Success:
		Reset0(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
	case BehaveResult.Running:
		this.init0 = false;
		return BehaveResult.Running;
	}
	return BehaveResult.Failure;
    }

    /// <summary>
    /// Resets every branch; each child's own rst flag skips the ones that never ran.
    /// </summary>
    private void Reset0(Tree sender)
    {
    if (rst0 == false)
    {
	    return;
    }
    init0 = true;
    idx0 = 0;
    Reset2(sender);
    Reset1(sender);
    Reset3(sender);
    Reset6(sender);
    rst0 = false;
    }

    /// <summary>
    /// Wraps ref1 and passes it the sender's active agent and data. Success or Failure resets the
    /// nested tree, and any other result is reported as Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
    rst1 = true;
	    SetActiveComponent(1);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	// sender is the tree passed into Tick, not this one, so the agent and data come from the
	// caller.
	BehaveResult result = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch (result)
	{
	case BehaveResult.Success:
		Reset1(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset1(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref1 only if Tick1 ran since the last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
    if (rst1 == false)
    {
	    return;
    }
	ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst1 = false;
    }

    /// <summary>
    /// Same wrapper pattern as Tick1, for ref2.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
    rst2 = true;
	    SetActiveComponent(2);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch (result)
	{
	case BehaveResult.Success:
		Reset2(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset2(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
    if (rst2 == false)
    {
	    return;
    }
	ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst2 = false;
    }

    /// <summary>
    /// A sequence that advances only one child per tick. Starting with idx3 at 0, ref4 succeeding
    /// moves idx3 to 1 and returns Running. On a later tick ref5 succeeding moves it to 2, resets
    /// the sequence and returns Success. Any Failure resets it and fails.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
    rst3 = true;
	    SetActiveComponent(3);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = BehaveResult.Failure;
	switch (idx3)
	{
		case 0:
			result = Tick4(sender);
			break;
		case 1:
			result = Tick5(sender);
			break;

		// An idx3 beyond both children counts as a completed sequence.
		default:
            Reset3(sender);
			return BehaveResult.Success;
		}
	switch (result)
	{
		case BehaveResult.Success:
			idx3++;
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
    /// Rewinding idx3 to 0 makes the next Tick3 start at ref4 again.
    /// </summary>
    private void Reset3(Tree sender)
    {
    if (rst3 == false)
    {
	    return;
    }
    idx3 = 0;
    Reset4(sender);
    Reset5(sender);
    rst3 = false;
    }

    /// <summary>
    /// First step of sequence 3.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
    rst4 = true;
	    SetActiveComponent(4);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch (result)
	{
	case BehaveResult.Success:
		Reset4(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset4(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
    if (rst4 == false)
    {
	    return;
    }
	ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst4 = false;
    }

    /// <summary>
    /// Second and last step of sequence 3.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
    rst5 = true;
	    SetActiveComponent(5);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch (result)
	{
	case BehaveResult.Success:
		Reset5(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset5(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
    if (rst5 == false)
    {
	    return;
    }
	ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst5 = false;
    }

    /// <summary>
    /// Same stepping as Tick3 over three children. idx6 goes 0, 1, 2 on successive successes, and
    /// reaching 3 resets the sequence and reports Success.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
    rst6 = true;
	    SetActiveComponent(6);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = BehaveResult.Failure;
	switch (idx6)
	{
		case 0:
			result = Tick7(sender);
			break;
		case 1:
			result = Tick8(sender);
			break;
		case 2:
			result = Tick9(sender);
			break;

		// An idx6 of 3 or more counts as a finished sequence.
		default:
            Reset6(sender);
			return BehaveResult.Success;
		}
	switch (result)
	{
		case BehaveResult.Success:
			idx6++;
			if (idx6 >= 3)
			{
                Reset6(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
            Reset6(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    /// <summary>
    /// Resets all three steps and rewinds idx6 to 0, so the next run starts at ref7.
    /// </summary>
    private void Reset6(Tree sender)
    {
    if (rst6 == false)
    {
	    return;
    }
    idx6 = 0;
    Reset7(sender);
    Reset8(sender);
    Reset9(sender);
    rst6 = false;
    }

    /// <summary>
    /// First step of sequence 6.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
    rst7 = true;
	    SetActiveComponent(7);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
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

    private void Reset7(Tree sender)
    {
    if (rst7 == false)
    {
	    return;
    }
	ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst7 = false;
    }

    /// <summary>
    /// Second step of sequence 6.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
    rst8 = true;
	    SetActiveComponent(8);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch (result)
	{
	case BehaveResult.Success:
		Reset8(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset8(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
    if (rst8 == false)
    {
	    return;
    }
	ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst8 = false;
    }

    /// <summary>
    /// Last step of sequence 6; its Success is what moves idx6 to 3.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
    rst9 = true;
	    SetActiveComponent(9);
	    if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
	    {
		    bool breakResult = sender.Plugged;
		    sender.Plugged = false;
		    if (breakResult == true)
		    {
			    return BehaveResult.Running;
		    }
	    }
	BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch (result)
	{
	case BehaveResult.Success:
		Reset9(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset9(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref9 only if Tick9 ran since the last reset.
    /// </summary>
    private void Reset9(Tree sender)
    {
    if (rst9 == false)
    {
	    return;
    }
	ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst9 = false;
    }

}
