/*
 * Runs a behaviour tree whose root is a three-step sequence. The first step is a priority
 * selector. It asks the agent to choose between playing the "run4leg" or the "run2leg"
 * StartAnimation action. The second step runs SeekTarget with float parameter 2, and the third
 * ticks a nested BTBehaviourLibraryPetsT2 tree. Each TickN/ResetN pair handles one node, and the
 * rstN flags mark which nodes need resetting. Leaf nodes call back into TickAgent/ResetAgent on
 * the sender tree. Those calls go to per-action init, tick and reset delegates, or fall back to
 * the agent's own Tick/Reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT3 : Tree
{
	/// <summary>
	/// Id of the node currently being ticked (0 to 5), set by SetActiveComponent; -1 until the
	/// first tick.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Action or decorator id being dispatched by TickAgent/ResetAgent; set back to -1 when
	/// dispatch ends.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick runs; Reset checks it to defer itself instead of resetting nodes
	/// mid-tick.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the deferred Reset once the tick
	/// finishes.
	/// </summary>
	bool resetRequest;
	bool init;
	/// <summary>
	/// Each action and decorator has three optional delegates: init (xIF), tick (xTF) and reset
	/// (xRF). They are filled by SetInitForward/SetTickForward/SetResetForward, and a null entry
	/// means TickAgent/ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	/// <summary>
	/// True while the priority selector must choose a branch; cleared once the chosen branch
	/// reports Running so later ticks stay on it.
	/// </summary>
	bool init1 = true;
	/// <summary>
	/// Nested tree run by node 5; reported as ActiveReferenceTree while that node is active.
	/// </summary>
	BTBehaviourLibraryPetsT2 ref5 = new BTBehaviourLibraryPetsT2();
	/// <summary>
	/// Index of the next child of the root sequence to tick (0, 1 or 2).
	/// </summary>
	int idx0;
	/// <summary>
	/// Each rstN flag is set when node N ticks and cleared by ResetN, so ResetN does nothing for a
	/// node that has not run since its last reset.
	/// </summary>
	bool rst0;
	/// <summary>
	/// Branch chosen by the priority selector: 2 for the "run4leg" leaf, 3 for the "run2leg" leaf,
	/// 0 after reset.
	/// </summary>
	int idx1;
	bool rst1;
	bool init2 = true;
	bool rst2;
	bool init3 = true;
	bool rst3;
	bool init4 = true;
	bool rst4;
	bool rst5;
	
	/// <summary>
	/// Builds a tree for the agent; with reflectAgent the agent's action and decorator methods are
	/// looked up by name and bound as forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT3(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if (resetRequest){}
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	internal BTBehaviourLibraryPetsT3(IAgent agent): this(agent, true) {}
	/// <summary>
	/// Parameterless form only initialises Core; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT3() { Core.Init(); }
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { 
		get { return (int)activeContext; } 
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	public override float Frequency { get { return 10f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	
	public override int LastTickedAction { 
		get { return (int)lastTickedAction; }
		set { 
			// Also records the value in lastTicked, so LastTicked returns whichever of action or
			// decorator was set most recently.
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator { 
		get { return (int)lastTickedDecorator; } 
		set { 
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ALIENDOG/ChaseEnemy"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 219; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// Records the active node id; only node 5 exposes a reference tree, every other id clears it.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 5: activeReferenceTree = ref5; break;
			default: activeReferenceTree = null; break;
		}
	}
	
	
	/// <summary>
	/// Publishes agent and data through ActiveAgent/ActiveData only for the duration of the root
	/// tick. A Reset that was requested meanwhile is then run with the same arguments.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		var result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	
	/// <summary>
	/// A Reset arriving while a tick is in progress is only flagged, and Tick replays it
	/// afterwards. Otherwise the root sequence is reset, then the last ticked action, decorator and
	/// context revert to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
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
	/// Leaf nodes call this to run an action or decorator by id. When init is true, a non-null init
	/// delegate runs first, and a Failure from it returns at once. A non-null tick delegate then
	/// gives the result; otherwise the agent ticks itself. Unknown ids log an error and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23: //BehaviourLibraryPets.ActionType.Stop
			{
				if (init && AIFStop != null)
					if (AIFStop(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 21: //BehaviourLibraryPets.ActionType.StartAnimation
			{
				if (init && AIFStartAnimation != null)
					if (AIFStartAnimation(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 1: //BehaviourLibraryPets.ActionType.Attack
			{
				if (init && AIFAttack != null)
					if (AIFAttack(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (ATFAttack != null) result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 9: //BehaviourLibraryPets.ActionType.EvadeTarget
			{
				if (init && AIFEvadeTarget != null)
					if (AIFEvadeTarget(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 20: //BehaviourLibraryPets.ActionType.SeekTarget
			{
				if (init && AIFSeekTarget != null)
					if (AIFSeekTarget(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 34: //BehaviourLibraryPets.DecoratorType.IfRandom
			{
				if (init && DIFIfRandom != null)
					if (DIFIfRandom(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (DTFIfRandom != null) result = DTFIfRandom(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 29: //BehaviourLibraryPets.DecoratorType.Duration
			{
				if (init && DIFDuration != null)
					if (DIFDuration(sender) == BehaveResult.Failure) return BehaveResult.Failure;
				if (DTFDuration != null) result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Clears the per-call state so that ActiveID and the parameters reflect only a dispatch in
		// progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	
	/// <summary>
	/// A non-null reset delegate handles the id and returns early, clearing only activeID. Ids with
	/// no delegate, including unknown ids, fall through to the agent's own Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 23: //BehaviourLibraryPets.ActionType.Stop
			{
				if (ARFStop != null)
				{
					 ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 21: //BehaviourLibraryPets.ActionType.StartAnimation
			{
				if (ARFStartAnimation != null)
				{
					 ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 1: //BehaviourLibraryPets.ActionType.Attack
			{
				if (ARFAttack != null)
				{
					 ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 9: //BehaviourLibraryPets.ActionType.EvadeTarget
			{
				if (ARFEvadeTarget != null)
				{
					 ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20: //BehaviourLibraryPets.ActionType.SeekTarget
			{
				if (ARFSeekTarget != null)
				{
					 ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 34: //BehaviourLibraryPets.DecoratorType.IfRandom
			{
				if (DRFIfRandom != null)
				{
					 DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 29: //BehaviourLibraryPets.DecoratorType.Duration
			{
				if (DRFDuration != null)
				{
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
	/// Stores the delegate for a known id and returns true; unknown ids return false and store
	/// nothing. Passing null removes a forward, making TickAgent fall back to the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 23: AIFStop = init; break;
			case 21: AIFStartAnimation = init; break;
			case 1: AIFAttack = init; break;
			case 9: AIFEvadeTarget = init; break;
			case 20: AIFSeekTarget = init; break;
			case 34: DIFIfRandom = init; break;
			case 29: DIFDuration = init; break;
			default: return false;
		}
		return true;
	}
	
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 23: ATFStop = tick; break;
			case 21: ATFStartAnimation = tick; break;
			case 1: ATFAttack = tick; break;
			case 9: ATFEvadeTarget = tick; break;
			case 20: ATFSeekTarget = tick; break;
			case 34: DTFIfRandom = tick; break;
			case 29: DTFDuration = tick; break;
			default: return false;
		}
		return true;
	}
	
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 23: ARFStop = reset; break;
			case 21: ARFStartAnimation = reset; break;
			case 1: ARFAttack = reset; break;
			case 9: ARFEvadeTarget = reset; break;
			case 20: ARFSeekTarget = reset; break;
			case 34: DRFIfRandom = reset; break;
			case 29: DRFDuration = reset; break;
			default: return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// Binds forwards for each id from the target's methods named after the action or decorator,
	/// such as "StopAction" for id 23.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		ReflectForwards(target, 23, "StopAction");
		ReflectForwards(target, 21, "StartAnimationAction");
		ReflectForwards(target, 1, "AttackAction");
		ReflectForwards(target, 9, "EvadeTargetAction");
		ReflectForwards(target, 20, "SeekTargetAction");
		ReflectForwards(target, 34, "IfRandomDecorator");
		ReflectForwards(target, 29, "DurationDecorator");
	}
	
	
	/// <summary>
	/// Each delegate field is passed by reference so ClearDelegate can rewrite it for the given
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}
	
	/// <summary>
	/// Root sequence: each call ticks only the child at idx0. A Success advances the index and
	/// returns Running, so the next child waits for the next tick. For example, three straight
	/// successes give Running, Running, then Success once idx0 reaches 3, which resets the
	/// sequence. Any Failure resets it and fails.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick4(sender); break;
			case 2: result = Tick5(sender); break;
			default:
				// An out-of-range index is treated as a finished sequence: it is reset and
				// reported as Success.
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0 += 1;
				if (idx0 >= 3)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets children in order only if the sequence ran since its last reset; each child's own
	/// flag guards it in the same way.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The priority array is passed to the agent unchanged. Its answer picks the branch, and
		// Unknown or any other value fails before any child is ticked.
		if (init1)
		{
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,0,1}))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
					idx1 = 2;
					break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
					idx1 = 3;
					break;
				case BLBehaviourLibraryPets.PriorityType.Unknown:
					return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// If idx1 matches neither branch, the result stays Failure and the selector resets.
		BehaveResult result = BehaveResult.Failure;
		switch (idx1)
		{
			case 2: result = Tick2(sender); break;
			case 3: result = Tick3(sender); break;
		}
		switch (result)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			// Keeping init1 false makes later ticks continue the running branch without asking the
			// agent again.
			case BehaveResult.Running: init1 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	
	void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Dispatches through the sender tree, so the root's forwards handle StartAnimation with
		// string parameter "run4leg".
		var result = sender.TickAgent(21, init2, sender, @"run4leg", 0f);
		sender.LastTickedAction = 21;
		// init2 becomes false only while the action runs, so a later fresh start calls the init
		// forward again.
		init2 = result != BehaveResult.Running;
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
	
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		// Resets the action through the sender with the same parameters used for ticking it.
		sender.ResetAgent(21, sender, @"run4leg", 0f);
		rst2 = false;
	}
	
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		var result = sender.TickAgent(21, init3, sender, @"run2leg", 0f);
		sender.LastTickedAction = 21;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) 
		{
			Reset3(sender); 	
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) 
		{
			Reset3(sender); 	
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(21, sender, @"run2leg", 0f);
		rst3 = false;
	}
	
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Runs SeekTarget (id 20) with float parameter 2 and no string parameter; reset below uses
		// the same values.
		var result = sender.TickAgent(20, init4, sender, string.Empty, 2f);
		sender.LastTickedAction = 20;
		init4 = result != BehaveResult.Running;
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
	
	void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(20, sender, string.Empty, 2f);
		rst4 = false;
	}
	
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Runs the nested tree with the sender's current agent and data; its Success or Failure
		// resets it before being returned.
		var result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	void Reset5(Tree sender)
	{
		if (!rst5) return;
		// Resets the nested tree only if node 5 ticked since the last reset.
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}
}
