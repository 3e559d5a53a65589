/*
 * Runs a fixed behaviour tree for one agent: each Tick call enters Tick0, which picks one of three
 * child sequences by agent priority and steps through its leaves, and each Reset call unwinds the
 * same nodes through the matching ResetN methods. Leaves do not act themselves; they call
 * sender.TickAgent or sender.ResetAgent with an action or decorator id, and those methods route
 * the call to a forward delegate registered for that id, falling back to the agent when none is
 * set. Per-node state lives in the initN, idxN and rstN fields and persists across ticks, so a
 * node that returns Running resumes at the same child on the next Tick. Tick stores the agent and
 * data only for the length of the call, and a Reset requested during a tick is deferred until
 * Tick0 returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT49 : Behave.Runtime.Tree
{
	/// <summary>
	/// Set by TickAgent and ResetAgent for the length of one dispatch; TickAgent puts it back to 0
	/// when it ends.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent passed to Tick or Reset only while that call runs; it is null between calls,
	/// so ActiveAgent read outside a tick or reset returns null.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick and kept afterwards, so LastTickTime
	/// reports when the tree last ran.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written only through the LastTickedAction and LastTickedDecorator setters, so it holds
	/// whichever of the two ids was assigned most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only inside Tick; Reset checks it to defer itself instead of resetting nodes that are
	/// partway through a tick.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called while tickActive is true; Tick performs the deferred Reset after
	/// Tick0 returns, and Reset clears the flag.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the current TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Three delegates per leaf id: the AIF or DIF field is consulted only when the leaf's init
	/// flag is true, the ATF or DTF field runs on each tick after that check, and the ARF or DRF
	/// field runs on reset. Any of them left null makes TickAgent or ResetAgent fall back to the
	/// agent.
	/// </summary>
	private TickForward AIFStop; 
	private TickForward ATFStop; 
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation; 
	private TickForward ATFStartAnimation; 
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait; 
	private TickForward ATFWait; 
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir; 
	private TickForward ATFWalkRandomDir; 
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFRandomRotate; 
	private TickForward ATFRandomRotate; 
	private ResetForward ARFRandomRotate;
	private TickForward DIFDuration; 
	private TickForward DTFDuration; 
	private ResetForward DRFDuration;
	/// <summary>
	/// Field initializers already hold these values; the constructor sets them again, initialises
	/// the runtime core, binds the tree to the agent through base.Init and, when reflectAgent is
	/// true, looks up forward delegates on the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT49(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		
init0 = true;
init2 = true;
init3 = true;
init4 = true;
init5 = true;
init6 = true;
init7 = true;
init8 = true;
init9 = true;
init11 = true;
init12 = true;
init13 = true;
init14 = true;
init16 = true;
init17 = true;
init18 = true;
init19 = true;
		
		Behave.Runtime.Core.Init();
		
		if (resetRequest)
		{
		}

		base.Init(agent);

		// ReflectForwards returns at once for a null target, so a null agent leaves all forward
		// delegates null and every leaf falls back to sender.ActiveAgent.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Always reflects forward delegates from the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT49(Behave.Runtime.IAgent agent)
	: this(agent, true)
	{
	}
	
	
	/// <summary>
	/// Index of the node currently ticking, written by each TickN through SetActiveComponent; it
	/// stays -1 until the first node runs.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Leaf id of the TickAgent or ResetAgent call in progress; both methods put it back to -1 when
	/// they finish.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	
	
	
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// Reset returns this and the decorator id and context to Unknown after the nodes are unwound.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	
	
	
/// <summary>
/// initN is true when node N should treat its next tick as a fresh start. A leaf sets it back to
/// true as soon as it returns anything but Running, and ResetN restores it too; for the selector
/// nodes 0 and 3 it also decides whether a new child is chosen.
/// </summary>
private bool init0 = true;
private bool init2 = true;
private bool init3 = true;
private bool init4 = true;
private bool init5 = true;
private bool init6 = true;
private bool init7 = true;
private bool init8 = true;
private bool init9 = true;
private bool init11 = true;
private bool init12 = true;
private bool init13 = true;
private bool init14 = true;
private bool init16 = true;
private bool init17 = true;
private bool init18 = true;
private bool init19 = true;
	
	
	//Node defaults
	internal BTBehaviourLibraryPrehistoricT49()
	{
		Behave.Runtime.Core.Init();
	}
	
	
	
	public override System.Type LibraryActions	{ get{ return typeof(BLBehaviourLibraryPrehistoric.ActionType);} }
	public override Boolean TickActive			{ get{ return tickActive; } }
	public override Int32 ActiveContext			{ get{ return (Int32)activeContext; } set{ activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override Single Frequency			{ get{ return 3f; } }
	public override Int32 ActiveID				{ get{ return activeID; } }
	public override String ActiveStringParameter{ get{ return activeStringParameter; } } 
	public override Single ActiveFloatParameter	{ get{ return activeFloatParameter; } }
	public override IAgent ActiveAgent			{ get{ return activeAgent; } }
	public override Object ActiveData			{ get{ return activeData; } }
	public override Int32 LastTicked			{ get{ return lastTicked; } }
	/// <summary>
	/// Setting either id also updates lastTicked, which is how LastTicked follows the most recent
	/// leaf or decorator; leaf nodes assign these on sender after every TickAgent call.
	/// </summary>
	public override Int32 LastTickedAction		{ get{ return (Int32)lastTickedAction; } set{ lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (Int32)lastTickedAction; } }
	public override Int32 LastTickedDecorator	{ get{ return (Int32)lastTickedDecorator; } set{ lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (Int32)lastTickedDecorator; } }
	public override Single LastTickTime 		{ get{ return lastTickTime; } }	
	public override String Name 				{ get{ return "PREHISTORIC/BasiliskWander"; } }
	public override String ToString() 			{ return Name; }

	public override Int32 ActiveComponent		{ get{ return activeComponent; } }
	public override Boolean TickInit			{ get{ return init; } }

	public override Behave.Runtime.Tree ActiveReferenceTree{ get{ return activeReferenceTree; } }
	
	public override Int32 DataSize { get{ return 106; } }

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged			{ get { return true; } set {} }

	/// <summary>
	/// Records which node is ticking and clears activeReferenceTree each time, so
	/// ActiveReferenceTree is null after any node has run.
	/// </summary>
	private void SetActiveComponent(Int32 id)
	{
		activeComponent = id;
		switch (id)
		{
			
			default: break;
		}
		
		activeReferenceTree = null;
	}

	/// <summary>
	/// Entry point for one tick: stores agent and data so nodes can read them through ActiveAgent
	/// and ActiveData, runs the root through Tick0 and clears both again before returning the
	/// root's result.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		//Tick
		var result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset that arrived while Tick0 was running was only recorded; it runs here, after
		// tickActive is false, so it is not deferred a second time. Example: a forward delegate
		// calls Reset mid-tick, Reset sets resetRequest and returns, Tick0 finishes, then this
		// call resets every node that was ticked.
		if (resetRequest)
			Reset(agent, sender, data);

		return result;
	}
	/// <summary>
	/// Unwinds the whole tree through Reset0, which cascades to every node whose rst flag shows it
	/// ran since its last reset, then clears the last-ticked ids and the context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Resetting while nodes are still on the call stack would change their index and init
		// fields under them, so during a tick the request is only recorded for Tick to act on.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		//Reset
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	
	/// <summary>
	/// Dispatches one leaf or decorator tick by id: the parameters are published through ActiveID,
	/// TickInit, ActiveStringParameter and ActiveFloatParameter, the id's forward delegates are
	/// tried, the agent is used when none is set, and the published values are cleared before
	/// returning.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Int32 id, Boolean init, Behave.Runtime.Tree sender, String stringParameter, Single floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
			
			// Each case follows the same three steps: on an init tick a non-null init forward can
			// end the call with Failure; otherwise a non-null tick forward gives the result, and
			// with no tick forward the agent's Tick decides. An init forward that returns Success
			// or Running does not end the call, so the tick forward still runs in the same call.
			case 20: //Stop
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
					result = Behave.Runtime.BehaveResult.Failure;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
			break;			
			// Id 19 is served by the StartAnimation forward fields.
			case 19: //Animator
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
					result = Behave.Runtime.BehaveResult.Failure;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
			break;			
			case 22: //WaitForSeconds
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
					result = Behave.Runtime.BehaveResult.Failure;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
			break;			
			case 23: //WalkRandomDirection
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
					result = Behave.Runtime.BehaveResult.Failure;
				else if (ATFWalkRandomDir != null)
					result = ATFWalkRandomDir(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
			break;			
			case 16: //RandomRotate
				if (init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Failure)
					result = Behave.Runtime.BehaveResult.Failure;
				else if (ATFRandomRotate != null)
					result = ATFRandomRotate(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
			break;			
			// Id 25 uses the DIF, DTF and DRF fields; the decorator nodes read this result as
			// permission to run their child rather than as the child's outcome.
			case 25: //Duration
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
					result = Behave.Runtime.BehaveResult.Failure;
				else if (DTFDuration != null)
					result = DTFDuration(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
			break;
			// An id without a case is logged and reported as Failure, which the calling leaf
			// passes up as a failed node.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;				
			break;
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	/// <summary>
	/// Resets one leaf by id: a registered reset forward handles it and returns early, otherwise
	/// control leaves the switch and the agent's Reset runs. The early return only puts activeID
	/// back to -1, so activeStringParameter and activeFloatParameter keep the values passed in
	/// until a later call clears them.
	/// </summary>
	public override void ResetAgent(Int32 id, Behave.Runtime.Tree sender, String stringParameter, Single floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		// An id with no case is not logged here, unlike in TickAgent; it goes straight to the
		// agent's Reset.
		switch(id)
		{
			case 20: //Stop
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
			break;
			case 19: //Animator
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
			break;
			case 22: //WaitForSeconds
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
			break;
			case 23: //WalkRandomDirection
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
			break;
			case 16: //RandomRotate
				if (ARFRandomRotate != null)
				{
					ARFRandomRotate(sender);
					activeID = -1;
					return;
				}
			break;
			case 25: //Duration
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
	/// Stores the init delegate for one id and returns true; an unknown id returns false and stores
	/// nothing. Passing null empties the slot, which puts that id back on the fallback path in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward(Int32 id, TickForward init)
	{
		switch (id)
		{
			
			case 20: AIFStop = init; break;
			
			case 19: AIFStartAnimation = init; break;
			
			case 22: AIFWait = init; break;
			
			case 23: AIFWalkRandomDir = init; break;
			
			case 16: AIFRandomRotate = init; break;
			
			case 25: DIFDuration = init; break;
			
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate TickAgent calls on each tick of the id.
	/// </summary>
	public override bool SetTickForward(Int32 id, TickForward tick)
	{
		switch (id)
		{
			
			case 20: ATFStop = tick; break;
			
			case 19: ATFStartAnimation = tick; break;
			
			case 22: ATFWait = tick; break;
			
			case 23: ATFWalkRandomDir = tick; break;
			
			case 16: ATFRandomRotate = tick; break;
			
			case 25: DTFDuration = tick; break;
			
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping again, for the delegate ResetAgent calls instead of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(Int32 id, ResetForward reset)
	{
		switch (id)
		{
			
			case 20: ARFStop = reset; break;
			
			case 19: ARFStartAnimation = reset; break;
			
			case 22: ARFWait = reset; break;
			
			case 23: ARFWalkRandomDir = reset; break;
			
			case 16: ARFRandomRotate = reset; break;
			
			case 25: DRFDuration = reset; break;
			
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Looks up forward delegates on target for each of the six ids, handing the base
	/// three-argument overload the id and a name to search under; a null target leaves all current
	/// forwards unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
	
		
		ReflectForwards(target, 20, "StopAction");
		
		ReflectForwards(target, 19, "StartAnimationAction");
		
		ReflectForwards(target, 22, "WaitAction");
		
		ReflectForwards(target, 23, "WalkRandomDirAction");
		
		ReflectForwards(target, 16, "RandomRotateAction");
		
		ReflectForwards(target, 25, "DurationDecorator");
		
	}
	/// <summary>
	/// Passes all eighteen forward fields by reference, each with target, to
	/// Resources.ClearDelegate, covering the init, tick and reset forward of every id.
	/// </summary>
	public override void ResetForwards(object target)
	{
	
		
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		
		Resources.ClearDelegate(ref AIFRandomRotate, target);
		Resources.ClearDelegate(ref ATFRandomRotate, target);
		Resources.ClearDelegate(ref ARFRandomRotate, target);
		
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		
	}

	
	
	 	
	//Node indexers
	
private int idx0;
/// <summary>
/// idxN holds the child a composite node is on, and rstN records that node N has ticked since its
/// last reset. ResetN does nothing while rstN is false, so a reset reaches only nodes that actually
/// ran and each leaf's ResetAgent is not repeated.
/// </summary>
private bool rst0;

private int idx1;
private bool rst1;

private bool rst2;

private int idx3;
private bool rst3;

private bool rst4;

private bool rst5;

private bool rst6;

private bool rst7;

private bool rst8;

private bool rst9;

private int idx10;
private bool rst10;

private bool rst11;

private bool rst12;

private bool rst13;

private bool rst14;

private int idx15;
private bool rst15;

private bool rst16;

private bool rst17;

private bool rst18;

private bool rst19;

	
	// START
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Root node, a priority selector. On a fresh tick it asks the agent for the top priority
		// and fixes idx0 to child 1, 10 or 15; while that child returns Running, init0 stays false
		// and the same child is resumed without asking again. An Unknown or unexpected priority
		// fails without ticking any child.
		rst0 = true;
		SetActiveComponent(0);
		
		if (init0)
		{
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))//agentPriorityTriSelectorNode
{
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx0 = 1; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx0 = 10; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx0 = 15; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure; //agentPriorityTriSelectorNode
default: return Behave.Runtime.BehaveResult.Failure;//agentPriorityTriSelectorNode
}
		}

		// If idx0 matches none of the three children the result stays Failure and the root resets.
		var result = Behave.Runtime.BehaveResult.Failure;
		switch (idx0)
		{
case 1:
	result = Tick1(sender);
	break;
case 10:
	result = Tick10(sender);
	break;
case 15:
	result = Tick15(sender);
	break;
		}
		
		
		// A finished child resets the whole root, which sets init0 back to true so the next Tick
		// chooses a branch afresh. Example: SelectTopPriority yields PriorityOutput2, idx0 becomes
		// 10, Tick10 returns Running for two ticks and then Success, and on the fourth Tick the
		// agent is asked for a priority again.
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: //agentPriorityTriSelectorNode
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success; //agentPriorityTriSelectorNode
			
			case Behave.Runtime.BehaveResult.Failure: //agentPriorityTriSelectorNode
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure; //agentPriorityTriSelectorNode
			
			case Behave.Runtime.BehaveResult.Running: //agentPriorityTriSelectorNode
				init0 = false;
				return Behave.Runtime.BehaveResult.Running; //agentPriorityTriSelectorNode
				
			default:return Behave.Runtime.BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Resets the root and then all three branches; each branch reset is guarded by its own rst
	/// flag, so branches that never ran are skipped.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
			return;
			
			init0 = true;idx0 = 0;
			Reset1(sender);Reset10(sender);Reset15(sender);rst0 = false;
	}	
	/// <summary>
	/// Sequence of a stop, a chosen animation and a wait. Each tick runs only the current child; a
	/// child's Success moves idx1 on but still returns Running, so the next child starts on the
	/// following Tick. Example: idx1 is 0, Tick2 succeeds, idx1 becomes 1 and Running is returned;
	/// after Tick9 succeeds idx1 reaches 3, the sequence resets and reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		Behave.Runtime.BehaveResult result;
		switch (idx1)
		{
case 0:
	result = Tick2(sender);
	break;
case 1:
	result = Tick3(sender);
	break;
case 2:
	result = Tick9(sender);
	break;
			// An index past the last child is treated as a finished sequence and reset.
			default:
				Reset1(sender);//sequencerNode
				return Behave.Runtime.BehaveResult.Success; //sequencerNode
		}

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: //sequencerNode
				if (++idx1 >= 3)
				{ 
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success; //sequencerNode
				}
				return Behave.Runtime.BehaveResult.Running; //sequencerNode
			
			// Failure of any child aborts the whole sequence and resets it, so the next run starts
			// again at the stop child.
			case Behave.Runtime.BehaveResult.Failure: //sequencerNode
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure; //sequencerNode
			
			// Running keeps idx1, so the same child is ticked next time.
			default:return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
			return;
		
			idx1 = 0;
			Reset2(sender);Reset3(sender);Reset9(sender);rst1 = false;
	}	
	// StopAction
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		// Pattern shared by every action leaf: it passes its own initN to sender.TickAgent,
		// records the id on sender.LastTickedAction, and sets initN true again whenever the result
		// is not Running, so a finished leaf starts fresh on its next tick while a running leaf
		// continues. Success and Failure also reset the leaf, which calls ResetAgent for its id.
		rst2 = true;
		SetActiveComponent(2);

		// Id 20 with an empty string and 0 as parameters; Reset2 gives ResetAgent the same values.
		var result = sender.TickAgent(20, init2, sender, string.Empty, 0f);//stop
		sender.LastTickedAction = 20; init2 = result != Behave.Runtime.BehaveResult.Running;//stop
		if (result == Behave.Runtime.BehaveResult.Success)//stop
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//stop
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//stop
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
			return;
		
			init2 = true;
			sender.ResetAgent(20, sender, string.Empty, 0f);
		rst2 = false;
	}
	// RandomSelect_BasiliskFindAction
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		// Second priority selector, mapping PriorityOutput1 to PriorityOutput5 onto nodes 4 to 8,
		// each an animator leaf with a different animation name. As in Tick0, the choice is made
		// only while init3 is true and is kept for as long as the chosen child returns Running.
		rst3 = true;
		SetActiveComponent(3);
		if (init3)
		{
			switch((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 5, 6, 0, 1, 2, 5, 6))//agentPriorityTriSelectorNode
{
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: idx3 = 4; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx3 = 5; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx3 = 6; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput4: idx3 = 7; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput5: idx3 = 8; break; //agentPriorityTriSelectorNode
	case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure; //agentPriorityTriSelectorNode
default: return Behave.Runtime.BehaveResult.Failure;//agentPriorityTriSelectorNode
}
		}

		// An idx3 outside 4 to 8 leaves the result as Failure.
		var result = Behave.Runtime.BehaveResult.Failure;
		switch (idx3)
		{
case 4:
	result = Tick4(sender);
	break;
case 5:
	result = Tick5(sender);
	break;
case 6:
	result = Tick6(sender);
	break;
case 7:
	result = Tick7(sender);
	break;
case 8:
	result = Tick8(sender);
	break;
		}
		
		
		// Finishing either way resets this selector and all five animators, so the next time the
		// sequence reaches it a fresh priority is requested.
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: //agentPriorityTriSelectorNode
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success; //agentPriorityTriSelectorNode
			
			case Behave.Runtime.BehaveResult.Failure: //agentPriorityTriSelectorNode
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure; //agentPriorityTriSelectorNode
			
			case Behave.Runtime.BehaveResult.Running: //agentPriorityTriSelectorNode
				init3 = false;
				return Behave.Runtime.BehaveResult.Running; //agentPriorityTriSelectorNode
				
			default:return Behave.Runtime.BehaveResult.Failure;
		}
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
			return;
			
			init3 = true;idx3 = 0;
			Reset4(sender);Reset5(sender);Reset6(sender);Reset7(sender);Reset8(sender);rst3 = false;
	}	
	// Animator_BasiliskFindIdle1
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		// Animator leaf: id 19 with the animation name as string parameter, which TickAgent
		// publishes through ActiveStringParameter for the forward or agent to read.
		rst4 = true;
		SetActiveComponent(4);

		var result = sender.TickAgent(19, init4, sender, "Roar", 0f);//animator
		sender.LastTickedAction = 19; init4 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
			return;
		
			init4 = true;
			sender.ResetAgent(19, sender, "Roar", 0f);
		rst4 = false;
	}
	// Animator_BasiliskFindIdle2
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		// Same animator leaf as Tick4 with another name; its own init5 and rst5 keep its progress
		// apart from the other animator leaves.
		rst5 = true;
		SetActiveComponent(5);

		var result = sender.TickAgent(19, init5, sender, "Whip tail", 0f);//animator
		sender.LastTickedAction = 19; init5 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
			return;
		
			init5 = true;
			sender.ResetAgent(19, sender, "Whip tail", 0f);
		rst5 = false;
	}
	// Animator_BasiliskFindSpecial
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		// Same animator pattern, with its own flags and name.
		rst6 = true;
		SetActiveComponent(6);

		var result = sender.TickAgent(19, init6, sender, "Magic", 0f);//animator
		sender.LastTickedAction = 19; init6 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
			return;
		
			init6 = true;
			sender.ResetAgent(19, sender, "Magic", 0f);
		rst6 = false;
	}
	// Animator_BasiliskStand1
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		// Same animator pattern; Tick12 passes the same name but keeps separate flags.
		rst7 = true;
		SetActiveComponent(7);

		var result = sender.TickAgent(19, init7, sender, "Stand", 0f);//animator
		sender.LastTickedAction = 19; init7 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
			return;
		
			init7 = true;
			sender.ResetAgent(19, sender, "Stand", 0f);
		rst7 = false;
	}
	// Animator_BasiliskStand2
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		// Same animator pattern, with its own flags and name.
		rst8 = true;
		SetActiveComponent(8);

		var result = sender.TickAgent(19, init8, sender, "Stand2", 0f);//animator
		sender.LastTickedAction = 19; init8 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
			return;
		
			init8 = true;
			sender.ResetAgent(19, sender, "Stand2", 0f);
		rst8 = false;
	}
	// WaitForSeconds_Basilisk_WaitStand
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		// Wait leaf: id 22 with 0.5 as float parameter, read through ActiveFloatParameter while
		// TickAgent runs; Reset9 passes the same 0.5 to ResetAgent.
		rst9 = true;
		SetActiveComponent(9);

		var result = sender.TickAgent(22, init9, sender, string.Empty, 0.5f);//waitForSeconds
		sender.LastTickedAction = 22; init9 = result != Behave.Runtime.BehaveResult.Running;//waitForSeconds
		if (result == Behave.Runtime.BehaveResult.Success)//waitForSeconds
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//waitForSeconds
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//waitForSeconds
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9)
			return;
		
			init9 = true;
			sender.ResetAgent(22, sender, string.Empty, 0.5f);
		rst9 = false;
	}
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		// Second branch, a sequence of a stop, a Stand animation and a timed random rotation,
		// stepping one child per Tick exactly like Tick1.
		rst10 = true;
		SetActiveComponent(10);

		Behave.Runtime.BehaveResult result;
		switch (idx10)
		{
case 0:
	result = Tick11(sender);
	break;
case 1:
	result = Tick12(sender);
	break;
case 2:
	result = Tick13(sender);
	break;
			default:
				Reset10(sender);//sequencerNode
				return Behave.Runtime.BehaveResult.Success; //sequencerNode
		}

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: //sequencerNode
				if (++idx10 >= 3)
				{ 
					Reset10(sender);
					return Behave.Runtime.BehaveResult.Success; //sequencerNode
				}
				return Behave.Runtime.BehaveResult.Running; //sequencerNode
			
			case Behave.Runtime.BehaveResult.Failure: //sequencerNode
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure; //sequencerNode
			
			default:return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
			return;
		
			idx10 = 0;
			Reset11(sender);Reset12(sender);Reset13(sender);rst10 = false;
	}	
	// Stop_BasiliskWanderStop
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		// Stop leaf for this branch; with init11 and rst11 it is reset independently from the stop
		// leaves of the other two branches.
		rst11 = true;
		SetActiveComponent(11);

		var result = sender.TickAgent(20, init11, sender, string.Empty, 0f);//stop
		sender.LastTickedAction = 20; init11 = result != Behave.Runtime.BehaveResult.Running;//stop
		if (result == Behave.Runtime.BehaveResult.Success)//stop
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//stop
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//stop
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
			return;
		
			init11 = true;
			sender.ResetAgent(20, sender, string.Empty, 0f);
		rst11 = false;
	}
	// Animator_BasiliskWanderAnimator
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		var result = sender.TickAgent(19, init12, sender, "Stand", 0f);//animator
		sender.LastTickedAction = 19; init12 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
			return;
		
			init12 = true;
			sender.ResetAgent(19, sender, "Stand", 0f);
		rst12 = false;
	}
	// Duration_BasiliskMoveDuration
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		// Duration decorator, id 25 with 1 as float parameter, wrapped around the random-rotate
		// leaf. The decorator's own result decides the path: Success runs the child and finishes
		// with it, Failure ends as Success without ticking the child, and Running ticks the child
		// and keeps going.
		rst13 = true;
		SetActiveComponent(13);

		var result = sender.TickAgent(25, init13, sender, string.Empty, 1f);//decorator
		sender.LastTickedDecorator = 25;//decorator
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success://decorator
				// The child's result becomes the decorator's result; a running child keeps init13
				// false so the decorator is not re-initialised on the next Tick.
				switch (Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset13(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset13(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init13 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			break;//decorator

			// A failing duration check is reported upward as Success, so it lets the Tick10
			// sequence finish rather than fail.
			case Behave.Runtime.BehaveResult.Failure://decorator
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;//decorator
		
			// While the decorator is still Running, a child that finishes is reset on its own so
			// it starts over on the next Tick, while the decorator keeps its state. Example: the
			// rotate leaf succeeds on every tick; each time Reset14 clears it and Running is
			// returned until the decorator reports Success or Failure.
			default://decorator
				switch (Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset14(sender);
						break;
					case Behave.Runtime.BehaveResult.Success:
						Reset14(sender);
						break;
				}
		
				init13 = false;
				return Behave.Runtime.BehaveResult.Running;//decorator
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent with the same id and parameter, then its child.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
			return;
		
			init13 = true;
			sender.ResetAgent(25, sender, string.Empty, 1f);
			Reset14(sender);
		rst13 = false;
	}
	// RandomRotate_BasiliskWanderRand
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		// Random-rotate leaf, id 16, ticked only from inside the Tick13 decorator.
		rst14 = true;
		SetActiveComponent(14);

		var result = sender.TickAgent(16, init14, sender, string.Empty, 0f);//randomRotate
		sender.LastTickedAction = 16; init14 = result != Behave.Runtime.BehaveResult.Running;//randomRotate
		if (result == Behave.Runtime.BehaveResult.Success)//randomRotate
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//randomRotate
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//randomRotate
	}
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14)
			return;
		
			init14 = true;
			sender.ResetAgent(16, sender, string.Empty, 0f);
		rst14 = false;
	}
	// SEQ_BasiliskWander
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		// Third branch: a sequence of a Move animation, a timed random walk and a stop, advancing
		// one child per Tick as in Tick1.
		rst15 = true;
		SetActiveComponent(15);

		Behave.Runtime.BehaveResult result;
		switch (idx15)
		{
case 0:
	result = Tick16(sender);
	break;
case 1:
	result = Tick17(sender);
	break;
case 2:
	result = Tick19(sender);
	break;
			default:
				Reset15(sender);//sequencerNode
				return Behave.Runtime.BehaveResult.Success; //sequencerNode
		}

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success: //sequencerNode
				if (++idx15 >= 3)
				{ 
					Reset15(sender);
					return Behave.Runtime.BehaveResult.Success; //sequencerNode
				}
				return Behave.Runtime.BehaveResult.Running; //sequencerNode
			
			case Behave.Runtime.BehaveResult.Failure: //sequencerNode
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Failure; //sequencerNode
			
			default:return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!rst15)
			return;
		
			idx15 = 0;
			Reset16(sender);Reset17(sender);Reset19(sender);rst15 = false;
	}	
	// Animator_BasilikStartMove
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);

		var result = sender.TickAgent(19, init16, sender, "Move", 0f);//animator
		sender.LastTickedAction = 19; init16 = result != Behave.Runtime.BehaveResult.Running;//animator
		if (result == Behave.Runtime.BehaveResult.Success)//animator
		{
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//animator
		{
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//animator
	}
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (!rst16)
			return;
		
			init16 = true;
			sender.ResetAgent(19, sender, "Move", 0f);
		rst16 = false;
	}
	// Duration_Basilisk_BlockTime
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
	{
		// Same decorator logic as Tick13 with id 25 and 1.5 as float parameter, wrapped around the
		// walk leaf; a Failure from the decorator again counts as Success for the sequence.
		rst17 = true;
		SetActiveComponent(17);

		var result = sender.TickAgent(25, init17, sender, string.Empty, 1.5f);//decorator
		sender.LastTickedDecorator = 25;//decorator
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success://decorator
				switch (Tick18(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset17(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset17(sender);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init17 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			break;//decorator

			case Behave.Runtime.BehaveResult.Failure://decorator
				Reset17(sender);
				return Behave.Runtime.BehaveResult.Success;//decorator
		
			// Restarts a finished walk leaf while the decorator runs, so it is ticked with init18
			// true next time.
			default://decorator
				switch (Tick18(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset18(sender);
						break;
					case Behave.Runtime.BehaveResult.Success:
						Reset18(sender);
						break;
				}
		
				init17 = false;
				return Behave.Runtime.BehaveResult.Running;//decorator
		}
	}
	private void Reset17(Behave.Runtime.Tree sender)
	{
		if (!rst17)
			return;
		
			init17 = true;
			sender.ResetAgent(25, sender, string.Empty, 1.5f);
			Reset18(sender);
		rst17 = false;
	}
	// WalkRandomDirectionAction_Basilisk_MoveAction1
	private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
	{
		// Walk leaf, id 23 with 1 as float parameter, passed unchanged to ResetAgent as well.
		rst18 = true;
		SetActiveComponent(18);

		var result = sender.TickAgent(23, init18, sender, string.Empty, 1f);//walkRandomDirection
		sender.LastTickedAction = 23; init18 = result != Behave.Runtime.BehaveResult.Running;//walkRandomDirection
		if (result == Behave.Runtime.BehaveResult.Success)//walkRandomDirection
		{
			Reset18(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//walkRandomDirection
		{
			Reset18(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//walkRandomDirection
	}
	private void Reset18(Behave.Runtime.Tree sender)
	{
		if (!rst18)
			return;
		
			init18 = true;
			sender.ResetAgent(23, sender, string.Empty, 1f);
		rst18 = false;
	}
	// StopAction_Basilisk_StopAction
	private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
	{
		// Final stop of the third branch; its Success lets Tick15 bring idx15 to 3 and report
		// Success to the root.
		rst19 = true;
		SetActiveComponent(19);

		var result = sender.TickAgent(20, init19, sender, string.Empty, 0f);//stop
		sender.LastTickedAction = 20; init19 = result != Behave.Runtime.BehaveResult.Running;//stop
		if (result == Behave.Runtime.BehaveResult.Success)//stop
		{
			Reset19(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result == Behave.Runtime.BehaveResult.Failure)//stop
		{
			Reset19(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;//stop
	}
	private void Reset19(Behave.Runtime.Tree sender)
	{
		if (!rst19)
			return;
		
			init19 = true;
			sender.ResetAgent(20, sender, string.Empty, 0f);
		rst19 = false;
	}
}
