/// <summary>
/// Runs one fixed behaviour tree for an agent: Tick walks nested sequence and decorator nodes
/// (Tick0 to Tick14), where each decorator asks the sender tree's TickAgent for a verdict and five
/// leaf nodes run separately held subtree instances. TickAgent and ResetAgent turn a library id
/// into a call on a bound forward delegate, and fall back to the agent's own Tick or Reset when
/// none is bound. Progress is kept in fields between calls: sequence indices (idxN), first-tick
/// flags (initN) and touched flags (rstN), which limit resets to branches that were actually
/// ticked. A Reset requested in the middle of a tick is deferred until Tick finishes.
/// </summary>
public class BTBehaviourLibraryEpicT7 : Behave.Runtime.Tree {
	/// <summary>
	/// Component index of the node most recently entered. Only SetActiveComponent writes it, and it
	/// stays -1 until the first node is ticked.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Library id of the action or decorator currently inside TickAgent or ResetAgent. It is set on
	/// entry and put back to -1 on the way out, so it is meaningful only while a forward delegate
	/// or the agent runs.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Parameters of the current TickAgent or ResetAgent call. Forward delegates read them through
	/// ActiveStringParameter and ActiveFloatParameter, and they are cleared to empty and 0
	/// afterwards.
	/// </summary>
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter = 0f;
	/// <summary>
	/// Context reported by ActiveContext. It is set from outside through the setter and returned to
	/// Unknown by Reset.
	/// </summary>
	private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	/// <summary>
	/// Last action and last decorator reported to the tree. Their setters also copy the id into
	/// lastTicked, so LastTicked holds whichever of the two was set most recently.
	/// </summary>
	private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	/// <summary>
	/// Agent and data are held only for the span of a Tick or Reset call and are nulled afterwards.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;

	private object activeData;

	/// <summary>
	/// Subtree of the current component, chosen in SetActiveComponent. It is null when the current
	/// component is not one of the five reference nodes.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree = null;

	/// <summary>
	/// Time stamp taken from Behave.Runtime.Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime = 0f;

	private int lastTicked = -1;
	/// <summary>
	/// True while Tick is on the stack. If Reset is called while it is set, Reset only raises
	/// resetRequest, so node state is not torn down under the running traversal.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Backs the Plugged property. The debugger break in each TickN clears the sender's Plugged
	/// flag to pause the tree.
	/// </summary>
	private bool m_Plugged = true;
	/// <summary>
	/// Last init flag passed into TickAgent, exposed as TickInit so a forward delegate can tell a
	/// first tick from a continuing one.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// initN stays true until the decorator at component N sees its child return Running, and
	/// ResetN sets it back. As a result, TickAgent gets init=true only on the first tick after a
	/// reset.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	/// <summary>
	/// Reference subtrees owned by this tree, each ticked and reset by the matching TickN and
	/// ResetN. ref6 and ref13 are distinct instances of the same type, so each keeps its own
	/// progress.
	/// </summary>
	private BTBehaviourLibraryEpicT11 ref6 = new BTBehaviourLibraryEpicT11();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryEpicT8 ref10 = new BTBehaviourLibraryEpicT8();
	private bool init11 = true;
	private BTBehaviourLibraryEpicT10 ref12 = new BTBehaviourLibraryEpicT10();
	private BTBehaviourLibraryEpicT11 ref13 = new BTBehaviourLibraryEpicT11();
	private BTBehaviourLibraryEpicT9 ref14 = new BTBehaviourLibraryEpicT9();
	/// <summary>
	/// Set only by the agent constructor after it registers with the debugger. SetActiveComponent
	/// sends debugger updates only when this is true.
	/// </summary>
	private bool m_DidRegisterDebug = false;
	/// <summary>
	/// Three delegates per library entry: the AIF/DIF init forward, the ATF/DTF tick forward and
	/// the ARF/DRF reset forward. They start null, are filled by SetInitForward, SetTickForward,
	/// SetResetForward or ReflectForwards, and are cleared by ResetForwards.
	/// </summary>
	Behave.Runtime.TickForward AIFStartAnimation = null;
	Behave.Runtime.TickForward ATFStartAnimation = null;
	Behave.Runtime.ResetForward ARFStartAnimation = null;
	Behave.Runtime.TickForward AIFStop = null;
	Behave.Runtime.TickForward ATFStop = null;
	Behave.Runtime.ResetForward ARFStop = null;
	Behave.Runtime.TickForward AIFWait = null;
	Behave.Runtime.TickForward ATFWait = null;
	Behave.Runtime.ResetForward ARFWait = null;
	Behave.Runtime.TickForward AIFWalkRandomDir = null;
	Behave.Runtime.TickForward ATFWalkRandomDir = null;
	Behave.Runtime.ResetForward ARFWalkRandomDir = null;
	Behave.Runtime.TickForward AIFAttack = null;
	Behave.Runtime.TickForward ATFAttack = null;
	Behave.Runtime.ResetForward ARFAttack = null;
	Behave.Runtime.TickForward AIFSeekTarget = null;
	Behave.Runtime.TickForward ATFSeekTarget = null;
	Behave.Runtime.ResetForward ARFSeekTarget = null;
	Behave.Runtime.TickForward AIFEvadeTarget = null;
	Behave.Runtime.TickForward ATFEvadeTarget = null;
	Behave.Runtime.ResetForward ARFEvadeTarget = null;
	Behave.Runtime.TickForward AIFDieEffect = null;
	Behave.Runtime.TickForward ATFDieEffect = null;
	Behave.Runtime.ResetForward ARFDieEffect = null;
	Behave.Runtime.TickForward AIFNotifyDeath = null;
	Behave.Runtime.TickForward ATFNotifyDeath = null;
	Behave.Runtime.ResetForward ARFNotifyDeath = null;
	Behave.Runtime.TickForward AIFAdjustExperience = null;
	Behave.Runtime.TickForward ATFAdjustExperience = null;
	Behave.Runtime.ResetForward ARFAdjustExperience = null;
	Behave.Runtime.TickForward AIFDestroy = null;
	Behave.Runtime.TickForward ATFDestroy = null;
	Behave.Runtime.ResetForward ARFDestroy = null;
	Behave.Runtime.TickForward DIFDuration = null;
	Behave.Runtime.TickForward DTFDuration = null;
	Behave.Runtime.ResetForward DRFDuration = null;
	Behave.Runtime.TickForward DIFWhileAlive = null;
	Behave.Runtime.TickForward DTFWhileAlive = null;
	Behave.Runtime.ResetForward DRFWhileAlive = null;
	Behave.Runtime.TickForward DIFWhileNotCreative = null;
	Behave.Runtime.TickForward DTFWhileNotCreative = null;
	Behave.Runtime.ResetForward DRFWhileNotCreative = null;
	Behave.Runtime.TickForward DIFWhileTargetNotInRange = null;
	Behave.Runtime.TickForward DTFWhileTargetNotInRange = null;
	Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
	Behave.Runtime.TickForward DIFWhileTargetInRange = null;
	Behave.Runtime.TickForward DTFWhileTargetInRange = null;
	Behave.Runtime.ResetForward DRFWhileTargetInRange = null;
	Behave.Runtime.TickForward DIFWhileHealth = null;
	Behave.Runtime.TickForward DTFWhileHealth = null;
	Behave.Runtime.ResetForward DRFWhileHealth = null;
	Behave.Runtime.TickForward DIFWhileNotHealth = null;
	Behave.Runtime.TickForward DTFWhileNotHealth = null;
	Behave.Runtime.ResetForward DRFWhileNotHealth = null;
	/// <summary>
	/// Sequence state. idxN is the child index at which the sequence at component N resumes. rstN
	/// marks that component N was ticked since its last reset, so ResetN can skip untouched
	/// branches and never calls ResetAgent or a subtree Reset for nodes that did not run.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool rst1 = false;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private int idx4 = 0;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private int idx8 = 0;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;
	/// <summary>
	/// Parameterless constructor: it only initialises the runtime. It does not call Init or
	/// register with the debugger, so m_DidRegisterDebug stays false and SetActiveComponent sends
	/// no debugger updates.
	/// </summary>
	internal BTBehaviourLibraryEpicT7() {
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryEpic.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int into ContextType without a range check, and the getter casts it
	/// back.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryEpic.ContextType)value; } }
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "EPIC/BarlogBehaviour"; } }

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 509; } }
	/// <summary>
	/// Agent constructor. It registers with the debugger first so that later SetActiveComponent
	/// calls can send updates, then runs Init for the agent. It binds forward delegates from the
	/// agent through ReflectForwards only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryEpicT7(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		Behave.Debugger.Debugging.Register(this, agent);
		this.m_DidRegisterDebug = true;
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryEpicT7(Behave.Runtime.IAgent agent) : this(agent,true) {
	}

	/// <summary>
	/// Unregisters from the debugger when the instance is finalised, whichever constructor created
	/// it.
	/// </summary>
	~BTBehaviourLibraryEpicT7() {
		Behave.Debugger.Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }
	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(7,this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }
	/// <summary>
	/// Records which component is being ticked. For components 6, 10, 12, 13 and 14 it points
	/// activeReferenceTree at the subtree that node runs, and any other id clears it. Example:
	/// Tick10 calls SetActiveComponent(10), so activeReferenceTree becomes ref10.
	/// </summary>
	private void SetActiveComponent(int id) {
		this.activeComponent = id;
		switch (id) {
			case 6: {
				activeReferenceTree = ref6;
				break;
			}
			case 10: {
				activeReferenceTree = ref10;
				break;
			}
			case 12: {
				activeReferenceTree = ref12;
				break;
			}
			case 13: {
				activeReferenceTree = ref13;
				break;
			}
			case 14: {
				activeReferenceTree = ref14;
				break;
			}
			default: {
				activeReferenceTree = null;
				break;
			}
		}
		// The check runs on every activation of a reference component, and a subtree whose ID is 0
		// is registered with the debugger as a reference tree.
		if (activeReferenceTree != null && activeReferenceTree.ID == 0) {
			Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
		}
		if (this.m_DidRegisterDebug) {
			Behave.Debugger.Debugging.Update(this);
		}
	}

	/// <summary>
	/// Entry point for one evaluation. It publishes agent and data for the duration of the call,
	/// stamps the time, runs the root sequence through Tick0 and then clears the published state.
	/// The result of the tick is returned even when a deferred reset runs afterwards.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Order matters here: tickActive must already be false, or Reset would just set
		// resetRequest again and return without resetting.
		if (resetRequest) {
			Reset(agent,sender,data);
		}
		return result;
	}

	/// <summary>
	/// Resets all node state from the root through Reset0, which descends only into branches whose
	/// rst flag is set. It then clears the last-ticked action, the last-ticked decorator and the
	/// context. When called during Tick, it only records the request, and Tick performs the reset
	/// afterwards with the same agent, sender and data.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (this.tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		this.lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator by library id, storing the parameters first so the
	/// forward can read them through ActiveID, ActiveStringParameter, ActiveFloatParameter and
	/// TickInit. If init is true and a bound init forward returns Running, the result is Running.
	/// Otherwise a bound tick forward decides, and without one the sender's ActiveAgent.Tick
	/// decides. An init forward that returns Success or Failure therefore falls through to the tick
	/// step in the same call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id) {
			// Example for id 13 with init true, no init forward and a tick forward returning
			// Success: the result is Success. Had an init forward returned Running, the tick
			// forward would not have been called on this tick.
			case 13: {
				if (init && this.AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 15: {
				if (init && this.AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFStop != null) { result = ATFStop(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 16: {
				if (init && this.AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFWait != null) { result = ATFWait(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 17: {
				if (init && this.AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 2: {
				if (init && this.AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFAttack != null) { result = ATFAttack(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 10: {
				if (init && this.AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 6: {
				if (init && this.AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 4: {
				if (init && this.AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFDieEffect != null) { result = ATFDieEffect(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 9: {
				if (init && this.AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 1: {
				if (init && this.AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 3: {
				if (init && this.AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (ATFDestroy != null) { result = ATFDestroy(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 19: {
				if (init && this.DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFDuration != null) { result = DTFDuration(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 21: {
				if (init && this.DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 23: {
				if (init && this.DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 26: {
				if (init && this.DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 25: {
				if (init && this.DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 22: {
				if (init && this.DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			case 24: {
				if (init && this.DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; } else if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); } else { result = sender.ActiveAgent.Tick(sender); }
				break;
			}
			// An id outside the eighteen cases handled above is logged as an error and fails.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// The per-call parameters are cleared before the override check, so they are visible only
		// while a forward or the agent runs.
		activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		// Only for ids the library classes as actions, a debugger override registered on the
		// sender under the action's enum name replaces whatever the forward or agent returned.
		// Decorator results are never overridden here.
		if (BLBehaviourLibraryEpic.IsAction(id)) {
			string ActionName = ((BLBehaviourLibraryEpic.ActionType)(id)).ToString();
			if (Behave.Debugger.Debugging.HasOverride(sender, ActionName)) {
				result = Behave.Debugger.Debugging.GetOverride(sender, ActionName);
			}
		}
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by id. A bound reset forward takes over completely: it is
	/// called, activeID is cleared and the method returns at once.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id) {
			case 13: {
				if (this.ARFStartAnimation != null) { ARFStartAnimation(sender); this.activeID = -1; return; }
				break;
			}
			case 15: {
				if (this.ARFStop != null) { ARFStop(sender); this.activeID = -1; return; }
				break;
			}
			case 16: {
				if (this.ARFWait != null) { ARFWait(sender); this.activeID = -1; return; }
				break;
			}
			case 17: {
				if (this.ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); this.activeID = -1; return; }
				break;
			}
			case 2: {
				if (this.ARFAttack != null) { ARFAttack(sender); this.activeID = -1; return; }
				break;
			}
			case 10: {
				if (this.ARFSeekTarget != null) { ARFSeekTarget(sender); this.activeID = -1; return; }
				break;
			}
			case 6: {
				if (this.ARFEvadeTarget != null) { ARFEvadeTarget(sender); this.activeID = -1; return; }
				break;
			}
			case 4: {
				if (this.ARFDieEffect != null) { ARFDieEffect(sender); this.activeID = -1; return; }
				break;
			}
			case 9: {
				if (this.ARFNotifyDeath != null) { ARFNotifyDeath(sender); this.activeID = -1; return; }
				break;
			}
			case 1: {
				if (this.ARFAdjustExperience != null) { ARFAdjustExperience(sender); this.activeID = -1; return; }
				break;
			}
			case 3: {
				if (this.ARFDestroy != null) { ARFDestroy(sender); this.activeID = -1; return; }
				break;
			}
			case 19: {
				if (this.DRFDuration != null) { DRFDuration(sender); this.activeID = -1; return; }
				break;
			}
			case 21: {
				if (this.DRFWhileAlive != null) { DRFWhileAlive(sender); this.activeID = -1; return; }
				break;
			}
			case 23: {
				if (this.DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); this.activeID = -1; return; }
				break;
			}
			case 26: {
				if (this.DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); this.activeID = -1; return; }
				break;
			}
			case 25: {
				if (this.DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); this.activeID = -1; return; }
				break;
			}
			case 22: {
				if (this.DRFWhileHealth != null) { DRFWhileHealth(sender); this.activeID = -1; return; }
				break;
			}
			case 24: {
				if (this.DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); this.activeID = -1; return; }
				break;
			}
		}
		// Fallback used when no reset forward is bound, and also reached for ids not listed above,
		// which are not logged here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}

	/// <summary>
	/// Binds or replaces the init forward for one library id, and passing null unbinds it. It
	/// returns false only for an id outside the eighteen this tree dispatches, in which case no
	/// delegate changes.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
			case 13: {
				this.AIFStartAnimation = init;
				break;
			}
			case 15: {
				this.AIFStop = init;
				break;
			}
			case 16: {
				this.AIFWait = init;
				break;
			}
			case 17: {
				this.AIFWalkRandomDir = init;
				break;
			}
			case 2: {
				this.AIFAttack = init;
				break;
			}
			case 10: {
				this.AIFSeekTarget = init;
				break;
			}
			case 6: {
				this.AIFEvadeTarget = init;
				break;
			}
			case 4: {
				this.AIFDieEffect = init;
				break;
			}
			case 9: {
				this.AIFNotifyDeath = init;
				break;
			}
			case 1: {
				this.AIFAdjustExperience = init;
				break;
			}
			case 3: {
				this.AIFDestroy = init;
				break;
			}
			case 19: {
				this.DIFDuration = init;
				break;
			}
			case 21: {
				this.DIFWhileAlive = init;
				break;
			}
			case 23: {
				this.DIFWhileNotCreative = init;
				break;
			}
			case 26: {
				this.DIFWhileTargetNotInRange = init;
				break;
			}
			case 25: {
				this.DIFWhileTargetInRange = init;
				break;
			}
			case 22: {
				this.DIFWhileHealth = init;
				break;
			}
			case 24: {
				this.DIFWhileNotHealth = init;
				break;
			}
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id-to-field mapping as SetInitForward, applied to the tick forwards. These are
	/// consulted in TickAgent whenever the init forward is absent or does not return Running.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
			case 13: {
				this.ATFStartAnimation = tick;
				break;
			}
			case 15: {
				this.ATFStop = tick;
				break;
			}
			case 16: {
				this.ATFWait = tick;
				break;
			}
			case 17: {
				this.ATFWalkRandomDir = tick;
				break;
			}
			case 2: {
				this.ATFAttack = tick;
				break;
			}
			case 10: {
				this.ATFSeekTarget = tick;
				break;
			}
			case 6: {
				this.ATFEvadeTarget = tick;
				break;
			}
			case 4: {
				this.ATFDieEffect = tick;
				break;
			}
			case 9: {
				this.ATFNotifyDeath = tick;
				break;
			}
			case 1: {
				this.ATFAdjustExperience = tick;
				break;
			}
			case 3: {
				this.ATFDestroy = tick;
				break;
			}
			case 19: {
				this.DTFDuration = tick;
				break;
			}
			case 21: {
				this.DTFWhileAlive = tick;
				break;
			}
			case 23: {
				this.DTFWhileNotCreative = tick;
				break;
			}
			case 26: {
				this.DTFWhileTargetNotInRange = tick;
				break;
			}
			case 25: {
				this.DTFWhileTargetInRange = tick;
				break;
			}
			case 22: {
				this.DTFWhileHealth = tick;
				break;
			}
			case 24: {
				this.DTFWhileNotHealth = tick;
				break;
			}
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id-to-field mapping for the reset forwards used by ResetAgent. It returns false for an
	/// unknown id.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
			case 13: {
				this.ARFStartAnimation = reset;
				break;
			}
			case 15: {
				this.ARFStop = reset;
				break;
			}
			case 16: {
				this.ARFWait = reset;
				break;
			}
			case 17: {
				this.ARFWalkRandomDir = reset;
				break;
			}
			case 2: {
				this.ARFAttack = reset;
				break;
			}
			case 10: {
				this.ARFSeekTarget = reset;
				break;
			}
			case 6: {
				this.ARFEvadeTarget = reset;
				break;
			}
			case 4: {
				this.ARFDieEffect = reset;
				break;
			}
			case 9: {
				this.ARFNotifyDeath = reset;
				break;
			}
			case 1: {
				this.ARFAdjustExperience = reset;
				break;
			}
			case 3: {
				this.ARFDestroy = reset;
				break;
			}
			case 19: {
				this.DRFDuration = reset;
				break;
			}
			case 21: {
				this.DRFWhileAlive = reset;
				break;
			}
			case 23: {
				this.DRFWhileNotCreative = reset;
				break;
			}
			case 26: {
				this.DRFWhileTargetNotInRange = reset;
				break;
			}
			case 25: {
				this.DRFWhileTargetInRange = reset;
				break;
			}
			case 22: {
				this.DRFWhileHealth = reset;
				break;
			}
			case 24: {
				this.DRFWhileNotHealth = reset;
				break;
			}
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing for a null target. Otherwise it passes each library id, with the name for that
	/// entry, to the base ReflectForwards. The ids here must match those used in TickAgent and the
	/// Set...Forward methods, or a bound forward would land on the wrong node.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		base.ReflectForwards(target, 13, "StartAnimationAction");
		base.ReflectForwards(target, 15, "StopAction");
		base.ReflectForwards(target, 16, "WaitAction");
		base.ReflectForwards(target, 17, "WalkRandomDirAction");
		base.ReflectForwards(target, 2, "AttackAction");
		base.ReflectForwards(target, 10, "SeekTargetAction");
		base.ReflectForwards(target, 6, "EvadeTargetAction");
		base.ReflectForwards(target, 4, "DieEffectAction");
		base.ReflectForwards(target, 9, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 3, "DestroyAction");
		base.ReflectForwards(target, 19, "DurationDecorator");
		base.ReflectForwards(target, 21, "WhileAliveDecorator");
		base.ReflectForwards(target, 23, "WhileNotCreativeDecorator");
		base.ReflectForwards(target, 26, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, 25, "WhileTargetInRangeDecorator");
		base.ReflectForwards(target, 22, "WhileHealthDecorator");
		base.ReflectForwards(target, 24, "WhileNotHealthDecorator");
	}

	/// <summary>
	/// Calls Resources.ClearDelegate on all 54 forward fields with the given target. Passing each
	/// field by reference lets ClearDelegate assign the field itself. Any new forward field needs a
	/// line here as well as a case in the three Set...Forward methods.
	/// </summary>
	public override void ResetForwards(object target) {
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience,target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth,target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth,target);
	}

	/// <summary>
	/// Root sequence. Child 0 is the decorator chain under Tick1, and child 1 is subtree ref14
	/// under Tick14. idx0 survives between calls, so a Running child is resumed on the next tick
	/// rather than restarted, and any Failure resets the sequence and fails at once.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		// Debugger break: if the sender is plugged, it is unplugged and Running is returned to
		// pause here. If it was already unplugged, evaluation continues past the break point.
		if (Behave.Debugger.Debugging.ShouldBreak(this,0)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result;
		switch (idx0) {
			case 0: { result = Tick1(sender); break; }
			case 1: { result = Tick14(sender); break; }
			// An index past the last child means the sequence has already completed. It is reset
			// and reports Success.
			default: { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				idx0 = idx0 + 1;
				// Example: idx0 was 0 and Tick1 succeeds, so idx0 becomes 1. That is below 2, and
				// 1 - 1 is 0, so Running is returned and Tick14 is ticked on the next call.
				if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
				else { if (idx0 - 1 == 1) { return Tick0(sender); } else { return Behave.Runtime.BehaveResult.Running; } }
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Acts only if the root was ticked since the last reset. It rewinds idx0 and resets both
	/// children, each of which again checks its own rst flag.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node for library id 21 around the sequence Tick2, with the verdict coming from the
	/// sender's TickAgent. Success ticks the child and passes a finished result up. Failure resets
	/// the branch and reports Success to the parent, so the root sequence moves on. Any other
	/// verdict ticks the child but returns Running even if the child finished, resetting only the
	/// child so it starts over on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		if (Behave.Debugger.Debugging.ShouldBreak(this,1)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = sender.TickAgent(21,init1,sender,string.Empty,0f); sender.LastTickedDecorator = 21;
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				switch (Tick2(sender)) {
					case Behave.Runtime.BehaveResult.Success: {
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure: {
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default: {
						// The child is still running, so later ticks call the decorator with init
						// false until Reset1 restores it.
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default: {
				switch (Tick2(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: {
						Reset2(sender);
						break;
					}
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Skipped if component 1 was never ticked. Otherwise it resets the decorator through the
	/// sender's ResetAgent with the same id and parameters used when ticking, restores init1 and
	/// resets the child sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent(21,sender,string.Empty,0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence of the decorator chain under Tick3 followed by subtree ref13. After the first child
	/// succeeds, it returns Running and resumes at idx2 = 1 on the next call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if (Behave.Debugger.Debugging.ShouldBreak(this,2)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result;
		switch (idx2) {
			case 0: { result = Tick3(sender); break; }
			case 1: { result = Tick13(sender); break; }
			default: { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				idx2 = idx2 + 1;
				if (idx2 >= 2) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
				else { return Behave.Runtime.BehaveResult.Running; }
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	private void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) { return; }
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator for library id 23 wrapping the sequence Tick4, following the same rules as Tick1:
	/// a decorator Failure becomes Success upward, and any other non-Success verdict keeps
	/// restarting a finished child while reporting Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		if (Behave.Debugger.Debugging.ShouldBreak(this,3)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = sender.TickAgent(23,init3,sender,string.Empty,0f); sender.LastTickedDecorator = 23;
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				switch (Tick4(sender)) {
					case Behave.Runtime.BehaveResult.Success: {
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure: {
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default: {
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default: {
				switch (Tick4(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: {
						Reset4(sender);
						break;
					}
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 23 through the sender and restores init3 before descending into Reset4.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(23,sender,string.Empty,0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of decorator 26 (Tick5) then decorator 25 (Tick7). Both must succeed, in that order
	/// and on separate calls, for it to succeed.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		if (Behave.Debugger.Debugging.ShouldBreak(this,4)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result;
		switch (idx4) {
			case 0: { result = Tick5(sender); break; }
			case 1: { result = Tick7(sender); break; }
			default: { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				idx4 = idx4 + 1;
				if (idx4 >= 2) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
				else { return Behave.Runtime.BehaveResult.Running; }
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	private void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) { return; }
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator for library id 26 wrapping subtree ref6. Float parameter 15 is passed to TickAgent
	/// here, and Reset5 passes the same value to ResetAgent.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		if (Behave.Debugger.Debugging.ShouldBreak(this,5)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = sender.TickAgent(26,init5,sender,string.Empty,15f); sender.LastTickedDecorator = 26;
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				switch (Tick6(sender)) {
					case Behave.Runtime.BehaveResult.Success: {
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure: {
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default: {
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			// Decorator 26 failing skips ref6 and counts as Success, so the sequence in Tick4
			// advances to decorator 25 on its next call.
			case Behave.Runtime.BehaveResult.Failure: {
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default: {
				switch (Tick6(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: {
						Reset6(sender);
						break;
					}
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	private void Reset5(Behave.Runtime.Tree sender) {
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(26,sender,string.Empty,15f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Leaf that runs subtree ref6 with the sender's current agent and data rather than this tree's
	/// own fields. A finished subtree is reset immediately so the next entry starts fresh, and a
	/// running one keeps its state to resume on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		if (Behave.Debugger.Debugging.ShouldBreak(this,6)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = this.ref6.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Resets ref6 only if Tick6 ran since the last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender) {
		if (!rst6) { return; }
		this.ref6.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator for library id 25 around the sequence Tick8, also ticked and reset with float
	/// parameter 15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		if (Behave.Debugger.Debugging.ShouldBreak(this,7)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = sender.TickAgent(25,init7,sender,string.Empty,15f); sender.LastTickedDecorator = 25;
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				switch (Tick8(sender)) {
					case Behave.Runtime.BehaveResult.Success: {
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure: {
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default: {
						init7 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default: {
				switch (Tick8(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: {
						Reset8(sender);
						break;
					}
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	private void Reset7(Behave.Runtime.Tree sender) {
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent(25,sender,string.Empty,15f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Sequence of decorator 22 (Tick9) and decorator 24 (Tick11). A Failure from either branch
	/// fails this sequence and, through Tick7, the decorator chain above it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		if (Behave.Debugger.Debugging.ShouldBreak(this,8)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result;
		switch (idx8) {
			case 0: { result = Tick9(sender); break; }
			case 1: { result = Tick11(sender); break; }
			default: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
		}
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				idx8 = idx8 + 1;
				if (idx8 >= 2) { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
				else { return Behave.Runtime.BehaveResult.Running; }
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	private void Reset8(Behave.Runtime.Tree sender) {
		if (!rst8) { return; }
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// Decorator for library id 22 with float parameter 0.2 around subtree ref10. A decorator
	/// Failure skips ref10 and counts as Success for Tick8, which then moves on to Tick11 on its
	/// next call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		if (Behave.Debugger.Debugging.ShouldBreak(this,9)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = sender.TickAgent(22,init9,sender,string.Empty,0.2f); sender.LastTickedDecorator = 22;
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				switch (Tick10(sender)) {
					case Behave.Runtime.BehaveResult.Success: {
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure: {
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default: {
						init9 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default: {
				switch (Tick10(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: {
						Reset10(sender);
						break;
					}
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Restores init9 and resets decorator 22 with the same 0.2 parameter before resetting ref10.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender) {
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent(22,sender,string.Empty,0.2f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Leaf for subtree ref10, with the same finish-then-reset behaviour as Tick6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		if (Behave.Debugger.Debugging.ShouldBreak(this,10)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = this.ref10.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	private void Reset10(Behave.Runtime.Tree sender) {
		if (!rst10) { return; }
		this.ref10.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst10 = false;
	}

	/// <summary>
	/// Decorator for library id 24 with float parameter 0.2 around subtree ref12. The same value is
	/// passed again in Reset11.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		if (Behave.Debugger.Debugging.ShouldBreak(this,11)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = sender.TickAgent(24,init11,sender,string.Empty,0.2f); sender.LastTickedDecorator = 24;
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				switch (Tick12(sender)) {
					case Behave.Runtime.BehaveResult.Success: {
						Reset11(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure: {
						Reset11(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default: {
						init11 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default: {
				switch (Tick12(sender)) {
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: {
						Reset12(sender);
						break;
					}
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	private void Reset11(Behave.Runtime.Tree sender) {
		if (!rst11) { return; }
		init11 = true;
		sender.ResetAgent(24,sender,string.Empty,0.2f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Leaf for subtree ref12. Its Success is the last step that can complete the sequence in
	/// Tick8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		if (Behave.Debugger.Debugging.ShouldBreak(this,12)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = this.ref12.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	private void Reset12(Behave.Runtime.Tree sender) {
		if (!rst12) { return; }
		this.ref12.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Second child of the sequence in Tick2: subtree ref13, ticked only after the decorator chain
	/// under Tick3 has succeeded on an earlier call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		if (Behave.Debugger.Debugging.ShouldBreak(this,13)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = this.ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	private void Reset13(Behave.Runtime.Tree sender) {
		if (!rst13) { return; }
		this.ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Second child of the root sequence: subtree ref14, reached only after the branch under Tick1
	/// succeeded. Its Success makes Tick0 reach idx0 = 2 and reset the whole tree state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
		rst14 = true;
		SetActiveComponent(14);
		if (Behave.Debugger.Debugging.ShouldBreak(this,14)) { bool t = sender.Plugged; sender.Plugged = false; if (t) { return Behave.Runtime.BehaveResult.Running; } }
		Behave.Runtime.BehaveResult result = this.ref14.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result) {
			case Behave.Runtime.BehaveResult.Success: {
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure: {
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default: { return Behave.Runtime.BehaveResult.Running; }
		}
	}

	/// <summary>
	/// Reset0 calls this even when only the first child ran, in which case rst14 is false and the
	/// call does nothing.
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender) {
		if (!rst14) { return; }
		this.ref14.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst14 = false;
	}
}
