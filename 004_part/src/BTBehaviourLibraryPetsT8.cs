/*
 * Runs a pet's follow-the-player behaviour as a resumable tree that keeps its place between ticks.
 * Tick enters Tick0, a two-step sequence: first Tick1 picks one of two animation leaves (Tick2 or
 * Tick3), then Tick4 runs the seek leaf. Each leaf calls sender.TickAgent with action ID 21 or 19,
 * which routes to delegates bound through the Set*Forward methods or ReflectForwards, or otherwise
 * to the agent's own Tick and Reset. The idx, rst and init fields of each node hold progress
 * across ticks, so a Running node resumes at the same step. Reset0 cascades down through every
 * node to clear that state.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT8 : Tree {
	// Exposed data:
	private float activeFloatParameter;

	// Runtime data:
	private IAgent activeAgent = null;
	/// <summary>
	/// Holds the caller's agent and data only while Tick or Reset is running; both are cleared to
	/// null afterwards.
	/// </summary>
	private object activeData = null;
	private Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	private bool tickActive = false;
	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the reset once it has finished.
	/// </summary>
	private bool resetRequest = false;
	private bool init = false;

	// Local runtime data:
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Each flag is true when its node's next tick is its first since a reset; Tick2 to Tick4 pass
	/// it to TickAgent as the init argument.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;

	// Action delegates:
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFSeekPlayer = null;
	private TickForward ATFSeekPlayer = null;
	private ResetForward ARFSeekPlayer = null;

	internal BTBehaviourLibraryPetsT8() {
		Core.Init();
	}

	/// <summary>
	/// Binds the agent first, then optionally wires the agent's named action methods through
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT8(IAgent agent, bool reflectAgent) {
		Core.Init();
		if (resetRequest) {
		}
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT8(IAgent agent) : this(agent, true) {}

	public override Type LibraryActions {
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
	
	public override bool TickActive {
		get { return tickActive; }
	}

	public override int ActiveContext {
		get { return (int) activeContext; }
		set { activeContext = (BLBehaviourLibraryPets.ContextType) value; }
	}

	public override float Frequency {
		get { return 10.00f; }
	}

	public override int ActiveID {
		get { return activeID; }
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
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
	
	/// <summary>
	/// Also copies the value into lastTicked, so LastTicked reports whichever of action or
	/// decorator was set most recently.
	/// </summary>
	public override int LastTickedAction {
		get { return (int) lastTickedAction; }
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator {
		get { return (int) lastTickedDecorator; }
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get { return lastTickTime; }
	}

	public override string Name {
		get { return "ALIENDOG/FollowPlayer"; }
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get { return activeComponent; }
	}

	public override bool TickInit {
		get { return init; }
	}

	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}

	public override int DataSize {
		get { return 54; }
	}

	public override bool DebugAvailable {
		get { return false; }
	}

	public override byte[] AssetData {
		get { return null; }
	}

	public override bool Plugged {
		get { return true; }
		set {}
	}

	/// <summary>
	/// Every component, including 2 and 3, ends up with no reference tree.
	/// </summary>
	private void SetActiveComponent(int id ) {
		activeComponent = id;
		switch (activeComponent) {
		case 2:
			activeReferenceTree = null;
			break;
		case 3:
			activeReferenceTree = null;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Publishes the agent, data and tick time for the duration of Tick0, then clears them;
	/// tickActive stays true throughout so that nested Reset calls are deferred.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		lastTickTime = Resources.Time;

		BehaveResult ret = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}

		return ret;
	}

	/// <summary>
	/// Outside a tick this resets the whole tree and clears the last-ticked and context values;
	/// inside a tick it only records the request.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		} else {
			resetRequest = false;
		}
		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// For a known ID, an init delegate runs first on the initial tick; if it returns Failure the
	/// call fails, otherwise the tick delegate runs in the same call. Without a tick delegate, the
	/// agent's own Tick is used. For example, init=true, init returns Success and tick returns
	/// Running gives Running.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult ret = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id) {
		case 21:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null) {
				ret = ATFStartAnimation(sender);
			}
			else{
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			if(init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}
			else if(ATFSeekPlayer != null) {
				ret = ATFSeekPlayer(sender);
			}
			else{
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			// An ID this tree does not own is logged and treated as Failure.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			ret = BehaveResult.Failure;
			break;
		}

		// Clears the per-call parameters so they are only visible during the action call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return ret;
	}

	/// <summary>
	/// A registered reset delegate replaces the agent's own Reset for that ID; unknown IDs go
	/// straight to the agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id) {
		case 21:
			if(ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if(ARFSeekPlayer != null) {
				ARFSeekPlayer(sender);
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
	/// Returns false for IDs this tree does not contain, so the caller can tell that nothing was
	/// bound.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
		case 21:
			AIFStartAnimation = init;
			break;
		case 19:
			AIFSeekPlayer = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
		case 21:
			ATFStartAnimation = tick;
			break;
		case 19:
			ATFSeekPlayer = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
		case 21:
			ARFStartAnimation = reset;
			break;
		case 19:
			ARFSeekPlayer = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Binds the target's methods by name, mapping ID 21 to StartAnimationAction and ID 19 to
	/// SeekPlayerAction.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 19, "SeekPlayerAction");
		}
	}
	
	/// <summary>
	/// Removes from all six delegates any binding that belongs to target.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFSeekPlayer, target);
		Resources.ClearDelegate(ref ATFSeekPlayer, target);
		Resources.ClearDelegate(ref ARFSeekPlayer, target);
	}

	// Runtime methods:
	private int idx0 = 0;
	private bool rst0 = false;

	/// <summary>
	/// Runs a sequence that advances one step per tick. On tick 1, Tick1 returns Success, so idx0
	/// becomes 1 and the result is Running. On a later tick, Tick4 returns Success, so idx0 becomes
	/// 2, the sequence resets and returns Success. Any Failure resets the sequence and fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult ret;
		switch(idx0) {
		case 0:
			ret = Tick1(sender);
			break;
		case 1:
			ret = Tick4(sender);
			break;
		// idx0 outside 0 and 1 resets the sequence and counts as completed.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(ret) {
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 2) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// The rst guard skips nodes untouched since their last reset, so ResetAgent is not called for
	/// leaves that never ran.
	/// </summary>
	private void Reset0(Tree sender) {
		if(!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}
	
	private int idx1 = 0;
	private bool rst1 = false;

	/// <summary>
	/// Chooses a branch only on its first tick: PriorityOutput1 selects Tick2 and PriorityOutput2
	/// selects Tick3. While that child returns Running, init1 stays false, so later ticks keep the
	/// same branch instead of choosing again.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		if (init1) {
			switch ((BLBehaviourLibraryPets.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 })) {
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				idx1 = 2;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				idx1 = 3;
				break;
			case BLBehaviourLibraryPets.PriorityType.Unknown:
				// With no usable priority the node fails without ticking either child.
				return BehaveResult.Failure;;
			default:
				return BehaveResult.Failure;;
			}
		}
		// If idx1 is neither 2 nor 3, ret stays Failure and the node resets.
		BehaveResult ret = BehaveResult.Failure;
		switch (idx1) {
		case 2:
			ret = Tick2(sender);
			break;
		case 3:
			ret = Tick3(sender);
			break;
		}
		switch (ret) {
		case BehaveResult.Success:
			Reset1(sender);
			return BehaveResult.Success;

		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;

		case BehaveResult.Running:
			init1 = false;
			return BehaveResult.Running;

		default:
			return BehaveResult.Failure;
		}
	}
	private void Reset1(Tree sender) {
		if(!rst1){
			return;
		}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	private bool rst2 = false;

	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Ticks action 21 with the string parameter "run2leg"; init2 is true on its first tick.
		BehaveResult ret = sender.TickAgent(21, init2, sender, "run2leg", 0f);
		sender.LastTickedAction = 21;
		// After Success or Failure init2 becomes true, so the next run of the action starts with
		// its init step again.
		init2 = ret != BehaveResult.Running;
		if (ret == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		} else if (ret == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset2(Tree sender) {
		if(!rst2) {
			return;
		}
		init2 = true;
		// Lets the action's reset delegate, or the agent, undo action 21 with the same parameters
		// used when ticking it.
		sender.ResetAgent(21, sender, "run2leg", 0f);
		rst2 = false;
	}

	private bool rst3 = false;

	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// Same as Tick2, but passes "run4leg" to action 21.
		BehaveResult ret = sender.TickAgent(21, init3, sender, "run4leg", 0f);
		sender.LastTickedAction = 21;
		init3 = ret != BehaveResult.Running;
		if (ret == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		} else if (ret == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender) {
		if(!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(21, sender, "run4leg", 0f);
		rst3 = false;
	}

	private bool rst4 = false;

	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// Ticks action 19 with no string and a float parameter of 15; only the shown tick and
		// reset calls pass this value.
		BehaveResult ret = sender.TickAgent(19, init4, sender, string.Empty, 15f);
		sender.LastTickedAction = 19;
		init4 = ret != BehaveResult.Running;
		if (ret == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		} else if (ret == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender) {
		if(!rst4) {
			return;
		}
		init4 = true;
		// Resets action 19 with the same parameters it was ticked with.
		sender.ResetAgent(19, sender, string.Empty, 15f);
		rst4 = false;
	}
}
