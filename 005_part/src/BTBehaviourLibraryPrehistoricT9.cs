/*
 * A behaviour tree for the Behave runtime that runs three steps in order, advancing at most one
 * step per tick. First it plays an animation with "Fly" and then seeks a target with 12. Next it
 * runs the nested BTDragonFly tree until it finishes. Last, decorator 27 guards a stop-flying
 * action. Each action or decorator id has three handler delegates (init, tick and reset), filled
 * by reflection on the agent or through the Set*Forward methods; an id with no handler goes to the
 * sender's ActiveAgent. Tick and Reset set the active agent and data only for the length of the
 * call.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT9 : Tree {
	
	/// <summary>
	/// Index of the node most recently entered through SetActiveComponent, or -1 before the first
	/// tick; it is not cleared when a tick ends.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action or decorator id only while TickAgent or ResetAgent runs; both set it back
	/// to -1 afterwards.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	
	/// <summary>
	/// Reset sets these three back to Unknown; the tree methods update the last-ticked pair after
	/// each agent call.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to the enum without a range check.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both setters also write lastTicked, so LastTicked holds whichever was assigned last; in
	/// Tick5 decorator 27 is assigned, then Tick6 assigns action 21, so LastTicked ends at 21.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; }  }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	
	public override string Name { get { return "FLYING/DragonChaseFly"; } }
	
	public override string ToString() {
		return Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 278; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true, and the setter discards the value it is given.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Only component 4, the node that ticks the nested tree, maps to a reference tree; entering
	/// any other node sets ActiveReferenceTree to null.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		case 4:
			activeReferenceTree = BTDragonFly;
			break;
		
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// A Reset arriving while tickActive is true only raises resetRequest; Tick carries out the
	/// reset after Tick0 returns.
	/// </summary>
	private bool tickActive = false, resetRequest = false;
	private float lastTickTime;
	
	private int lastTicked;
	private bool init = false;
	
	/// <summary>
	/// Delegates to the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT9(IAgent agent) : this(agent, true) {	}
	
	/// <summary>
	/// Core.Init runs before Init(agent); handler delegates are bound from the agent only when
	/// reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT9(IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true; // flag that the tree is active to prevent manual resetting
		
		activeAgent = agent;
		activeData = data;
		
		// Recorded at the start of every tick and exposed through LastTickTime.
		lastTickTime = Resources.Time;
		
		// Descends from the root sequence; the nodes read the agent and data back through the
		// sender's ActiveAgent and ActiveData.
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false; // flag that the tree no longer is active, allowing to be reset and entered again
		// The deferred reset gets the same agent, sender and data as this tick. Because tickActive
		// is already false, the reset runs at once.
		if (resetRequest) Reset(agent, sender, data); // reset if the request flag has been raised
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data) {
		// This returns early without clearing the last-ticked fields or the context; those are
		// cleared only when the deferred reset actually runs.
		if (tickActive) { resetRequest = true; return; } // actual reset is delayed till tick is done
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// The fields are cleared after Reset0, so the node resets inside it can still set them.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	#region Agent

	/// <summary>
	/// For every known id the call is resolved in a fixed order. First, on an init call, the init
	/// delegate is called, and if it returns Running, that is the result. Otherwise the tick
	/// delegate runs in the same call if it is set; if not, sender.ActiveAgent.Tick(sender) runs.
	/// For example, with init true and AIFWait returning Success, ATFWait still runs in that call
	/// and its result is returned.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		case 8: // core.enableBreathFire
			if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFEnableBreath != null) { result = ATFEnableBreath(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 9: // core.evadeTarget
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 11: // core.flyRandomDir
			if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFFlyRandomDir != null) { result = ATFFlyRandomDir(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 12: // core.flyRandomDirHorisontal
			if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFFlyRandomDirHorisontal != null) { result = ATFFlyRandomDirHorisontal(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 17: // core.seekTarget
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 20: // core.stop
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFStop != null) { result = ATFStop(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 19: // core.startanimation
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 21: // core.stopflying
			if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFStopFlying != null) { result = ATFStopFlying(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 22: // core.wait
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFWait != null) { result = ATFWait(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 2: // dragon.attack
			if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (ATFAttack != null) { result = ATFAttack(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 25: // duration decorator
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (DTFDuration != null) { result = DTFDuration(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 29: // if random decorator
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (DTFIfRandom != null) { result = DTFIfRandom(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;
		
		case 27: // if grounded decorator
			if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Running) result = BehaveResult.Running;
			else if (DTFIfGrounded != null) { result = DTFIfGrounded(sender); }
			else result = sender.ActiveAgent.Tick(sender);
			break;

		
		// The ids handled here are 2, 8, 9, 11, 12, 17, 19, 20, 21, 22, 25, 27 and 29; any other
		// id is logged and fails.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			result = BehaveResult.Failure;
			break;
		}
		
		// The parameters are exposed only while a handler or agent runs, so they are restored to
		// their defaults before returning.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// If a reset delegate is set, it handles the reset alone and the agent's Reset is skipped.
	/// That early return restores only activeID and leaves the string and float parameters as they
	/// were set.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		
		case 8: // core.enableBreathFire
			if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
			break;
		case 9: // core.evadeTarget
			if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
			break;
		
		case 11: // core.flyRandomDir
			if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; }
			break;
		
		case 12: // core.flyRandomDirHorisontal
			if (ARFFlyRandomDirHorisontal != null) { ARFFlyRandomDirHorisontal(sender); activeID = -1; return; }
			break;
		
		case 17: // core.seekTarget
			if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
			break;
		
		case 20: // core.stop
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
			break;
		
		case 19: // core.startanimation
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			break;
		
		case 21: // core.stopflying
			if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; }
			break;
		
		case 22: // core.wait
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
			break;
		
		case 2: // dragon.attack
			if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
			break;
		
		case 25: // duration decorator
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			break;
		
		case 29: // if random decorator
			if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
			break;
		
		case 27: // if grounded decorator
			if (DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; }
			break;

		}
		
		// Reached when an id has no reset delegate, or when the id is unknown; unknown ids are not
		// logged here, unlike in TickAgent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	#endregion
	
	#region Forwards
	
	/// <summary>
	/// Stores the delegate for a known id and returns true; any other id returns false and nothing
	/// changes. Passing null leaves that id with no init handler.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
		
		case 8: // core.enableBreathFire
			AIFEnableBreath = init;
			break;
		case 9: // core.evadeTarget
			AIFEvadeTarget = init;
			break;
		
		case 11: // core.flyRandomDir
			AIFFlyRandomDir = init;
			break;
		
		case 12: // core.flyRandomDirHorisontal
			AIFFlyRandomDirHorisontal = init;
			break;
		
		case 17: // core.seekTarget
			AIFSeekTarget = init;
			break;
		
		case 20: // core.stop
			AIFStop = init;
			break;
		
		case 19: // core.startanimation
			AIFStartAnimation = init;
			break;
		
		case 21: // core.stopflying
			AIFStopFlying = init;
			break;
		
		case 22: // core.wait
			AIFWait = init;
			break;
		
		case 2: // dragon.attack
			AIFAttack = init;
			break;
		
		case 25: // duration decorator
			DIFDuration = init;
			break;
		
		case 29: // if random decorator
			DIFIfRandom = init;
			break;
		
		case 27: // if grounded decorator
			DIFIfGrounded = init;
			break;

		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Works the same way as SetInitForward, but fills the tick delegates that TickAgent tries
	/// after the init check.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
		
		case 8: // core.enableBreathFire
			ATFEnableBreath = tick;
			break;
		case 9: // core.evadeTarget
			ATFEvadeTarget = tick;
			break;
		
		case 11: // core.flyRandomDir
			ATFFlyRandomDir = tick;
			break;
		
		case 12: // core.flyRandomDirHorisontal
			ATFFlyRandomDirHorisontal = tick;
			break;
		
		case 17: // core.seekTarget
			ATFSeekTarget = tick;
			break;
		
		case 20: // core.stop
			ATFStop = tick;
			break;
		
		case 19: // core.startanimation
			ATFStartAnimation = tick;
			break;
		
		case 21: // core.stopflying
			ATFStopFlying = tick;
			break;
		
		case 22: // core.wait
			ATFWait = tick;
			break;
		
		case 2: // dragon.attack
			ATFAttack = tick;
			break;
		
		case 25: // duration decorator
			DTFDuration = tick;
			break;
		
		case 29: // if random decorator
			DTFIfRandom = tick;
			break;
		
		case 27: // if grounded decorator
			DTFIfGrounded = tick;
			break;

		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Fills the reset delegates that ResetAgent uses in place of the agent's Reset; unknown ids
	/// return false.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
		
		case 8: // core.enableBreathFire
			ARFEnableBreath = reset;
			break;
		case 9: // core.evadeTarget
			ARFEvadeTarget = reset;
			break;
		
		case 11: // core.flyRandomDir
			ARFFlyRandomDir = reset;
			break;
		
		case 12: // core.flyRandomDirHorisontal
			ARFFlyRandomDirHorisontal = reset;
			break;
		
		case 17: // core.seekTarget
			ARFSeekTarget = reset;
			break;
		
		case 20: // core.stop
			ARFStop = reset;
			break;
		
		case 19: // core.startanimation
			ARFStartAnimation = reset;
			break;
		
		case 21: // core.stopflying
			ARFStopFlying = reset;
			break;
		
		case 22: // core.wait
			ARFWait = reset;
			break;
		
		case 2: // dragon.attack
			ARFAttack = reset;
			break;
		
		case 25: // duration decorator
			DRFDuration = reset;
			break;
		
		case 29: // if random decorator
			DRFIfRandom = reset;
			break;
		
		case 27: // if grounded decorator
			DRFIfGrounded = reset;
			break;

		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target is skipped. Otherwise the three-argument overload is given each of the 13 ids
	/// with its name string.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 17, "SeekTargetAction");
			ReflectForwards(target, 21, "StopFlyingAction");
			ReflectForwards(target, 25, "DurationDecorator");
			ReflectForwards(target, 29, "IfRandomDecorator");
			ReflectForwards(target, 27, "IfGroundedDecorator");
		}
	}
	
	/// <summary>
	/// Passes all 39 delegate fields by ref, with the target, to Resources.ClearDelegate, three
	/// fields for each of the 13 ids.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
	}
	
	#endregion
	
	#region Libraries
	
	/// <summary>
	/// Only runs Core.Init; unlike the agent constructors it neither calls Init nor reflects any
	/// handlers.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT9() {
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// The delegates come in triples. TickAgent uses the AIF/DIF fields as init handlers and the
	/// ATF/DTF fields as tick handlers. ResetAgent uses the ARF/DRF fields as reset handlers.
	/// </summary>
	TickForward AIFStop, ATFStop; ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation; ResetForward ARFStartAnimation;
	TickForward AIFWait, ATFWait; ResetForward ARFWait;
	TickForward AIFAttack, ATFAttack; ResetForward ARFAttack;
	TickForward AIFEnableBreath, ATFEnableBreath; ResetForward ARFEnableBreath;
	TickForward AIFFlyRandomDir, ATFFlyRandomDir; ResetForward ARFFlyRandomDir;
	TickForward AIFEvadeTarget, ATFEvadeTarget; ResetForward ARFEvadeTarget;
	TickForward AIFFlyRandomDirHorisontal, ATFFlyRandomDirHorisontal; ResetForward ARFFlyRandomDirHorisontal;
	TickForward AIFSeekTarget, ATFSeekTarget; ResetForward ARFSeekTarget;
	TickForward AIFStopFlying, ATFStopFlying; ResetForward ARFStopFlying;
	TickForward DIFDuration, DTFDuration; ResetForward DRFDuration;
	TickForward DIFIfRandom, DTFIfRandom; ResetForward DRFIfRandom;
	TickForward DIFIfGrounded, DTFIfGrounded; ResetForward DRFIfGrounded;
	
	#endregion
	
	#region Trees
	
	/// <summary>
	/// idx0 and idx1 hold the child index of the two sequences. Each rst flag is raised when its
	/// node is ticked, so its Reset method does work only after the node has been entered.
	/// </summary>
	int idx0; bool rst0;
	int idx1; bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	bool rst6;
	/// <summary>
	/// A true init flag makes the next TickAgent call for that node pass init=true. The flag stays
	/// false while the node keeps returning Running.
	/// </summary>
	bool init2 = true, init3 = true;
	/// <summary>
	/// Created with its parameterless constructor, so this nested tree is ticked and reset through
	/// the sender rather than an agent of its own.
	/// </summary>
	BTBehaviourLibraryPrehistoricT6 BTDragonFly = new BTBehaviourLibraryPrehistoricT6();
	bool init5 = true, init6 = true;

	
	#endregion
	
	#region Tree Methods
	
	/// <summary>
	/// A sequence of Tick1, Tick4 and Tick5 that ticks one child per call. For example, with idx0
	/// at 0 and Tick1 succeeding, idx0 becomes 1 and Running is returned; the next tick goes
	/// straight to Tick4. When the third child succeeds, everything is reset and Success is
	/// returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true; SetActiveComponent(0);
		BehaveResult result;
		switch (idx0) {
		case 0: result = Tick1(sender); break;
		case 1: result = Tick4(sender); break;
		case 2: result = Tick5(sender); break;
		// An out-of-range index counts as a finished sequence.
		default: Reset0(sender); return BehaveResult.Success;
		}
		switch (result) {
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 3) { Reset0(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		// Any failing child fails the whole sequence and rewinds it to the first child.
		case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the children before clearing rst0; their own rst flags keep this from reaching nodes
	/// that were never entered.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) return; idx0 = 0; 
		Reset1(sender); Reset4(sender); Reset5(sender); 
		rst0 = false;
	}
	
	/// <summary>
	/// A two-step sequence of Tick2 then Tick3 with the same advance rules as Tick0. Its Success
	/// moves the root sequence on to the nested tree.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true; SetActiveComponent(1);
		BehaveResult result;
		switch (idx1) {
		case 0: result = Tick2(sender); break;
		case 1: result = Tick3(sender); break;
		default: Reset1(sender); return BehaveResult.Success;
		}
		switch (result) {
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	private void Reset1(Tree sender) {
		if (!rst1) return; idx1 = 0; 
		Reset2(sender); Reset3(sender); 
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender) {
		rst2 = true; SetActiveComponent(2);
		// Action 19 gets the string "Fly" and float 0; LastTickedAction is written after the agent
		// call returns.
		BehaveResult result = sender.TickAgent(19, init2, sender, "Fly", 0);  sender.LastTickedAction = 19;
		// Only a Running result keeps the next call from being an init call.
		init2 = result==BehaveResult.Running?false:true;
		if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender) { 
		if (!rst2) return;
		// Reset is sent to the agent with the same id and parameters used when ticking.
		init2 = true; sender.ResetAgent(19, sender, "Fly", 0);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender) {
		rst3 = true; SetActiveComponent(3);
		// Action 17 gets an empty string and float 12, and Reset3 repeats those values.
		BehaveResult result = sender.TickAgent(17, init3, sender, string.Empty, 12);  sender.LastTickedAction = 17;
		init3 = result==BehaveResult.Running?false:true;
		if (result == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset3(Tree sender) { 
		if (!rst3) return;
		init3 = true; sender.ResetAgent(17, sender, string.Empty, 12);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender) {
		rst4 = true; SetActiveComponent(4);
		// Ticks the nested tree with whatever agent and data the sender currently exposes. Running
		// passes straight through; Success or Failure resets the nested tree first.
		BehaveResult result = BTDragonFly.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender) {
		if (!rst4) return;
		BTDragonFly.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	
	/// <summary>
	/// Decorator 27 is ticked first, and its result decides what happens to the child Tick6.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true; SetActiveComponent(5);
		BehaveResult init = sender.TickAgent(27, init5, sender, string.Empty, 0);  sender.LastTickedDecorator = 27;
		switch (init) {
		// On Success the child's finished result becomes this node's result. If the child is still
		// running, the decorator's next call is no longer an init call.
		case BehaveResult.Success:
			
			switch (Tick6(sender)) {
			case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			}
			init5 = false; return BehaveResult.Running;
		// A failing decorator skips the child but returns Success, so the root sequence still
		// completes normally.
		case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
		// While the decorator is Running, the child is still ticked, but a finished child is only
		// reset, not reported. The node stays Running until the decorator itself succeeds or
		// fails.
		default:	
			
			switch (Tick6(sender)) {
			case BehaveResult.Success: Reset6(sender); break;
			case BehaveResult.Failure: Reset6(sender); break;
			}
			init5 = false; return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator's agent state first, then the guarded child.
	/// </summary>
	private void Reset5(Tree sender) { 
		if (!rst5) return;
		init5 = true; sender.ResetAgent(27, sender, string.Empty, 0);
		Reset6(sender);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender) {
		rst6 = true; SetActiveComponent(6);
		// Action 21 with an empty string and float 0 is the only child of decorator 27.
		BehaveResult result = sender.TickAgent(21, init6, sender, string.Empty, 0);  sender.LastTickedAction = 21;
		init6 = result==BehaveResult.Running?false:true;
		if (result == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender) { 
		if (!rst6) return;
		init6 = true; sender.ResetAgent(21, sender, string.Empty, 0);
		rst6 = false;
	}
	
	#endregion
}
