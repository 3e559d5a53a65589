/*
 * Runs a two-step sequence: action 27, bound to StartAnimationAction, with string parameter "run",
 * then action 12, bound to EvadeTargetAction, with float parameter 1. Tick, Reset, TickAgent and
 * ResetAgent work as in BTBehaviourLibraryT34. Per-call context is set and cleared around each
 * call, and a reset during a tick is deferred. Each action id goes to its forward delegate, else
 * to a BABehaviourLibrary_BehaviourImpl method, else to the agent's generic Tick or Reset. Unlike
 * that tree, Tick0 starts the evade step in the same call in which the animation step succeeds.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT35 : Tree
{
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked = 0;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private bool tickActive;

	private bool resetRequest;

	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Init, tick and reset forwards for actions 27 and 12; a null one makes TickAgent or
	/// ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	/// <summary>
	/// Next child of the root sequence: 0 for the animation step, 1 for evade.
	/// </summary>
	private int idx0;

	private bool rst0;

	/// <summary>
	/// True when the leaf's next TickAgent call is its first since a reset; false while that action
	/// is Running.
	/// </summary>
	private bool init1 = true;

	private bool rst1;

	private bool init2 = true;

	private bool rst2;

	internal BTBehaviourLibraryT35(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT35(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// No reflection: forwards stay null, and a BABehaviourLibrary_BehaviourImpl active agent is
	/// reached through the casts in TickAgent and ResetAgent.
	/// </summary>
	internal BTBehaviourLibraryT35(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	internal BTBehaviourLibraryT35()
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

	public override string Name => "MOB/SkeletonsEvade";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 21;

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
	/// A Reset requested while Tick0 runs is applied here after the context is cleared, and the
	/// Tick0 result is still returned.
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
	/// On a first call the init step runs first: the forward, else Init*Action. A Failure there
	/// returns Failure and skips the tick step. Then the tick forward runs, else Tick*Action, else
	/// the generic Tick. Ids other than 27 and 12 are logged and fail.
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
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// A set reset forward runs alone and returns early. That skips the generic Reset and leaves
	/// the string and float parameters set. Otherwise an impl agent's Reset*Action runs, followed
	/// by the agent's generic Reset, which is also all an unknown id gets.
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
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and stores nothing for ids other than 27 and 12; passing null clears a
	/// forward. The two setters below map ids the same way.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 27:
			AIFStartAnimation = init;
			break;
		case 12:
			AIFEvadeTarget = init;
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
		case 12:
			ATFEvadeTarget = tick;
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
		case 12:
			ARFEvadeTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 12, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// Hands each of the six forward fields to Resources.ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}

	/// <summary>
	/// Root sequence over Tick1 and Tick2. A Failure from either resets the sequence and fails it.
	/// Success of the second makes idx0 2, which resets the sequence and returns Success.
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
			behaveResult = Tick2(sender);
			break;
		// idx0 of 2 or more counts as a finished sequence.
		default:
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
			// Only 1 can reach this switch, since idx0 is at least 1 after the increment and below
			// 2. Tick0 then calls itself, so Tick2 runs in the same tick rather than the next.
			// Example: Tick1 returns Success, idx0 becomes 1 and the recursive call ticks evade;
			// if evade returns Running, so does this call.
			return idx0 switch
			{
				1 => Tick0(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Runs only if the sequence was ticked since its last reset; each child reset is guarded by
	/// its own flag.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Start-animation leaf with "run". init1 goes false while Running, so the init step runs once
	/// per activation. Success or Failure resets the leaf and its action.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(27, init1, sender, "run", 0f);
		sender.LastTickedAction = 27;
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

	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(27, sender, "run", 0f);
			rst1 = false;
		}
	}

	/// <summary>
	/// Evade leaf: action 12 with float parameter 1, passed to both TickAgent and ResetAgent.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(12, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = 12;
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
			sender.ResetAgent(12, sender, string.Empty, 1f);
			rst2 = false;
		}
	}
}
