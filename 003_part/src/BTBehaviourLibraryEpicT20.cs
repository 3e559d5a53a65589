/*
 * Runs one fixed behaviour tree whose nodes are written out as paired TickN and ResetN methods,
 * each node keeping its own cursor (idxN), first-tick flag (initN) and dirty flag (rstN). Tick
 * stores the agent and data, then runs Tick0, which descends through priority selectors, sequences
 * and a duration decorator down to leaf actions. Each leaf calls sender.TickAgent, which routes by
 * action id to delegates bound through the Set*Forward methods or ReflectForwards, or else to the
 * agent's own Tick. A node's Success or Failure resets its subtree, while Running leaves the
 * cursors in place so the next Tick resumes at the same node. A Reset that arrives while a Tick is
 * running is put off until that Tick ends.
 */
using Behave.Runtime;
using Debugger = Behave.Debugger;
public class BTBehaviourLibraryEpicT20 : Tree
{
	
	/// <summary>
	/// Runs Core.Init, registers with the debugger and sets m_DidRegisterDebug so
	/// SetActiveComponent will push debugger updates, binds the agent through base.Init, and, when
	/// reflectAgent is true, binds delegates found on the agent through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryEpicT20(IAgent agent, bool reflectAgent)
	    {
	        Core.Init();
	Behave.Debugger.Debugging.Register(this, agent);
	m_DidRegisterDebug = true;
		base.Init(agent);
		if(reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryEpicT20(IAgent agent) : this(agent, true){}

	/// <summary>
	/// Number of the node most recently entered, 0 to 16, or -1 before the first Tick.
	/// </summary>
	private	int	activeComponent	=	-1;
	/// <summary>
	/// Id of the action or decorator currently inside TickAgent or ResetAgent; it goes back to -1
	/// once that call finishes.
	/// </summary>
	private	int	activeID	=	-1;
	private	string	activeStringParameter	=	string.Empty;
	private int	activeContext	=	(int)BLBehaviourLibraryEpic.ContextType.Unknown;
	private	float	activeFloatParameter;
	private	IAgent	activeAgent;
	private	object	activeData;
	private	Tree	activeReferenceTree;
	private	BLBehaviourLibraryEpic.ActionType	lastTickedAction	=	BLBehaviourLibraryEpic.ActionType.Unknown;
		private	BLBehaviourLibraryEpic.DecoratorType	lastTickedDecorator	=	BLBehaviourLibraryEpic.DecoratorType.Unknown;
	private	float	lastTickTime;
	private	int	lastTicked	=	-1;
	private	bool	m_Plugged	=	true;
	/// <summary>
	/// Mirrors the init argument of the latest TickAgent call, so a forward can read it through
	/// TickInit.
	/// </summary>
	private	bool	init	=	true;
	/// <summary>
	/// True only while Tick is running; Reset checks it to decide whether to defer.
	/// </summary>
	private	bool	tickActive	=	false;
	/// <summary>
	/// Set by a Reset that arrives during a Tick; Tick reads it afterwards and performs the reset.
	/// </summary>
	private	bool	resetRequest	=	false;
	/// <summary>
	/// The initN flags are true when the next tick of node N is its first since that node was last
	/// reset. Leaves pass their flag to TickAgent as init, and selectors use theirs so they pick a
	/// child only once.
	/// </summary>
	private	bool	init0	=	true;
	private	bool	init2	=	true;
	private	bool	init3	=	true;
	private	bool	init5	=	true;
	private	bool	init6	=	true;
	private	bool	init8	=	true;
	private	bool	init9	=	true;
	private	bool	init10	=	true;
	private	bool	init11	=	true;
	private	bool	init13	=	true;
	private	bool	init14	=	true;
	private	bool	init15	=	true;
	private	bool	init16	=	true;
	

	/// <summary>
	/// Skips debugger registration and agent binding, so m_DidRegisterDebug stays false and
	/// SetActiveComponent never calls Debugging.Update for an instance built this way.
	/// </summary>
	internal BTBehaviourLibraryEpicT20()
	{
		Core.Init();
	}
	
	#region system_overrides
	
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryEpic.ActionType);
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
			return activeContext;
		}
		set
		{
			activeContext = value;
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

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}

		// Also overwrites lastTicked, so LastTicked reports whichever of action or decorator was
		// set most recently.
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
			// Shares lastTicked with LastTickedAction, so a decorator tick replaces the action
			// value there.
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
			return "EPIC/ShivaWander";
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
			return 106;
		}
	}
	
	/// <summary>
	/// Unregisters from the debugger even when the parameterless constructor was used and no
	/// registration took place.
	/// </summary>
	~BTBehaviourLibraryEpicT20()
	{
		Debugger.Debugging.Unregister(this);
	}
	
	//---------------------DEBUG---------------------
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
			return BLBehaviourLibraryEpic.TreeAssetData(20, this);
		}
	}
	//---------------------DEBUG---------------------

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
	/// Records the entered node, clears any reference tree, and notifies the debugger only for
	/// instances that registered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
	activeReferenceTree = null;
	if(m_DidRegisterDebug)
	{
		Debugger.Debugging.Update(this);
	}
	}
	
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only for the duration of
	/// Tick0. They are cleared before any deferred reset runs, and that reset receives the same
	/// agent, sender and data again.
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
		if(resetRequest)
			Reset(agent,sender,data);
		return treeResult;
	}
	
	/// <summary>
	/// When no Tick is running, Reset0 walks only the nodes whose rst flag is set. Afterwards the
	/// last ticked action, the decorator and the context all go back to Unknown.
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
		activeContext = (int)BLBehaviourLibraryEpic.ContextType.Unknown;
	}
	
	/// <summary>
	/// Stores the id, init flag and parameters so forwards can read them through ActiveID,
	/// TickInit, ActiveStringParameter and ActiveFloatParameter. For a known id, on a first tick an
	/// init forward that returns Failure ends the call with Failure and skips the tick forward.
	/// Otherwise the tick forward runs, or, when none is bound, sender.ActiveAgent.Tick runs.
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
		case 13:
			// Example: init is true and the init forward returns Success. The condition is false,
			// so the tick forward still runs in this same call and its result is returned.
			if(init && AIFStartAnimation != null && (AIFStartAnimation(sender)) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if(ATFStartAnimation != null)
				result = ATFStartAnimation(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 15:
			if(init && AIFStop != null && (AIFStop(sender)) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if(ATFStop != null)
				result = ATFStop(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 16:
			if(init && AIFWait != null && (AIFWait(sender)) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if(ATFWait != null)
				result = ATFWait(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 17:
			if(init && AIFWalkRandomDir != null && (AIFWalkRandomDir(sender)) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if(ATFWalkRandomDir != null)
				result = ATFWalkRandomDir(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		case 19:
			if(init && DIFDuration != null && (DIFDuration(sender)) == BehaveResult.Failure)
				result = BehaveResult.Failure;
			else if(DTFDuration != null)
				result = DTFDuration(sender);
			else
				result = sender.ActiveAgent.Tick(sender);
			break;
		// An id outside the five handled ones logs an error and fails.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Parameters are cleared after dispatch, so they are readable only during the forward or
		// agent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		string breakName = string.Empty;
		// A debugger override applies only to action ids, and it replaces whatever the forward or
		// agent returned; decorator ids are never overridden here.
		if(BLBehaviourLibraryEpic.IsAction(id))
{
	breakName = ((BLBehaviourLibraryEpic.ActionType) id).ToString();
	if(Debugger.Debugging.HasOverride(sender,breakName))
	{
		result = Debugger.Debugging.GetOverride(sender,breakName);
	}
}
		return result;
	}
	
	/// <summary>
	/// A bound reset forward replaces the agent's Reset entirely and returns straight after
	/// clearing activeID. With no forward, or with an unknown id, the call falls through to
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 13:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 15:
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if(DRFDuration != null)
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
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Binds an init delegate to one of the five ids. Any other id returns false and changes
	/// nothing; SetTickForward and SetResetForward below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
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
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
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
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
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
	/// Passes each of the five ids, with its name, to the base ReflectForwards overload; a null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 15, "StopAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 17, "WalkRandomDirAction");
			ReflectForwards(target, 19, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Applies Resources.ClearDelegate with target to each of the fifteen delegate fields: init,
	/// tick and reset for all five ids.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}
	
	#endregion system_overrides

	
	/// <summary>
	/// Root priority selector. On the first tick since reset it asks the agent's SelectTopPriority,
	/// passing values0, and maps output 1 to node 1 and output 2 to node 12; any other output
	/// fails. While the child runs, init0 stays false, so the choice holds until the child
	/// finishes, and Success or Failure then resets the whole tree.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		bool p;
		// When a break is due and the sender is plugged, the sender is unplugged and the node
		// returns Running without ticking. While the sender stays unplugged, later ticks pass
		// through and run normally. Every node repeats this check.
		if (Debugger.Debugging.ShouldBreak(this, 0))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		if(init0)
		{
		int[] values0 = {0,1,0,1};
		switch((BLBehaviourLibraryEpic.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, values0)))
		{
			case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
				idx0 = 12;
				break;
			case BLBehaviourLibraryEpic.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
		return BehaveResult.Failure;
		}
		}
		BehaveResult result0 = BehaveResult.Failure;
		switch(idx0)
		{
			case 1:
				result0 = Tick1(sender);
				break;
			case 12:
				result0 = Tick12(sender);
				break;
		}
		switch(result0)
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
			default:
				return BehaveResult.Failure;
		}
	}
	
	private void Reset0(Tree sender)
	{
		// Each Reset method does nothing unless its node was ticked since the last reset. Because
		// of this, Reset0 touches only the visited branch, and ResetAgent is never called for
		// actions that were never started.
		if(!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset12(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Sequence of node 2 (Stop), then node 3. Success of the first child advances idx1 and returns
	/// Running, so node 3 starts on the next Tick. When both children succeed, the node resets and
	/// succeeds; a Failure from either child resets it and fails.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 1))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result1 = BehaveResult.Failure;
		switch(idx1)
		{
			case 0:
				result1 = Tick2(sender);
				break;
			case 1:
				result1 = Tick3(sender);
				break;
			// Reached only if idx1 falls outside 0 to 1; the node then counts as finished.
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch(result1)
		{
			case BehaveResult.Success:
				idx1++;
				if(idx1 >= 2)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running; 
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset1(Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 2))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		// The Stop action gets an empty string and 0, and the init forward runs only while init2
		// is true.
		BehaveResult result2 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, init2, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Stop;
		// init2 turns false only while the action reports Running, so an ongoing action is not
		// initialised again on the next Tick.
		init2 = (result2 != BehaveResult.Running);
		switch(result2)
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
	
	private void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, sender, string.Empty, 0);
		rst2 = false;
	}
	
	/// <summary>
	/// Priority selector between node 4 (Eat animation, then Wait 1) and node 7. The choice is made
	/// once, just as in Tick0.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 3))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		if(init3)
		{
		int[] values3 = {0,1,0,1};
		switch((BLBehaviourLibraryEpic.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, values3)))
		{
			case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
				idx3 = 4;
				break;
			case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
				idx3 = 7;
				break;
			case BLBehaviourLibraryEpic.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
		return BehaveResult.Failure;
		}
		}
		BehaveResult result3 = BehaveResult.Failure;
		switch(idx3)
		{
			case 4:
				result3 = Tick4(sender); //Seq
				break;
			case 7:
				result3 = Tick7(sender); //Seq
				break;
		}
		switch(result3)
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
			default:
				return BehaveResult.Failure;
		}
	}
	
	private void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset7(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Sequence that, unlike Tick1, calls itself again when child 0 succeeds, so child 1 starts in
	/// the same Tick. Example: the Eat animation returns Success, idx4 becomes 1, and (1-1)==0, so
	/// Tick4 runs Tick6 at once and returns its result. When Tick6 succeeds, idx4 reaches 2 and the
	/// node succeeds.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 4))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result4 = BehaveResult.Failure;
		switch(idx4)
		{
			case 0:
				result4 = Tick5(sender);
				break;
			case 1:
				result4 = Tick6(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch(result4)
		{
			case BehaveResult.Success:
				idx4++;
				if(idx4 >= 2)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				if((idx4-1) == 0)
					return Tick4(sender); //Seq
			
				return BehaveResult.Running; 
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 5))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		// "Eat" and 0 reach the forward through ActiveStringParameter and ActiveFloatParameter.
		BehaveResult result5 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init5, sender, "Eat", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init5 = (result5 != BehaveResult.Running);
		switch(result5)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "Eat", 0);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 6))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		// Wait action with float parameter 1.
		BehaveResult result6 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, init6, sender, string.Empty, 1);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Wait;
		init6 = (result6 != BehaveResult.Running);
		switch(result6)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, sender, string.Empty, 1);
		rst6 = false;
	}
	
	/// <summary>
	/// Sequence of node 8 (choice of idle animation), then node 11 (Wait 7). It advances one child
	/// per Tick and resets after both succeed.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 7))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result7 = BehaveResult.Failure;
		switch(idx7)
		{
			case 0:
				result7 = Tick8(sender);
				break;
			case 1:
				result7 = Tick11(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
		}
		switch(result7)
		{
			case BehaveResult.Success:
				idx7++;
				if(idx7 >= 2)
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running; 
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7) return;
		idx7 = 0;
		Reset8(sender);
		Reset11(sender);
		rst7 = false;
	}
	
	/// <summary>
	/// Priority selector: output 1 plays "Idle" (node 9) and output 2 plays "Idle2" (node 10). The
	/// choice is fixed until the chosen leaf finishes.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 8))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		if(init8)
		{
		int[] values8 = {0,1,0,1};
		switch((BLBehaviourLibraryEpic.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, values8)))
		{
			case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
				idx8 = 9;
				break;
			case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
				idx8 = 10;
				break;
			case BLBehaviourLibraryEpic.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
		return BehaveResult.Failure;
		}
		}
		BehaveResult result8 = BehaveResult.Failure;
		switch(idx8)
		{
			case 9:
				result8 = Tick9(sender);
				break;
			case 10:
				result8 = Tick10(sender);
				break;
		}
		switch(result8)
		{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init8 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	
	private void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		rst8 = false;
	}
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 9))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result9 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init9, sender, "Idle", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init9 = (result9 != BehaveResult.Running);
		switch(result9)
		{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset9(Tree sender)
	{
		if(!rst9) return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "Idle", 0);
		rst9 = false;
	}
	
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 10))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result10 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init10, sender, "Idle2", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init10 = (result10 != BehaveResult.Running);
		switch(result10)
		{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset10(Tree sender)
	{
		if(!rst10) return;
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "Idle2", 0);
		rst10 = false;
	}
	
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 11))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		// Wait action, this time with float parameter 7.
		BehaveResult result11 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, init11, sender, string.Empty, 7);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Wait;
		init11 = (result11 != BehaveResult.Running);
		switch(result11)
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, sender, string.Empty, 7);
		rst11 = false;
	}
	
	/// <summary>
	/// Three-step sequence: node 13 starts "Walk", node 14 is the Duration decorator around node 15
	/// (WalkRandomDir), and node 16 is Stop. It advances one child per Tick and succeeds once idx12
	/// reaches 3.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 12))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result12 = BehaveResult.Failure;
		switch(idx12)
		{
			case 0:
				result12 = Tick13(sender);
				break;
			case 1:
				result12 = Tick14(sender); //Dur
				break;
			case 2:
				result12 = Tick16(sender);
				break;
			default:
				Reset12(sender);
				return BehaveResult.Success;
		}
		switch(result12)
		{
			case BehaveResult.Success:
				idx12++;
				if(idx12 >= 3)
				{
					Reset12(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running; 
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset12(Tree sender)
	{
		if(!rst12) return;
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		Reset16(sender);
		rst12 = false;
	}
	
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 13))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result13 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init13, sender, "Walk", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init13 = (result13 != BehaveResult.Running);
		switch(result13)
		{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset13(Tree sender)
	{
		if(!rst13) return;
		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "Walk", 0);
		rst13 = false;
	}
	
	/// <summary>
	/// Duration decorator. On Success the child is ticked and its Success or Failure ends the
	/// decorator with a reset. On Failure the decorator resets and reports Success, so the sequence
	/// moves on to Stop. On Running the child is also ticked and is reset whenever it finishes, so
	/// it starts again on the next Tick while the decorator keeps running.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 14))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		// The decorator receives float parameter 1. init14 is not taken from this result; it is
		// cleared only on the Running paths below and set again by Reset14.
		BehaveResult result14 = sender.TickAgent((int)BLBehaviourLibraryEpic.DecoratorType.Duration, init14, sender, string.Empty, 1);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryEpic.DecoratorType.Duration;
		switch(result14)
		{
			case BehaveResult.Success:
				BehaveResult child14 = Tick15(sender);
				switch(child14)
				{
					case BehaveResult.Success:
						Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset14(sender);
						return BehaveResult.Failure;
					default:
						init14 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Success;
			default:
				BehaveResult result14_default = Tick15(sender);
				switch(result14_default)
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
	/// Resets the decorator through ResetAgent first, then its WalkRandomDir child.
	/// </summary>
	private void Reset14(Tree sender)
	{
		if(!rst14) return;
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.DecoratorType.Duration, sender, string.Empty, 1);
		Reset15(sender);
		rst14 = false;
	}
	
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 15))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		// WalkRandomDir receives .33f as its float parameter, and the value is the same on every
		// tick and reset.
		BehaveResult result15 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir, init15, sender, string.Empty, .33f);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir;
		init15 = (result15 != BehaveResult.Running);
		switch(result15)
		{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset15(Tree sender)
	{
		if(!rst15) return;
		init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir, sender, string.Empty, .33f);
		rst15 = false;
	}
	
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		bool p;
		if (Debugger.Debugging.ShouldBreak(this, 16))
{
	p = sender.Plugged;
	sender.Plugged = false;
	if (p) return BehaveResult.Running;
}
		BehaveResult result16 = sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, init16, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Stop;
		init16 = (result16 != BehaveResult.Running);
		switch(result16)
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Runs from Tick16 itself and from Reset12; the rst16 guard keeps ResetAgent from being called
	/// twice.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if(!rst16) return;
		init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, sender, string.Empty, 0);
		rst16 = false;
	}
	/// <summary>
	/// Set only by the agent constructor; it gates Debugging.Update in SetActiveComponent.
	/// </summary>
	private bool m_DidRegisterDebug = false;

		/// <summary>
		/// Delegates bound per id by SetInitForward, SetTickForward and SetResetForward. A null
		/// field makes TickAgent or ResetAgent fall back to the agent.
		/// </summary>
		private TickForward AIFStartAnimation;
		private TickForward ATFStartAnimation;
		private ResetForward ARFStartAnimation;
		private TickForward AIFStop;
		private TickForward ATFStop;
		private ResetForward ARFStop;
		private TickForward AIFWait;
		private TickForward ATFWait;
		private ResetForward ARFWait;
		private TickForward AIFWalkRandomDir;
		private TickForward ATFWalkRandomDir;
		private ResetForward ARFWalkRandomDir;
		private TickForward DIFDuration;
		private TickForward DTFDuration;
		private ResetForward DRFDuration;
	/// <summary>
	/// idxN is composite N's current child: for selectors it holds the chosen node number, and for
	/// sequences the child position. rstN is set when node N is ticked and cleared by ResetN.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	int idx1 = 0;
	bool rst1 = false;
	bool rst2 = false;
	int idx3 = 0;
	bool rst3 = false;
	int idx4 = 0;
	bool rst4 = false;
	bool rst5 = false;
	bool rst6 = false;
	int idx7 = 0;
	bool rst7 = false;
	int idx8 = 0;
	bool rst8 = false;
	bool rst9 = false;
	bool rst10 = false;
	bool rst11 = false;
	int idx12 = 0;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool rst15 = false;
	bool rst16 = false;
																
}
