/*
 * Runs one fixed behaviour tree for an agent, moving it one step per call to Tick and keeping each
 * node's progress in private fields between calls. The tree nests sequence nodes (Tick0, Tick2,
 * Tick4, Tick12), decorator nodes and action leaves, plus four nested trees held in ref6, ref8,
 * ref15 and ref16. Each TickN method ticks one node, and its matching ResetN returns that node and
 * its subtree to the start. Action and decorator nodes do no work themselves: they call TickAgent
 * and ResetAgent on the sender tree with a numeric id. Those methods route the id to a delegate
 * registered through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or else
 * to the agent's own Tick and Reset. A Reset requested while Tick is running is put off until that
 * tick returns.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryByrdsT11 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float parameter of the TickAgent call in progress, read back through ActiveFloatParameter
	/// while the handler runs and set back to 0 when TickAgent returns.
	/// </summary>
	private float						activeFloatParameter;
	/// <summary>
	/// Agent and data given to Tick or Reset. They are set only for the length of that call and are
	/// null otherwise, so handlers can read them through ActiveAgent and ActiveData only while this
	/// tree is running.
	/// </summary>
	private Behave.Runtime.IAgent		activeAgent;
	private object						activeData;
	/// <summary>
	/// Nested tree of the node entered last, chosen by SetActiveComponent; null when that node is
	/// not one of the four reference-tree nodes.
	/// </summary>
	private Behave.Runtime.Tree			activeReferenceTree;

	/// <summary>
	/// Runtime time taken at the start of each Tick; it is kept after the tick ends.
	/// </summary>
	private float						lastTickTime;
	private int							lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0. Reset checks it so that it puts off its work instead
	/// of unwinding nodes that are mid-tick.
	/// </summary>
	private bool						tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick. Tick performs that Reset once Tick0 has returned,
	/// and Reset clears the flag.
	/// </summary>
	private bool						resetRequest;

	/// <summary>
	/// Init flag of the last TickAgent call, exposed as TickInit; unlike the other call fields, it
	/// is not cleared after the call.
	/// </summary>
	private bool						init;
	/// <summary>
	/// Three delegates for each handler id. The AIF init forward is called only when the calling
	/// node passes init as true, the ATF tick forward on every tick, and the ARF reset forward on
	/// reset. Any that is left null makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward	AIFStop;
	private Behave.Runtime.TickForward	ATFStop;
	private Behave.Runtime.ResetForward	ARFStop;
	private Behave.Runtime.TickForward	AIFWait;
	private Behave.Runtime.TickForward	ATFWait;
	private Behave.Runtime.ResetForward	ARFWait;
	private Behave.Runtime.TickForward	AIFStartAnimation;
	private Behave.Runtime.TickForward	ATFStartAnimation;
	private Behave.Runtime.ResetForward	ARFStartAnimation;
	private Behave.Runtime.TickForward	AIFStopFlying;
	private Behave.Runtime.TickForward	ATFStopFlying;
	private Behave.Runtime.ResetForward	ARFStopFlying;
	private Behave.Runtime.TickForward	AIFFlyRandomDir;
	private Behave.Runtime.TickForward	ATFFlyRandomDir;
	private Behave.Runtime.ResetForward	ARFFlyRandomDir;
	private Behave.Runtime.TickForward	AIFEvadeTarget;
	private Behave.Runtime.TickForward	ATFEvadeTarget;
	private Behave.Runtime.ResetForward	ARFEvadeTarget;
	private Behave.Runtime.TickForward	AIFDieEffect;
	private Behave.Runtime.TickForward	ATFDieEffect;
	private Behave.Runtime.ResetForward	ARFDieEffect;
	private Behave.Runtime.TickForward	AIFNotifyDeath;
	private Behave.Runtime.TickForward	ATFNotifyDeath;
	private Behave.Runtime.ResetForward	ARFNotifyDeath;
	private Behave.Runtime.TickForward	AIFAdjustExperience;
	private Behave.Runtime.TickForward	ATFAdjustExperience;
	private Behave.Runtime.ResetForward	ARFAdjustExperience;
	private Behave.Runtime.TickForward	AIFDestroy;
	private Behave.Runtime.TickForward	ATFDestroy;
	private Behave.Runtime.ResetForward	ARFDestroy;
	private Behave.Runtime.TickForward	AIFFly;
	private Behave.Runtime.TickForward	ATFFly;
	private Behave.Runtime.ResetForward	ARFFly;
	/// <summary>
	/// Decorator forwards follow the same init, tick and reset pattern as the action forwards
	/// above, under the decorator ids 14 to 21.
	/// </summary>
	private Behave.Runtime.TickForward	DIFDuration;
	private Behave.Runtime.TickForward	DTFDuration;
	private Behave.Runtime.ResetForward	DRFDuration;
	private Behave.Runtime.TickForward	DIFIfGrounded;
	private Behave.Runtime.TickForward	DTFIfGrounded;
	private Behave.Runtime.ResetForward	DRFIfGrounded;
	private Behave.Runtime.TickForward	DIFWhileAlive;
	private Behave.Runtime.TickForward	DTFWhileAlive;
	private Behave.Runtime.ResetForward	DRFWhileAlive;
	private Behave.Runtime.TickForward	DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward	DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward	DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward	DIFIfNotFlying;
	private Behave.Runtime.TickForward	DTFIfNotFlying;
	private Behave.Runtime.ResetForward	DRFIfNotFlying;
	private Behave.Runtime.TickForward	DIFIfFlying;
	private Behave.Runtime.TickForward	DTFIfFlying;
	private Behave.Runtime.ResetForward	DRFIfFlying;
	private Behave.Runtime.TickForward	DIFIfRandom;
	private Behave.Runtime.TickForward	DTFIfRandom;
	private Behave.Runtime.ResetForward	DRFIfRandom;
	private Behave.Runtime.TickForward	DIFWhileTargetInRange;
	private Behave.Runtime.TickForward	DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward	DRFWhileTargetInRange;

	/// <summary>
	/// Id of the node entered most recently by a TickN method; -1 until the first tick, and not
	/// cleared afterwards.
	/// </summary>
	private int	activeComponent						= -1;
	/// <summary>
	/// Handler id of the TickAgent or ResetAgent call in progress, or -1 when none is running.
	/// </summary>
	private int activeID							= -1;
	private string activeStringParameter			= string.Empty;
	/// <summary>
	/// Settable through ActiveContext and set back to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;

	/// <summary>
	/// Per-node state, numbered to match the TickN and ResetN methods. idxN is the child a sequence
	/// node will tick next. rstN records that node N has been ticked since its last reset, so
	/// ResetN can skip untouched subtrees. initN is the init flag the node passes to TickAgent,
	/// true until its handler has run once without finishing.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool init1 = true;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool init3 = true;
	private int idx4 = 0;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool init5 = true;
	private bool rst6 = false;
	/// <summary>
	/// Nested trees ticked by Tick6, Tick8, Tick15 and Tick16. Each is created once per instance
	/// and reused, with its progress cleared through its own Reset.
	/// </summary>
	private BTBehaviourLibraryByrdsT13 ref6 = new BTBehaviourLibraryByrdsT13();
	private bool rst7 = false;
	private bool init7 = true;
	private bool rst8 = false;
	private BTBehaviourLibraryByrdsT14 ref8 = new BTBehaviourLibraryByrdsT14();
	private bool rst9 = false;
	private bool init9 = true;
	private bool rst10 = false;
	private bool init10 = true;
	private int idx12 = 0;
	private bool rst12 = false;
	private bool rst11 = false;
	private bool init11 = true;
	private bool rst13 = false;
	private bool init13 = true;
	private bool rst14 = false;
	private bool init14 = true;
	private bool rst15 = false;
	private BTBehaviourLibraryByrdsT12 ref15 = new BTBehaviourLibraryByrdsT12();
	private bool rst16 = false;
	private BTBehaviourLibraryByrdsT0 ref16 = new BTBehaviourLibraryByrdsT0();

	/// <summary>
	/// Binds the tree to the agent through base.Init. When reflectAgent is true, it also hands the
	/// agent to ReflectForwards as the target for every handler id.
	/// </summary>
	internal BTBehaviourLibraryByrdsT11(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Behave.Runtime.Core.Init();


		if(resetRequest == true)
		{
		}
		base.Init(agent);
		if(reflectAgent == true)
		{
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor, with forward reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryByrdsT11(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Does not call base.Init or bind any forwards. When ticked with a sender, this tree's nodes
	/// dispatch through the sender's TickAgent and ResetAgent, so the sender's forwards and agent
	/// are the ones used.
	/// </summary>
	internal BTBehaviourLibraryByrdsT11() : base()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type			LibraryActions			{ get { return typeof(BLBehaviourLibraryByrds.ActionType); } }
	public override bool			TickActive				{ get { return tickActive; } }
	/// <summary>
	/// Stored as the library's ContextType; any int is cast without a range check.
	/// </summary>
	public override int				ActiveContext			{ get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; } }

	public override float			Frequency				{ get { return 10.0f; } }
	public override int				ActiveID				{ get { return activeID; } }
	public override string			ActiveStringParameter	{ get { return activeStringParameter; } }
	public override float			ActiveFloatParameter	{ get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent		ActiveAgent				{ get { return activeAgent; } }
	public override object			ActiveData				{ get { return activeData; } }
	public override int				LastTicked				{ get { return lastTicked; } }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites LastTicked, so
	/// LastTicked holds whichever of the two was set most recently. Each leaf or decorator TickN
	/// sets one of them on the sender right after its TickAgent call.
	/// </summary>
	public override int				LastTickedAction		{ get { return (int)lastTickedAction; } set { lastTickedAction = ((BLBehaviourLibraryByrds.ActionType)value); lastTicked = (int)lastTickedAction; } }
	public override int				LastTickedDecorator		{ get { return (int)lastTickedDecorator; } set { lastTickedDecorator = ((BLBehaviourLibraryByrds.DecoratorType)value); lastTicked = (int)lastTickedDecorator; } }
	public override float			LastTickTime			{ get { return lastTickTime; } }
										   
	public override string			Name					{ get { return "FLYING/WrenBehaviour"; } }

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	/// <summary>
	/// Records the node being entered. For the four nodes that wrap a nested tree, it also exposes
	/// that tree through ActiveReferenceTree; for any other id the reference is cleared, so after a
	/// tick it reflects only the last node entered. Example: Tick6 calls it with 6, and
	/// ActiveReferenceTree stays ref6 until the next TickN call.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch(id)
		{
		case 6:
			activeReferenceTree = ref6;
			break;
		case 8:
			activeReferenceTree = ref8;
			break;
		case 15:
			activeReferenceTree = ref15;
			break;
		case 16:
			activeReferenceTree = ref16;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	public override bool TickInit
	{
		get { return init; }
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	public override int DataSize
	{
		get { return 363; }
	}

	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	public override bool Plugged
	{
		get { return true; } set {}
	}

	/// <summary>
	/// Performs one step. It stores agent, data and time so handlers can read them, runs the root
	/// sequence, then clears agent and data. tickActive brackets Tick0, so a Reset issued from
	/// inside a handler is only recorded. That Reset then runs here after the tick, with the same
	/// arguments, so no node is reset halfway through its own tick. The value returned is the
	/// root's result, computed before that reset.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;

		Behave.Runtime.BehaveResult __result = Tick0(sender);

		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;
		if(resetRequest == true)
		{
			this.Reset(agent, sender, data);
		}
		return __result;
	}

	/// <summary>
	/// Returns every node to its initial state by walking Reset0, which descends only into nodes
	/// whose rst flag shows they were ticked. While a tick is in progress, it only sets
	/// resetRequest and returns, leaving the work to Tick.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(tickActive == true)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;
		// Agent and data are set for the walk so that reset handlers reached with this tree as
		// sender can read them, and they are cleared again afterwards.
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Last ticked action, decorator and context go back to Unknown; LastTicked itself is not
		// touched here.
		lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one handler by id for the node calling it. If init is true and an init forward
	/// exists, a Failure from that forward ends the call with Failure and the tick is skipped.
	/// Otherwise the tick forward's result is returned, and with no tick forward the sender's agent
	/// ticks itself. An init forward that returns Success or Running is therefore followed by the
	/// tick forward in the same call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult __result = Behave.Runtime.BehaveResult.Success;
		// These values are visible through ActiveID, TickInit, ActiveStringParameter and
		// ActiveFloatParameter to whatever the handler calls. All but init are cleared once the
		// switch ends.
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch(id)
		{
		// Action ids run from 1 to 11 and decorator ids from 14 to 21. Every case below follows
		// the same init, tick, agent order; only the delegate fields differ.
		case 9:
		{
			if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFStop != null)
			{__result = ATFStop(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 11:
		{
			if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFWait != null)
			{__result = ATFWait(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 8:
		{
			if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFStartAnimation != null)
			{__result = ATFStartAnimation(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 10:
		{
			if(init == true && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFStopFlying != null)
			{__result = ATFStopFlying(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 6:
		{
			if(init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFFlyRandomDir != null)
			{__result = ATFFlyRandomDir(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 4:
		{
			if(init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFEvadeTarget != null)
			{__result = ATFEvadeTarget(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 3:
		{
			if(init == true && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFDieEffect != null)
			{__result = ATFDieEffect(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 7:
		{
			if(init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFNotifyDeath != null)
			{__result = ATFNotifyDeath(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 1:
		{
			if(init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFAdjustExperience != null)
			{__result = ATFAdjustExperience(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 2:
		{
			if(init == true && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFDestroy != null)
			{__result = ATFDestroy(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 5:
		{
			if(init == true && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(ATFFly != null)
			{__result = ATFFly(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		// Decorators take the same path as actions; the calling node reads the result as a gate.
		// Success ticks the child, Failure makes the caller succeed at once, and any other result
		// ticks the child while the decorator keeps running.
		case 14:
		{
			if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFDuration != null)
			{__result = DTFDuration(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 16:
		{
			if(init == true && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFIfGrounded != null)
			{__result = DTFIfGrounded(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 19:
		{
			if(init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFWhileAlive != null)
			{__result = DTFWhileAlive(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 21:
		{
			if(init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFWhileTargetNotInRange != null)
			{__result = DTFWhileTargetNotInRange(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 17:
		{
			if(init == true && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFIfNotFlying != null)
			{__result = DTFIfNotFlying(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 15:
		{
			if(init == true && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFIfFlying != null)
			{__result = DTFIfFlying(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 18:
		{
			if(init == true && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFIfRandom != null)
			{__result = DTFIfRandom(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		case 20:
		{
			if(init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{__result = Behave.Runtime.BehaveResult.Failure;}
			else if(DTFWhileTargetInRange != null)
			{__result = DTFWhileTargetInRange(sender);}
			else {__result = sender.ActiveAgent.Tick(sender);}

			break;
		}
		// An unknown id is logged and treated as Failure. A decorator caller turns that into
		// Success, and a sequence caller into Failure.
		default:
		Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
		__result = Behave.Runtime.BehaveResult.Failure;
		
		break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return __result;
	}

	/// <summary>
	/// Resets one handler. A registered reset forward replaces the agent's reset entirely, and the
	/// method returns right after calling it. Without one, including for ids not in the table, the
	/// sender's agent resets itself; unlike in TickAgent, an unknown id is neither logged nor
	/// treated as an error.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch(id)
		{
		case 9:
			if(ARFStop != null)
			{ARFStop(sender); this.activeID = -1; return;}
			break;
		case 11:
			if(ARFWait != null)
			{ARFWait(sender); this.activeID = -1; return;}
			break;
		case 8:
			if(ARFStartAnimation != null)
			{ARFStartAnimation(sender); this.activeID = -1; return;}
			break;
		case 10:
			if(ARFStopFlying != null)
			{ARFStopFlying(sender); this.activeID = -1; return;}
			break;
		case 6:
			if(ARFFlyRandomDir != null)
			{ARFFlyRandomDir(sender); this.activeID = -1; return;}
			break;
		case 4:
			if(ARFEvadeTarget != null)
			{ARFEvadeTarget(sender); this.activeID = -1; return;}
			break;
		case 3:
			if(ARFDieEffect != null)
			{ARFDieEffect(sender); this.activeID = -1; return;}
			break;
		case 7:
			if(ARFNotifyDeath != null)
			{ARFNotifyDeath(sender); this.activeID = -1; return;}
			break;
		case 1:
			if(ARFAdjustExperience != null)
			{ARFAdjustExperience(sender); this.activeID = -1; return;}
			break;
		case 2:
			if(ARFDestroy != null)
			{ARFDestroy(sender); this.activeID = -1; return;}
			break;
		case 5:
			if(ARFFly != null)
			{ARFFly(sender); this.activeID = -1; return;}
			break;
		case 14:
			if(DRFDuration != null)
			{DRFDuration(sender); this.activeID = -1; return;}
			break;
		case 16:
			if(DRFIfGrounded != null)
			{DRFIfGrounded(sender); this.activeID = -1; return;}
			break;
		case 19:
			if(DRFWhileAlive != null)
			{DRFWhileAlive(sender); this.activeID = -1; return;}
			break;
		case 21:
			if(DRFWhileTargetNotInRange != null)
			{DRFWhileTargetNotInRange(sender); this.activeID = -1; return;}
			break;
		case 17:
			if(DRFIfNotFlying != null)
			{DRFIfNotFlying(sender); this.activeID = -1; return;}
			break;
		case 15:
			if(DRFIfFlying != null)
			{DRFIfFlying(sender); this.activeID = -1; return;}
			break;
		case 18:
			if(DRFIfRandom != null)
			{DRFIfRandom(sender); this.activeID = -1; return;}
			break;
		case 20:
			if(DRFWhileTargetInRange != null)
			{DRFWhileTargetInRange(sender); this.activeID = -1; return;}
			break;
		}
		// Fallback path, also reached by any unlisted id; it clears all three call fields.
		sender.ActiveAgent.Reset(sender); this.activeID = -1; this.activeStringParameter = string.Empty; this.activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores or replaces the init forward for a handler id and returns true. Passing null removes
	/// it, so TickAgent skips the init check for that id. For an id not in the table, it returns
	/// false and changes nothing. Decorator 15 is used at two nodes (Tick7 and Tick14) and action 5
	/// at two (Tick10 and Tick13), so one forward serves both places.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 9:
			AIFStop = init;
			break;
		case 11:
			AIFWait = init;
			break;
		case 8:
			AIFStartAnimation = init;
			break;
		case 10:
			AIFStopFlying = init;
			break;
		case 6:
			AIFFlyRandomDir = init;
			break;
		case 4:
			AIFEvadeTarget = init;
			break;
		case 3:
			AIFDieEffect = init;
			break;
		case 7:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 2:
			AIFDestroy = init;
			break;
		case 5:
			AIFFly = init;
			break;
		case 14:
			DIFDuration = init;
			break;
		case 16:
			DIFIfGrounded = init;
			break;
		case 19:
			DIFWhileAlive = init;
			break;
		case 21:
			DIFWhileTargetNotInRange = init;
			break;
		case 17:
			DIFIfNotFlying = init;
			break;
		case 15:
			DIFIfFlying = init;
			break;
		case 18:
			DIFIfRandom = init;
			break;
		case 20:
			DIFWhileTargetInRange = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward. When set, the tick forward's result is what TickAgent
	/// returns for that id, in place of the agent's own Tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 9:
			ATFStop = tick;
			break;
		case 11:
			ATFWait = tick;
			break;
		case 8:
			ATFStartAnimation = tick;
			break;
		case 10:
			ATFStopFlying = tick;
			break;
		case 6:
			ATFFlyRandomDir = tick;
			break;
		case 4:
			ATFEvadeTarget = tick;
			break;
		case 3:
			ATFDieEffect = tick;
			break;
		case 7:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 2:
			ATFDestroy = tick;
			break;
		case 5:
			ATFFly = tick;
			break;
		case 14:
			DTFDuration = tick;
			break;
		case 16:
			DTFIfGrounded = tick;
			break;
		case 19:
			DTFWhileAlive = tick;
			break;
		case 21:
			DTFWhileTargetNotInRange = tick;
			break;
		case 17:
			DTFIfNotFlying = tick;
			break;
		case 15:
			DTFIfFlying = tick;
			break;
		case 18:
			DTFIfRandom = tick;
			break;
		case 20:
			DTFWhileTargetInRange = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table again. A reset forward set here is called by ResetAgent instead of the agent's
	/// Reset, not in addition to it.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 9:
			ARFStop = reset;
			break;
		case 11:
			ARFWait = reset;
			break;
		case 8:
			ARFStartAnimation = reset;
			break;
		case 10:
			ARFStopFlying = reset;
			break;
		case 6:
			ARFFlyRandomDir = reset;
			break;
		case 4:
			ARFEvadeTarget = reset;
			break;
		case 3:
			ARFDieEffect = reset;
			break;
		case 7:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 2:
			ARFDestroy = reset;
			break;
		case 5:
			ARFFly = reset;
			break;
		case 14:
			DRFDuration = reset;
			break;
		case 16:
			DRFIfGrounded = reset;
			break;
		case 19:
			DRFWhileAlive = reset;
			break;
		case 21:
			DRFWhileTargetNotInRange = reset;
			break;
		case 17:
			DRFIfNotFlying = reset;
			break;
		case 15:
			DRFIfFlying = reset;
			break;
		case 18:
			DRFIfRandom = reset;
			break;
		case 20:
			DRFWhileTargetInRange = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Hands the target to the base ReflectForwards once for each handler id, together with a name
	/// ending in Action for ids 1 to 11 and in Decorator for ids 14 to 21. A null target binds
	/// nothing. The ids are the same ones that the switch tables in TickAgent and ResetAgent
	/// dispatch on.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			base.ReflectForwards(target, 9, "StopAction");
			base.ReflectForwards(target, 11, "WaitAction");
			base.ReflectForwards(target, 8, "StartAnimationAction");
			base.ReflectForwards(target, 10, "StopFlyingAction");
			base.ReflectForwards(target, 6, "FlyRandomDirAction");
			base.ReflectForwards(target, 4, "EvadeTargetAction");
			base.ReflectForwards(target, 3, "DieEffectAction");
			base.ReflectForwards(target, 7, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 2, "DestroyAction");
			base.ReflectForwards(target, 5, "FlyAction");
			base.ReflectForwards(target, 14, "DurationDecorator");
			base.ReflectForwards(target, 16, "IfGroundedDecorator");
			base.ReflectForwards(target, 19, "WhileAliveDecorator");
			base.ReflectForwards(target, 21, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 17, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 15, "IfFlyingDecorator");
			base.ReflectForwards(target, 18, "IfRandomDecorator");
			base.ReflectForwards(target, 20, "WhileTargetInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 57 forward fields by reference, together with the target, to
	/// Resources.ClearDelegate, so the runtime can change each field in place.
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
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Root sequence of two children: Tick1, then the nested tree in Tick16. idx0 keeps the child
	/// to resume, so a Running child is ticked again on the next call rather than restarted. A
	/// child's Success only moves idx0 on and returns Running, so the next child starts on the
	/// following tick. Example: Tick1 succeeding makes idx0 1 and the root Running; Tick16
	/// succeeding on the next tick makes idx0 2, which resets the sequence and returns Success. A
	/// Failure resets the whole sequence and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// Marks the node as touched. Reset0 returns at once while this flag is false, so a tree
		// that was never ticked resets without calling any handler.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult __result;
		switch(idx0)
		{
		case 0:
			__result = Tick1(sender);
			break;
		case 1:
			__result = Tick16(sender);
			break;
		// An index outside the child range is treated as a finished sequence.
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}

		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Puts the root back to its first child and resets both children. Each child reset checks its
	/// own rst flag, so only the branches that ran do any work, including the calls to ResetAgent.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0 == false)
		{return;}

		idx0 = 0;
		Reset1(sender);
		Reset16(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node on id 19, bound to WhileAliveDecorator by ReflectForwards, wrapping the
	/// sequence in Tick2. Decorator Success ticks the child and passes on how the child ends.
	/// Failure ends this node with Success, so the root sequence moves on. Any other result ticks
	/// the child anyway and restarts it each time it ends, keeping this node Running. init1 goes
	/// false after the first pass, so the decorator's init forward runs only at the start.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(19, init1, sender, string.Empty, 0.0f);
		// Recorded on the sender after the call, so a handler that reads LastTicked during its own
		// call still sees the previous node.
		sender.LastTickedDecorator = 19;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick2(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init1 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset1(sender);
			// The decorator's Failure becomes Success for the parent; in the root sequence, this
			// lets Tick16 run next.
			return Behave.Runtime.BehaveResult.Success;
		}
		// Reached when the decorator returns Running. The child is ticked, but its end does not
		// end this node. Only Reset2 runs, so the sequence starts over from its first child on the
		// next tick while the decorator's own state is kept.
		default:
		{
			switch(Tick2(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset2(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset2(sender);
					break;
				}
			}
			// init1 goes false on every pass here, whatever the child returned, so the decorator
			// is not re-initialised while it keeps running.
			init1 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator before its child. init1 goes back to true so the next tick runs the
	/// init forward again, and ResetAgent(19) passes the reset on to the handler.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1 == false)
		{return;}

		init1 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence of Tick3, then Tick11, stepping like Tick0: one child per tick, Running between
	/// children, Success after the second, and Failure at once on any child's Failure. Both
	/// children are decorators that return Success when their decorator fails, so a failing
	/// decorator skips its branch rather than failing the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult __result;
		switch(idx2)
		{
		case 0:
			__result = Tick3(sender);
			break;
		case 1:
			__result = Tick11(sender);
			break;
		default:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}

		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx2++;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to Tick3 and unwinds both branches; it is called when Tick2 finishes and from Tick1
	/// when the child ends or is abandoned.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2 == false)
		{return;}

		idx2 = 0;
		Reset3(sender);
		Reset11(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator on id 21 with float parameter 8.0, wrapping the three-step sequence in Tick4. The
	/// 8.0 can be read through the sender's ActiveFloatParameter only during the TickAgent call.
	/// Gating is the same as in Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(21, init3, sender, string.Empty, 8.0f);
		sender.LastTickedDecorator = 21;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick4(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init3 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch(Tick4(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset4(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset4(sender);
					break;
				}
			}
			init3 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(rst3 == false)
		{return;}

		init3 = true;
		// The reset passes the same 8.0, so a reset handler sees the parameter it was ticked with.
		sender.ResetAgent(21, sender, string.Empty, 8.0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Three-step sequence of Tick5, Tick7 and Tick9, finishing with Success only when idx4 reaches
	/// 3. Because one child advances per tick, a run in which each child finishes at once takes
	/// three ticks: Running, Running, Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult __result;
		switch(idx4)
		{
		case 0:
			__result = Tick5(sender);
			break;
		case 1:
			__result = Tick7(sender);
			break;
		case 2:
			__result = Tick9(sender);
			break;
		default:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}

		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx4++;
			if(idx4 >= 3)
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds all three decorator branches; each returns early if it has not been ticked since its
	/// last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4 == false)
		{return;}

		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		Reset9(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator on id 17, bound to IfNotFlyingDecorator, guarding the nested tree ref6. Failure of
	/// the decorator counts as Success, so when the check fails, the sequence in Tick4 moves to
	/// Tick7 on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(17, init5, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 17;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick6(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init5 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset5(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset5(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch(Tick6(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset6(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset6(sender);
					break;
				}
			}
			init5 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5 == false)
		{return;}

		init5 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.0f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Runs one step of the nested tree ref6 with the sender's current agent and data, passing the
	/// sender on. A finished result resets ref6 before it is passed up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Agent and data are read from the sender's properties, not from this tree's fields.
		Behave.Runtime.BehaveResult __result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the reset to ref6 only if Tick6 has run since the last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6 == false)
		{return;}

		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator on id 15, bound to IfFlyingDecorator, guarding the nested tree ref8. The same id
	/// and forwards are also used by Tick14.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(15, init7, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 15;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick8(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init7 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset7(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset7(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch(Tick8(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset8(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset8(sender);
					break;
				}
			}
			init7 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7 == false)
		{return;}

		init7 = true;
		sender.ResetAgent(15, sender, string.Empty, 0.0f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Same pattern as Tick6, for ref8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult __result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(rst8 == false)
		{return;}

		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Decorator on id 18 with float parameter 0.3, guarding the action in Tick10. As with the
	/// other decorators, its Failure is reported upward as Success, so Tick4 completes even when
	/// the action is skipped.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(18, init9, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 18;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick10(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init9 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset9(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset9(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch(Tick10(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset10(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset10(sender);
					break;
				}
			}
			init9 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(rst9 == false)
		{return;}

		init9 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.3f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Leaf action on id 5. init10 follows the result: it becomes false while the action is
	/// Running, so later ticks skip the init forward, and true again once the action finishes.
	/// Example: results of Running, Running, Success pass init as true, false, false.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(5, init10, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init10 = (__result != Behave.Runtime.BehaveResult.Running);
		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Also restores init10 and calls ResetAgent(5) when a parent abandons the action mid-run.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(rst10 == false)
		{return;}

		init10 = true;
		sender.ResetAgent(5, sender, string.Empty, 0.0f);
		rst10 = false;
	}

	/// <summary>
	/// Decorator on id 20 with float parameter 8.0, guarding the two-step sequence in Tick12. This
	/// is the second half of Tick2, reached only after Tick3 succeeds or is skipped.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(20, init11, sender, string.Empty, 8.0f);
		sender.LastTickedDecorator = 20;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick12(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init11 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset11(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset11(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch(Tick12(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset12(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset12(sender);
					break;
				}
			}
			init11 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(rst11 == false)
		{return;}

		init11 = true;
		sender.ResetAgent(20, sender, string.Empty, 8.0f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Sequence of the action in Tick13 followed by the guarded nested tree in Tick14. Both use ids
	/// also used elsewhere (action 5 and decorator 15), so they share forwards with Tick10 and
	/// Tick7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult __result;
		switch(idx12)
		{
		case 0:
			__result = Tick13(sender);
			break;
		case 1:
			__result = Tick14(sender);
			break;
		default:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}

		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx12++;
			if(idx12 >= 2)
			{
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(rst12 == false)
		{return;}

		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		rst12 = false;
	}

	/// <summary>
	/// Same action id 5 as Tick10, but with its own init13 flag, so each use tracks its own first
	/// tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult __result = sender.TickAgent(5, init13, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init13 = (__result != Behave.Runtime.BehaveResult.Running);
		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(rst13 == false)
		{return;}

		init13 = true;
		sender.ResetAgent(5, sender, string.Empty, 0.0f);
		rst13 = false;
	}

	/// <summary>
	/// Second use of decorator 15, with its own init14 and rst14 state, guarding the nested tree
	/// ref15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult resultValue = sender.TickAgent(15, init14, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 15;
		switch(resultValue)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch(Tick15(sender))
			{
				case Behave.Runtime.BehaveResult.Running:
				init14 = false;
				break;
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset14(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset14(sender);
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch(Tick15(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
				{
					Reset15(sender);
					break;
				}
				case Behave.Runtime.BehaveResult.Failure:
				{
					Reset15(sender);
					break;
				}
			}
			init14 = false;
		break;}
		
	}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset14(Behave.Runtime.Tree sender)
	{
		if(rst14 == false)
		{return;}

		init14 = true;
		sender.ResetAgent(15, sender, string.Empty, 0.0f);
		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// Same pattern as Tick6, for ref15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult __result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset15(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset15(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset15(Behave.Runtime.Tree sender)
	{
		if(rst15 == false)
		{return;}

		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}

	/// <summary>
	/// Last step of the root sequence, entered once Tick1 has succeeded. It runs the nested tree
	/// ref16, and when ref16 finishes, the root finishes too.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult __result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(__result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Also called from Reset0; it does nothing unless Tick16 has run since the last reset.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if(rst16 == false)
		{return;}

		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}

}
