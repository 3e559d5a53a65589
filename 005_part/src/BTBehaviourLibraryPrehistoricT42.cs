/*
 * Runs one fixed behaviour tree for an agent, advancing at most one root-level step per call to
 * Tick. Tick records the agent, data and time, then walks a sequence of three decorator nodes.
 * Each decorator asks a condition id through sender.TickAgent, then either ticks a subtree (ref7
 * or ref8) or an inner two-action sequence. TickAgent turns each numeric id into a call to a
 * registered delegate, or into a call on the sender's active agent if none is registered. Per-node
 * rstN flags record which nodes ran, so a ResetN call only reaches nodes that were actually
 * ticked.
 */
#pragma warning disable 0109
using System;
using Behave.Runtime;
using BL = BLBehaviourLibraryPrehistoric;
using AC = BLBehaviourLibraryPrehistoric.ActionType;
using DC = BLBehaviourLibraryPrehistoric.DecoratorType;
using CX = BLBehaviourLibraryPrehistoric.ContextType;


public class BTBehaviourLibraryPrehistoricT42 : Tree {
	/// <summary>
	/// Node number last passed to SetActiveComponent. Nothing clears it after a tick, so it keeps
	/// the last node visited.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private float activeFloatParameter = 0f;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent = null;
	private object activeData = null;
	private BL.ContextType activeContext = BL.ContextType.Unknown;
	private Tree activeReferenceTree = null;
	private BL.ActionType lastTickedAction = BL.ActionType.Unknown;
	private BL.DecoratorType lastTickedDecorator = BL.DecoratorType.Unknown;
	private float lastTickTime = 0f;
	private int lastTicked = -1;
	/// <summary>
	/// True only while Tick is running. Reset checks it and delays itself until the tick ends
	/// instead of tearing down nodes mid-walk.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a tick. Tick reads it after the walk and runs the delayed
	/// Reset then.
	/// </summary>
	private bool resetRequest = false;
	private bool init = false;
	/// <summary>
	/// Each action or decorator id has three delegate slots, all null until set. The first slot
	/// runs only on a node's init call and can veto it by returning Failure. The second replaces
	/// the agent's Tick, and the third replaces the agent's Reset.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFEnableBreath = null;
	private TickForward ATFEnableBreath = null;
	private ResetForward ARFEnableBreath = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	private TickForward AIFFlyRandomDir = null;
	private TickForward ATFFlyRandomDir = null;
	private ResetForward ARFFlyRandomDir = null;
	private TickForward AIFStopFlying = null;
	private TickForward ATFStopFlying = null;
	private ResetForward ARFStopFlying = null;
	private TickForward AIFFlyRandomDirHorisontal = null;
	private TickForward ATFFlyRandomDirHorisontal = null;
	private ResetForward ARFFlyRandomDirHorisontal = null;
	private TickForward AIFFly = null;
	private TickForward ATFFly = null;
	private ResetForward ARFFly = null;
	private TickForward AIFJump = null;
	private TickForward ATFJump = null;
	private ResetForward ARFJump = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfGrounded = null;
	private TickForward DTFIfGrounded = null;
	private ResetForward DRFIfGrounded = null;
	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;
	private TickForward DIFIfNotFlying = null;
	private TickForward DTFIfNotFlying = null;
	private ResetForward DRFIfNotFlying = null;
	private TickForward DIFIfFlying = null;
	private TickForward DTFIfFlying = null;
	private ResetForward DRFIfFlying = null;
	/// <summary>
	/// With reflectAgent true, the agent is also scanned for forwards, so the delegate slots can be
	/// filled before the first tick.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT42(IAgent agent, bool reflectAgent) {
		Core.Init();
		Init(agent);
		if (reflectAgent) { ReflectForwards(agent); }
	}
	internal BTBehaviourLibraryPrehistoricT42(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Skips Init and reflection, so every delegate slot stays null until a Set*Forward or
	/// ReflectForwards call. Until then, TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT42() {
		Core.Init();
	}
	public override Type LibraryActions {get { return typeof(BL.ActionType); }}
    public override bool TickActive { get { return tickActive; } }
    public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BL.ContextType)value; } }
    public override float Frequency { get { return 3f; } }
    public override int ActiveID { get { return activeID; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter;	} }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked.
    /// LastTicked therefore reports whichever of the two was written most recently.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BL.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BL.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "PHENIX/PhenixTargetNotInRange"; } }
    public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 282; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The setter ignores its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Both subtrees are built once with this tree and reused on every tick. Tick7/Tick8 and
	/// Reset7/Reset8 drive them.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT43 ref7 = new BTBehaviourLibraryPrehistoricT43();
	private BTBehaviourLibraryPrehistoricT44 ref8 = new BTBehaviourLibraryPrehistoricT44();
	/// <summary>
	/// ActiveReferenceTree is non-null only while node 7 or 8 (a subtree node) is current. Every
	/// other node id sets it to null.
	/// </summary>
	private void SetActiveComponent(int id) { activeComponent = id; switch (id) { case 7: activeReferenceTree = ref7; break; case 8: activeReferenceTree = ref8; break; default: activeReferenceTree = null; break; } }
	/// <summary>
	/// Agent and data live in fields only for the length of the walk, so forwards can read them
	/// through ActiveAgent and ActiveData. The fields are cleared before any delayed reset runs,
	/// and Reset then sets them again from its own arguments.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// Resets every node that ran, then clears the last-ticked action, the last-ticked decorator
	/// and the context. lastTicked itself is left as it was.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) {
			// reset called while tick is active; reset will happen after the tick;
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent; activeData = data; Reset0(sender); activeData = null; activeAgent = null;
		lastTickedAction = BL.ActionType.Unknown;
		lastTickedDecorator = BL.DecoratorType.Unknown;
		activeContext = BL.ContextType.Unknown;
    }

	/// <summary>
	/// For a known id, when init is true and an init delegate exists, that delegate runs first.
	/// Only a Failure result stops the call there. On Success or Running, the tick delegate (or the
	/// agent's own Tick) still runs in the same call and decides the result. An unknown id is
	/// logged and fails. The active id and parameters are visible to delegates only during this
	/// call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id) {
			case 20: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFStop != null) result = ATFStop(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 19: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFStartAnimation != null) result = ATFStartAnimation(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 22: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFWait != null) result = ATFWait(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 8: if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFEnableBreath != null) result = ATFEnableBreath(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 23: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 11: if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 21: if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFStopFlying != null) result = ATFStopFlying(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 12: if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFFlyRandomDirHorisontal != null) result = ATFFlyRandomDirHorisontal(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 10: if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFFly != null) result = ATFFly(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 13: if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFJump != null) result = ATFJump(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 25: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFDuration != null) result = DTFDuration(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 27: if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFIfGrounded != null) result = DTFIfGrounded(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 29: if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFIfRandom != null) result = DTFIfRandom(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 28: if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFIfNotFlying != null) result = DTFIfNotFlying(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			case 26: if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFIfFlying != null) result = DTFIfFlying(sender) ; else result = sender.ActiveAgent.Tick(sender); break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Restore the idle values, so ActiveID reads -1 between node calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// A registered reset delegate takes over the reset and returns early. Otherwise, including for
	/// ids this tree does not list, the reset goes to the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 20: if (ARFStop != null) {ARFStop(sender);activeID = -1; return;} break;
			case 19: if (ARFStartAnimation != null) {ARFStartAnimation(sender);activeID = -1; return;} break;
			case 22: if (ARFWait != null) {ARFWait(sender);activeID = -1; return;} break;
			case 8: if (ARFEnableBreath != null) {ARFEnableBreath(sender);activeID = -1; return;} break;
			case 23: if (ARFWalkRandomDir != null) {ARFWalkRandomDir(sender);activeID = -1; return;} break;
			case 11: if (ARFFlyRandomDir != null) {ARFFlyRandomDir(sender);activeID = -1; return;} break;
			case 21: if (ARFStopFlying != null) {ARFStopFlying(sender);activeID = -1; return;} break;
			case 12: if (ARFFlyRandomDirHorisontal != null) {ARFFlyRandomDirHorisontal(sender);activeID = -1; return;} break;
			case 10: if (ARFFly != null) {ARFFly(sender);activeID = -1; return;} break;
			case 13: if (ARFJump != null) {ARFJump(sender);activeID = -1; return;} break;
			case 25: if (DRFDuration != null) {DRFDuration(sender);activeID = -1; return;} break;
			case 27: if (DRFIfGrounded != null) {DRFIfGrounded(sender);activeID = -1; return;} break;
			case 29: if (DRFIfRandom != null) {DRFIfRandom(sender);activeID = -1; return;} break;
			case 28: if (DRFIfNotFlying != null) {DRFIfNotFlying(sender);activeID = -1; return;} break;
			case 26: if (DRFIfFlying != null) {DRFIfFlying(sender);activeID = -1; return;} break;
		} sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Returns false for any id outside this tree's fifteen ids, leaving all slots unchanged.
	/// Passing null for a known id empties its slot, so the agent fallback applies again.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 20: AIFStop = init; break;
			case 19: AIFStartAnimation = init; break;
			case 22: AIFWait = init; break;
			case 8: AIFEnableBreath = init; break;
			case 23: AIFWalkRandomDir = init; break;
			case 11: AIFFlyRandomDir = init; break;
			case 21: AIFStopFlying = init; break;
			case 12: AIFFlyRandomDirHorisontal = init; break;
			case 10: AIFFly = init; break;
			case 13: AIFJump = init; break;
			case 25: DIFDuration = init; break;
			case 27: DIFIfGrounded = init; break;
			case 29: DIFIfRandom = init; break;
			case 28: DIFIfNotFlying = init; break;
			case 26: DIFIfFlying = init; break;
			default: return false;
		} return true;
	}
	/// <summary>
	/// Same id table as SetInitForward. The tick delegate set here replaces the agent's Tick for
	/// that id on every call, not only on init.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 20: ATFStop = tick; break;
			case 19: ATFStartAnimation = tick; break;
			case 22: ATFWait = tick; break;
			case 8: ATFEnableBreath = tick; break;
			case 23: ATFWalkRandomDir = tick; break;
			case 11: ATFFlyRandomDir = tick; break;
			case 21: ATFStopFlying = tick; break;
			case 12: ATFFlyRandomDirHorisontal = tick; break;
			case 10: ATFFly = tick; break;
			case 13: ATFJump = tick; break;
			case 25: DTFDuration = tick; break;
			case 27: DTFIfGrounded = tick; break;
			case 29: DTFIfRandom = tick; break;
			case 28: DTFIfNotFlying = tick; break;
			case 26: DTFIfFlying = tick; break;
			default: return false;
		} return true;
	}
	/// <summary>
	/// Same id table again. The reset delegate set here is used by ResetAgent instead of the
	/// agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 20: ARFStop = reset; break;
			case 19: ARFStartAnimation = reset; break;
			case 22: ARFWait = reset; break;
			case 8: ARFEnableBreath = reset; break;
			case 23: ARFWalkRandomDir = reset; break;
			case 11: ARFFlyRandomDir = reset; break;
			case 21: ARFStopFlying = reset; break;
			case 12: ARFFlyRandomDirHorisontal = reset; break;
			case 10: ARFFly = reset; break;
			case 13: ARFJump = reset; break;
			case 25: DRFDuration = reset; break;
			case 27: DRFIfGrounded = reset; break;
			case 29: DRFIfRandom = reset; break;
			case 28: DRFIfNotFlying = reset; break;
			case 26: DRFIfFlying = reset; break;
			default: return false;
		} return true;
	}
	/// <summary>
	/// A null target is ignored. Otherwise each id is passed, with its name, to the three-argument
	/// overload. The ids match the cases in TickAgent and ResetAgent, so adding an id means editing
	/// all of these tables together.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) return;
		ReflectForwards(target, 20, "StopAction");
		ReflectForwards(target, 19, "StartAnimationAction");
		ReflectForwards(target, 22, "WaitAction");
		ReflectForwards(target, 8, "EnableBreathAction");
		ReflectForwards(target, 23, "WalkRandomDirAction");
		ReflectForwards(target, 11, "FlyRandomDirAction");
		ReflectForwards(target, 21, "StopFlyingAction");
		ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
		ReflectForwards(target, 10, "FlyAction");
		ReflectForwards(target, 13, "JumpAction");
		ReflectForwards(target, 25, "DurationDecorator");
		ReflectForwards(target, 27, "IfGroundedDecorator");
		ReflectForwards(target, 29, "IfRandomDecorator");
		ReflectForwards(target, 28, "IfNotFlyingDecorator");
		ReflectForwards(target, 26, "IfFlyingDecorator");
	}
	/// <summary>
	/// Each of the forty-five slots is handed to Resources.ClearDelegate by reference, together
	/// with the target.
	/// </summary>
	public override void ResetForwards (object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
	}
	// SEQUENCE
	private int idx0 = 0;
	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared when it is reset. ResetN returns at
	/// once if its flag is false.
	/// </summary>
	private bool rst0 = false, rst1 = false, rst2 = false, rst3 = false;
	/// <summary>
	/// Root sequence over nodes 1, 2 and 3. After a child succeeds, the index moves on but the call
	/// returns Running, so the next child waits for the next Tick. Example: idx0 is 0 and Tick1
	/// succeeds, so idx0 becomes 1 and the result is Running. When Tick3 succeeds, idx0 reaches 3,
	/// everything resets, and the result is Success. Any failure resets the whole sequence and
	/// fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result = idx0 == 0 ? Tick1(sender) : idx0 == 1 ? Tick2(sender) : idx0 == 2 ? Tick3(sender) : BehaveResult.Success;
		switch (result) {
			case BehaveResult.Success: idx0++; if (idx0 >= 3) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resetting the index to 0 restarts the sequence from node 1. The children are reset only if
	/// they themselves ran.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	// DECORATOR
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		bool loop = true;
		// Every branch returns inside the first pass, so the body runs exactly once.
		while(loop){
			loop = false;
			// The tick goes through sender.TickAgent, not this tree's own method. init1 is true on
			// the first call after a reset and false while the node keeps running.
			BehaveResult behave_T104_T85_Result = sender.TickAgent(28, init1, sender, string.Empty, 0f);sender.LastTickedDecorator = 28;
			switch (behave_T104_T85_Result) {
				case BehaveResult.Success: {
					switch (Tick7(sender)) {
						case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
						case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
						// Clearing init1 means the next tick's condition call skips the init
						// delegate.
						default: init1 = false;	return BehaveResult.Running;
					}
				}
				case BehaveResult.Failure: {
					Reset1(sender);
					return BehaveResult.Success;
				}
				default: {
					switch (Tick7(sender)) {
						case BehaveResult.Success: Reset7(sender); break;
						case BehaveResult.Failure: Reset7(sender); break;
					}
					init1 = false;
					return BehaveResult.Running;
				}
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restoring init1 makes the next entry an init call. ResetAgent lets the condition's reset
	/// delegate, or the agent, drop its state before the subtree is reset.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(28, sender, string.Empty, 0f);
		Reset7(sender);
		rst1 = false;
	}
	// DECORATOR
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		bool loop = true;
		while(loop){
			loop = false;
			BehaveResult behave_T104_T86_Result = sender.TickAgent(26, init2, sender, string.Empty, 0f);sender.LastTickedDecorator = 26;
			switch (behave_T104_T86_Result) {
				case BehaveResult.Success: {
					switch (Tick8(sender)) {
						case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
						case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
						default: init2 = false;	return BehaveResult.Running;
					}
				}
				case BehaveResult.Failure: {
					Reset2(sender);
					return BehaveResult.Success;
				}
				default: {
					switch (Tick8(sender)) {
						case BehaveResult.Success: Reset8(sender); break;
						case BehaveResult.Failure: Reset8(sender); break;
					}
					init2 = false;
					return BehaveResult.Running;
				}
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Mirrors Reset1 for condition id 26 and subtree ref8.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(26, sender, string.Empty, 0f);
		Reset8(sender);
		rst2 = false;
	}
	/// <summary>
	/// One init flag per decorator node. Each starts true, is cleared while its node runs, and is
	/// restored by that node's reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	// DECORATOR
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		bool loop = true;
		while(loop){
			loop = false;
			// 0.2f is passed as the float parameter, so the condition's delegate can read it
			// through ActiveFloatParameter. Reset3 passes the same value.
			BehaveResult behave_T104_T101_Result = sender.TickAgent(29, init3, sender, string.Empty, 0.2f);sender.LastTickedDecorator = 29;
			switch (behave_T104_T101_Result) {
				case BehaveResult.Success: {
					switch (Tick4(sender)) {
						case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
						case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
						default: init3 = false;	return BehaveResult.Running;
					}
				}
				case BehaveResult.Failure: {
					Reset3(sender);
					return BehaveResult.Success;
				}
				default: {
					switch (Tick4(sender)) {
						case BehaveResult.Success: Reset4(sender); break;
						case BehaveResult.Failure: Reset4(sender); break;
					}
					init3 = false;
					return BehaveResult.Running;
				}
			}
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Reset4 sits before the idx4 and rst4 declarations it reads. C# fields may be used anywhere
	/// in the class body.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!rst4) { return; }
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}
	// SEQUENCE
	private int idx4 = 0;
	private bool rst4 = false;
	/// <summary>
	/// Unlike the root sequence, a successful child recurses straight into the next one within the
	/// same tick. Example: idx4 is 0 and Tick5 succeeds, so idx4 becomes 1 and Tick4 calls itself
	/// to run Tick6. If Tick6 also succeeds, idx4 reaches 2 and the sequence resets and succeeds in
	/// one call.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4) {
		 	case 0: result = Tick5(sender); break;
		 	case 1: result = Tick6(sender); break;
			// An index past the last child counts as finished, so the sequence resets and reports
			// Success.
			default: Reset4(sender); return BehaveResult.Success;
		}
		switch (result) {
			// After the increment, idx4 can only be 1 at this point, because 2 or more is handled
			// first. So the recursive branch for index 0 is the one taken.
			case BehaveResult.Success: idx4++; if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; } else if (idx4 - 1 == 0) { return Tick4(sender); } else if (idx4 - 1 == 1) { return Tick4(sender); } return BehaveResult.Running;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	// ACTION
	private bool rst5 = false, rst6 = false;
	private bool init5 = true, init6 = true;
	/// <summary>
	/// Action node for id 13. init5 stays false only while the action reports Running. A finished
	/// action resets itself, so its next run starts with an init call.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(13, init5, sender, string.Empty, 0f);sender.LastTickedAction = 13;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Calls ResetAgent for id 13 only if the action was ticked since its last reset.
	/// </summary>
	private void Reset5(Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f);
		rst5 = false;
	}
	/// <summary>
	/// Action node for id 10, the second child of the inner sequence. It follows the same init and
	/// reset pattern as Tick5.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(10, init6, sender, string.Empty, 0f);sender.LastTickedAction = 10;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		else if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Mirrors Reset5 for id 10.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent(10, sender, string.Empty, 0f);
		rst6 = false;
	}
	// SUBTREE
	private bool rst7 = false;
	/// <summary>
	/// Ticks ref7 with the sender's current agent and data. Those values are only set while the
	/// sender's own Tick is in progress.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		// The subtree's result passes straight through. Success or Failure also resets the
		// subtree, so its next tick starts fresh.
		BehaveResult result = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Only reset a subtree that was entered, so idle subtrees do no reset work.
	/// </summary>
	private void Reset7(Tree sender) {
		if (!rst7) { return; }
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}
	// SUBTREE
	private bool rst8 = false;
	/// <summary>
	/// Same as Tick7, but for ref8 under decorator node 2.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
			case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Mirrors Reset7 for ref8.
	/// </summary>
	private void Reset8(Tree sender) {
		if (!rst8) { return; }
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
}
#pragma warning restore 0109
