/*
 * Runs a fixed behaviour tree: a two-step sequence whose first step ticks action 20, and whose
 * second step is a six-step sequence of actions 19, 22, 3, 2 and 22 followed by the nested tree
 * ref13. Tick enters the root through Tick0, and each TickN/ResetN pair handles one node. Leaf
 * nodes do not run the action themselves. They call sender.TickAgent and sender.ResetAgent, which
 * dispatch by id to the delegates bound through SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and fall back to sender.ActiveAgent. Per-node progress lives in the idx, rst
 * and init fields, so each instance keeps its own place between ticks.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPrehistoricT35 : Tree
{
	/// <summary>
	/// Holds the id last passed to SetActiveComponent, which each TickN sets to its own node
	/// number; it stays -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Set to the dispatched id only while TickAgent or ResetAgent runs, and put back to -1 before
	/// they return.
	/// </summary>
	private int activeID = -1;

	private float activeFloatParameter;

	private string activeStringParameter = string.Empty;

	private IAgent activeAgent;

	private object activeData;

	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	private Tree activeReferenceTree;

	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;

	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	private float lastTickTime;

	private int lastTicked;

	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to defer a reset that arrives
	/// mid-tick.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set when Reset is called during a tick; Tick runs the deferred Reset once Tick0 has
	/// returned.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Keeps the init argument of the most recent TickAgent call and, unlike the other active
	/// fields, is not cleared when that call returns.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each initN flag is true until its leaf returns Running, so the next TickAgent call for that
	/// leaf passes init=false and skips the init delegate; ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;

	private bool init8 = true;

	private bool init9 = true;

	private bool init10 = true;

	private bool init11 = true;

	private bool init12 = true;

	/// <summary>
	/// Nested tree ticked by node 13; SetActiveComponent exposes it as ActiveReferenceTree only
	/// while component 13 is active.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT41 ref13 = new BTBehaviourLibraryPrehistoricT41();

	/// <summary>
	/// For each of the ten dispatchable ids there is an init, a tick and a reset delegate, filled
	/// by the SetXForward methods and emptied by ResetForwards.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFFlyRandomDir;

	private TickForward ATFFlyRandomDir;

	private ResetForward ARFFlyRandomDir;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	private TickForward AIFFlyRandomDirHorisontal;

	private TickForward ATFFlyRandomDirHorisontal;

	private ResetForward ARFFlyRandomDirHorisontal;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	private TickForward AIFAttack;

	private TickForward ATFAttack;

	private ResetForward ARFAttack;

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
	/// Index of the child of the root sequence to tick next: 0 for node 1, 1 for node 7.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN flag is set when its node is ticked and cleared by its ResetN, so a reset does
	/// work only on nodes touched since the last reset.
	/// </summary>
	private bool rst0;

	private bool rst1;

	/// <summary>
	/// Index of the child of sequence node 7 to tick next, from 0 for node 8 up to 5 for node 13.
	/// </summary>
	private int idx7;

	private bool rst7;

	private bool rst8;

	private bool rst9;

	private bool rst10;

	private bool rst11;

	private bool rst12;

	private bool rst13;

	/// <summary>
	/// Core.Init runs before Init(agent). When reflectAgent is true, the agent's own methods are
	/// then bound as forwards by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT35(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT35(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Unlike the other constructors, this one does not call Init and binds no forwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT35()
	{
		Core.Init();
	}

	public override Type LibraryActions => typeof(BLBehaviourLibraryPrehistoric.ActionType);

	public override bool TickActive => tickActive;

	/// <summary>
	/// Stores the int as a ContextType without checking its range; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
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
			// Setting the action also overwrites lastTicked, so LastTicked reports whichever of
			// action or decorator was set last.
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			// Same rule as the action setter: lastTicked now holds the decorator value.
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime => lastTickTime;

	public override string Name => "PHENIX/PhenixAttackFly";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 183;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Only component 13 has a reference tree. Every other id clears activeReferenceTree, so the
	/// field always matches the current component.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		default:
			activeReferenceTree = null;
			break;
		case 13:
			activeReferenceTree = ref13;
			break;
		}
	}

	/// <summary>
	/// Agent and data are published through ActiveAgent and ActiveData only for the length of
	/// Tick0; after it they are null again.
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
		// A Reset that arrived while tickActive was true only set resetRequest, so it is carried
		// out here, after tickActive is false.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// During a tick, the reset is recorded instead of run, so node state is not cleared while
	/// Tick0 is still walking through it.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (!tickActive)
		{
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		}
		else
		{
			resetRequest = true;
		}
	}

	/// <summary>
	/// Each known id is handled the same way. If init is true and that id's init delegate returns
	/// Running, the result is Running. Otherwise the tick delegate runs, or sender.ActiveAgent.Tick
	/// when no tick delegate is bound. An init delegate that returns Success or Failure therefore
	/// falls through to the tick step in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				// With no delegate bound, the agent of the sender tree handles the tick itself.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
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
		case 22:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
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
		case 25:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
			{
				result = BehaveResult.Running;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// The remaining ids are split into a second switch; ids matched by neither switch end in
		// the error branch.
		default:
			switch (id)
			{
			case 9:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 12:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 11:
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
				}
				else if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 3:
				if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
				}
				else if (ATFAttackSnowballs != null)
				{
					result = ATFAttackSnowballs(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 29:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running)
				{
					result = BehaveResult.Running;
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
			// An unknown id is logged and treated as Failure, which makes the calling sequence
			// fail and reset.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
			break;
		}
		// Clears the per-call context so that ActiveID, ActiveStringParameter and
		// ActiveFloatParameter only have meaning during a dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Calls the reset delegate for the id if one is bound. Otherwise, and for any id not listed,
	/// it falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
			// This early return clears only activeID; the string and float parameters keep the
			// values passed in.
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 22:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if (ARFFlyRandomDirHorisontal != null)
			{
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if (ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 2:
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 3:
			if (ARFAttackSnowballs != null)
			{
				ARFAttackSnowballs(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if (DRFIfRandom != null)
			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached by unbound ids and by ids not listed, so every reset is still passed on to the
		// agent.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns true only for the ten ids that have delegate fields. Ids 10, 21, 23 and 24, and
	/// every unlisted id, return false and store nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 19:
			AIFStartAnimation = init;
			break;
		case 20:
			AIFStop = init;
			break;
		// These ids are listed explicitly but bind nothing, the same as unknown ids.
		case 21:
		case 23:
		case 24:
			return false;
		case 22:
			AIFWait = init;
			break;
		case 25:
			DIFDuration = init;
			break;
		default:
			switch (id)
			{
			case 9:
				AIFEvadeTarget = init;
				break;
			case 12:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 11:
				AIFFlyRandomDir = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 3:
				AIFAttackSnowballs = init;
				break;
			case 29:
				DIFIfRandom = init;
				break;
			default:
				return false;
			case 10:
				return false;
			}
			break;
		}
		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, but it fills the tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 19:
			ATFStartAnimation = tick;
			break;
		case 20:
			ATFStop = tick;
			break;
		case 21:
		case 23:
		case 24:
			return false;
		case 22:
			ATFWait = tick;
			break;
		case 25:
			DTFDuration = tick;
			break;
		default:
			switch (id)
			{
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 12:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 11:
				ATFFlyRandomDir = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 3:
				ATFAttackSnowballs = tick;
				break;
			case 29:
				DTFIfRandom = tick;
				break;
			default:
				return false;
			case 10:
				return false;
			}
			break;
		}
		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, but it fills the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 19:
			ARFStartAnimation = reset;
			break;
		case 20:
			ARFStop = reset;
			break;
		case 21:
		case 23:
		case 24:
			return false;
		case 22:
			ARFWait = reset;
			break;
		case 25:
			DRFDuration = reset;
			break;
		default:
			switch (id)
			{
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 12:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 11:
				ARFFlyRandomDir = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 3:
				ARFAttackSnowballs = reset;
				break;
			case 29:
				DRFIfRandom = reset;
				break;
			default:
				return false;
			case 10:
				return false;
			}
			break;
		}
		return true;
	}

	/// <summary>
	/// Passes each of the ten dispatchable ids, with its member name, to the base-class overload,
	/// which binds it on the target; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 3, "AttackSnowballsAction");
			ReflectForwards(target, 25, "DurationDecorator");
			ReflectForwards(target, 29, "IfRandomDecorator");
		}
	}

	/// <summary>
	/// Passes each of the thirty forward fields by reference to Resources.ClearDelegate, together
	/// with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Sequence over node 1 and node 7. A Failure resets the whole sequence; a Running result
	/// leaves idx0 in place so the next Tick resumes at the same child.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick7(sender);
			break;
		// An index past the last child resets the sequence and counts as Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		// Example: node 1 succeeds, so idx0 becomes 1. Since idx0-1 is 0, Tick0 recurses and ticks
		// node 7 in the same call. When node 7 succeeds, idx0 becomes 2, which resets the sequence
		// and returns Success.
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			switch (idx0 - 1)
			{
			case 0:
				return Tick0(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets both children, but only if the root was ticked since its last reset; Tick0 sets rst0
	/// again on entry.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset7(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Leaf that dispatches action 20 through the sender with no parameters.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(20, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 20;
		// A Running result sets init1 to false, so the following tick continues the action rather
		// than starting it again.
		init1 = result != BehaveResult.Running;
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

	/// <summary>
	/// Sends ResetAgent for action 20 only if this leaf was ticked, then marks the leaf as fresh
	/// again.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(20, sender, string.Empty, 0f);
			rst1 = false;
		}
	}

	/// <summary>
	/// Sequence over nodes 8 to 13. Some successes carry on in the same call, while others end the
	/// tick with Running.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		switch (idx7)
		{
		case 0:
			result = Tick8(sender);
			break;
		case 1:
			result = Tick9(sender);
			break;
		case 2:
			result = Tick10(sender);
			break;
		case 3:
			result = Tick11(sender);
			break;
		case 4:
			result = Tick12(sender);
			break;
		case 5:
			result = Tick13(sender);
			break;
		default:
			Reset7(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx7++;
			if (idx7 >= 6)
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			// Only after children 0, 3 and 4 succeed does it recurse straight on. For example,
			// node 8 succeeds, idx7 becomes 1 and node 9 runs at once. After node 9 succeeds, idx7
			// becomes 2 and the result is Running, so node 10 starts on the next Tick. After node
			// 13 succeeds, idx7 reaches 6 and the sequence returns Success.
			switch (idx7 - 1)
			{
			case 0:
				return Tick7(sender);
			case 3:
				return Tick7(sender);
			case 4:
				return Tick7(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets all six children and rewinds idx7. The children's own rst flags limit the work to
	/// those that were ticked.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			idx7 = 0;
			Reset8(sender);
			Reset9(sender);
			Reset10(sender);
			Reset11(sender);
			Reset12(sender);
			Reset13(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// Dispatches action 19 with the string parameter "Fly attack"; Reset8 passes the same
	/// parameter.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(19, init8, sender, "Fly attack", 0f);
		sender.LastTickedAction = 19;
		init8 = result != BehaveResult.Running;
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
		if (rst8)
		{
			init8 = true;
			sender.ResetAgent(19, sender, "Fly attack", 0f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Dispatches action 22 with float parameter 0.1, which the agent reads through
	/// ActiveFloatParameter.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(22, init9, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 22;
		init9 = result != BehaveResult.Running;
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

	private void Reset9(Tree sender)
	{
		if (rst9)
		{
			init9 = true;
			sender.ResetAgent(22, sender, string.Empty, 0.1f);
			rst9 = false;
		}
	}

	/// <summary>
	/// Dispatches action 3; after it succeeds, Tick7 returns Running, so node 11 waits for the next
	/// Tick.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(3, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 3;
		init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if (rst10)
		{
			init10 = true;
			sender.ResetAgent(3, sender, string.Empty, 0f);
			rst10 = false;
		}
	}

	/// <summary>
	/// Dispatches action 2; after it succeeds, Tick7 goes straight on to node 12 in the same call.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(2, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		init11 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if (rst11)
		{
			init11 = true;
			sender.ResetAgent(2, sender, string.Empty, 0f);
			rst11 = false;
		}
	}

	/// <summary>
	/// Dispatches action 22 again, this time with float parameter 1. Its init flag and reset state
	/// are kept apart from node 9's.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent(22, init12, sender, string.Empty, 1f);
		sender.LastTickedAction = 22;
		init12 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset12(Tree sender)
	{
		if (rst12)
		{
			init12 = true;
			sender.ResetAgent(22, sender, string.Empty, 1f);
			rst12 = false;
		}
	}

	/// <summary>
	/// Runs the nested tree ref13 as this sequence's last child, and passes on its Success or
	/// Failure after resetting it.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		// Hands over the sender's current agent and data, which Tick publishes only while the tick
		// is running.
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case BehaveResult.Success:
			Reset13(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref13 with the sender's current agent and data. When called from this tree's own
	/// Reset, those are the values that Reset has just set.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (rst13)
		{
			ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst13 = false;
		}
	}
}
