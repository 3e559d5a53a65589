/*
 * Runs a fixed behaviour tree as a root sequence of seven steps, advancing at most one step per
 * Tick call: Stop, DieEffect, a priority choice between starting an animation with "death1" or
 * "death2", NotifyDeath, AdjustExperience, Wait with float parameter 5, and Destroy. Each leaf
 * hands an action ID to the sender tree's TickAgent. This class's TickAgent routes that ID to a
 * registered forward delegate, else to the matching method on a BABehaviourLibrary_BehaviourImpl
 * agent, else to the agent's generic Tick. The idxN, initN and rstN fields keep progress between
 * calls, and Reset unwinds them through the ResetN methods. A Reset arriving during a Tick is
 * deferred until that Tick returns.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT4 : Tree
{
	/// <summary>
	/// Float argument of the action being run; TickAgent and ResetAgent set it on entry and put it
	/// back to 0 on their normal exit.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Agent passed to the Tick or Reset in progress; it is set back to null before either returns,
	/// so ActiveAgent is null between calls.
	/// </summary>
	private IAgent activeAgent;

	private object activeData;

	/// <summary>
	/// SetActiveComponent sets this to null for every component id, so ActiveReferenceTree stays
	/// null once a node has been entered.
	/// </summary>
	private Tree activeReferenceTree;

	/// <summary>
	/// Resources.Time sampled at the start of each Tick.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this, so it holds whichever
	/// was assigned most recently.
	/// </summary>
	private int lastTicked = 0;

	/// <summary>
	/// Number of the node most recently entered: 0 for the root sequence, 1 to 9 for its
	/// descendants, and -1 before the first Tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Action ID being handled by TickAgent or ResetAgent; -1 when neither is running.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to defer itself.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set when Reset is called during a Tick; Tick runs the deferred Reset once tickActive is
	/// false again.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed through TickInit; it is not
	/// cleared afterwards.
	/// </summary>
	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Forward delegates, three per action: the AIF delegate runs when an action is initialised,
	/// the ATF delegate on each tick, and the ARF delegate on reset. A null entry makes TickAgent
	/// or ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFDieEffect;

	private TickForward ATFDieEffect;

	private ResetForward ARFDieEffect;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFNotifyDeath;

	private TickForward ATFNotifyDeath;

	private ResetForward ARFNotifyDeath;

	private TickForward AIFAdjustExperience;

	private TickForward ATFAdjustExperience;

	private ResetForward ARFAdjustExperience;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	private TickForward AIFDestroy;

	private TickForward ATFDestroy;

	private ResetForward ARFDestroy;

	/// <summary>
	/// Index 0 to 6 of the root sequence child being run; reaching 7 completes the sequence.
	/// </summary>
	private int idx0;

	/// <summary>
	/// The rstN flags record that node N was ticked since its last reset, so ResetN only does work,
	/// including its ResetAgent call, for nodes that were actually entered.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// The initN flags start true and are true again after a step ends, telling TickAgent to run
	/// the action's init step first; they stay false while the action keeps returning Running.
	/// </summary>
	private bool init1 = true;

	private bool rst1;

	private bool init2 = true;

	private bool rst2;

	/// <summary>
	/// Child picked by the priority selector: 4 runs Tick4, 5 runs Tick5, and it is 0 after a
	/// reset.
	/// </summary>
	private int idx3;

	/// <summary>
	/// True when the selector must ask for a new priority on its next tick.
	/// </summary>
	private bool init3 = true;

	private bool rst3;

	private bool init4 = true;

	private bool rst4;

	private bool init5 = true;

	private bool rst5;

	private bool init6 = true;

	private bool rst6;

	private bool init7 = true;

	private bool rst7;

	private bool init8 = true;

	private bool rst8;

	private bool init9 = true;

	private bool rst9;

	/// <summary>
	/// Core.Init and Init(agent) run before any reflection, so forwards are bound on an initialised
	/// tree; reflectAgent decides whether ReflectForwards is run against the agent.
	/// </summary>
	internal BTBehaviourLibraryT4(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// A plain IAgent gets its forwards bound by reflection.
	/// </summary>
	internal BTBehaviourLibraryT4(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// A BABehaviourLibrary_BehaviourImpl skips reflection; with no forwards set, TickAgent and
	/// ResetAgent call that type's Init, Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT4(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Only calls Core.Init; no agent is bound and no forwards are set here.
	/// </summary>
	internal BTBehaviourLibraryT4()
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
			// The int is cast to ContextType without a range check.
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

	public override string Name => "HORSE/Death";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 70;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	/// <summary>
	/// The getter returns true in every case and the setter discards its value.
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
	/// The switch holds only the default case, so every id clears activeReferenceTree after
	/// activeComponent is recorded.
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
	/// Publishes agent and data only for the duration of Tick0, then clears them. If Reset was
	/// called meanwhile, the deferred Reset runs here with the same arguments; tickActive is
	/// already false, so it is not deferred again. The sequence's result is returned unchanged.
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
	/// Called during a Tick, it only sets resetRequest and returns. Otherwise it rewinds the nodes
	/// through Reset0, which acts only if the root was entered, and clears the last-ticked action,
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
	/// Dispatches one action by ID. With init true it first runs the init step: the forward
	/// delegate if set, else the BABehaviourLibrary_BehaviourImpl InitXAction. A Failure there ends
	/// the call with Failure and skips the tick step. Then the tick step runs the forward, else the
	/// impl's TickXAction, else the agent's generic Tick. Example: id 33, init false, ATFWait null
	/// and a BABehaviourLibrary_BehaviourImpl agent return TickWaitAction(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// The parameter shadows the field, so this.init stores the flag that TickInit reports
		// while the case runs.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29:
			// When no init forward is set and the agent is not a BABehaviourLibrary_BehaviourImpl,
			// the init step is skipped and only the tick step runs.
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						// break leaves the switch, so the tick step is skipped while the cleanup
						// after the switch still runs.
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
				// Generic fallback for agents of any other type.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if (init)
			{
				if (AIFDieEffect != null)
				{
					if (AIFDieEffect(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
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
		case 19:
			if (init)
			{
				if (AIFNotifyDeath != null)
				{
					if (AIFNotifyDeath(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if (init)
			{
				if (AIFAdjustExperience != null)
				{
					if (AIFAdjustExperience(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 7:
			if (init)
			{
				if (AIFDestroy != null)
				{
					if (AIFDestroy(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFDestroy != null)
			{
				result = ATFDestroy(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Unknown IDs are logged and fail.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared after dispatch so the active values describe only a call in progress; this.init
		// is left as it was.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one action by ID. A registered reset forward is called and the method returns at
	/// once, so the generic sender.ActiveAgent.Reset below is skipped and only activeID is cleared.
	/// Without a forward, a BABehaviourLibrary_BehaviourImpl agent gets its ResetXAction. Every
	/// path that reaches the end, unknown IDs included, then calls the agent's generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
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
		case 8:
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
			}
			break;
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
		case 19:
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
			}
			break;
		case 1:
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			}
			break;
		case 33:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case 7:
			if (ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
			}
			break;
		}
		// Runs after the type-specific reset as well, so a BABehaviourLibrary_BehaviourImpl agent
		// without a forward receives both calls.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores or replaces the init forward for an action ID, returning false and storing nothing
	/// for any ID outside the seven actions. Passing null removes a forward, so TickAgent falls
	/// back to the agent again.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 29:
			AIFStop = init;
			break;
		case 8:
			AIFDieEffect = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 19:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 33:
			AIFWait = init;
			break;
		case 7:
			AIFDestroy = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same ID mapping as SetInitForward, for the per-tick forward.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 29:
			ATFStop = tick;
			break;
		case 8:
			ATFDieEffect = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 19:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 33:
			ATFWait = tick;
			break;
		case 7:
			ATFDestroy = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same mapping for the reset forward that ResetAgent uses.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 29:
			ARFStop = reset;
			break;
		case 8:
			ARFDieEffect = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 19:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 33:
			ARFWait = reset;
			break;
		case 7:
			ARFDestroy = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each action ID with a name for the base ReflectForwards overload; the seven pairs
	/// match the cases of TickAgent. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 7, "DestroyAction");
		}
	}

	/// <summary>
	/// Passes each of the 21 forward fields by reference to Resources.ClearDelegate together with
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
	}

	/// <summary>
	/// Root sequence: idx0 picks the child, with 0 to 2 mapping to Tick1 to Tick3 and 3 to 6
	/// mapping to Tick6 to Tick9. A child's Success advances idx0 and returns Running, so the next
	/// step waits for the next Tick. Failure resets the whole sequence and fails it. Example: with
	/// idx0 at 6, Tick9 succeeds, idx0 becomes 7, Reset0 runs and Success is returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the root as entered so that Reset0 will act.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult behaveResult;
		switch (idx0)
		{
		case 0:
			behaveResult = Tick1(sender);
			break;
		case 1:
			behaveResult = Tick2(sender);
			break;
		case 2:
			behaveResult = Tick3(sender);
			break;
		case 3:
			behaveResult = Tick6(sender);
			break;
		case 4:
			behaveResult = Tick7(sender);
			break;
		case 5:
			behaveResult = Tick8(sender);
			break;
		case 6:
			behaveResult = Tick9(sender);
			break;
		// An out-of-range index resets the sequence and counts as Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 7)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		// Running, or any other value, leaves idx0 alone so the same child is ticked again.
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Does nothing unless Tick0 ran since the last reset. Otherwise it rewinds idx0 and resets all
	/// seven children, each of which acts only if it was entered.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset3(sender);
			Reset6(sender);
			Reset7(sender);
			Reset8(sender);
			Reset9(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Leaf running action 29 (Stop) through the sender's TickAgent. init1 goes false only while
	/// the action returns Running, so init is requested on the first tick and again after each
	/// completion. Success or Failure also resets the leaf, which calls ResetAgent.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(29, init1, sender, string.Empty, 0f);
		// Recorded after the call; this also updates the sender's LastTicked.
		sender.LastTickedAction = 29;
		init1 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Skipped unless Tick1 ran since the last reset, so ResetAgent(29) is not called for a leaf
	/// that was never ticked.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst1 = false;
		}
	}

	/// <summary>
	/// Same leaf pattern, for action 8 (DieEffect).
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(8, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 8;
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

	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			init2 = true;
			sender.ResetAgent(8, sender, string.Empty, 0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Priority selector between Tick4 and Tick5. On a fresh start it passes {0, 1, 0, 1} to the
	/// agent's SelectTopPriority. PriorityOutput1 picks idx3 4, PriorityOutput2 picks 5, and
	/// anything else fails at once without touching a child. While the chosen child runs, init3 is
	/// false, so the choice is kept until the selector finishes or is reset.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (init3)
		{
			switch ((M.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
			case M.PriorityType.PriorityOutput1:
				idx3 = 4;
				break;
			case M.PriorityType.PriorityOutput2:
				idx3 = 5;
				break;
			case M.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx3 other than 4 or 5 fails the selector.
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx3)
		{
		case 4:
			behaveResult = Tick4(sender);
			break;
		case 5:
			behaveResult = Tick5(sender);
			break;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init3 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Restores the fresh-start state and resets both candidate leaves, each of which acts only if
	/// it was entered.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			idx3 = 0;
			Reset4(sender);
			Reset5(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Runs action 27 (StartAnimation) with string parameter "death1"; Reset4 passes the same
	/// string.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = sender.TickAgent(27, init4, sender, "death1", 0f);
		sender.LastTickedAction = 27;
		init4 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (rst4)
		{
			init4 = true;
			sender.ResetAgent(27, sender, "death1", 0f);
			rst4 = false;
		}
	}

	/// <summary>
	/// Same as Tick4, but with "death2".
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(27, init5, sender, "death2", 0f);
		sender.LastTickedAction = 27;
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
			sender.ResetAgent(27, sender, "death2", 0f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Leaf for action 19 (NotifyDeath).
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult = sender.TickAgent(19, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 19;
		init6 = behaveResult != BehaveResult.Running;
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
			init6 = true;
			sender.ResetAgent(19, sender, string.Empty, 0f);
			rst6 = false;
		}
	}

	/// <summary>
	/// Leaf for action 1 (AdjustExperience).
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(1, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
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
			sender.ResetAgent(1, sender, string.Empty, 0f);
			rst7 = false;
		}
	}

	/// <summary>
	/// Leaf for action 33 (Wait) with float parameter 5, which is also passed to ResetAgent.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(33, init8, sender, string.Empty, 5f);
		sender.LastTickedAction = 33;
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
			sender.ResetAgent(33, sender, string.Empty, 5f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Final step, action 7 (Destroy); its Success completes the root sequence.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(7, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 7;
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

	/// <summary>
	/// Resets the Destroy leaf only if it was ticked.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (rst9)
		{
			init9 = true;
			sender.ResetAgent(7, sender, string.Empty, 0f);
			rst9 = false;
		}
	}
}
