/*
 * Runs a fixed behaviour-tree sequence for a pet agent. First a StopAction leaf runs, then an
 * inner sequence: a "Breath fire" animation, enable breath, three AttackSnowballsAction leaves
 * each followed by a wait, and finally a nested BTBehaviourLibraryPetsT61 tree. The Tick_N methods
 * keep per-node progress in idx, init and rst fields across calls, so a node that returns Running
 * resumes on the next Tick instead of restarting. Leaves do not act themselves: they call
 * TickAgent/ResetAgent on the sender tree, which dispatches by numeric id to delegates bound
 * through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or else to the
 * agent's own Tick/Reset. A Reset requested in the middle of Tick is deferred until that Tick
 * finishes.
 */
using Behave.Runtime;
using System;
 
/// <summary>
/// Most Active* properties below only hold meaningful values while Tick, Reset, TickAgent or
/// ResetAgent is running, because those methods restore them on exit.
/// </summary>
public class BTBehaviourLibraryPetsT49 : Tree
{
	public override Type LibraryActions
	{
		// The setters of ActiveContext, LastTickedAction and LastTickedDecorator cast through this
		// library's ContextType, ActionType and DecoratorType enums.
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
	public override Boolean TickActive
	{
		get { return tickActive; }
	}
	public override Int32 ActiveContext
	{
		get { return (Int32)this.activeContext; }
		// The int-to-enum cast keeps any value given, including ones not named in ContextType;
		// Reset puts it back to Unknown.
		set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	public override Single Frequency
	{
		// Constant handed to the runtime; nothing in this class reads it.
		get { return 3f; }
	}
	public override Int32 ActiveID
	{
		get { return activeID; }
	}
	public override String ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	public override Single ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	public override System.Object ActiveData
	{
		get { return activeData; }
	}
	public override Int32 LastTicked
	{
		get { return lastTicked; }
	}
	public override Int32 LastTickedAction
	{
		get { return (Int32)this.lastTickedAction; }
		// Also overwrites lastTicked, so LastTicked reports whichever of the action or decorator
		// setter ran most recently. Each leaf below sets this right after its TickAgent call, e.g.
		// 26 after any WaitAction.
		set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (Int32)this.lastTickedAction; }
	}
	public override Int32 LastTickedDecorator
	{
		get { return (Int32)this.lastTickedDecorator; }
		set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (Int32)this.lastTickedDecorator; }
	}
	public override Single LastTickTime
	{
		get { return lastTickTime; }
	}
	public override string Name
	{
		get { return "LAVA/LavaDragonAttackSkill"; }
	}
	public override string ToString()
	{
		return Name;
	}
	public override Int32 ActiveComponent
	{
		get { return activeComponent; }
	}
	public override Boolean TickInit
	{
		get { return init; }
	}
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	public override Int32 DataSize
	{
		get { return 169; }
	}
	public override Boolean DebugAvailable
	{
		get { return false; }
	}
	public override Byte[] AssetData
	{
		get { return null; }
	}
	public override Boolean Plugged
	{
		get { return true; }
		// Assignments are ignored, so Plugged always reads true.
		set { }
	}
	private Int32 activeComponent = -1;
	/// <summary>
	/// Records which node is being ticked. Only component 12, the nested tree, is also exposed
	/// through ActiveReferenceTree; every other id clears that to null.
	/// </summary>
	private void SetActiveComponent(Int32 id)
	{
		this.activeComponent = id;
		switch (id)
		{
			case 12: this.activeReferenceTree = this.ref12; break;
			default: this.activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// -1 means no TickAgent or ResetAgent call is in progress; both methods restore it on exit.
	/// </summary>
	private Int32 activeID = -1;
	private String activeStringParameter = String.Empty;
	private Single activeFloatParameter = 0f;
	private IAgent activeAgent;
	private System.Object activeData;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private Tree activeReferenceTree;
	private Single lastTickTime;
	private Int32 lastTicked;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private Boolean tickActive = false;
	/// <summary>
	/// Set when Reset is called while Tick is running; Tick checks it after its pass and performs
	/// the deferred Reset.
	/// </summary>
	private Boolean resetRequest = false;
	private Boolean init = false;
	/// <summary>
	/// Fields starting AIF are set by SetInitForward, ATF by SetTickForward and ARF by
	/// SetResetForward; the D-prefixed trios do the same for ids 29 and 34. A null field makes
	/// TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFAttackSnowballs;
	private TickForward ATFAttackSnowballs;
	private ResetForward ARFAttackSnowballs;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	/// <summary>
	/// Initialises the runtime, attaches the agent through base.Init, then, if reflectAgent is
	/// true, binds forwards by reflecting over the agent object itself.
	/// </summary>
	internal BTBehaviourLibraryPetsT49(IAgent agent, Boolean reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT49(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// ref12 in this class is created this way: no agent is attached and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT49()
	{
		Core.Init();
	}
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
	{
		// While tickActive is true, any Reset called during Tick_0 only sets resetRequest instead
		// of clearing node state mid-pass.
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult result;
		result = Tick_0(sender);
		// Agent and data are held only for the pass so nodes can read them through
		// ActiveAgent/ActiveData. They are cleared before a deferred Reset, which sets them again
		// itself.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if (this.resetRequest)
		{
			// The deferred Reset runs after tickActive is false, so this time it clears state; the
			// result computed before it is still returned.
			this.Reset(agent, sender, data);
		}
		return result;
	}
	public override void Reset(IAgent agent, Tree sender, System.Object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset_0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Only the typed action and decorator fields are cleared; lastTicked keeps its last value.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Dispatches a leaf by id. With init true, the init forward runs first, and a Failure from it
	/// ends the call. Otherwise, or if it returns anything else, the tick forward's result is used;
	/// with no tick forward, the sender's agent ticks itself. Example: id 26 with AIFWait null and
	/// ATFWait set returns ATFWait(sender).
	/// </summary>
	public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter)
	{
		var r = BehaveResult.Success;
		// These fields let a forward read its parameters through ActiveID, ActiveStringParameter
		// and ActiveFloatParameter, e.g. 0.3 for the WaitAction at component 8.
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFStop != null) r = ATFStop(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 21:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFStartAnimation != null) r = ATFStartAnimation(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 9:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFEvadeTarget != null) r = ATFEvadeTarget(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 14:
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFJump != null) r = ATFJump(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 11:
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFFly != null) r = ATFFly(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 26:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFWait != null) r = ATFWait(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 8:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFEnableBreath != null) r = ATFEnableBreath(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 3:
				if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (ATFAttackSnowballs != null) r = ATFAttackSnowballs(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 29:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (DTFDuration != null) r = DTFDuration(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			case 34:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) r = BehaveResult.Failure;
				else if (DTFIfRandom != null) r = DTFIfRandom(sender);
				else r = sender.ActiveAgent.Tick(sender);
				break;
			// An unknown id logs an error and returns Failure, which makes the enclosing sequence
			// fail and reset.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = BehaveResult.Failure; break;
		}
		// The init field is left as passed; only the id and parameters are restored.
		activeID = -1; activeStringParameter = String.Empty; activeFloatParameter = 0f;
		return r;
	}
	/// <summary>
	/// A bound reset forward replaces the agent's reset for that id and returns early. Unbound or
	/// unknown ids fall through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23:
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 21:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 9:
				if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
			case 14:
				if (ARFJump != null) { ARFJump(sender); activeID = -1; return; }
				break;
			case 11:
				if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }
				break;
			case 26:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 8:
				if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
				break;
			case 3:
				if (ARFAttackSnowballs != null) { ARFAttackSnowballs(sender); activeID = -1; return; }
				break;
			case 29:
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			case 34:
				if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
				break;
		}
		sender.ActiveAgent.Reset(sender); activeID = -1; activeStringParameter = String.Empty; activeFloatParameter = 0f;
	}
	/// <summary>
	/// Returns false and stores nothing for ids outside the ten in the switch. Passing null clears
	/// a previously set forward.
	/// </summary>
	public override Boolean SetInitForward(Int32 id, TickForward init)
	{
		switch (id)
		{
			case 23:
				this.AIFStop = init;
				break;
			case 21:
				this.AIFStartAnimation = init;
				break;
			case 9:
				this.AIFEvadeTarget = init;
				break;
			case 14:
				this.AIFJump = init;
				break;
			case 11:
				this.AIFFly = init;
				break;
			case 26:
				this.AIFWait = init;
				break;
			case 8:
				this.AIFEnableBreath = init;
				break;
			case 3:
				this.AIFAttackSnowballs = init;
				break;
			case 29:
				this.DIFDuration = init;
				break;
			case 34:
				this.DIFIfRandom = init;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id table as SetInitForward. The stored delegate is consulted on every
	/// TickAgent call for that id, not only the first.
	/// </summary>
	public override Boolean SetTickForward(Int32 id, TickForward tick)
	{
		switch (id)
		{
			case 23:
				this.ATFStop = tick;
				break;
			case 21:
				this.ATFStartAnimation = tick;
				break;
			case 9:
				this.ATFEvadeTarget = tick;
				break;
			case 14:
				this.ATFJump = tick;
				break;
			case 11:
				this.ATFFly = tick;
				break;
			case 26:
				this.ATFWait = tick;
				break;
			case 8:
				this.ATFEnableBreath = tick;
				break;
			case 3:
				this.ATFAttackSnowballs = tick;
				break;
			case 29:
				this.DTFDuration = tick;
				break;
			case 34:
				this.DTFIfRandom = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Uses the same id table. A stored delegate makes ResetAgent skip the agent's own Reset for
	/// that id.
	/// </summary>
	public override Boolean SetResetForward(Int32 id, ResetForward reset)
	{
		switch (id)
		{
			case 23:
				this.ARFStop = reset;
				break;
			case 21:
				this.ARFStartAnimation = reset;
				break;
			case 9:
				this.ARFEvadeTarget = reset;
				break;
			case 14:
				this.ARFJump = reset;
				break;
			case 11:
				this.ARFFly = reset;
				break;
			case 26:
				this.ARFWait = reset;
				break;
			case 8:
				this.ARFEnableBreath = reset;
				break;
			case 3:
				this.ARFAttackSnowballs = reset;
				break;
			case 29:
				this.DRFDuration = reset;
				break;
			case 34:
				this.DRFIfRandom = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Passes each id with its action or decorator name to the base Tree's ReflectForwards; a null
	/// target is ignored. Ids 9, 14, 11, 29 and 34 are bound although no node in this class ticks
	/// them.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 14, "JumpAction");
			base.ReflectForwards(target, 11, "FlyAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 8, "EnableBreathAction");
			base.ReflectForwards(target, 3, "AttackSnowballsAction");
			base.ReflectForwards(target, 29, "DurationDecorator");
			base.ReflectForwards(target, 34, "IfRandomDecorator");
		}
	}
	/// <summary>
	/// Hands each of the thirty forward fields, by reference, to Resources.ClearDelegate together
	/// with target.
	/// </summary>
	public override void ResetForwards(System.Object target)
	{
		Resources.ClearDelegate(ref this.AIFStop, target);
		Resources.ClearDelegate(ref this.ATFStop, target);
		Resources.ClearDelegate(ref this.ARFStop, target);
		Resources.ClearDelegate(ref this.AIFStartAnimation, target);
		Resources.ClearDelegate(ref this.ATFStartAnimation, target);
		Resources.ClearDelegate(ref this.ARFStartAnimation, target);
		Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
		Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
		Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
		Resources.ClearDelegate(ref this.AIFJump, target);
		Resources.ClearDelegate(ref this.ATFJump, target);
		Resources.ClearDelegate(ref this.ARFJump, target);
		Resources.ClearDelegate(ref this.AIFFly, target);
		Resources.ClearDelegate(ref this.ATFFly, target);
		Resources.ClearDelegate(ref this.ARFFly, target);
		Resources.ClearDelegate(ref this.AIFWait, target);
		Resources.ClearDelegate(ref this.ATFWait, target);
		Resources.ClearDelegate(ref this.ARFWait, target);
		Resources.ClearDelegate(ref this.AIFEnableBreath, target);
		Resources.ClearDelegate(ref this.ATFEnableBreath, target);
		Resources.ClearDelegate(ref this.ARFEnableBreath, target);
		Resources.ClearDelegate(ref this.AIFAttackSnowballs, target);
		Resources.ClearDelegate(ref this.ATFAttackSnowballs, target);
		Resources.ClearDelegate(ref this.ARFAttackSnowballs, target);
		Resources.ClearDelegate(ref this.DIFDuration, target);
		Resources.ClearDelegate(ref this.DTFDuration, target);
		Resources.ClearDelegate(ref this.DRFDuration, target);
		Resources.ClearDelegate(ref this.DIFIfRandom, target);
		Resources.ClearDelegate(ref this.DTFIfRandom, target);
		Resources.ClearDelegate(ref this.DRFIfRandom, target);
	}
	#region Logic
 
	#region Root Sequence: LAVA/LavaDragonAttackSkill
	/// <summary>
	/// Records that the root has been ticked since its last reset. Reset_0 does nothing while it is
	/// false, so resetting an untouched tree sends no ResetAgent calls.
	/// </summary>
	private Boolean rst0 = false;
	/// <summary>
	/// Index of the root child to tick next: 0 for StopAction, 1 for the inner sequence.
	/// </summary>
	private Int32 idx0 = 0;
	/// <summary>
	/// On Success the index advances and the next child is ticked in the same call by recursion.
	/// Running keeps the index so the same child resumes on the next Tick; Failure or finishing
	/// every child resets the sequence. Trace: StopAction succeeds, idx0 becomes 1 and Tick_0
	/// recurses into Tick_2; if StartAnimation returns Running, Running propagates up and the next
	/// Tick goes straight to Tick_2.
	/// </summary>
	private BehaveResult Tick_0(Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		var r = default(BehaveResult);
		switch (this.idx0)
		{
			case 0: r = Tick_1(sender); break;
			case 1: r = Tick_2(sender); break;
			// An index with no matching child resets the sequence and reports Success.
			default: Reset_0(sender); return BehaveResult.Success;
		}
		switch (r)
		{
			case BehaveResult.Success:
				switch (++idx0)
				{
					case 2: Reset_0(sender); return BehaveResult.Success;
					case 1: return Tick_0(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset_0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_0(Tree sender)
	{
		if (!rst0) return;
		this.idx0 = 0;
		// Children are reset in child order, and each Reset_N skips itself if its node was not
		// ticked since its last reset.
		Reset_1(sender);
		Reset_2(sender);
		this.rst0 = false;
	}
 
	#region Agent: StopAction
	/// <summary>
	/// True when StopAction's next tick is a fresh start, so TickAgent runs its init forward.
	/// </summary>
	private Boolean rst1 = false;
	private Boolean init1 = true;
	private BehaveResult Tick_1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		// Goes through sender.TickAgent, so the forward tables of whichever tree was passed as
		// sender to Tick are used.
		var res = sender.TickAgent(23, init1, sender, String.Empty, 0f);
		sender.LastTickedAction = 23;
		// After Running, the next tick continues the action without init; after Success or
		// Failure, the next tick starts it afresh.
		init1 = res != BehaveResult.Running;
		switch (res)
		{
			// Resetting on completion calls ResetAgent(23) at once, so the agent's reset runs
			// after every finished StopAction, not only on tree reset.
			case BehaveResult.Success: Reset_1(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(23, sender, String.Empty, 0f);
		this.rst1 = false;
	}
	#endregion
 
	#region Sequence: 
	private Boolean rst2 = false;
	/// <summary>
	/// Position in the ten-child inner sequence. Child order does not follow method numbers, e.g.
	/// index 8 runs Tick_7 and index 9 runs Tick_12.
	/// </summary>
	private Int32 idx2 = 0;
	/// <summary>
	/// Same sequence logic as Tick_0 over ten children: breath animation, a 0.1 wait, enable
	/// breath, then three attacks each followed by a wait of 0.3, 0.3 and 1, then the nested tree.
	/// Each Success moves on within the same call, so a run of leaves that succeed at once can all
	/// complete in one Tick.
	/// </summary>
	private BehaveResult Tick_2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		var r = default(BehaveResult);
		switch (this.idx2)
		{
			case 0: r = Tick_3(sender); break;
			case 1: r = Tick_4(sender); break;
			case 2: r = Tick_5(sender); break;
			case 3: r = Tick_6(sender); break;
			case 4: r = Tick_8(sender); break;
			case 5: r = Tick_9(sender); break;
			case 6: r = Tick_10(sender); break;
			case 7: r = Tick_11(sender); break;
			case 8: r = Tick_7(sender); break;
			case 9: r = Tick_12(sender); break;
			default: Reset_2(sender); return BehaveResult.Success;
		}
		switch (r)
		{
			case BehaveResult.Success:
				switch (++idx2)
				{
					// Reaching 10 means the nested tree succeeded. The sequence resets so the next
					// root pass starts again at StartAnimationAction.
					case 10: Reset_2(sender); return BehaveResult.Success;
					case 1: return Tick_2(sender);
					case 2: return Tick_2(sender);
					case 3: return Tick_2(sender);
					case 4: return Tick_2(sender);
					case 5: return Tick_2(sender);
					case 6: return Tick_2(sender);
					case 7: return Tick_2(sender);
					case 8: return Tick_2(sender);
					case 9: return Tick_2(sender);
				}
				return BehaveResult.Running;
			// A failing child resets every ticked child of this sequence, and the root then fails
			// and resets too.
			case BehaveResult.Failure: Reset_2(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_2(Tree sender)
	{
		if (!rst2) return;
		this.idx2 = 0;
		Reset_3(sender);
		Reset_4(sender);
		Reset_5(sender);
		Reset_6(sender);
		Reset_8(sender);
		Reset_9(sender);
		Reset_10(sender);
		Reset_11(sender);
		// Reset order follows tick order, so Reset_7 comes after Reset_11.
		Reset_7(sender);
		Reset_12(sender);
		this.rst2 = false;
	}
 
	#region Agent: StartAnimationAction
	private Boolean rst3 = false;
	private Boolean init3 = true;
	private BehaveResult Tick_3(Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		// "Breath fire" reaches the forward or agent as ActiveStringParameter, and the same string
		// is passed again on reset.
		var res = sender.TickAgent(21, init3, sender, "Breath fire", 0f);
		sender.LastTickedAction = 21;
		init3 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_3(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_3(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(21, sender, "Breath fire", 0f);
		this.rst3 = false;
	}
	#endregion
 
	#region Agent: WaitAction
	private Boolean rst4 = false;
	private Boolean init4 = true;
	private BehaveResult Tick_4(Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		// 0.1 reaches the WaitAction as ActiveFloatParameter; components 8 and 10 pass 0.3 and
		// component 7 passes 1.
		var res = sender.TickAgent(26, init4, sender, String.Empty, 0.1f);
		sender.LastTickedAction = 26;
		init4 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_4(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(26, sender, String.Empty, 0.1f);
		this.rst4 = false;
	}
	#endregion
 
	#region Agent: EnableBreathAction
	private Boolean rst5 = false;
	private Boolean init5 = true;
	private BehaveResult Tick_5(Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		// The flag travels as the text "True" in the string parameter, not as a Boolean.
		var res = sender.TickAgent(8, init5, sender, "True", 0f);
		sender.LastTickedAction = 8;
		init5 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_5(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_5(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(8, sender, "True", 0f);
		this.rst5 = false;
	}
	#endregion
 
	#region Agent: AttackSnowballsAction
	private Boolean rst6 = false;
	private Boolean init6 = true;
	private BehaveResult Tick_6(Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		// Components 6, 9 and 11 tick id 3 with identical parameters. Each keeps its own init and
		// rst flags, so they progress independently.
		var res = sender.TickAgent(3, init6, sender, String.Empty, 0f);
		sender.LastTickedAction = 3;
		init6 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_6(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_6(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(3, sender, String.Empty, 0f);
		this.rst6 = false;
	}
	#endregion
 
	#region Agent: WaitAction
	private Boolean rst7 = false;
	private Boolean init7 = true;
	private BehaveResult Tick_7(Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);
		// This is the last wait before the nested tree: child index 8, even though its method
		// number is 7.
		var res = sender.TickAgent(26, init7, sender, String.Empty, 1f);
		sender.LastTickedAction = 26;
		init7 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_7(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_7(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(26, sender, String.Empty, 1f);
		this.rst7 = false;
	}
	#endregion
 
	#region Agent: WaitAction
	private Boolean rst8 = false;
	private Boolean init8 = true;
	private BehaveResult Tick_8(Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);
		// First wait after an attack. Its init8 flag is separate from init10, so the two 0.3 waits
		// do not share progress.
		var res = sender.TickAgent(26, init8, sender, String.Empty, 0.3f);
		sender.LastTickedAction = 26;
		init8 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_8(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(26, sender, String.Empty, 0.3f);
		this.rst8 = false;
	}
	#endregion
 
	#region Agent: AttackSnowballsAction
	private Boolean rst9 = false;
	private Boolean init9 = true;
	private BehaveResult Tick_9(Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);
		var res = sender.TickAgent(3, init9, sender, String.Empty, 0f);
		sender.LastTickedAction = 3;
		init9 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_9(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_9(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(3, sender, String.Empty, 0f);
		this.rst9 = false;
	}
	#endregion
 
	#region Agent: WaitAction
	private Boolean rst10 = false;
	private Boolean init10 = true;
	private BehaveResult Tick_10(Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);
		var res = sender.TickAgent(26, init10, sender, String.Empty, 0.3f);
		sender.LastTickedAction = 26;
		init10 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_10(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(26, sender, String.Empty, 0.3f);
		this.rst10 = false;
	}
	#endregion
 
	#region Agent: AttackSnowballsAction
	private Boolean rst11 = false;
	private Boolean init11 = true;
	private BehaveResult Tick_11(Tree sender)
	{
		this.rst11 = true;
		this.SetActiveComponent(11);
		var res = sender.TickAgent(3, init11, sender, String.Empty, 0f);
		sender.LastTickedAction = 3;
		init11 = res != BehaveResult.Running;
		switch (res)
		{
			case BehaveResult.Success: Reset_11(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_11(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(3, sender, String.Empty, 0f);
		this.rst11 = false;
	}
	#endregion
 
	#region Tree: 
	private Boolean rst12 = false;
	/// <summary>
	/// Built with the parameterless constructor and kept for the life of this tree, so its own
	/// progress persists between Ticks until Reset_12 clears it.
	/// </summary>
	private BTBehaviourLibraryPetsT61 ref12 = new BTBehaviourLibraryPetsT61();
	private BehaveResult Tick_12(Tree sender)
	{
		this.rst12 = true;
		this.SetActiveComponent(12);
		// The sender, not this tree, is handed down as the nested tree's sender, along with the
		// sender's current agent and data.
		var res = this.ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (res)
		{
			// Success or Failure resets the nested tree at once; Running leaves it part-way for
			// the next Tick.
			case BehaveResult.Success: Reset_12(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset_12(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	private void Reset_12(Tree sender)
	{
		if (!rst12) return;
		// Uses the sender's ActiveAgent and ActiveData as they are at the moment of reset.
		this.ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst12 = false;
	}
	#endregion
 
	#endregion
 
	#endregion
 
	#endregion
 
}
