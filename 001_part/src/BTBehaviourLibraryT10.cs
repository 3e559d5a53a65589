/*
 * Runs a fixed behaviour tree for one agent per Tick call and sends its leaf actions to handler
 * delegates. Tick stores the agent and data, walks the private Tick0 to Tick6 chain, and then
 * clears them. A Reset that arrives during that walk is held back until the walk ends. The root
 * sequence first runs StartAnimation with "run" and then SeekTarget with 2; after that it runs
 * Stop and then the referenced tree ref6. Leaves call sender.TickAgent and sender.ResetAgent with
 * numeric ids, which use the delegates bound by the Set*Forward methods or ReflectForwards and
 * fall back to the sender's active agent when none is bound.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT10 : Tree
{
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Holds whichever action or decorator id was set most recently through the LastTickedAction or
	/// LastTickedDecorator setter.
	/// </summary>
	private int lastTicked = 0;

	/// <summary>
	/// Id of the node currently being ticked, set by SetActiveComponent; stays -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Leaf id while TickAgent or ResetAgent is running; those methods set it back to -1 when they
	/// return.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// True only inside Tick; Reset reads it to decide whether it must wait.
	/// </summary>
	private bool tickActive;

	private bool resetRequest;

	/// <summary>
	/// Init flag of the current TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Handlers per leaf id, all null until bound. AIF and DIF fields run when a leaf starts, ATF
	/// and DTF fields run on each tick, and ARF and DRF fields run on reset.
	/// </summary>
	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFSeekTarget;

	private TickForward ATFSeekTarget;

	private ResetForward ARFSeekTarget;

	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	private TickForward AIFAttackWizard;

	private TickForward ATFAttackWizard;

	private ResetForward ARFAttackWizard;

	private TickForward DIFIfRandom;

	private TickForward DTFIfRandom;

	private ResetForward DRFIfRandom;

	/// <summary>
	/// Child the root sequence runs next: 0 is the Tick1 branch and 1 is the Tick4 branch. Reset0
	/// sets it back to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Set whenever Tick0 runs, so Reset0 does its work only if the node was ticked since its last
	/// reset; the other rst fields follow the same rule.
	/// </summary>
	private bool rst0;

	private int idx1;

	private bool rst1;

	/// <summary>
	/// True when the next call for the StartAnimation leaf starts a fresh run. It stays false while
	/// the leaf keeps returning Running.
	/// </summary>
	private bool init2 = true;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	private int idx4;

	private bool rst4;

	private bool init5 = true;

	private bool rst5;

	private bool rst6;

	/// <summary>
	/// Sub-tree ticked by component 6 and reported as ActiveReferenceTree while that component is
	/// active.
	/// </summary>
	private BTBehaviourLibraryT8 ref6 = new BTBehaviourLibraryT8();

	internal BTBehaviourLibraryT10(IAgent agent, bool reflectAgent)
	{
		// Core.Init runs before Init(agent). When reflectAgent is true, ReflectForwards is then
		// asked to bind handlers from the agent.
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT10(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Builds the tree with no agent and no handlers; delegates can be bound later.
	/// </summary>
	internal BTBehaviourLibraryT10()
	{
		Core.Init();
	}

	public override Type LibraryActions => typeof(M.ActionType);

	public override bool TickActive => tickActive;

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (M.ContextType)value;
		}
	}

	public override float Frequency => 3f;

	public override int ActiveID => activeID;

	public override string ActiveStringParameter => activeStringParameter;

	public override float ActiveFloatParameter => activeFloatParameter;

	public override IAgent ActiveAgent => activeAgent;

	public override object ActiveData => activeData;

	public override int LastTicked => lastTicked;

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (M.ActionType)value;
			// Also copies the value into lastTicked, so LastTicked follows whichever of action or
			// decorator was set last.
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (M.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime => lastTickTime;

	public override string Name => "MOB/AngelGhostsChase";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 49;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	public override bool Plugged
	{
		get
		{
			// Always reports true, and the setter ignores assignments.
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Only component 6, the reference node, exposes ref6 as ActiveReferenceTree; every other id
	/// clears it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 6:
			activeReferenceTree = ref6;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The agent and data are available through ActiveAgent and ActiveData only for the length
		// of this walk.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset asked for during Tick0 was only flagged. It runs here, after tickActive is
		// false, so node state is not cleared while the walk is still using it.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// During a tick the request is only recorded; Tick performs it when the walk ends.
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
		// After the reset, the last-ticked action, the last-ticked decorator and the context go
		// back to Unknown.
		lastTickedAction = M.ActionType.Unknown;
		lastTickedDecorator = M.DecoratorType.Unknown;
		activeContext = M.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		// The id, init flag and parameters stay readable through ActiveID, TickInit and the
		// parameter properties while a handler runs.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 27:
			// On a leaf's first tick (init true), a bound init handler that returns Failure makes
			// the leaf fail without calling the tick handler. Otherwise the tick handler's result
			// is used, or the sender's active agent ticks when no tick handler is bound. The other
			// cases follow the same pattern.
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6:
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFAttackWizard != null)
			{
				result = ATFAttackWizard(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 40:
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFIfRandom != null)
			{
				result = DTFIfRandom(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			// An id with no case here is logged and treated as Failure.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 27:
			// A bound reset handler replaces the agent fallback and returns at once, clearing only
			// activeID.
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 33:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 6:
			if (ARFAttackWizard != null)
			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			break;
		case 40:
			if (DRFIfRandom != null)
			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// With no reset handler bound, or for an unknown id, the sender's active agent is reset
		// instead.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the handler for one of the six handled ids. For any other id it stores nothing and
	/// returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 27:
			AIFStartAnimation = init;
			break;
		case 24:
			AIFSeekTarget = init;
			break;
		case 29:
			AIFStop = init;
			break;
		case 33:
			AIFWait = init;
			break;
		case 6:
			AIFAttackWizard = init;
			break;
		case 40:
			DIFIfRandom = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 27:
			ATFStartAnimation = tick;
			break;
		case 24:
			ATFSeekTarget = tick;
			break;
		case 29:
			ATFStop = tick;
			break;
		case 33:
			ATFWait = tick;
			break;
		case 6:
			ATFAttackWizard = tick;
			break;
		case 40:
			DTFIfRandom = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 27:
			ARFStartAnimation = reset;
			break;
		case 24:
			ARFSeekTarget = reset;
			break;
		case 29:
			ARFStop = reset;
			break;
		case 33:
			ARFWait = reset;
			break;
		case 6:
			ARFAttackWizard = reset;
			break;
		case 40:
			DRFIfRandom = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		// For a non-null target, binds the handlers for each of the six ids through the overload,
		// by the names given.
		if (target != null)
		{
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 24, "SeekTargetAction");
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 6, "AttackWizardAction");
			ReflectForwards(target, 40, "IfRandomDecorator");
		}
	}

	public override void ResetForwards(object target)
	{
		// Passes each of the eighteen delegate fields to Resources.ClearDelegate together with
		// target.
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Root sequence, which starts its second child only on the next Tick call. For example, when
	/// Tick1 succeeds, idx0 becomes 1 and the root returns Running. When Tick4 later succeeds, idx0
	/// reaches 2, the node resets and it returns Success. A Failure from either child resets the
	/// node and fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult behaveResult;
		switch (idx0)
		{
		case 0:
			behaveResult = Tick1(sender);
			break;
		case 1:
			behaveResult = Tick4(sender);
			break;
		default:
			// An index past the last child resets the node and counts as Success.
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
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

	private void Reset0(Tree sender)
	{
		// Rewinds idx0 and resets both branches; each branch resets its own leaves only if they
		// were ticked.
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset4(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Same one-child-per-Tick sequence as Tick0, first over the StartAnimation leaf and then over
	/// the SeekTarget leaf.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult;
		switch (idx1)
		{
		case 0:
			behaveResult = Tick2(sender);
			break;
		case 1:
			behaveResult = Tick3(sender);
			break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			idx1 = 0;
			Reset2(sender);
			Reset3(sender);
			rst1 = false;
		}
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Leaf that calls sender.TickAgent with id 27, parameter "run" and 0, then records 27 as
		// the sender's last ticked action.
		BehaveResult behaveResult = sender.TickAgent(27, init2, sender, "run", 0f);
		sender.LastTickedAction = 27;
		// init2 stays false while the leaf is Running, so the handler's init step runs only on the
		// first tick of each run.
		init2 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			// Success and Failure both reset the leaf, which sets init2 back to true and calls the
			// sender's ResetAgent for id 27.
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			init2 = true;
			sender.ResetAgent(27, sender, "run", 0f);
			rst2 = false;
		}
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Same leaf pattern for id 24, with an empty string and float parameter 2.
		BehaveResult behaveResult = sender.TickAgent(24, init3, sender, string.Empty, 2f);
		sender.LastTickedAction = 24;
		init3 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(24, sender, string.Empty, 2f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Unlike Tick0 and Tick1, this sequence can move to the next child within the same tick. When
	/// the Stop leaf succeeds, idx4 becomes 1 and Tick4 calls itself, so ref6 is ticked at once.
	/// When ref6 then succeeds, idx4 reaches 2, the node resets and it returns Success.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult;
		switch (idx4)
		{
		case 0:
			behaveResult = Tick5(sender);
			break;
		case 1:
			behaveResult = Tick6(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return idx4 switch
			{
				1 => Tick4(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset4(Tree sender)
	{
		if (rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset6(sender);
			rst4 = false;
		}
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Same leaf pattern for id 29, with an empty string and 0.
		BehaveResult behaveResult = sender.TickAgent(29, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init5 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst5 = false;
		}
	}

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Ticks the referenced tree with the sender's agent and data, so ref6 runs against the
		// same agent. Success or Failure resets ref6 through Reset6.
		BehaveResult behaveResult = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			// Passes the reset on to ref6 with the sender's agent and data, only if Tick6 ran
			// since the last reset.
			ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst6 = false;
		}
	}
}
