/*
 * Runs a three-step sequence: action 29, then action 27 with the string "idle", then action 18. It
 * uses the same dispatch, delegate and deferred-reset pattern as BTBehaviourLibraryT11. The
 * difference is that Tick0 moves straight into the next step within the same Tick when a step
 * succeeds, so all three steps can finish in one call. Each leaf calls sender.TickAgent, which
 * runs the bound delegates or falls back to the agent's Tick.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT12 : Tree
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
	/// Three delegate fields per action id. The AIF field runs on init calls, the ATF field
	/// supplies the tick result and the ARF field handles the reset; a null field leaves that part
	/// to sender.ActiveAgent.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFLookAtTarget;

	private TickForward ATFLookAtTarget;

	private ResetForward ARFLookAtTarget;

	/// <summary>
	/// Sequence position: 0 to 2 pick the step, and 3 ends the sequence.
	/// </summary>
	private int idx0;

	private bool rst0;

	private bool init1 = true;

	private bool rst1;

	private bool init2 = true;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	/// <summary>
	/// Runs Core.Init and Init with the agent, and binds the agent's delegates when reflectAgent is
	/// true.
	/// </summary>
	internal BTBehaviourLibraryT12(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT12(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	internal BTBehaviourLibraryT12()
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

	public override string Name => "MOB/AngelGhostsFacePlayer";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 28;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	public override bool Plugged
	{
		get
		{
			return true;
		}
		// Assignments are ignored; the getter always reports true.
		set
		{
		}
	}

	/// <summary>
	/// Only the default case exists, so activeReferenceTree is always cleared.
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
	/// Tick0 runs with the agent and data published. A Reset requested meanwhile is carried out
	/// after tickActive is cleared, since Reset defers while that flag is set.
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
	/// During a tick it only sets resetRequest. Otherwise it resets the sequence and sets the last
	/// ticked action, decorator and context back to Unknown.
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
	/// Handles ids 29, 27 and 18. A Failure from the AIF delegate on an init call fails the leaf;
	/// otherwise the ATF delegate or the agent's Tick gives the result. Any other id logs an error
	/// and fails.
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
		case 27:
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
		case 18:
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFLookAtTarget != null)
			{
				result = ATFLookAtTarget(sender);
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
	/// The ARF delegate returns early and clears only activeID. Without one, or for an unlisted id,
	/// the agent's Reset runs and all three values are cleared.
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
			break;
		case 27:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if (ARFLookAtTarget != null)
			{
				ARFLookAtTarget(sender);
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
	/// Returns true only for ids 29, 27 and 18; for these the stored delegate may be null, which
	/// clears the slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 29:
			AIFStop = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 18:
			AIFLookAtTarget = init;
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
		case 29:
			ATFStop = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 18:
			ATFLookAtTarget = tick;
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
		case 29:
			ARFStop = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 18:
			ARFLookAtTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// A null target is ignored; otherwise each of the three action ids is bound by member name.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 18, "LookAtTargetAction");
		}
	}

	/// <summary>
	/// Passes each of the nine delegate fields with target to Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFLookAtTarget, target);
		Resources.ClearDelegate(ref ATFLookAtTarget, target);
		Resources.ClearDelegate(ref ARFLookAtTarget, target);
	}

	/// <summary>
	/// On Success, idx0 advances and, while a step remains, Tick0 calls itself so the next step
	/// starts in the same tick. Example: action 29 succeeds, idx0 becomes 1 and Tick2 runs at once.
	/// If that returns Running, the tick ends Running with idx0 at 1 and the next Tick resumes
	/// there. The recursion is at most three levels deep.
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
		case 2:
			behaveResult = Tick3(sender);
			break;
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
			// With idx0 at 1 or 2, the next step is entered in this same call.
			return idx0 switch
			{
				1 => Tick0(sender), 
				2 => Tick0(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		// Running keeps idx0 so the same step resumes next Tick.
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets all three children; only those ticked since their last reset do any work.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset3(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Leaf for action 29. It resets itself on Success or Failure, so init1 is true again for the
	/// next run.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(29, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		// Stays false only while the action reports Running, so the init delegate runs once per
		// run.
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
	/// Does nothing unless Tick1 ran; otherwise it re-arms init1 and resets action 29 through
	/// sender.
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
	/// Leaf for action 27 with the string "idle", which Reset2 passes again on reset.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(27, init2, sender, "idle", 0f);
		sender.LastTickedAction = 27;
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
			sender.ResetAgent(27, sender, "idle", 0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf for action 18, the last step. Its Success brings idx0 to 3, which ends the sequence
	/// with Success.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(18, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 18;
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

	/// <summary>
	/// Re-arms init3 and resets action 18 through sender, but only after Tick3 has run.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(18, sender, string.Empty, 0f);
			rst3 = false;
		}
	}
}
