/*
 * Runs one fixed behaviour tree as hand-written methods. Tick enters the root sequence Tick0,
 * whose children are another sequence (Tick1), a nested library (Tick4) and a decorator (Tick5),
 * and each numbered TickN/ResetN pair keeps its own progress fields between calls. Leaf nodes
 * never act themselves: they call sender.TickAgent or sender.ResetAgent with an action or
 * decorator ID. The switch in TickAgent/ResetAgent forwards that ID to a delegate set through the
 * Set*Forward methods or ReflectForwards, and falls back to the agent's own Tick or Reset. A
 * Running result leaves index and init fields in place so the next Tick resumes at the same node,
 * and a Reset requested mid-tick is flagged and carried out at the end of Tick.
 */
using Behave.Runtime;

/// <summary>
/// Context specific library bootstrapper
/// </summary>
public class BTBehaviourLibraryPrehistoricT22 : Tree
{
	/// <summary>
	/// Stored as the library's enum but exposed as an int; the setter casts the int directly, and
	/// Reset puts the field back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	public override int ActiveContext
	{
		get {return (int)activeContext;}
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;}
	}

	/// <summary>
	/// Evaluation frequency per second.
	/// </summary>
	public override float Frequency {get {return 3.000000f;}}

	// Last agent evaluation is in progress for
	private int activeID = -1;
	/// <summary>
	/// Set to the ID being dispatched for the duration of TickAgent or ResetAgent and returned to
	/// -1 on every exit path, so -1 means no agent call is in progress.
	/// </summary>
	public override int ActiveID {get {return activeID;} }

	// Last agent evaluation is in progress for
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Carries the string argument of the current agent call (for example "Fly" from Tick2 or
	/// "Fireball" from Tick9) so agent code can read it; TickAgent sets it back to empty when it
	/// finishes.
	/// </summary>
	public override string ActiveStringParameter {get {return activeStringParameter;} }

	// Last agent evaluation is in progress for
	private float activeFloatParameter = 0;
	/// <summary>
	/// Numeric counterpart of the string parameter: Tick10 puts 0.1 here and Tick3 puts 12 for the
	/// span of their agent call.
	/// </summary>
	public override float ActiveFloatParameter {get {return activeFloatParameter;} }

	private IAgent activeAgent;
	/// <summary>
	/// Non-null only while Tick or Reset is running; both set it from their agent argument and null
	/// it before returning, so it must not be cached between ticks.
	/// </summary>
	public override IAgent ActiveAgent {get {return activeAgent;} }

	// Last data used
	private object activeData;
	/// <summary>
	/// Holds Tick's or Reset's data argument for the same span as ActiveAgent; Tick4 and Reset4
	/// read it through sender.ActiveData to hand it to the nested library.
	/// </summary>
	public override object ActiveData {get {return activeData;} }

	// Last ticked action
	private int lastTicked = -1;
	/// <summary>
	/// Written by both setters below, so it holds the raw ID of whichever action or decorator was
	/// reported most recently, while the two typed fields each keep their own last value.
	/// </summary>
	public override int LastTicked {get {return lastTicked;} }

	// Last ticked action
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			// Mirrors the ID into lastTicked. Example: Tick5 reports decorator 27, then Tick6
			// reports action 21, so LastTickedDecorator reads 27 and LastTicked reads 21.
			lastTicked = (int)lastTickedAction;
		}
	}

	// Last ticked decorator
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	private float lastTickTime = 0;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick, before any node runs, so every node in
	/// one evaluation sees the same time.
	/// </summary>
	public override float LastTickTime {get {return lastTickTime;} }

	/// <summary>
	/// Name of behaviour library
	/// </summary>
	public override string Name {get {return "FLYING/LavaDragonChaseFly";}}
	public override string ToString() {return Name;}

	private int activeComponent = -1;
	/// <summary>
	/// Index of the node most recently entered by a TickN method; Tick does not clear it, so after
	/// a tick it names the last node that ran.
	/// </summary>
	public override int ActiveComponent {get {return activeComponent;}}

	private bool tickActive = false;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it to decide whether to defer.
	/// </summary>
	public override bool TickActive {get {return tickActive;}}

	private bool init = false;
	/// <summary>
	/// Reports the init flag of the current or most recent TickAgent call; unlike activeID it is
	/// not cleared afterwards.
	/// </summary>
	public override bool TickInit {get {return init;}}

	// Delayed reset
	private bool resetRequest = false;

	/// <summary>
	/// Set only by SetActiveComponent: it points at subLibrary4 while node 4 is the last node
	/// entered and is null otherwise.
	/// </summary>
	private Tree activeReferenceTree;

	// Context specific library bootstrapper constructor with behaviour tree reflector.
	internal BTBehaviourLibraryPrehistoricT22(IAgent agent, bool reflectAgent)
	{
		// Both constructors call Core.Init first; this one also binds the agent through base.Init
		// and, when asked, wires delegates from that same agent straight away.
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			// The agent itself is the reflection target; the one-argument constructor below always
			// takes this path.
			ReflectForwards(agent);
		}
	}

	// Context specific library bootstrapper constructor without reflection.
	internal BTBehaviourLibraryPrehistoricT22()
	{
		// Unlike the constructor above, this one calls neither base.Init nor ReflectForwards;
		// agent and data then reach the tree only through Tick and Reset arguments.
		Core.Init();
	}
	/// <summary>
	/// Chains to the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT22(IAgent agent) : this(agent, true){}

	public override System.Type LibraryActions {get {return typeof(BLBehaviourLibraryPrehistoric.ActionType); }}
	public override Tree ActiveReferenceTree {get {return activeReferenceTree;}}
	public override int DataSize {get {return 294;}}

	/// <summary>
	/// Debug assets are flagged as unavailable for this library.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }

	/// <summary>
	/// Since the library is compiled into C#, no behaviour tree assets are available.
	/// Returns a null value.
	/// </summary>
	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// The library is always plugged in; setting this value has no effect.
	/// </summary>
	public override bool Plugged {get {return true;} set {}}

	/// <summary>
	/// Sets the active component and assign the active pointer
	/// </summary>
	private void SetActiveComponent(int id)
	{

		activeComponent = id;
		// Only component 4 owns a reference tree; every other ID, including sequence and leaf
		// nodes, sets the pointer to null so a nested tree is reported only while it is the node
		// being entered.
		switch (id)
		{
			#region UserVars_IDmap_Libraries_SetActiveComponent
			case 4: activeReferenceTree = subLibrary4; break;
			#endregion UserVars_IDmap_Libraries_SetActiveComponent
			default: activeReferenceTree = null; break;
		}

	}

	/// <summary>
	/// Tick the evaluator with access to a specific agent.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Flag set first so a Reset issued from inside the tree is deferred instead of rewinding
		// node fields that Tick0 is still using.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// One evaluation of the root; it returns Running while any node is still in progress, and
		// the idx/init fields keep the position for the next call.
		BehaveResult result = Tick0(sender);
		// Cleared before the deferred reset below, which sets them again from the same arguments.
		activeData = null;
		activeAgent = null;

		// Satisfy delayed resets
		tickActive = false;
		// A Reset that arrived during Tick0 runs now that tickActive is false, so it takes the
		// normal path and rewinds all node state; the result already computed is still returned to
		// the caller.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Reset the evaluator with access to a specific agent.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Just set a flag is tick is active
		if (tickActive)
		{
			// Deferred: Tick calls Reset again with its own arguments once Tick0 returns, so the
			// arguments given to this call are dropped.
			resetRequest = true;
			return;
		}
		// Clearing the request here also covers the deferred call made from Tick.
		resetRequest = false;

		// Intermediate
		activeAgent = agent;
		// Reset4 and the agent fallback in ResetAgent read ActiveAgent and ActiveData through
		// sender, so these are set before Reset0 walks the tree.
		activeData = data;

		// Reset tree
		Reset0(sender);

		// End
		activeData = null;
		activeAgent = null;

		// Reset all states
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Action and decorator evaluator
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Only a starting value: every case and the default overwrite it before it is returned.
		BehaveResult result = BehaveResult.Success;
		// These four fields expose the call to agent code for its duration; the ID and both
		// parameters are restored after the switch.
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch (id)
		{
			#region UserVars_LibraryAgentTick
			// Each case follows the same rule. When init is true and an init delegate exists, a
			// Failure from it ends the call with Failure; otherwise the tick delegate, if set,
			// supplies the result, and without one the sender's agent Tick does. An init delegate
			// that does not fail is followed by the tick delegate in the same call: on a first
			// tick of Stop with both set, AIFStop runs, returns Success, then ATFStop's result is
			// returned.
			case 20: // Stop
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 19: // StartAnimation
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 22: // Wait
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 2: // Attack
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFAttack != null) result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 8: // EnableBreath
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFEnableBreath != null) result = ATFEnableBreath(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 11: // FlyRandomDir
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 9: // EvadeTarget
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 12: // FlyRandomDirHorisontal
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFFlyRandomDirHorisontal != null) result = ATFFlyRandomDirHorisontal(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 17: // SeekTarget
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 21: // StopFlying
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStopFlying != null) result = ATFStopFlying(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 4 is the action node 9 dispatches with "Fireball"; its result, like any leaf's,
			// flows back through node 7's sequence.
			case 4: // AttackWizard
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFAttackWizard != null) result = ATFAttackWizard(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			// Decorator IDs use the DIF/DTF fields but the same rule as the actions above.
			case 25: // Duration
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFDuration != null) result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 29: // IfRandom
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFIfRandom != null) result = DTFIfRandom(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			// For ID 27 the result returned here is what Tick5 treats as its condition: Success
			// ticks node 6, Failure skips it.
			case 27: // IfGrounded
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFIfGrounded != null) result = DTFIfGrounded(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;

			#endregion UserVars_LibraryAgentTick
			// An ID without a case is logged through Resources.LogError and returns Failure, which
			// any calling sequence node then passes up, rewinding its siblings.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Reached on every path after the switch, so ActiveID is -1 between agent calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Action and decorator reset evaluator
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		// A reset delegate, when set, replaces the agent's Reset for that ID and returns early;
		// otherwise, and for an ID with no case (there is no default), control falls through to
		// the sender agent's Reset.
		switch (id)
		{
			#region UserVars_LibraryAgentReset
			case 20: // Stop
				if (ARFStop != null) {ARFStop(sender); this.activeID = -1; return;}
				break;
			case 19: // StartAnimation
				if (ARFStartAnimation != null) {ARFStartAnimation(sender); this.activeID = -1; return;}
				break;
			case 22: // Wait
				if (ARFWait != null) {ARFWait(sender); this.activeID = -1; return;}
				break;
			case 2: // Attack
				if (ARFAttack != null) {ARFAttack(sender); this.activeID = -1; return;}
				break;
			case 8: // EnableBreath
				if (ARFEnableBreath != null) {ARFEnableBreath(sender); this.activeID = -1; return;}
				break;
			case 11: // FlyRandomDir
				if (ARFFlyRandomDir != null) {ARFFlyRandomDir(sender); this.activeID = -1; return;}
				break;
			case 9: // EvadeTarget
				if (ARFEvadeTarget != null) {ARFEvadeTarget(sender); this.activeID = -1; return;}
				break;
			case 12: // FlyRandomDirHorisontal
				if (ARFFlyRandomDirHorisontal != null) {ARFFlyRandomDirHorisontal(sender); this.activeID = -1; return;}
				break;
			case 17: // SeekTarget
				if (ARFSeekTarget != null) {ARFSeekTarget(sender); this.activeID = -1; return;}
				break;
			case 21: // StopFlying
				if (ARFStopFlying != null) {ARFStopFlying(sender); this.activeID = -1; return;}
				break;
			case 4: // AttackWizard
				if (ARFAttackWizard != null) {ARFAttackWizard(sender); this.activeID = -1; return;}
				break;
			case 25: // Duration
				if (DRFDuration != null) {DRFDuration(sender); this.activeID = -1; return;}
				break;
			case 29: // IfRandom
				if (DRFIfRandom != null) {DRFIfRandom(sender); this.activeID = -1; return;}
				break;
			case 27: // IfGrounded
				if (DRFIfGrounded != null) {DRFIfGrounded(sender); this.activeID = -1; return;}
				break;

			#endregion UserVars_LibraryAgentReset
		}
		// Fallback for IDs without a reset delegate; it depends on sender.ActiveAgent being set,
		// which Tick and Reset do for this class.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	// Reflection-sake variables and methods
	// These enable reflection to set init and tick delegates for this library

	#region UserVars_LibraryAgentDelegates
	private TickForward AIFStop = null;
	/// <summary>
	/// Three delegates per ID: AIF/DIF are consulted only when init is true, ATF/DTF on every tick,
	/// ARF/DRF on reset. A null field sends that phase to the agent (tick, reset) or skips it
	/// (init).
	/// </summary>
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFAttack = null;
	private TickForward ATFAttack = null;
	private ResetForward ARFAttack = null;
	private TickForward AIFEnableBreath = null;
	private TickForward ATFEnableBreath = null;
	private ResetForward ARFEnableBreath = null;
	private TickForward AIFFlyRandomDir = null;
	private TickForward ATFFlyRandomDir = null;
	private ResetForward ARFFlyRandomDir = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFFlyRandomDirHorisontal = null;
	private TickForward ATFFlyRandomDirHorisontal = null;
	private ResetForward ARFFlyRandomDirHorisontal = null;
	private TickForward AIFSeekTarget = null;
	private TickForward ATFSeekTarget = null;
	private ResetForward ARFSeekTarget = null;
	private TickForward AIFStopFlying = null;
	private TickForward ATFStopFlying = null;
	private ResetForward ARFStopFlying = null;
	private TickForward AIFAttackWizard = null;
	private TickForward ATFAttackWizard = null;
	private ResetForward ARFAttackWizard = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;
	private TickForward DIFIfGrounded = null;
	private TickForward DTFIfGrounded = null;
	private ResetForward DRFIfGrounded = null;
	#endregion UserVars_LibraryAgentDelegates

	/// <summary>
	/// Sets a delegate for initial agent action ticking
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		// Returns false for IDs with no slot so a caller can tell the ID is unknown; passing null
		// for a known ID empties that slot and still returns true.
		switch (id)
		{
			#region UserVars_LibraryAgentSetInits
			case 20: AIFStop = init; break;
			case 19: AIFStartAnimation = init; break;
			case 22: AIFWait = init; break;
			case 2: AIFAttack = init; break;
			case 8: AIFEnableBreath = init; break;
			case 11: AIFFlyRandomDir = init; break;
			case 9: AIFEvadeTarget = init; break;
			case 12: AIFFlyRandomDirHorisontal = init; break;
			case 17: AIFSeekTarget = init; break;
			case 21: AIFStopFlying = init; break;
			case 4: AIFAttackWizard = init; break;
			case 25: DIFDuration = init; break;
			case 29: DIFIfRandom = init; break;
			case 27: DIFIfGrounded = init; break;
			#endregion UserVars_LibraryAgentSetInits
			default: return false;
		}
		return true;
	}

	/// <summary>
	///  Sets a delegate for agent action ticking
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Accepts the same ID set as SetInitForward; the ID lists in these three setters, both
		// agent switches, ReflectForwards and ResetForwards must stay in step, or an ID would
		// dispatch without a delegate slot or the reverse.
		switch (id)
		{
			#region UserVars_LibraryAgentSetTicks
			case 20: ATFStop = tick; break;
			case 19: ATFStartAnimation = tick; break;
			case 22: ATFWait = tick; break;
			case 2: ATFAttack = tick; break;
			case 8: ATFEnableBreath = tick; break;
			case 11: ATFFlyRandomDir = tick; break;
			case 9: ATFEvadeTarget = tick; break;
			case 12: ATFFlyRandomDirHorisontal = tick; break;
			case 17: ATFSeekTarget = tick; break;
			case 21: ATFStopFlying = tick; break;
			case 4: ATFAttackWizard = tick; break;
			case 25: DTFDuration = tick; break;
			case 29: DTFIfRandom = tick; break;
			case 27: DTFIfGrounded = tick; break;
			#endregion UserVars_LibraryAgentSetTicks
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Sets a delegate for agent action resetting
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// A reset delegate stored here makes ResetAgent skip the agent's Reset for that ID.
		switch (id)
		{
			#region UserVars_LibraryAgentSetResets
			case 20: ARFStop = reset; break;
			case 19: ARFStartAnimation = reset; break;
			case 22: ARFWait = reset; break;
			case 2: ARFAttack = reset; break;
			case 8: ARFEnableBreath = reset; break;
			case 11: ARFFlyRandomDir = reset; break;
			case 9: ARFEvadeTarget = reset; break;
			case 12: ARFFlyRandomDirHorisontal = reset; break;
			case 17: ARFSeekTarget = reset; break;
			case 21: ARFStopFlying = reset; break;
			case 4: ARFAttackWizard = reset; break;
			case 25: DRFDuration = reset; break;
			case 29: DRFIfRandom = reset; break;
			case 27: DRFIfGrounded = reset; break;
			#endregion UserVars_LibraryAgentSetResets

			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Reflect on the provided object, looking for ticks/resets/inits delegates.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Each call pairs an ID with a member name made of the case
		// label plus Action or Decorator, for example 20 with "StopAction" and 27 with
		// "IfGroundedDecorator".
		if (target == null) return;
		base .ReflectForwards(target, 20, "StopAction");
		base .ReflectForwards(target, 19, "StartAnimationAction");
		base .ReflectForwards(target, 22, "WaitAction");
		base .ReflectForwards(target, 2, "AttackAction");
		base .ReflectForwards(target, 8, "EnableBreathAction");
		base .ReflectForwards(target, 11, "FlyRandomDirAction");
		base .ReflectForwards(target, 9, "EvadeTargetAction");
		base .ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
		base .ReflectForwards(target, 17, "SeekTargetAction");
		base .ReflectForwards(target, 21, "StopFlyingAction");
		base .ReflectForwards(target, 4, "AttackWizardAction");
		base .ReflectForwards(target, 25, "DurationDecorator");
		base .ReflectForwards(target, 29, "IfRandomDecorator");
		base .ReflectForwards(target, 27, "IfGroundedDecorator");
	}

	/// <summary>
	/// Resets all forwards
	/// </summary>
	public override void ResetForwards(object target)
	{
		// All 42 delegate fields (14 IDs times init, tick and reset) are passed by ref together
		// with target to Resources.ClearDelegate, which can therefore replace the field itself.
		Resources.ClearDelegate( ref AIFStop, target );
		Resources.ClearDelegate( ref ATFStop, target );
		Resources.ClearDelegate( ref ARFStop, target );
		Resources.ClearDelegate( ref AIFStartAnimation, target );
		Resources.ClearDelegate( ref ATFStartAnimation, target );
		Resources.ClearDelegate( ref ARFStartAnimation, target );
		Resources.ClearDelegate( ref AIFWait, target );
		Resources.ClearDelegate( ref ATFWait, target );
		Resources.ClearDelegate( ref ARFWait, target );
		Resources.ClearDelegate( ref AIFAttack, target );
		Resources.ClearDelegate( ref ATFAttack, target );
		Resources.ClearDelegate( ref ARFAttack, target );
		Resources.ClearDelegate( ref AIFEnableBreath, target );
		Resources.ClearDelegate( ref ATFEnableBreath, target );
		Resources.ClearDelegate( ref ARFEnableBreath, target );
		Resources.ClearDelegate( ref AIFFlyRandomDir, target );
		Resources.ClearDelegate( ref ATFFlyRandomDir, target );
		Resources.ClearDelegate( ref ARFFlyRandomDir, target );
		Resources.ClearDelegate( ref AIFEvadeTarget, target );
		Resources.ClearDelegate( ref ATFEvadeTarget, target );
		Resources.ClearDelegate( ref ARFEvadeTarget, target );
		Resources.ClearDelegate( ref AIFFlyRandomDirHorisontal, target );
		Resources.ClearDelegate( ref ATFFlyRandomDirHorisontal, target );
		Resources.ClearDelegate( ref ARFFlyRandomDirHorisontal, target );
		Resources.ClearDelegate( ref AIFSeekTarget, target );
		Resources.ClearDelegate( ref ATFSeekTarget, target );
		Resources.ClearDelegate( ref ARFSeekTarget, target );
		Resources.ClearDelegate( ref AIFStopFlying, target );
		Resources.ClearDelegate( ref ATFStopFlying, target );
		Resources.ClearDelegate( ref ARFStopFlying, target );
		Resources.ClearDelegate( ref AIFAttackWizard, target );
		Resources.ClearDelegate( ref ATFAttackWizard, target );
		Resources.ClearDelegate( ref ARFAttackWizard, target );
		Resources.ClearDelegate( ref DIFDuration, target );
		Resources.ClearDelegate( ref DTFDuration, target );
		Resources.ClearDelegate( ref DRFDuration, target );
		Resources.ClearDelegate( ref DIFIfRandom, target );
		Resources.ClearDelegate( ref DTFIfRandom, target );
		Resources.ClearDelegate( ref DRFIfRandom, target );
		Resources.ClearDelegate( ref DIFIfGrounded, target );
		Resources.ClearDelegate( ref DTFIfGrounded, target );
		Resources.ClearDelegate( ref DRFIfGrounded, target );
	}


	#region UserVars_LibraryTree_Index_0
	/// <summary>
	/// Position in the root sequence: 0 is node 1, 1 is node 4, 2 is node 5; 3 or more means
	/// finished and triggers a reset.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN flag marks its node as ticked since the last reset; ResetN returns at once while
	/// it is false, so nodes that never ran get no ResetAgent call.
	/// </summary>
	private bool rst0 = false;
	#endregion UserVars_LibraryTree_Index_0

	private BehaveResult Tick0(Tree sender)
	{
		// Marked before any child runs, so Reset0 can rewind the root even when a child fails
		// inside this call.
		rst0 = true;
		SetActiveComponent(0);

		#region UserVars_LibraryTree_Code_0
		BehaveResult result0 = BehaveResult.Success;
		// Ticks only the child at idx0; a Running child leaves idx0 unchanged, so the same child
		// is ticked on the next evaluation.
		switch (idx0)
		{
			case 0: result0 = Tick1(sender); break;
			case 1: result0 = Tick4(sender); break;
			case 2: result0 = Tick5(sender); break;
			default: Reset0(sender); return BehaveResult.Success;
		}

		switch (result0)
		{
			case BehaveResult.Success:
				idx0 ++;
				// After the third child succeeds idx0 reaches 3, the root resets itself and
				// reports Success for the whole sequence.
				if (idx0 >= 3) {Reset0(sender); return BehaveResult.Success;}

				// Unlike Tick1 and Tick7, the root does not move straight on: after a child
				// succeeds it returns Running and starts the next child on the following Tick,
				// e.g. node 1 finishes on one Tick and node 4 is first ticked on the next.
				return BehaveResult.Running;
			// Any child failure rewinds the whole root, so the next Tick starts again at node 1.
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;

		}
		return BehaveResult.Running;
		#endregion UserVars_LibraryTree_Code_0

	}
	private void Reset0(Tree sender)
	{
		// Children are reset in order 1, 4, 5; each child's own rst flag skips those not ticked
		// since their last reset.
		if (rst0 == false) return;
		#region UserVars_LibraryTree_Reset_0
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
				#endregion UserVars_LibraryTree_Reset_0
		rst0 = false;
	}

	#region UserVars_LibraryTree_Index_1
	private int idx1;
	private bool rst1 = false;
	#endregion UserVars_LibraryTree_Index_1

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		#region UserVars_LibraryTree_Code_1
		BehaveResult result1 = BehaveResult.Success;
		// Sequence of node 2, then node 7, then node 3.
		switch (idx1)
		{
			case 0: result1 = Tick2(sender); break;
			case 1: result1 = Tick7(sender); break;
			case 2: result1 = Tick3(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}

		switch (result1)
		{
			case BehaveResult.Success:
				idx1 ++;
				if (idx1 >= 3) {Reset1(sender); return BehaveResult.Success;}

				// Only the step from index 1 to 2 recurses. Trace: on one Tick node 2 succeeds,
				// idx1 becomes 1 and Running is returned; on a later Tick node 7 succeeds, idx1
				// becomes 2 and Tick1 re-enters at once so node 3 is ticked in the same call.
				if (idx1 == 2) return Tick1(sender);

				return BehaveResult.Running;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;

		}
		return BehaveResult.Running;
		#endregion UserVars_LibraryTree_Code_1

	}
	private void Reset1(Tree sender)
	{
		if (rst1 == false) return;
		#region UserVars_LibraryTree_Reset_1
		idx1 = 0;
		Reset2(sender);
		Reset7(sender);
		Reset3(sender);
				#endregion UserVars_LibraryTree_Reset_1
		rst1 = false;
	}

	#region UserVars_LibraryTree_Index_2
	private bool init2 = true;
	private bool rst2 = false;
	#endregion UserVars_LibraryTree_Index_2

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		#region UserVars_LibraryTree_Code_2
		// Dispatches action 19 with "Fly" through the sender's TickAgent; init2 is true on the
		// first tick after a reset, so init delegates see only the start of the action.
		BehaveResult result2 = sender.TickAgent(19, init2, sender, "Fly", 0f);
		sender.LastTickedAction = 19;
		// Stays false while the action runs and returns to true once it finishes; Reset2 also sets
		// it true.
		init2 = (result2 != BehaveResult.Running);
		// A finished leaf resets its own node, so the next time the node is reached the agent
		// receives a fresh init.
		if (result2 == BehaveResult.Success){Reset2(sender); return BehaveResult.Success;}
		if (result2 == BehaveResult.Failure) {Reset2(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_2

	}
	private void Reset2(Tree sender)
	{
		if (rst2 == false) return;
		#region UserVars_LibraryTree_Reset_2
		init2 = true;
		// The reset call repeats the tick's ID and parameters so a reset delegate or the agent
		// receives the same values the tick used.
		sender.ResetAgent(19, sender, "Fly", 0f);
				#endregion UserVars_LibraryTree_Reset_2
		rst2 = false;
	}

	#region UserVars_LibraryTree_Index_3
	private bool init3 = true;
	private bool rst3 = false;
	#endregion UserVars_LibraryTree_Index_3

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		#region UserVars_LibraryTree_Code_3
		// Action 17 with an empty string and float parameter 12, following the same leaf pattern
		// as Tick2.
		BehaveResult result3 = sender.TickAgent(17, init3, sender, string.Empty, 12.000000f);
		sender.LastTickedAction = 17;
		init3 = (result3 != BehaveResult.Running);
		if (result3 == BehaveResult.Success){Reset3(sender); return BehaveResult.Success;}
		if (result3 == BehaveResult.Failure) {Reset3(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_3

	}
	private void Reset3(Tree sender)
	{
		if (rst3 == false) return;
		#region UserVars_LibraryTree_Reset_3
		init3 = true;
		sender.ResetAgent(17, sender, string.Empty, 12.000000f);
				#endregion UserVars_LibraryTree_Reset_3
		rst3 = false;
	}

	#region UserVars_LibraryTree_Index_4
	/// <summary>
	/// Built by a field initializer, so it exists before the constructor body runs; the one
	/// instance is reused each time node 4 is reached.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT17 subLibrary4 = new BTBehaviourLibraryPrehistoricT17();
	private bool rst4 = false;
	#endregion UserVars_LibraryTree_Index_4

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		#region UserVars_LibraryTree_Code_4
		// The nested library is ticked with the sender's agent and data, and the current sender is
		// passed on as its sender.
		BehaveResult result4 = subLibrary4.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result4)
		{
			case BehaveResult.Success:Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		}
		// Running (or any other result) leaves the nested library mid-run and node 4 unreset, so
		// the next tick continues inside it.
		return BehaveResult.Running;
		#endregion UserVars_LibraryTree_Code_4

	}
	private void Reset4(Tree sender)
	{
		if (rst4 == false) return;
		#region UserVars_LibraryTree_Reset_4
		// Resetting node 4 resets the nested library with the sender's current agent and data.
		subLibrary4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
				#endregion UserVars_LibraryTree_Reset_4
		rst4 = false;
	}

	#region UserVars_LibraryTree_Index_5
	private bool init5 = true;
	private bool rst5 = false;
	#endregion UserVars_LibraryTree_Index_5

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		#region UserVars_LibraryTree_Code_5
		// Decorator 27 is ticked first on every call, and its result decides whether node 6 runs
		// this time.
		BehaveResult result5 = sender.TickAgent(27, init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 27;
		switch (result5)
		{
			// Condition met: node 6's finished result becomes the decorator's result; while node 6
			// is running, init5 is set false so later ticks of the condition are not treated as a
			// fresh start.
			case BehaveResult.Success:

				switch (Tick6(sender))
				{
					case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
				}
				init5 = false;
				return BehaveResult.Running;

			// Condition failed: node 6 is skipped and reset, and the decorator still reports
			// Success. Trace: if 27 fails on its first tick, Tick0 raises idx0 to 3, resets the
			// root and returns Success.
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;

			// Any other condition result, such as Running: node 6 is still ticked, and if it
			// finishes only node 6 is reset while the decorator keeps reporting Running.
			default:
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset6(sender); break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
		#endregion UserVars_LibraryTree_Code_5

	}
	private void Reset5(Tree sender)
	{
		if (rst5 == false) return;
		#region UserVars_LibraryTree_Reset_5
		init5 = true;
		sender.ResetAgent(27, sender, string.Empty, 0f);
		// The condition is reset first, then the child.
		Reset6(sender);
				#endregion UserVars_LibraryTree_Reset_5
		rst5 = false;
	}

	#region UserVars_LibraryTree_Index_6
	private bool init6 = true;
	private bool rst6 = false;
	#endregion UserVars_LibraryTree_Index_6

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		#region UserVars_LibraryTree_Code_6
		// Action 21 with no parameters, following the same leaf pattern as Tick2.
		BehaveResult result6 = sender.TickAgent(21, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 21;
		init6 = (result6 != BehaveResult.Running);
		if (result6 == BehaveResult.Success){Reset6(sender); return BehaveResult.Success;}
		if (result6 == BehaveResult.Failure) {Reset6(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_6

	}
	private void Reset6(Tree sender)
	{
		if (rst6 == false) return;
		#region UserVars_LibraryTree_Reset_6
		init6 = true;
		sender.ResetAgent(21, sender, string.Empty, 0f);
				#endregion UserVars_LibraryTree_Reset_6
		rst6 = false;
	}

	#region UserVars_LibraryTree_Index_7
	/// <summary>
	/// Position in the four-step sequence of nodes 8, 9, 10 and 11.
	/// </summary>
	private int idx7;
	private bool rst7 = false;
	#endregion UserVars_LibraryTree_Index_7

	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		#region UserVars_LibraryTree_Code_7
		BehaveResult result7 = BehaveResult.Success;
		switch (idx7)
		{
			case 0: result7 = Tick8(sender); break;
			case 1: result7 = Tick9(sender); break;
			case 2: result7 = Tick10(sender); break;
			case 3: result7 = Tick11(sender); break;
			default: Reset7(sender); return BehaveResult.Success;
		}

		switch (result7)
		{
			case BehaveResult.Success:
				idx7 ++;
				if (idx7 >= 4) {Reset7(sender); return BehaveResult.Success;}

				// Every step recurses, so if nodes 8 to 11 each return Success at once, all four
				// run in one call and node 7 reports Success; a Running child stops the chain at
				// its index.
				if (idx7 == 1) return Tick7(sender);
				if (idx7 == 2) return Tick7(sender);
				if (idx7 == 3) return Tick7(sender);

				return BehaveResult.Running;
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;

		}
		return BehaveResult.Running;
		#endregion UserVars_LibraryTree_Code_7

	}
	private void Reset7(Tree sender)
	{
		if (rst7 == false) return;
		#region UserVars_LibraryTree_Reset_7
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
				#endregion UserVars_LibraryTree_Reset_7
		rst7 = false;
	}

	#region UserVars_LibraryTree_Index_8
	private bool init8 = true;
	private bool rst8 = false;
	#endregion UserVars_LibraryTree_Index_8

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		#region UserVars_LibraryTree_Code_8
		// Action 19 again, this time with "Fly attack"; node 11 later calls the same action with
		// "Fly".
		BehaveResult result8 = sender.TickAgent(19, init8, sender, "Fly attack", 0f);
		sender.LastTickedAction = 19;
		init8 = (result8 != BehaveResult.Running);
		if (result8 == BehaveResult.Success){Reset8(sender); return BehaveResult.Success;}
		if (result8 == BehaveResult.Failure) {Reset8(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_8

	}
	private void Reset8(Tree sender)
	{
		if (rst8 == false) return;
		#region UserVars_LibraryTree_Reset_8
		init8 = true;
		sender.ResetAgent(19, sender, "Fly attack", 0f);
				#endregion UserVars_LibraryTree_Reset_8
		rst8 = false;
	}

	#region UserVars_LibraryTree_Index_9
	private bool init9 = true;
	private bool rst9 = false;
	#endregion UserVars_LibraryTree_Index_9

	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		#region UserVars_LibraryTree_Code_9
		// Action 4 with "Fireball"; a Failure here fails node 7, then node 1, then the root, which
		// restarts at node 1 on the next Tick.
		BehaveResult result9 = sender.TickAgent(4, init9, sender, "Fireball", 0f);
		sender.LastTickedAction = 4;
		init9 = (result9 != BehaveResult.Running);
		if (result9 == BehaveResult.Success){Reset9(sender); return BehaveResult.Success;}
		if (result9 == BehaveResult.Failure) {Reset9(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_9

	}
	private void Reset9(Tree sender)
	{
		if (rst9 == false) return;
		#region UserVars_LibraryTree_Reset_9
		init9 = true;
		sender.ResetAgent(4, sender, "Fireball", 0f);
				#endregion UserVars_LibraryTree_Reset_9
		rst9 = false;
	}

	#region UserVars_LibraryTree_Index_10
	private bool init10 = true;
	private bool rst10 = false;
	#endregion UserVars_LibraryTree_Index_10

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		#region UserVars_LibraryTree_Code_10
		// Action 22 with float 0.1, which agent code reads as ActiveFloatParameter during the
		// call.
		BehaveResult result10 = sender.TickAgent(22, init10, sender, string.Empty, 0.100000f);
		sender.LastTickedAction = 22;
		init10 = (result10 != BehaveResult.Running);
		if (result10 == BehaveResult.Success){Reset10(sender); return BehaveResult.Success;}
		if (result10 == BehaveResult.Failure) {Reset10(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_10

	}
	private void Reset10(Tree sender)
	{
		if (rst10 == false) return;
		#region UserVars_LibraryTree_Reset_10
		init10 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.100000f);
				#endregion UserVars_LibraryTree_Reset_10
		rst10 = false;
	}

	#region UserVars_LibraryTree_Index_11
	private bool init11 = true;
	private bool rst11 = false;
	#endregion UserVars_LibraryTree_Index_11

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		#region UserVars_LibraryTree_Code_11
		// Last step of node 7: its Success lets node 7 succeed and, through the recursion in
		// Tick1, node 3 run in the same call.
		BehaveResult result11 = sender.TickAgent(19, init11, sender, "Fly", 0f);
		sender.LastTickedAction = 19;
		init11 = (result11 != BehaveResult.Running);
		if (result11 == BehaveResult.Success){Reset11(sender); return BehaveResult.Success;}
		if (result11 == BehaveResult.Failure) {Reset11(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;

		#endregion UserVars_LibraryTree_Code_11

	}
	private void Reset11(Tree sender)
	{
		if (rst11 == false) return;
		#region UserVars_LibraryTree_Reset_11
		init11 = true;
		// Same ID and "Fly" argument as Reset2, but tracked by its own init11/rst11 fields, so
		// resetting one of the two nodes leaves the other untouched.
		sender.ResetAgent(19, sender, "Fly", 0f);
				#endregion UserVars_LibraryTree_Reset_11
		rst11 = false;
	}

}
