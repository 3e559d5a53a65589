/*
 * Runs a fixed behaviour tree named MOB/SkeletonsChase, in which each node is a TickN/ResetN
 * method pair and per-node fields keep its progress between ticks. Tick enters the root Tick0, a
 * three-step sequence: play "run" then seek, then stop, start "attack1" or "attack2", attack and
 * attack with "Fireball", then play "run" and evade under a duration decorator. Leaf nodes call
 * TickAgent and ResetAgent on the sender tree with an action ID. Those calls dispatch to delegates
 * stored by SetInitForward, SetTickForward and SetResetForward, or else to the agent's own
 * methods. Reset is deferred while a tick is in progress.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT33 : Tree
{
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick call and not cleared afterwards.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever ID was
	/// written most recently.
	/// </summary>
	private int lastTicked = 0;

	/// <summary>
	/// Number of the node method that most recently ran, written by SetActiveComponent at the start
	/// of every TickN; it is -1 before the first tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent; each of them puts it back to -1 when the
	/// dispatch ends.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// True only while Tick is running Tick0, so Reset can tell that it was called from inside a
	/// tick.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set when Reset arrives during a tick; Tick runs the deferred Reset once the tree has
	/// unwound.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;

	/// <summary>
	/// Writable through ActiveContext and put back to Unknown by Reset.
	/// </summary>
	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Forward delegates, three per ID: the AIF/DIF field runs on the first tick of a node, the
	/// ATF/DTF field on every tick, and the ARF/DRF field on reset. A null field makes TickAgent
	/// and ResetAgent fall back to the agent.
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

	private TickForward AIFAttack;

	private TickForward ATFAttack;

	private ResetForward ARFAttack;

	private TickForward AIFAttackWizard;

	private TickForward ATFAttackWizard;

	private ResetForward ARFAttackWizard;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	/// <summary>
	/// Position in the root sequence: 0, 1 or 2 selects Tick1, Tick4 or Tick11, and reaching 3
	/// completes it.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, so a ResetN on a node that has
	/// not run since its last reset does nothing and never reaches the agent.
	/// </summary>
	private bool rst0;

	private int idx1;

	private bool rst1;

	/// <summary>
	/// Each initN starts true, so the first TickAgent call of leaf N runs its init step. It turns
	/// false while the leaf returns Running and back to true on completion or reset.
	/// </summary>
	private bool init2 = true;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	private int idx4;

	private bool rst4;

	private bool init5 = true;

	private bool rst5;

	/// <summary>
	/// Child chosen by the priority selector: 7 or 8 while a choice is held, 0 after reset.
	/// </summary>
	private int idx6;

	private bool init6 = true;

	private bool rst6;

	private bool init7 = true;

	private bool rst7;

	private bool init8 = true;

	private bool rst8;

	private bool init9 = true;

	private bool rst9;

	private bool init10 = true;

	private bool rst10;

	private int idx11;

	private bool rst11;

	private bool init12 = true;

	private bool rst12;

	private bool init13 = true;

	private bool rst13;

	private bool init14 = true;

	private bool rst14;

	/// <summary>
	/// Runs Core.Init and Init(agent) before binding forwards, and binds them by reflection on the
	/// agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT33(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT33(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Passing the typed agent skips reflection. With no forwards bound, TickAgent and ResetAgent
	/// call that agent's typed Init, Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT33(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Calls neither Init nor ReflectForwards, so the tree starts with no agent and no forwards
	/// bound.
	/// </summary>
	internal BTBehaviourLibraryT33()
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

	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked reports the latest action or
	/// decorator, whichever was set last.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (M.ActionType)value;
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

	public override string Name => "MOB/SkeletonsChase";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 105;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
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
	/// Records id as the active component; with only a default case, every id also sets
	/// activeReferenceTree to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Holds agent and data in fields only while Tick0 runs, then clears them. A Reset requested
	/// during that window runs here after tickActive is false, with the same agent, sender and
	/// data.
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
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Deferred while a tick is in progress by raising resetRequest. Otherwise it resets the root,
	/// which cascades down to every node whose rst flag is set, then clears the last-ticked action,
	/// decorator and context.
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
		lastTickedAction = M.ActionType.Unknown;
		lastTickedDecorator = M.DecoratorType.Unknown;
		activeContext = M.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one leaf tick by ID. When init is true the init forward runs first, or else the
	/// agent's typed Init method; a Failure there ends the call with Failure and skips the tick
	/// step. The tick step uses the tick forward, else the typed Tick method, else the agent's
	/// generic Tick. Example: id 24 with init true and only ATFSeekTarget bound calls
	/// InitSeekTargetAction on a BABehaviourLibrary_BehaviourImpl agent, then ATFSeekTarget.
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
		// Every StartAnimation leaf lands here; the leaves differ only in the string parameter,
		// which the handler can read through ActiveStringParameter during the call.
		case 27:
			// If the agent is not a BABehaviourLibrary_BehaviourImpl and no init forward is bound,
			// the init step is skipped and only the generic Tick runs.
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if (init)
			{
				if (AIFSeekTarget != null)
				{
					if (AIFSeekTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 3:
			if (init)
			{
				if (AIFAttack != null)
				{
					if (AIFAttack(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6:
			if (init)
			{
				if (AIFAttackWizard != null)
				{
					if (AIFAttackWizard(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackWizardAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFAttackWizard != null)
			{
				result = ATFAttackWizard(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackWizardAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if (init)
			{
				if (AIFEvadeTarget != null)
				{
					if (AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 36:
			if (init)
			{
				if (DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// IDs not used by this tree log an error and fail rather than throw.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared after every dispatch, so ActiveID and the parameters only carry meaning while a
		// handler runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one leaf by ID. A bound reset forward is called alone: the method returns at once
	/// with activeID back to -1. That skips the agent's generic Reset and leaves the string and
	/// float parameters as passed. Otherwise the typed Reset method runs when the agent supports
	/// it, and the agent's generic Reset follows, also for unknown IDs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 27:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		case 24:
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
			}
			break;
		case 29:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case 3:
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
			}
			break;
		case 6:
			if (ARFAttackWizard != null)
			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackWizardAction(sender);
			}
			break;
		case 12:
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
			}
			break;
		case 36:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate in the init slot for id and returns false for IDs this tree does not
	/// use. Passing null unbinds it, making TickAgent fall back to the agent.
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
		case 3:
			AIFAttack = init;
			break;
		case 6:
			AIFAttackWizard = init;
			break;
		case 12:
			AIFEvadeTarget = init;
			break;
		case 36:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID table as SetInitForward, filling the per-tick slots.
	/// </summary>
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
		case 3:
			ATFAttack = tick;
			break;
		case 6:
			ATFAttackWizard = tick;
			break;
		case 12:
			ATFEvadeTarget = tick;
			break;
		case 36:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID table again, filling the reset slots that ResetAgent prefers over the agent's own
	/// reset methods.
	/// </summary>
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
		case 3:
			ARFAttack = reset;
			break;
		case 6:
			ARFAttackWizard = reset;
			break;
		case 12:
			ARFEvadeTarget = reset;
			break;
		case 36:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Hands each of the seven IDs and its base name to the three-argument ReflectForwards
	/// overload; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 24, "SeekTargetAction");
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 6, "AttackWizardAction");
			ReflectForwards(target, 12, "EvadeTargetAction");
			ReflectForwards(target, 36, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes all 21 forward fields, three for each of the seven IDs, by reference to
	/// Resources.ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Root sequence over Tick1, Tick4 and Tick11. A child's Success advances idx0 but returns
	/// Running, so the next child starts on the following Tick; a Failure resets the whole root and
	/// fails. Example: Tick1 succeeds with idx0 at 0, so idx0 becomes 1, Tick0 returns Running, and
	/// the next call ticks Tick4.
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
		case 2:
			behaveResult = Tick11(sender);
			break;
		// An out-of-range index counts as finished: the sequence resets and succeeds.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 3)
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

	/// <summary>
	/// Zeroes the child index before resetting the children so a later Tick0 restarts from Tick1;
	/// children whose rst flag is clear return at once.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset4(sender);
			Reset11(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Sequence of the "run" animation leaf and then the seek leaf. Like the root, it yields
	/// Running after a child's Success instead of starting the next child in the same tick.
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

	/// <summary>
	/// Leaf for action 27 with parameter "run". The other leaves share its pattern: record the ID
	/// through LastTickedAction, keep init off while Running so the agent's init step runs once per
	/// activation, and reset the leaf on Success or Failure so the next activation starts fresh.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(27, init2, sender, "run", 0f);
		sender.LastTickedAction = 27;
		// Success or Failure leaves init2 true; Running makes the next call a plain tick.
		init2 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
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

	/// <summary>
	/// Calls ResetAgent with the same ID and parameters the tick used, so the handler sees matching
	/// values during reset.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			init2 = true;
			sender.ResetAgent(27, sender, "run", 0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Its float parameter of 2 reaches the seek handler through ActiveFloatParameter.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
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
	/// Sequence of stop, the attack-animation selector, attack and the "Fireball" attack. Unlike
	/// Tick0 and Tick1, a child's Success recurses into Tick4 at once, so the next child runs in
	/// the same tick. Example: Tick5 succeeds, idx4 becomes 1 and Tick4 recurses into Tick6; if
	/// Tick6 returns Running, that is returned and idx4 stays 1.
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
		case 2:
			behaveResult = Tick9(sender);
			break;
		case 3:
			behaveResult = Tick10(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx4++;
			// After Tick10 succeeds, idx4 is 4 and the whole sequence resets and succeeds.
			if (idx4 >= 4)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return idx4 switch
			{
				1 => Tick4(sender), 
				2 => Tick4(sender), 
				3 => Tick4(sender), 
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
			Reset9(sender);
			Reset10(sender);
			rst4 = false;
		}
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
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

	/// <summary>
	/// Priority selector. Only on activation, while init6 is true, it asks the agent for a top
	/// priority with the fixed array and stores child 7 or 8 in idx6. Unknown or any other value
	/// fails without ticking a child.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if (init6)
		{
			switch ((M.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
			case M.PriorityType.PriorityOutput1:
				idx6 = 7;
				break;
			case M.PriorityType.PriorityOutput2:
				idx6 = 8;
				break;
			case M.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx6)
		{
		case 7:
			behaveResult = Tick7(sender);
			break;
		case 8:
			behaveResult = Tick8(sender);
			break;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		// Clearing init6 only here keeps the stored choice for the next tick; Success and Failure
		// set it back to true through Reset6.
		case BehaveResult.Running:
			init6 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			init6 = true;
			idx6 = 0;
			Reset7(sender);
			Reset8(sender);
			rst6 = false;
		}
	}

	/// <summary>
	/// Starts the animation named "attack1"; Tick8 is the same leaf with "attack2".
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(27, init7, sender, "attack1", 0f);
		sender.LastTickedAction = 27;
		init7 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			init7 = true;
			sender.ResetAgent(27, sender, "attack1", 0f);
			rst7 = false;
		}
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(27, init8, sender, "attack2", 0f);
		sender.LastTickedAction = 27;
		init8 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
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
			sender.ResetAgent(27, sender, "attack2", 0f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Runs only after the chosen attack animation has succeeded within the same Tick4 sequence.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(3, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 3;
		init9 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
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
			sender.ResetAgent(3, sender, string.Empty, 0f);
			rst9 = false;
		}
	}

	/// <summary>
	/// AttackWizard leaf, action 6; the handler reads "Fireball" through ActiveStringParameter.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaveResult = sender.TickAgent(6, init10, sender, "Fireball", 0f);
		sender.LastTickedAction = 6;
		init10 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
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
			sender.ResetAgent(6, sender, "Fireball", 0f);
			rst10 = false;
		}
	}

	/// <summary>
	/// Final sequence: the "run" animation, then the duration-decorated evade. As in Tick4, the
	/// first child's Success recurses, so Tick13 starts in the same tick.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult behaveResult;
		switch (idx11)
		{
		case 0:
			behaveResult = Tick12(sender);
			break;
		case 1:
			behaveResult = Tick13(sender);
			break;
		default:
			Reset11(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx11++;
			if (idx11 >= 2)
			{
				Reset11(sender);
				return BehaveResult.Success;
			}
			return idx11 switch
			{
				1 => Tick11(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset11(Tree sender)
	{
		if (rst11)
		{
			idx11 = 0;
			Reset12(sender);
			Reset13(sender);
			rst11 = false;
		}
	}

	/// <summary>
	/// Same call as Tick2 but with its own init12 and rst12, so the two "run" leaves do not share
	/// progress.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult behaveResult = sender.TickAgent(27, init12, sender, "run", 0f);
		sender.LastTickedAction = 27;
		init12 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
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
			sender.ResetAgent(27, sender, "run", 0f);
			rst12 = false;
		}
	}

	/// <summary>
	/// Decorator node: action 36 with float 1 wraps the evade leaf Tick14, and the decorator is
	/// ticked first each time. On Success the child is ticked and its result is returned, resetting
	/// both when it finishes. Running also ticks the child, but a finished child is only reset and
	/// the node stays Running, so evade repeats while the decorator runs.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult behaveResult = sender.TickAgent(36, init13, sender, string.Empty, 1f);
		sender.LastTickedDecorator = 36;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			default:
				// init13 does not follow the decorator's result as the leaves' flags do; it turns
				// false here and goes back to true only through Reset13.
				init13 = false;
				return BehaveResult.Running;
			}
		// A failing decorator ends this branch as Success, so Tick11 reaches idx11 of 2 and the
		// root sequence can complete.
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Success;
		default:
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				// Resetting only the child restores init14, so the next tick starts a fresh evade
				// while the decorator keeps running.
				Reset14(sender);
				break;
			}
			init13 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent before the child, and only if Tick13 has run since
	/// the last reset.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if (rst13)
		{
			init13 = true;
			sender.ResetAgent(36, sender, string.Empty, 1f);
			Reset14(sender);
			rst13 = false;
		}
	}

	/// <summary>
	/// Evade leaf, action 12, reached only through Tick13 and ticked with float parameter 1.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult behaveResult = sender.TickAgent(12, init14, sender, string.Empty, 1f);
		sender.LastTickedAction = 12;
		init14 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if (rst14)
		{
			init14 = true;
			sender.ResetAgent(12, sender, string.Empty, 1f);
			rst14 = false;
		}
	}
}
