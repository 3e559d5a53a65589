/*
 * Runs one fixed behaviour tree for an agent: a four-step sequence that runs id 13, then id 12,
 * then id 8 wrapped by decorator 19, then a two-step sequence wrapped by decorator 20. Tick and
 * Reset hold the agent and data for one pass and call Tick0 or Reset0, which descend through
 * numbered TickN/ResetN pairs. Each leaf goes through the sender's TickAgent/ResetAgent, which
 * call forwards bound by id through SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, or else the agent's own Tick/Reset. Progress is kept across ticks in the idx,
 * init and rst fields, so each TickN must be paired with its ResetN.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

#pragma warning disable 0219
#pragma warning disable 0162
#pragma warning disable 0414

/// <summary>
/// Tree with ten nodes, numbered 0 to 9, each with a TickN and a ResetN method; the node number is
/// the component id reported to the debugger.
/// </summary>
public class BTBehaviourLibraryEpicT18 : Tree
{
	/// <summary>
	/// Node number of the node being ticked, set by SetActiveComponent; stays at the last node
	/// after a pass ends.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id, string and float of the leaf inside TickAgent or ResetAgent; TickAgent sets them back to
	/// -1, empty and zero after it has dispatched.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0f;
	private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	/// <summary>
	/// Last action or decorator id that was ticked; both are set back to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	/// <summary>
	/// tickActive is true only inside Tick; a Reset that arrives meanwhile sets resetRequest and
	/// runs once Tick has finished.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool m_Plugged = true;
	/// <summary>
	/// Init flag passed to the current TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Per-leaf init flags: true until the leaf returns Running, so only the first tick of each run
	/// passes init=true to TickAgent; the ResetN methods set them back to true.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	/// <summary>
	/// Index of the running child of the node 0 sequence; children at 0 to 3 map to Tick1, Tick2,
	/// Tick3 and Tick5.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Each rstN is set when node N is ticked, so ResetN only does work, and only calls ResetAgent,
	/// for nodes that have run since their last reset.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	/// <summary>
	/// Index of the running child of the node 6 sequence: 0 for Tick7, 1 for Tick9.
	/// </summary>
	private int idx6 = 0;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	/// <summary>
	/// Three delegates per leaf id: the init forward (IF) runs on the first tick, the tick forward
	/// (TF) replaces the agent's Tick, and the reset forward (RF) replaces the agent's Reset.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFSpawnChild;
	private TickForward ATFSpawnChild;
	private ResetForward ARFSpawnChild;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward AIFJumpTowardTarget;
	private TickForward ATFJumpTowardTarget;
	private ResetForward ARFJumpTowardTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	/// <summary>
	/// Set only by the agent constructor; without it SetActiveComponent does not call
	/// Debugging.Update.
	/// </summary>
	private bool m_DidRegisterDebug = false;

	/// <summary>
	/// Registers with the debugger before Init so that the agent is known; with reflectAgent true,
	/// the agent's methods are then bound as forwards by name.
	/// </summary>
	internal BTBehaviourLibraryEpicT18(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryEpicT18(IAgent agent)
		: this(agent, true)
	{
	}


	/// <summary>
	/// Does only the runtime init: no debug registration, no agent and no forwards.
	/// </summary>
	internal BTBehaviourLibraryEpicT18()
	{
		Behave.Runtime.Core.Init();
	}


	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryEpic.ActionType); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryEpic.ContextType)value; }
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
		// Also copies the id into lastTicked, so LastTicked holds whichever of action or decorator
		// was set last.
		set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "EPIC/ShivaSpecialAttack"; }
	}

	public override string ToString() { return Name; }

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
		get { return 80; }
	}

	/// <summary>
	/// Unregisters from the debugger even when the parameterless constructor never registered this
	/// tree.
	/// </summary>
	~BTBehaviourLibraryEpicT18()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable
	{
		get { return true; }
	}

	public override byte[] AssetData
	{
		get { return BLBehaviourLibraryEpic.TreeAssetData(18, this); }
	}

	public override bool Plugged
	{
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}

	/// <summary>
	/// Records the node now being ticked and, when registered, pushes an update to the debugger.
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
	/// Holds agent and data only for the length of Tick0, then clears them; time is stamped before
	/// the tree runs.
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
		// Runs a Reset that was requested during Tick0, now that tickActive is false.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}

	/// <summary>
	/// Resets nodes, clears last-ticked ids and the context; if called from inside Tick it is only
	/// queued.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive) { resetRequest = true; return; }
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
	/// Dispatches one leaf by id. Example: id 13 with init true first calls AIFStartAnimation; if
	/// that returns Failure, the result is Failure and no tick runs; otherwise ATFStartAnimation's
	/// result is used, or the agent's Tick when none is bound.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
		case 13:
			// An init forward that returns Running or Success does not stop the tick; only Failure
			// does.
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 12:
			if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFSpawnChild != null) { result = ATFSpawnChild(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 8:
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFLookAtTarget != null) { result = ATFLookAtTarget(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 7:
			if (init && AIFJumpTowardTarget != null && AIFJumpTowardTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFJumpTowardTarget != null) { result = ATFJumpTowardTarget(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 2:
			if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (ATFAttack != null) { result = ATFAttack(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 19:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (DTFDuration != null) { result = DTFDuration(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		case 20:
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
			if (DTFIfRandom != null) { result = DTFIfRandom(sender); }
			else { result = sender.ActiveAgent.Tick(sender); }
			break;
		// An id without a case gets Failure and an error log; only ids 2, 7, 8, 12, 13, 19 and 20
		// are handled.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Active parameters are cleared before the debugger override check, so they are visible
		// only while the forward or agent runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		// For action ids, a result forced in the debugger replaces the real one; decorator ids are
		// never overridden.
		if (BLBehaviourLibraryEpic.IsAction(id))
		{
			string actionName = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
			if (Debugging.HasOverride(sender, actionName))
			{
				result = Debugging.GetOverride(sender, actionName);
			}
		}
		return result;
	}

	/// <summary>
	/// Calls the reset forward for the id if one is bound, or else the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
		case 13:
			// This early return clears only activeID; activeStringParameter and
			// activeFloatParameter keep their values until the next call.
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			break;
		case 12:
			if (ARFSpawnChild != null) { ARFSpawnChild(sender); activeID = -1; return; }
			break;
		case 8:
			if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
			break;
		case 7:
			if (ARFJumpTowardTarget != null) { ARFJumpTowardTarget(sender); activeID = -1; return; }
			break;
		case 2:
			if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
			break;
		case 19:
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			break;
		case 20:
			if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
			break;
		}
		// Reached for ids without a bound reset forward, and for any id with no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Binds the init forward for a leaf id; returns false and binds nothing for an unknown id.
	/// SetTickForward and SetResetForward follow the same pattern.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id){
		case 13:
			AIFStartAnimation = init;
			break;
		case 12:
			AIFSpawnChild = init;
			break;
		case 8:
			AIFLookAtTarget = init;
			break;
		case 7:
			AIFJumpTowardTarget = init;
			break;
		case 2:
			AIFAttack = init;
			break;
		case 19:
			DIFDuration = init;
			break;
		case 20:
			DIFIfRandom = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id){
		case 13:
			ATFStartAnimation = tick;
			break;
		case 12:
			ATFSpawnChild = tick;
			break;
		case 8:
			ATFLookAtTarget = tick;
			break;
		case 7:
			ATFJumpTowardTarget = tick;
			break;
		case 2:
			ATFAttack = tick;
			break;
		case 19:
			DTFDuration = tick;
			break;
		case 20:
			DTFIfRandom = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id){
		case 13:
			ARFStartAnimation = reset;
			break;
		case 12:
			ARFSpawnChild = reset;
			break;
		case 8:
			ARFLookAtTarget = reset;
			break;
		case 7:
			ARFJumpTowardTarget = reset;
			break;
		case 2:
			ARFAttack = reset;
			break;
		case 19:
			DRFDuration = reset;
			break;
		case 20:
			DRFIfRandom = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards by method-name string and id; the names here and the ids in TickAgent must
	/// match for the binding to reach the right leaf.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 12, "SpawnChildAction");
			ReflectForwards(target, 8, "LookAtTargetAction");
			ReflectForwards(target, 7, "JumpTowardTargetAction");
			ReflectForwards(target, 19, "DurationDecorator");
			ReflectForwards(target, 20, "IfRandomDecorator");
		}
	}

	/// <summary>
	/// Passes every one of the 21 delegate fields by ref to Resources.ClearDelegate with the same
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFSpawnChild, target);
		Resources.ClearDelegate<TickForward>(ref ATFSpawnChild, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFJumpTowardTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFJumpTowardTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJumpTowardTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Sequence over four children held in idx0. Success moves to the next child, Failure resets
	/// the whole sequence, and Running keeps the index for the next tick.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// Debug breakpoint: unplugs the sender and returns Running if it was plugged; if it was
		// already unplugged, ticking carries on past the breakpoint.
		if (Debugging.ShouldBreak(this, 0))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result;
		// An index past the last child means the sequence had already finished; it resets and
		// reports Success.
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
		case 3:
			result = Tick5(sender);
			break;
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			// Some children chain into the next one within the same tick. Example: Tick1 succeeds,
			// so idx0 becomes 1 and Tick2 runs at once; Tick2 succeeds, so idx0 becomes 2 and the
			// tick returns Running; next tick Tick3 succeeds and Tick5 runs at once; Tick5
			// succeeds, idx0 reaches 4, and the sequence resets and returns Success.
			idx0++;
			if (idx0 >= 4) { Reset0(sender); return BehaveResult.Success; }
			if (idx0 - 1 == 0) { return Tick0(sender); }
			if (idx0 - 1 == 2) { return Tick0(sender); }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the index and every child; the children skip themselves unless they ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action 13 with string "Jump" and float 0.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (Debugging.ShouldBreak(this, 1)) 
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(13, init1, sender, @"Jump", 0f);
		sender.LastTickedAction = 13;
		// A Running result sets init1 to false, so the next tick continues the action rather than
		// starting it again.
		init1 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success) 
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(13, sender, @"Jump", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 12 with the shown string path and float 5.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if (Debugging.ShouldBreak(this, 2)) 
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(12, init2, sender, @"MobsPrefabs/DragonBat", 5f);
		sender.LastTickedAction = 12;
		init2 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success) 
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(12, sender, @"MobsPrefabs/DragonBat", 5f);
		rst2 = false;
	}

	/// <summary>
	/// Decorator 19 with float 0.5 over Tick4. The decorator is ticked first on every pass, and its
	/// result decides what the child's result becomes.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (Debugging.ShouldBreak(this, 3)) 
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(19, init3, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 19;
		// If the decorator succeeds, the child's Success or Failure ends the node with that
		// result; a Running child keeps the node Running.
		switch (result)
		{
			case BehaveResult.Success: {
				switch (Tick4(sender))
				{
				case BehaveResult.Success:
					Reset3(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset3(sender);
					return BehaveResult.Failure;
				default:
					init3 = false;
					return BehaveResult.Running;
				}
			}
			// Decorator Failure ends the node with Success, not Failure, after resetting the
			// decorator and the child.
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
		}
		// When the decorator is Running, the child is still ticked; if the child finishes, only
		// the child is reset, so it starts again next tick while the decorator keeps running.
		switch (Tick4(sender))
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset4(sender);
				break;
		}
		init3 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator's agent state first, then the child.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.5f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action 8 with float 0.5; its result is read by Tick3.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		if (Debugging.ShouldBreak(this, 4)) 
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(8, init4, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 8;
		init4 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success) 
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4) { return; }
		init4 = true;
		sender.ResetAgent(8, sender, string.Empty, 0.5f);
		rst4 = false;
	}

	/// <summary>
	/// Decorator 20 with float 0.5 over the Tick6 sequence; it follows the same result rules as
	/// Tick3.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		if (Debugging.ShouldBreak(this, 5))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(20, init5, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			case BehaveResult.Success: {
				switch (Tick6(sender))
				{
				case BehaveResult.Success:
					Reset5(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset5(sender);
					return BehaveResult.Failure;
				default:
					init5 = false;
					return BehaveResult.Running;
				}
			}
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
		}
		switch (Tick6(sender))
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset6(sender);
				break;
		}
		init5 = false;
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.5f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Two-child sequence in idx6: Tick7, then Tick9, with the same Success, Failure and Running
	/// rules as Tick0.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if (Debugging.ShouldBreak(this, 6))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result;
		switch (idx6)
		{
		case 0:
			result = Tick7(sender);
			break;
		case 1:
			result = Tick9(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			// Example: Tick7 succeeds, so idx6 becomes 1 and the node returns Running, leaving
			// Tick9 for the next tick; Tick9 succeeds, so idx6 becomes 2 and the node resets and
			// returns Success.
			idx6++;
			if (idx6 >= 2) { Reset6(sender); return BehaveResult.Success; }
			if (idx6 - 1 == 1) { return Tick6(sender); }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the index and both children, each of which skips itself unless it ran.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6) { return; }
		idx6 = 0;
		Reset7(sender);
		Reset9(sender);
		rst6 = false;
	}

	/// <summary>
	/// Decorator 19 again, here with float 0.8, over Tick8; it follows the same result rules as
	/// Tick3.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		if (Debugging.ShouldBreak(this, 7))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(19, init7, sender, string.Empty, 0.8f);
		sender.LastTickedDecorator = 19;
		switch (result)
		{
			case BehaveResult.Success: {
				switch (Tick8(sender))
				{
				case BehaveResult.Success:
					Reset7(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset7(sender);
					return BehaveResult.Failure;
				default:
					init7 = false;
					return BehaveResult.Running;
				}
			}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
		}
		switch (Tick8(sender))
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset8(sender);
				break;
		}
		init7 = false;
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent(19, sender, string.Empty, 0.8f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Leaf for action 7 with string "Jump" and float 2.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		if (Debugging.ShouldBreak(this, 8))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(7, init8, sender, @"Jump", 2f);
		sender.LastTickedAction = 7;
		init8 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success) 
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent(7, sender, @"Jump", 2f);
		rst8 = false;
	}

	/// <summary>
	/// Leaf for action 2 with an empty string and float 0; it is the last step of the node 6
	/// sequence.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		if (Debugging.ShouldBreak(this, 9))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(2, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		init9 = !(result == BehaveResult.Running);
		if (result == BehaveResult.Success) 
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the action 2 leaf only if Tick9 ran since the last reset.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst9 = false;
	}
}
