/*
 * Runs one fixed behaviour tree. Its root priority choice picks between two branches. One branch
 * stops, then plays a "taunt" or "idle" animation followed by a wait. The other plays "walk", runs
 * the random-direction walk under a Duration decorator, and stops. Tick enters at Tick0 and
 * descends through numbered TickN methods, each keeping its own init, index and reset flags in
 * fields so a node that returned Running resumes on the next Tick. Leaves call sender.TickAgent
 * with an action id, which runs delegates installed by the Set*Forward methods or ReflectForwards,
 * or else falls back to the agent's own Tick. ResetN methods undo only nodes marked as ticked, and
 * a Reset requested during a Tick is deferred until that Tick returns.
 */
using UnityEngine;
using System;
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// All counters and flags below belong to one instance, so an instance tracks one run of the tree.
/// The Active* fields are filled only while a Tick, Reset, TickAgent or ResetAgent call is in
/// progress and are cleared before it returns.
/// </summary>
public class BTBehaviourLibraryEpicT27 : Behave.Runtime.Tree
{
	/// <summary>
	/// Starts at -1 before any node is entered. SetActiveComponent overwrites it with each node's
	/// number on entry, so it holds the node entered most recently.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action or decorator id only during TickAgent or ResetAgent and is put back to -1
	/// afterwards.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0f;
	private IAgent activeAgent = null;
	private System.Object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	/// <summary>
	/// Stamped from Behave.Runtime.Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
	/// </summary>
	private int lastTicked = 0;
	private bool m_Plugged = true;
	/// <summary>
	/// tickActive and resetRequest together let a Reset called from inside a Tick be postponed
	/// instead of clearing node state that the tick is still using.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Holds the init flag passed to the latest TickAgent call and is exposed as TickInit; nothing
	/// clears it after the call.
	/// </summary>
	private bool init = true;
	/// <summary>
	/// Only the constructors that take an agent set this, so a tree built with the parameterless
	/// constructor never calls Debugging.Update from SetActiveComponent.
	/// </summary>
	private bool m_DidRegisterDebug = false;
	/// <summary>
	/// There are three delegates per id. TickAgent uses the first TickForward on init ticks and the
	/// second on every tick, and ResetAgent uses the ResetForward. Any slot left null falls back to
	/// the agent. The D-prefixed trio serves id 19, the Duration decorator.
	/// </summary>
	private TickForward    AIFStartAnimation      = null;
	private TickForward    ATFStartAnimation      = null;
	private ResetForward   ARFStartAnimation      = null;
	private TickForward    AIFStop                = null;
	private TickForward    ATFStop                = null;
	private ResetForward   ARFStop                = null;
	private TickForward    AIFWait                = null;
	private TickForward    ATFWait                = null;
	private ResetForward   ARFWait                = null;
	private TickForward    AIFWalkRandomDir       = null;
	private TickForward    ATFWalkRandomDir       = null;
	private ResetForward   ARFWalkRandomDir       = null;
	private TickForward    DIFDuration            = null;
	private TickForward    DTFDuration            = null;
	private ResetForward   DRFDuration            = null;
    /// <summary>
    /// This is per-node state, numbered after the TickN method that owns it. initN stays true until
    /// the node returns Running and is restored by ResetN. idxN is the child a composite is
    /// currently on. rstN marks that the node ran since its last reset, so ResetN only does work
    /// then.
    /// </summary>
    private bool init0 = true;
	private int idx0 = 0;
	private bool rst0 = false;
    private bool init2 = true;
	private bool init3 = true;
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool init5 = true;
	private bool init6 = true;
	private bool init8 = true;
	private bool init9 = true;
	private int idx3 = 0;
	private bool rst3 = false;
    private bool init11 = true;
	private bool init12 = true;
	private int idx4 = 0;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
    private bool init13 = true;
	private bool init14 = true;
	private int idx7 = 0;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private int idx10 = 0;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;

	/// <summary>
	/// Core.Init runs before registering with the debugger and before base.Init. With reflectAgent
	/// true, the agent itself is passed to ReflectForwards as the source of delegates.
	/// </summary>
	internal BTBehaviourLibraryEpicT27 (IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Shorthand that reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryEpicT27 (IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only initialises the runtime; no agent is bound and debugger registration is skipped, which
	/// leaves m_DidRegisterDebug false.
	/// </summary>
	internal BTBehaviourLibraryEpicT27 () 
	{
		Behave.Runtime.Core.Init();
	}
	#region implemented abstract members of Tree
	public override Type LibraryActions 
	{
		get
		{
			return typeof (BLBehaviourLibraryEpic.ActionType);
		}
	}

	public override bool TickActive 
	{
		get
		{
			return tickActive;
		}
	}

	public override int ActiveContext 
	{
		get
		{
			return (int)activeContext;
		}
		set 
		{
			activeContext = (BLBehaviourLibraryEpic.ContextType)value;
		}
	}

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
	/// Setting this also overwrites lastTicked. Leaf nodes assign it right after each TickAgent
	/// call, so LastTicked follows the latest action or decorator.
	/// </summary>
	public override int LastTickedAction 
	{
		get
		{
			return (int)lastTickedAction;
		}
		set 
		{
			lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value;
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

	public override string Name
	{
		get 
		{
			return "EPIC/VariantAragogWander";
		}
	}

	public override string ToString ()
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
	/// Reports the init flag of the most recent TickAgent call.
	/// </summary>
	public override bool TickInit 
	{
		get
		{
			return init;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree 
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
			return 98;
		}
	}

	/// <summary>
	/// Unregisters from the debugger even for instances made with the parameterless constructor.
	/// </summary>
	~BTBehaviourLibraryEpicT27 ()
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
			return BLBehaviourLibraryEpic.TreeAssetData (27, this);
		}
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

	/// <summary>
	/// Called on entry to every TickN so the debugger can follow which node is being evaluated. The
	/// update is pushed only when the constructor registered this tree. No node here assigns a
	/// reference tree, so the field is simply cleared.
	/// </summary>
	private void SetActiveComponent (int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
		
	    if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Debugging.RegisterReferenceTree (activeReferenceTree);
		}
		
		if (m_DidRegisterDebug)
	   	{
			Debugging.Update (this);
		}
	}

	/// <summary>
	/// Agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs, then
	/// cleared. If Reset was called during the tick, resetRequest is set and the reset runs here
	/// with the same agent, sender and data, once tickActive is false again.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) 
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// When called from inside a Tick, this only flags the request and returns. Otherwise Reset0
	/// walks down and undoes every node marked as ticked, and the last-ticked markers and context
	/// go back to Unknown.
	/// </summary>
	public override void Reset (IAgent agent, Behave.Runtime.Tree sender, System.Object data)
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
	/// Dispatches one leaf by id. On an init tick the init delegate runs first, and only its
	/// Failure ends the call; any other result falls through to the tick delegate in the same call.
	/// With no tick delegate, the sender's agent ticks instead. For example, id 16 with init true,
	/// AIFWait returning Success and ATFWait returning Running yields Running.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// The parameter hides the field of the same name, hence this.init.
		this.init = init; 
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) 
		{
		case 13:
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
		case 15:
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
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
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
		case 17:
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
		case 19:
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
		// Ids other than 13, 15, 16, 17 and 19 are logged and fail without touching any delegate.
		default:
			Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}

		// The parameters are cleared before the override lookup, so anything reading ActiveID from
		// here on sees -1.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		string name = string.Empty;
		
		// For action ids, a debugger override registered under the action's enum name replaces
		// whatever the delegate or agent returned.
		if (BLBehaviourLibraryEpic.IsAction(id))
		{
			name = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
		
			if (Debugging.HasOverride (sender, name))
			{
				result = Debugging.GetOverride (sender , name);
			}
		}
		
		return result;
	}

	/// <summary>
	/// A registered reset delegate replaces the agent's Reset for that id and returns early.
	/// Otherwise, including for ids not listed, the sender's agent is reset and nothing is logged.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id) 
		{
		case 13:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 15:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for ids this tree does not use and leaves every slot unchanged. Passing null
	/// empties a slot, so TickAgent then falls back to the agent.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch (id) 
		{
		case 13:
			AIFStartAnimation = init;
			break;
		case 15:
			AIFStop = init;
			break;
		case 16:
			AIFWait = init;
			break;
		case 17:
			AIFWalkRandomDir = init;
			break;
		case 19:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		
		return true;
	}

	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id) 
		{
		case 13:
			ATFStartAnimation = tick;
			break;
		case 15:
			ATFStop = tick;
			break;
		case 16:
			ATFWait = tick;
			break;
		case 17:
			ATFWalkRandomDir = tick;
			break;
		case 19:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		
		return true;
	}

	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id) 
		{
		case 13:
			ARFStartAnimation = reset;
			break;
		case 15:
			ARFStop = reset;
			break;
		case 16:
			ARFWait = reset;
			break;
		case 17:
			ARFWalkRandomDir = reset;
			break;
		case 19:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Null targets are ignored. Each of the five used ids is paired with a name for the
	/// three-argument overload, which decides which names feed the slots read by TickAgent and
	/// ResetAgent.
	/// </summary>
	public override void ReflectForwards (object target)
	{
		if (target == null)
		{
			return;
		}

		ReflectForwards (target, 13, "StartAnimationAction");
		ReflectForwards (target, 15, "StopAction");
		ReflectForwards (target, 16, "WaitAction");
		ReflectForwards (target, 17, "WalkRandomDirAction");
		ReflectForwards (target, 19, "DurationDecorator");
	}

	/// <summary>
	/// Each of the fifteen delegate fields is handed by ref to ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards (object target) 
	{
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward> (ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward> (ref DRFDuration, target);
	}
	#endregion
	/// <summary>
	/// Root priority selector. The choice between branch 1 and branch 10 is made only while init0
	/// is true, that is on the first tick or after Reset0. While the chosen branch returns Running,
	/// later ticks go straight back to it without asking the agent again.
	/// </summary>
	private BehaveResult Tick0 (Behave.Runtime.Tree sender)
	{
		// Marked before anything else so Reset0 will undo this node even if the debugger break
		// below returns early.
		rst0 = true;
		SetActiveComponent(0);
		
		// A debugger break unplugs the sender. If it was plugged, this tick stops here with
		// Running; if it was already unplugged, evaluation carries on as normal. Every TickN
		// repeats this check for its own node number.
		if (Debugging.ShouldBreak (this, 0))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    if (init0)
	    {
		    // The array is passed unchanged to the agent's SelectTopPriority. Only the two outputs
		    // below map to a branch, and Unknown or any other value fails without ticking a child.
		    switch ((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 
			new int[]{
				0,1,
				0,1,
				0,1
			}))
		    {
		    case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
			    idx0 = 1;
			    break;
		    case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
			    idx0 = 10;
			    break;
		    case BLBehaviourLibraryEpic.PriorityType.Unknown:
		    default:
			    return BehaveResult.Failure;
		    }
	    }

	    BehaveResult ret = BehaveResult.Failure;
	    switch (idx0)
	    {
		    case 1: ret = Tick1(sender);
			    break;
		    case 10: ret = Tick10(sender);
			    break;
		}
	
		// A finished branch, whether it succeeded or failed, resets the whole subtree so the next
		// tick selects again. Running clears init0 so the next tick stays on this branch.
		switch (ret)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
		    return BehaveResult.Failure;
	    case BehaveResult.Running:
		    init0 = false;
			return BehaveResult.Running;
		}

	    return BehaveResult.Failure;
	}

	/// <summary>
	/// Only acts if Tick0 ran since the last reset. Each child reset checks its own flag too, so
	/// only leaves that actually ran get ResetAgent calls.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}

		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sequence: Stop (Tick2), then the nested choice (Tick3). When the first child succeeds, this
	/// returns Running and moves to the next child only on the following tick. Any child failure
	/// resets the sequence and fails it.
	/// </summary>
	private BehaveResult Tick1 (Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		
		if (Debugging.ShouldBreak (this, 1))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}

	    BehaveResult ret = BehaveResult.Failure;
	    switch (idx1)
	    {
		    case 0: ret = Tick2(sender);
			    break;
		    case 1: ret = Tick3(sender);
			    break;
		    // An index past the last child counts as finished: reset and succeed.
		    default: 
				Reset1(sender);
				return BehaveResult.Success;
		}
	
		switch (ret)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
		    return BehaveResult.Failure;
		}

	    return BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf for action 15 with no parameters. init2 stays false only while the action keeps
	/// returning Running, so the next call after a finish is treated as a fresh start.
	/// </summary>
	private BehaveResult Tick2 (Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		
		if (Debugging.ShouldBreak (this, 2))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(15, this.init2, sender, string.Empty, 0f);
	    sender.LastTickedAction = 15;
	    init2 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		sender.ResetAgent(15, sender, string.Empty, 0f);
		rst2 = false;
	}
	/// <summary>
	/// Second priority selector, choosing between the "taunt" sequence (Tick4) and the "idle"
	/// sequence (Tick7) the same way Tick0 does. The choice is likewise kept for as long as the
	/// chosen branch runs.
	/// </summary>
	private BehaveResult Tick3 (Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		
		if (Debugging.ShouldBreak (this, 3))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    if (init3)
	    {
		    switch ((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 
			new int[]{
				0,1,
				0,1,
				0,1
			}))
		    {
		    case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
			    idx3 = 4;
			    break;
		    case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
			    idx3 = 7;
			    break;
		    case BLBehaviourLibraryEpic.PriorityType.Unknown:
		    default:
			    return BehaveResult.Failure;
		    }
	    }

	    BehaveResult ret = BehaveResult.Failure;
	    switch (idx3)
	    {
		    case 4: ret = Tick4(sender);
			    break;
		    case 7: ret = Tick7(sender);
			    break;
		}
	
		switch (ret)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
		    return BehaveResult.Failure;
	    case BehaveResult.Running:
		    init3 = false;
			return BehaveResult.Running;
		}

	    return BehaveResult.Failure;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset7(sender);
		rst3 = false;
	}
	/// <summary>
	/// Same two-step sequence as Tick1, except that a success of the first child re-enters this
	/// method at once. The wait in Tick6 therefore starts on the same tick the animation finishes.
	/// </summary>
	private BehaveResult Tick4 (Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		
		if (Debugging.ShouldBreak (this, 4))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}

	    BehaveResult ret = BehaveResult.Failure;
	    switch (idx4)
	    {
		    case 0: ret = Tick5(sender);
			    break;
		    case 1: ret = Tick6(sender);
			    break;
		    default: 
				Reset4(sender);
				return BehaveResult.Success;
		}
	
		switch (ret)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}

		    // Trace: idx4 is 0 and Tick5 succeeds, so idx4 becomes 1. Since idx4-1 is 0, the
		    // recursive Tick4 runs Tick6 straight away. If Tick6 returns Running, so does this
		    // call; if it succeeds, idx4 reaches 2 and the sequence succeeds within one tick.
		    if (idx4-1 == 0) return Tick4(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
		    return BehaveResult.Failure;
		}

	    return BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}
	/// <summary>
	/// Leaf for action 13 with string parameter "taunt". Reset5 passes the same string to
	/// ResetAgent, so the reset sees the arguments the tick used.
	/// </summary>
	private BehaveResult Tick5 (Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		
		if (Debugging.ShouldBreak (this, 5))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(13, this.init5, sender, "taunt", 0f);
	    sender.LastTickedAction = 13;
	    init5 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		init5 = true;
		sender.ResetAgent(13, sender, "taunt", 0f);
		rst5 = false;
	}
	/// <summary>
	/// Wait, action 16, with float parameter 1; Reset6 resets it with the same value.
	/// </summary>
	private BehaveResult Tick6 (Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		
		if (Debugging.ShouldBreak (this, 6))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(16, this.init6, sender, string.Empty, 1f);
	    sender.LastTickedAction = 16;
	    init6 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}

		init6 = true;
		sender.ResetAgent(16, sender, string.Empty, 1f);
		rst6 = false;
	}
	/// <summary>
	/// Same two-step sequence as Tick1, without the immediate re-entry of Tick4. The Wait in Tick9
	/// starts on the tick after "idle" succeeds.
	/// </summary>
	private BehaveResult Tick7 (Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		
		if (Debugging.ShouldBreak (this, 7))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}

	    BehaveResult ret = BehaveResult.Failure;
	    switch (idx7)
	    {
		    case 0: ret = Tick8(sender);
			    break;
		    case 1: ret = Tick9(sender);
			    break;
		    default: 
				Reset7(sender);
				return BehaveResult.Success;
		}
	
		switch (ret)
		{
		case BehaveResult.Success:
			idx7++;
			if (idx7 >= 2)
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset7(sender);
		    return BehaveResult.Failure;
		}

	    return BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}

		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		rst7 = false;
	}
	/// <summary>
	/// Leaf for action 13 with string parameter "idle", reset with the same argument in Reset8.
	/// </summary>
	private BehaveResult Tick8 (Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		
		if (Debugging.ShouldBreak (this, 8))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(13, this.init8, sender, "idle", 0f);
	    sender.LastTickedAction = 13;
	    init8 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}

		init8 = true;
		sender.ResetAgent(13, sender, "idle", 0f);
		rst8 = false;
	}
	/// <summary>
	/// Wait, action 16, with float parameter 7, which is repeated in Reset9.
	/// </summary>
	private BehaveResult Tick9 (Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		
		if (Debugging.ShouldBreak (this, 9))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(16, this.init9, sender, string.Empty, 7f);
	    sender.LastTickedAction = 16;
	    init9 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9)
		{
			return;
		}

		init9 = true;
		sender.ResetAgent(16, sender, string.Empty, 7f);
		rst9 = false;
	}
	/// <summary>
	/// Three-step sequence: the "walk" animation, the Duration-wrapped walk, then Stop. Each
	/// success advances idx10 by one and returns Running, so an uninterrupted run takes at least
	/// three ticks. idx10 goes from 0 to 1, then 1 to 2, then 2 to 3, and at 3 the sequence resets
	/// and succeeds.
	/// </summary>
	private BehaveResult Tick10 (Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		
		if (Debugging.ShouldBreak (this, 10))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}

	    BehaveResult ret = BehaveResult.Failure;
	    switch (idx10)
	    {
		    case 0: ret = Tick11(sender);
			    break;
		    case 1: ret = Tick12(sender);
			    break;
		    case 2: ret = Tick14(sender);
			    break;
		    default: 
				Reset10(sender);
				return BehaveResult.Success;
		}
	
		switch (ret)
		{
		case BehaveResult.Success:
			idx10++;
			if (idx10 >= 3)
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset10(sender);
		    return BehaveResult.Failure;
		}

	    return BehaveResult.Running;
	}

	/// <summary>
	/// Resets all three children; each one only acts if its rst flag shows it ran.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
		{
			return;
		}

		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset14(sender);
		rst10 = false;
	}
	/// <summary>
	/// Leaf for action 13 with string parameter "walk"; Reset11 passes the same string on reset.
	/// </summary>
	private BehaveResult Tick11 (Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		
		if (Debugging.ShouldBreak (this, 11))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(13, this.init11, sender, "walk", 0f);
	    sender.LastTickedAction = 13;
	    init11 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
		{
			return;
		}

		init11 = true;
		sender.ResetAgent(13, sender, "walk", 0f);
		rst11 = false;
	}
	/// <summary>
	/// Decorator node: id 19 with float 1 is ticked on every call, before its child. A decorator
	/// Success or Running both go on to tick the child (Tick13).
	/// </summary>
	private BehaveResult Tick12 (Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		
		if (Debugging.ShouldBreak (this, 12))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}

	    BehaveResult ret = sender.TickAgent(19, this.init12, sender, string.Empty, 1f);
	    // Assigning the decorator id also overwrites LastTicked.
	    sender.LastTickedDecorator = 19;

	    switch (ret)
	    {
		    // With the decorator succeeding, the child's own Success or Failure ends this node
		    // with that same result. A Running child keeps the node Running and clears init12.
		    case BehaveResult.Success:
		    switch(Tick13(sender))
		    {
		    case BehaveResult.Success:
			    Reset12(sender);
			    return BehaveResult.Success;
		    case BehaveResult.Failure:
			   Reset12(sender);
			    return BehaveResult.Failure;
		    default:
			    init12 = false;
				return BehaveResult.Running;
		    }
		    // A decorator Failure resets the node and returns Success without ticking the child.
		    case BehaveResult.Failure:
			    Reset12(sender);
				return BehaveResult.Success;
		    // While the decorator is Running, a finished child is reset on its own so it starts
		    // again on the next tick. The node keeps reporting Running, so only the decorator's
		    // result decides when it ends.
		    default:
			    switch (Tick13(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset13(sender);
					break;
				}
				init12 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent first and then its child, with the same float
	/// parameter used when ticking.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
		{
			return;
		}

		init12 = true;
		sender.ResetAgent(19, sender, string.Empty, 1f);
		Reset13(sender);
		rst12 = false;
	}
	/// <summary>
	/// Leaf for action 17 with float parameter 0.33, ticked only from Tick12.
	/// </summary>
	private BehaveResult Tick13 (Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		
		if (Debugging.ShouldBreak (this, 13))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(17, this.init13, sender, string.Empty, 0.33f);
	    sender.LastTickedAction = 17;
	    init13 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	/// <summary>
	/// Called both by Reset12 and directly by Tick12 when the child finishes while the decorator
	/// keeps running.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
		{
			return;
		}

		init13 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.33f);
		rst13 = false;
	}
	/// <summary>
	/// Final Stop of the walk sequence: action 15 with no parameters, reset with the same arguments
	/// in Reset14.
	/// </summary>
	private BehaveResult Tick14 (Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		
		if (Debugging.ShouldBreak (this, 14))
		{
			bool prev = sender.Plugged;
			sender.Plugged = false;
			
			if (prev)
			{
				return BehaveResult.Running;
			}
		}
		
	    BehaveResult ret = sender.TickAgent(15, this.init14, sender, string.Empty, 0f);
	    sender.LastTickedAction = 15;
	    init14 = !(ret == BehaveResult.Running);
	
		if (ret == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
	
		if (ret == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
	
		return BehaveResult.Running;
	}

	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14)
		{
			return;
		}

		init14 = true;
		sender.ResetAgent(15, sender, string.Empty, 0f);
		rst14 = false;
	}
}
