/*
 * A behaviour tree that, on each Tick, runs a two-step sequence: first a priority choice between
 * two runs of one agent action that differ only in their string parameter, then a second agent
 * action. Tick stores the agent and data in fields for the length of the call. Tick0 to Tick4 then
 * walk the nodes, keeping their place in idx and init fields so that a Running node resumes on the
 * next tick. TickAgent sends action IDs to forward delegates, set through the Set*Forward methods
 * or reflection, or else to the agent itself. Reset clears node state through Reset0 to Reset4,
 * and is deferred until Tick returns if it is called mid-tick. Debugger hooks register the tree,
 * pause at node breakpoints and can override action results.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryEpicT0 : Tree
{
	/// <summary>
	/// These active* fields hold the context of one Tick or TickAgent call and are cleared
	/// afterwards, so their getters only show meaningful values while a call is under way.
	/// </summary>
	private float activeFloatParameter	= 0.0f;
	private IAgent activeAgent			= null;
	private object activeData			= null;
	private Tree activeReferenceTree	= null;
	private float lastTickTime			= 0.0f;
	private int lastTicked				= 0;
	/// <summary>
	/// True only inside Tick; Reset checks it and defers itself through resetRequest instead of
	/// tearing down nodes mid-walk.
	/// </summary>
	private bool tickActive				= false;
	private bool resetRequest			= false;
	/// <summary>
	/// Mirrors the init flag of the last TickAgent call and is exposed through TickInit.
	/// </summary>
	private bool init					= true;
	
	/// <summary>
	/// Only the agent constructor sets this; with it false, SetActiveComponent skips
	/// Debugging.Update.
	/// </summary>
	private bool m_DidRegisterDebug = false;
	/// <summary>
	/// The order is Core.Init, debugger registration, Init(agent), then, if asked, ReflectForwards
	/// to bind forward delegates from the agent's methods.
	/// </summary>
	internal BTBehaviourLibraryEpicT0(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		Init(agent);
		if(reflectAgent) {	ReflectForwards(agent); }
	}
	internal BTBehaviourLibraryEpicT0(IAgent agent) : this(agent, true) {}
	
	private int activeComponent						= -1;
	private int activeID							= -1;
	private string activeStringParameter			= string.Empty;
	private BLBehaviourLibraryEpic.ContextType activeContext		= BLBehaviourLibraryEpic.ContextType.Unknown;
	private BLBehaviourLibraryEpic.ActionType lastTickedAction	= BLBehaviourLibraryEpic.ActionType.Unknown;
	private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator	= BLBehaviourLibraryEpic.DecoratorType.Unknown;

	private bool m_Plugged = true;
	
	/// <summary>
	/// True means the matching node's next tick is a fresh start; a node clears its flag while it
	/// is Running, and its Reset sets it back.
	/// </summary>
	private bool init1		= true;
	private bool init2		= true;
	private bool init3		= true;
	private bool init4		= true;
	
	/// <summary>
	/// Does no debugger registration and no agent setup.
	/// </summary>
	internal BTBehaviourLibraryEpicT0() {Core.Init();}
	
	 #region Tree Library Related
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryEpic.ActionType); } }
	 #endregion
	
	 #region Properties
	public override bool TickActive { get {return tickActive;} }
	public override int ActiveContext { get {return (int)activeContext;} set {activeContext = (BLBehaviourLibraryEpic.ContextType)value;} }
	public override float Frequency { get {return 3;} }
	public override int ActiveID { get {return activeID;} }
	public override string ActiveStringParameter { get {return activeStringParameter;} }
	public override float ActiveFloatParameter { get {return activeFloatParameter;} }
	public override IAgent ActiveAgent { get {return activeAgent;} }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get {return lastTicked;} }
	/// <summary>
	/// The setter also writes lastTicked, so LastTicked holds whichever of action or decorator was
	/// set last; for example, setting action 13 and then a decorator leaves LastTicked equal to
	/// that decorator's value.
	/// </summary>
	public override int LastTickedAction
	{
		get {return (int)lastTickedAction;}
		set
		{
			lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		get {return (int)lastTickedDecorator;}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime { get {return lastTickTime;} }
	public override string Name { get {return "EPIC/AragogAttack";} }
	
	public override string ToString() {return Name;}
	public override int ActiveComponent { get {return activeComponent;} }
	
	public override bool TickInit { get {return init;} }
	public override Tree ActiveReferenceTree { get {return activeReferenceTree;} }
	public override int DataSize { get {return 56;} }
	
	~BTBehaviourLibraryEpicT0()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}
	
	public override bool DebugAvailable {get {return true;}} //Debug symbols are availble
	
	/// <summary>
	/// Fetched from BLBehaviourLibraryEpic with index 0 on every get.
	/// </summary>
	public override byte[] AssetData {get {return BLBehaviourLibraryEpic.TreeAssetData(0, this);}}
	
	public override bool Plugged { get {return m_Plugged;} set {m_Plugged = value;} }
	 #endregion
	
	 #region Private Events
	/// <summary>
	/// Records which node (0 to 4) is being ticked and, when registered, pushes the change to the
	/// debugger.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
		if(activeReferenceTree != null)
		{
			if(activeReferenceTree.ID == 0)
			{
				Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
			}
		}

		if(m_DidRegisterDebug) { Behave.Debugger.Debugging.Update(this); }
	}
	 #endregion

	 #region Public Events
	/// <summary>
	/// The agent and data are readable through ActiveAgent and ActiveData only while Tick0 runs. A
	/// Reset requested during the walk only sets resetRequest; it is carried out here once
	/// tickActive is false.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult treeResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		if(resetRequest) { Reset(agent, sender, data); }
		return treeResult;
	}

	/// <summary>
	/// When called outside a tick, runs Reset0 with the agent and data in place, then returns the
	/// last ticked action, decorator and context to Unknown.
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
		lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	}
	 #endregion

	 #region Agent Actions
	/// <summary>
	/// Stores the ID and parameters so that agent code can read them, then dispatches. On an init
	/// tick, an init forward that returns Failure fails at once; any other result from it is
	/// discarded, and the tick forward, or else the agent's own Tick, runs in the same call.
	/// Unknown IDs are logged and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init; 
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch((BLBehaviourLibraryEpic.ActionType)id)
		{
		case BLBehaviourLibraryEpic.ActionType.StartAnimation:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{	
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case BLBehaviourLibraryEpic.ActionType.Attack:
			if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if(ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{	
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		// For action IDs, a debugger override keyed by the action's name replaces whatever result
		// was produced.
		if(BLBehaviourLibraryEpic.IsAction(id))
		{
			string label = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
			if(Behave.Debugger.Debugging.HasOverride(sender, label))
			{
				result = Behave.Debugger.Debugging.GetOverride(sender, label);
			}
		}
		return result;
	}
	
	/// <summary>
	/// A reset forward, when set, runs instead of the agent's Reset and returns early; otherwise
	/// the agent's Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch((BLBehaviourLibraryEpic.ActionType)id)
		{
		case BLBehaviourLibraryEpic.ActionType.StartAnimation:
			if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			break;
		case BLBehaviourLibraryEpic.ActionType.Attack:
			if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
			break;
		default: break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// This and the next two setters return false for an ID that is not one of the two actions.
	/// Passing null stores null, which makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch((BLBehaviourLibraryEpic.ActionType)id)
		{
		case BLBehaviourLibraryEpic.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case BLBehaviourLibraryEpic.ActionType.Attack:
			AIFAttack = init;
			break;
		default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch((BLBehaviourLibraryEpic.ActionType)id)
		{
		case BLBehaviourLibraryEpic.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case BLBehaviourLibraryEpic.ActionType.Attack:
			ATFAttack = tick;
			break;
		default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch((BLBehaviourLibraryEpic.ActionType)id)
		{
		case BLBehaviourLibraryEpic.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case BLBehaviourLibraryEpic.ActionType.Attack:
			ARFAttack = reset;
			break;
		default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Passes the base lookup a method name made from the action name plus "Action", for example
	/// "Attack" becomes "AttackAction".
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null) {return;}
		base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.ActionType.StartAnimation, BLBehaviourLibraryEpic.ActionType.StartAnimation.ToString() + "Action");
		base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.ActionType.Attack, BLBehaviourLibraryEpic.ActionType.Attack.ToString() + "Action");
	}
	
	
	 #endregion

	 #region Forward Affectors
	/// <summary>
	/// Hands each of the six forward fields to Resources.ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
	}
	#endregion
	

	#region Action Forwards
	/// <summary>
	/// In each trio, the first is consulted only on init ticks, the second on every tick, and the
	/// third on reset.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	
	 #endregion
	

	
	

	
	/// <summary>
	/// idx0 selects the sequence child: 0 runs Tick1 and 1 runs Tick4. rst0 records that the node
	/// was ticked since its last reset, so Reset0 only works when needed.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	/// <summary>
	/// Sequence node. Trace: idx0 is 0 and Tick1 succeeds, so idx0 becomes 1 and idx0-1 is 0, so it
	/// returns Running and Tick4 waits for the next tick. Next tick, Tick4 succeeds, idx0 becomes
	/// 2, and the node resets and succeeds. A Failure from either child resets the node and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// At a breakpoint, a plugged sender is unplugged and this tick returns Running; while the
		// sender stays unplugged, the node carries on.
		if(Behave.Debugger.Debugging.ShouldBreak(this, 0)) { bool p = sender.Plugged; sender.Plugged = false; if(p) { return BehaveResult.Running; } }
		BehaveResult result;

		
		switch(idx0)
		{
		case 0: result = Tick1(sender); break;
		case 1: result = Tick4(sender); break;
		// An index past both children resets the node and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		
		switch(result)
		{
		case BehaveResult.Success:
			idx0++; 
			if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
			else { if(idx0-1 == 1) { return Tick0(sender); } else { return BehaveResult.Running; } }
		case BehaveResult.Failure:	Reset0(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
		
	private void Reset0(Tree sender)
	{
		if(!rst0) {return;}
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);

		rst0 = false;
	}
	private int idx1 = 0;
	private bool rst1 = false;
	/// <summary>
	/// Priority selector. On a fresh start it asks the agent's SelectTopPriority to choose; output
	/// 1 maps to Tick2, output 2 to Tick3, and anything else fails. While the chosen child is
	/// Running, init1 stays false, so the choice is kept on later ticks.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 1)) { bool p = sender.Plugged; sender.Plugged = false; if(p) { return BehaveResult.Running; } }
		
		if(init1)
		{
					switch((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1}))
			{
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1	: idx1 = 2; break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2	: idx1 = 3; break;
				case BLBehaviourLibraryEpic.PriorityType.Unknown			: return BehaveResult.Failure;
				default												: return BehaveResult.Failure;
			}
		}
		
		// If idx1 is neither 2 nor 3, result stays Failure.
		BehaveResult result = BehaveResult.Failure;
		switch(idx1)
			{
			case 2: result = Tick2(sender); break;
			case 3: result = Tick3(sender); break;
		}
		
		switch(result)
		{
		case BehaveResult.Success: 	Reset1(sender); return BehaveResult.Success;
		case BehaveResult.Failure:	Reset1(sender); return BehaveResult.Failure;
		case BehaveResult.Running: init1 = false;  return BehaveResult.Running;
		default: return BehaveResult.Failure;
		}
	}
	/// <summary>
	/// The rst guards turn the reset of a child that was not ticked into a no-op.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1) {return;}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);

		rst1 = false;
	}
	
	private bool rst2 = false;
	/// <summary>
	/// Leaf node: ticks agent action 13 with "attack2", passing init2 so that the action knows
	/// whether this is a fresh start. It records the action as last ticked and resets itself on
	/// Success or Failure.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 2)) { bool p = sender.Plugged; sender.Plugged = false; if(p) { return BehaveResult.Running; } }

				BehaveResult result = sender.TickAgent(13, init2, sender, "attack2", 0.0f);
		sender.LastTickedAction = 13;
		init2 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Calls ResetAgent only if this leaf was ticked since its last reset.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2) {return;}
		init2 = true;
		sender.ResetAgent(13, sender, "attack2", 0.0f);

		rst2 = false;
	}
	
	private bool rst3 = false;
	/// <summary>
	/// Same as Tick2 but with the string parameter "attack1".
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 3)) { bool p = sender.Plugged; sender.Plugged = false; if(p) { return BehaveResult.Running; } }

				BehaveResult result = sender.TickAgent(13, init3, sender, "attack1", 0.0f);
		sender.LastTickedAction = 13;
		init3 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if(!rst3) {return;}
		init3 = true;
		sender.ResetAgent(13, sender, "attack1", 0.0f);

		rst3 = false;
	}
	
	private bool rst4 = false;
	/// <summary>
	/// Second sequence step: ticks agent action 2 with an empty string, following the same init and
	/// reset pattern as the other leaves.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 4)) { bool p = sender.Plugged; sender.Plugged = false; if(p) { return BehaveResult.Running; } }

				BehaveResult result = sender.TickAgent(2, init4, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 2;
		init4 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		else if(result == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender)
	{
		if(!rst4) {return;}
		init4 = true;
		sender.ResetAgent(2, sender, string.Empty, 0.0f);

		rst4 = false;
	}
}
