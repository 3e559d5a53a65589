/*
 * Runs one fixed behaviour tree through hand-written node methods. Tick stores the agent and data,
 * then walks priority selector 0. That selector picks one of two sequences: Stop, then one of
 * three StartAnimation clips chosen by selector 3, then a 0.5 Wait; or a 'Walk' animation followed
 * by a 1.5 Duration decorator wrapping WalkRandomDir. Each leaf and decorator calls back into
 * sender.TickAgent or ResetAgent with a numeric id, which runs a delegate bound to that id or else
 * hands the call to the sender's active agent. Per-node init, idx and rst fields keep progress
 * between ticks, so a Running child is resumed rather than chosen again, and a Reset asked for
 * mid-tick is held until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT60 : Tree {
	//user variables
	//float
	private float activeFloatParameter;

	//internal
	private IAgent activeAgent = null;
	private object activeData = null;       //data passed through run function to tick function
	private Tree activeReferenceTree = null;

	/// <summary>
	/// Stays -1 until the first Tick stamps it with Resources.Time.
	/// </summary>
	private float lastTickTime = -1;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this, so it holds whichever
	/// id was written most recently; it is -1 until the first write.
	/// </summary>
	private int lastTicked = -1;

	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to defer itself instead of clearing
	/// node state mid-walk.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick replays the reset once tickActive is false,
	/// and that replay clears this flag again.
	/// </summary>
	private bool resetRequest = false;


	/// <summary>
	/// Holds the init argument of the latest TickAgent call and is exposed through TickInit; unlike
	/// activeID it is not cleared when TickAgent returns.
	/// </summary>
	private bool init = true;
	/// <summary>
	/// Id of the node method most recently entered, set by SetActiveComponent; it keeps its last
	/// value after a tick ends.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id passed to TickAgent or ResetAgent; it goes back to -1 once those calls finish.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;



	//delegates
	private TickForward AIFStop;
	/// <summary>
	/// For each action, the AIF delegate runs only on an init tick and can veto with Failure. The
	/// ATF delegate produces the tick result, and the ARF delegate replaces the agent's reset. Any
	/// of them may be null.
	/// </summary>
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

	//decorators
	private TickForward DIFDuration;
	/// <summary>
	/// Decorator delegates follow the same init, tick and reset pattern as the action delegates,
	/// all under id 25.
	/// </summary>
	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	//constructors
	internal BTBehaviourLibraryPrehistoricT60(IAgent agent, bool reflectAgent) {
		// The library core is initialised first here, as in the parameterless constructor, before
		// the agent is set up or forwards are bound.
		Core.Init();

		//external
		Init(agent);

		// With reflectAgent true, the agent is passed to ReflectForwards, which pairs it with each
		// handled id and its name.
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Defaults reflectAgent to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT60(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// Leaves the agent unset and binds no forwards, so until some are bound TickAgent and
	/// ResetAgent fall back to sender.ActiveAgent for every handled id.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT60() {
		Core.Init();
	}

	//properties
	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}

	public override bool TickActive {
		get { return tickActive; }
	}

	public override int ActiveContext {
		get { return (int) activeContext; }
		// Any int is cast straight to ContextType; Reset sets it back to Unknown.
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value; }
	}

	public override float Frequency {
		get { return 3f; }
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}

	public override object ActiveData {
		get { return activeData; }
	}

	public override int LastTicked {
		get { return lastTicked; }
	}

	public override int LastTickedAction {
		get { return (int) lastTickedAction; }
		// Writing an action id also overwrites lastTicked, so LastTicked follows the latest write
		// to this or to LastTickedDecorator. For example, when Duration does not fail, Tick10
		// writes decorator 25 and Tick11 then writes action 23, leaving LastTicked at 23.
		set {
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get { return (int) lastTickedDecorator; }
		set {
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get { return lastTickTime; }
	}

	public override string Name {
		get { return "PREHISTORIC/HydraWander"; }
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get { return init; }
	}

	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}

	public override int DataSize {
		get { return 84; }
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	public override bool Plugged {
		// The getter returns true in every case and assignments are ignored.
		get { return true; }
		set { }
	}



	//supporting functions
	private void SetActiveComponent(int id) {
		// Every id this tree uses, 0 to 11, sets activeReferenceTree to null; an id outside that
		// range leaves it as it was.
		activeComponent = id;
		switch (id) {

			case 0: {
				activeReferenceTree = null;
				break;
			}

			case 1: {
				activeReferenceTree = null;
				break;
			}

			case 2: {
				activeReferenceTree = null;
				break;
			}

			case 3: {
				activeReferenceTree = null;
				break;
			}

			case 4: {
				activeReferenceTree = null;
				break;
			}

			case 5: {
				activeReferenceTree = null;
				break;
			}

			case 6: {
				activeReferenceTree = null;
				break;
			}

			case 7: {
				activeReferenceTree = null;
				break;
			}

			case 8: {
				activeReferenceTree = null;
				break;
			}

			case 9: {
				activeReferenceTree = null;
				break;
			}

			case 10: {
				activeReferenceTree = null;
				break;
			}

			case 11: {
				activeReferenceTree = null;
				break;
			}

		}
	}

	//tick
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Raised before walking the tree, so a Reset arriving during Tick0 is deferred instead of
		// clearing node state mid-walk.
		tickActive = true;

		activeAgent = agent;
		activeData = data;

		// Stamped before the walk, so it records when this tick began.
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);

		// Agent and data are exposed only during the walk; clearing them leaves ActiveAgent and
		// ActiveData null between ticks.
		activeData = null;

		activeAgent = null;
		tickActive = false;

		// The deferred reset uses this tick's agent, sender and data, not the arguments of the
		// Reset call that was put off.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		// Called mid-tick, only the request is recorded; Tick performs it after Tick0 returns.
		if (tickActive) {
			resetRequest = true;
			return;
		}

		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		// Reset0 cascades only into nodes whose rst flag is set, so after a run that already
		// finished this may reset nothing.
		Reset0(sender);

		activeData = null;
		activeAgent = null;

		// The last-ticked ids and the context return to Unknown, while lastTicked keeps its value.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf or decorator id. On an init tick, an init delegate returning Failure ends
	/// the call with Failure; otherwise a bound tick delegate decides the result, and without one
	/// the sender's active agent ticks. For example, id 22 with init true and no Wait delegates
	/// bound returns whatever sender.ActiveAgent.Tick(sender) returns.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;

		// These values are exposed through ActiveID, TickInit, ActiveStringParameter and
		// ActiveFloatParameter while the delegate or agent runs.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {

			case 20: {
				if (init) {
					// Any init result other than Failure, Running included, lets the tick go
					// ahead.
					if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStop != null) {
					result = ATFStop(sender);
					break;
				}

				result = sender.ActiveAgent.Tick(sender);
				break;
			}

			case 19: {
				if (init) {
					if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
					break;
				}

				result = sender.ActiveAgent.Tick(sender);
				break;
			}

			case 22: {
				if (init) {
					if (AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
					break;
				}

				result = sender.ActiveAgent.Tick(sender);
				break;
			}

			case 23: {
				if (init) {
					if (AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender);
					break;
				}

				result = sender.ActiveAgent.Tick(sender);
				break;
			}

			case 25: {
				if (init) {
					if (DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if (DTFDuration != null) {
					result = DTFDuration(sender);
					break;
				}

				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			default: {
				// Ids other than 19, 20, 22, 23 and 25 log an error and fail.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}

		}

		// Cleared after each dispatch, the error path included, so between calls these read -1,
		// empty and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// A bound reset delegate replaces the agent's reset and returns early, clearing only activeID,
	/// so the string and float parameters keep this call's values. Otherwise, and for any unknown
	/// id, the sender's active agent resets and all three are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {

			case 20: {
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}

			case 19: {
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}

			case 22: {
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}

			case 23: {
				if (ARFWalkRandomDir != null) {
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}

			case 25: {
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}

		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and binds nothing for ids outside 19, 20, 22, 23 and 25. Passing null for a
	/// handled id unbinds it, so TickAgent skips the init veto for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {

			case 20: {
				AIFStop = init;
				break;
			}

			case 19: {
				AIFStartAnimation = init;
				break;
			}

			case 22: {
				AIFWait = init;
				break;
			}

			case 23: {
				AIFWalkRandomDir = init;
				break;
			}

			case 25: {
				DIFDuration = init;
				break;
			}
			default: {
				return false;
			}

		}
		return true;
	}

	/// <summary>
	/// Same ids as SetInitForward. A null tick delegate makes TickAgent fall back to the agent's
	/// Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {

			case 20: {
				ATFStop = tick;
				break;
			}

			case 19: {
				ATFStartAnimation = tick;
				break;
			}

			case 22: {
				ATFWait = tick;
				break;
			}

			case 23: {
				ATFWalkRandomDir = tick;
				break;
			}

			case 25: {
				DTFDuration = tick;
				break;
			}
			default: {
				return false;
			}

		}
		return true;
	}

	/// <summary>
	/// Same ids as SetInitForward. A bound reset delegate makes ResetAgent skip the agent's own
	/// Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {

			case 20: {
				ARFStop = reset;
				break;
			}

			case 19: {
				ARFStartAnimation = reset;
				break;
			}

			case 22: {
				ARFWait = reset;
				break;
			}

			case 23: {
				ARFWalkRandomDir = reset;
				break;
			}

			case 25: {
				DRFDuration = reset;
				break;
			}
			default: {
				return false;
			}

		}
		return true;
	}

	public override void ReflectForwards(object target) {
		// A null target binds nothing. Otherwise each of the five handled ids is paired with its
		// name and handed to the three-argument overload.
		if (target != null) {
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 23, "WalkRandomDirAction");
			ReflectForwards(target, 25, "DurationDecorator");
		}
	}

	public override void ResetForwards(object target) {
		// Each of the fifteen delegate fields is passed by ref to Resources.ClearDelegate together
		// with target.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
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

	//base node 0
	private bool init0 = true;
	private int idx0 = 0;
	private bool rst0 = false;

	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		if (init0) {
			// PriorityOutput1 maps to sequence 1 and PriorityOutput2 to sequence 8. Unknown or any
			// other value fails at once, leaving idx0 and the children untouched.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 2)) {
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: {
					idx0 = 1;
					break;
				}

				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: {
					idx0 = 8;
					break;
				}

				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: {
					return BehaveResult.Failure;
				}
				default: {
					return BehaveResult.Failure;
				}
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx0) {

			case 1: {
				result = Tick1(sender);
				break;
			}

			case 8: {
				result = Tick8(sender);
				break;
			}
		}

		// Success or Failure ends the run and resets this subtree, so the next tick chooses again.
		// Running clears init0, so the same child is resumed without calling SelectTopPriority.
		switch (result) {
			case BehaveResult.Success: {
				Reset0(sender);
				return BehaveResult.Success;
			}

			case BehaveResult.Failure: {
				Reset0(sender);
				return BehaveResult.Failure;
			}

			case BehaveResult.Running: {
				init0 = false;
				return BehaveResult.Running;
			}
		}

		return BehaveResult.Failure;
	}

	private void Reset0(Tree sender) {
		// Skipped when the node has not been ticked since its last reset, as in every ResetN; this
		// stops repeated ResetAgent calls on leaves that are already reset.
		if (!rst0) {
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		rst0 = false;
	}

	//sequence node 1
	private int idx1 = 0;
	private bool rst1 = false;

	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = BehaveResult.Failure;
		switch (idx1) {
			case 0: {
				result = Tick2(sender);
				break;
			}

			case 1: {
				result = Tick3(sender);
				break;
			}

			case 2: {
				result = Tick7(sender);
				break;
			}
			// Reached only if idx1 has gone past the last child, which counts as a finished
			// sequence.
			default: {
				Reset1(sender);
				return BehaveResult.Success;
			}

		}

		switch (result) {
			// A successful child advances idx1 while the sequence still reports Running, so each
			// tick runs one child. For example, when Stop succeeds idx1 becomes 1 and selector 3
			// runs next tick; only when Wait succeeds does idx1 reach 3 and the sequence succeed.
			case BehaveResult.Success: {
				idx1++;
				if (idx1 >= 3) {
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}

			case BehaveResult.Failure: {
				Reset1(sender);
				return BehaveResult.Failure;
			}
		}

		// A Running child leaves idx1 unchanged, so the same child is ticked again next time.
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		idx1 = 0;
		// Children are reset in order, and each one skips itself unless it was ticked.
		Reset2(sender);
		Reset3(sender);
		Reset7(sender);
		rst1 = false;
	}

	//Stop
	private bool init2 = true;
	private bool rst2 = false;

	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// init2 tells the Stop handler whether this is the first tick of a new run.
		BehaveResult result = sender.TickAgent(20, init2, sender, string.Empty, 0f);
		// Recorded after the call returns, so while the handler runs LastTickedAction still holds
		// whatever was written before.
		sender.LastTickedAction = 20;

		// Stays false only while the action is Running; any finished result makes the next tick an
		// init tick again.
		init2 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		// Reset passes the same id and parameters the tick used, so the reset delegate or agent
		// sees matching values.
		sender.ResetAgent(20, sender, string.Empty, 0f);

		rst2 = false;
	}

	//priority selector node 3
	private bool init3 = true;
	private int idx3 = 0;
	private bool rst3 = false;

	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		if (init3) {
			switch ((BLBehaviourLibraryPrehistoric.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2)) {
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1: {
					idx3 = 4;
					break;
				}

				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: {
					idx3 = 5;
					break;
				}

				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: {
					idx3 = 6;
					break;
				}

				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown: {
					return BehaveResult.Failure;
				}
				default: {
					return BehaveResult.Failure;
				}
			}
		}
		BehaveResult result = BehaveResult.Failure;
		// As in node 0, a Running child keeps idx3, so the choice holds until that child finishes.
		switch (idx3) {

			case 4: {
				result = Tick4(sender);
				break;
			}

			case 5: {
				result = Tick5(sender);
				break;
			}

			case 6: {
				result = Tick6(sender);
				break;
			}
		}

		switch (result) {
			case BehaveResult.Success: {
				Reset3(sender);
				return BehaveResult.Success;
			}

			case BehaveResult.Failure: {
				Reset3(sender);
				return BehaveResult.Failure;
			}

			case BehaveResult.Running: {
				init3 = false;
				return BehaveResult.Running;
			}
		}

		return BehaveResult.Failure;
	}

	private void Reset3(Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
	}

	private bool init4 = true;
	private bool rst4 = false;

	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// Nodes 5, 6 and 9 reuse id 19, so the same StartAnimation delegates serve all four leaves
		// and only the string parameter tells them apart.
		BehaveResult result = sender.TickAgent(19, init4, sender, "Whip Head", 0f);
		sender.LastTickedAction = 19;

		init4 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender) {
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(19, sender, "Whip Head", 0f);

		rst4 = false;
	}

	private bool init5 = true;
	private bool rst5 = false;

	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(19, init5, sender, "Whip Tail", 0f);
		sender.LastTickedAction = 19;

		init5 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender) {
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(19, sender, "Whip Tail", 0f);

		rst5 = false;
	}

	private bool init6 = true;
	private bool rst6 = false;

	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(19, init6, sender, "Idle", 0f);
		sender.LastTickedAction = 19;

		init6 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender) {
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(19, sender, "Idle", 0f);

		rst6 = false;
	}

	//Wait
	private bool init7 = true;
	private bool rst7 = false;

	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		// Wait passes 0.5 as its float parameter, readable through ActiveFloatParameter during the
		// call.
		BehaveResult result = sender.TickAgent(22, init7, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 22;

		init7 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender) {
		if (!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.5f);

		rst7 = false;
	}

	//sequence node 8
	private int idx8 = 0;
	private bool rst8 = false;

	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = BehaveResult.Failure;
		switch (idx8) {
			case 0: {
				result = Tick9(sender);
				break;
			}

			case 1: {
				result = Tick10(sender);
				break;
			}
			default: {
				Reset8(sender);
				return BehaveResult.Success;
			}

		}

		switch (result) {
			case BehaveResult.Success: {
				idx8++;
				if (idx8 >= 2) {
					Reset8(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}

			case BehaveResult.Failure: {
				Reset8(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	private void Reset8(Tree sender) {
		if (!rst8) {
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		rst8 = false;
	}

	private bool init9 = true;
	private bool rst9 = false;

	private BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(19, init9, sender, "Walk", 0f);
		sender.LastTickedAction = 19;

		init9 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender) {
		if (!rst9) {
			return;
		}
		init9 = true;
		sender.ResetAgent(19, sender, "Walk", 0f);

		rst9 = false;
	}

	//Duration
	private bool init10 = true;
	private bool rst10 = false;

	private BehaveResult Tick10(Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		// Decorator id 25 is ticked first with 1.5 as its float parameter, and its result decides
		// how child 11 is handled.
		BehaveResult result = sender.TickAgent(25, init10, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 25;

		switch (result) {
			// On decorator Success, the child's Success or Failure becomes this node's result and
			// resets the subtree; a Running child keeps the decorator in progress with init10
			// false.
			case BehaveResult.Success: {
				switch (Tick11(sender)) {
					case BehaveResult.Success: {
						Reset10(sender);
						return BehaveResult.Success;
					}

					case BehaveResult.Failure: {
						Reset10(sender);
						return BehaveResult.Failure;
					}
				}
				init10 = false;
				return BehaveResult.Running;
			}
			// Decorator Failure ends the node with Success without ticking the child, so sequence
			// 8 still completes.
			case BehaveResult.Failure: {
				Reset10(sender);
				return BehaveResult.Success;
			}
			// On Running, or any other decorator result, the child is ticked but its outcome is
			// discarded: a finished child is only reset so it restarts next tick, and the node
			// stays Running.
			default: {
				switch (Tick11(sender)) {
					case BehaveResult.Success: {
						Reset11(sender);
						break;
					}

					case BehaveResult.Failure: {
						Reset11(sender);
						break;
					}
				}
				init10 = false;
				return BehaveResult.Running;
			}

		}
	}

	private void Reset10(Tree sender) {
		if (!rst10) {
			return;
		}
		init10 = true;
		sender.ResetAgent(25, sender, string.Empty, 1.5f);

		// Resetting the decorator also resets WalkRandomDir, after the decorator's own ResetAgent
		// call.
		Reset11(sender);
		rst10 = false;
	}

	//WalkRandomDir
	private bool init11 = true;
	private bool rst11 = false;

	private BehaveResult Tick11(Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		// WalkRandomDir passes 1 as its float parameter.
		BehaveResult result = sender.TickAgent(23, init11, sender, string.Empty, 1f);
		sender.LastTickedAction = 23;

		init11 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success) {
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender) {
		if (!rst11) {
			return;
		}
		init11 = true;
		sender.ResetAgent(23, sender, string.Empty, 1f);

		rst11 = false;
	}

}
