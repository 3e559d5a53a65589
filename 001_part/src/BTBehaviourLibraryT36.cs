/*
 * Runs a three-step sequence: a stop action (ID 29), a start-animation action (ID 27) with the
 * string parameter "hit", then a wait action (ID 33) with the float parameter 0.5. Tick stores the
 * agent and data, and Tick0 walks the steps. Each leaf calls back into sender.TickAgent, which
 * picks a forward delegate or a BABehaviourLibrary_BehaviourImpl method by ID. Each node keeps its
 * idx, init and rst fields between calls, so a step that returns Running resumes on the next Tick.
 * A Reset that arrives during a tick is held until the tick ends.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

/// <summary>
/// Progress through the sequence lives in instance fields rather than in call arguments, so every
/// caller of one instance shares the same place in the sequence.
/// </summary>
public class BTBehaviourLibraryT36 : Tree
{
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was set most recently.
	/// </summary>
	private int lastTicked = 0;

	/// <summary>
	/// Stays -1 until the first node ticks; after that it holds the number of the node that ticked
	/// most recently (0 for the root, 1 to 3 for the leaves).
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Holds an ID only while TickAgent or ResetAgent is dispatching; it is set back to -1 before
	/// each returns.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private bool tickActive;

	/// <summary>
	/// Set when Reset is called while a tick is running; Tick checks it after the walk finishes and
	/// performs the reset then.
	/// </summary>
	private bool resetRequest;

	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Each action has three forwards: the AIF delegate runs on a run's first tick, the ATF
	/// delegate runs on every tick, and the ARF delegate runs on reset. When a forward is null,
	/// TickAgent and ResetAgent fall back to the agent's own methods.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	/// <summary>
	/// Position of the current child in the root sequence (0 to 2); it returns to 0 when Reset0
	/// runs.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Set to true whenever the root ticks, so Reset0 only does work for a sequence that has run
	/// since its last reset.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Passed as TickAgent's init argument; it starts true so the stop action's init step runs on
	/// the first tick.
	/// </summary>
	private bool init1 = true;

	private bool rst1;

	private bool init2 = true;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	/// <summary>
	/// Core.Init and Init(agent) run before any reflection. When reflectAgent is false, no forwards
	/// are bound at construction.
	/// </summary>
	internal BTBehaviourLibraryT36(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT36(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Skips reflection. With every forward null, TickAgent and ResetAgent call this type's Init,
	/// Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT36(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Calls only Core.Init; no agent is bound here.
	/// </summary>
	internal BTBehaviourLibraryT36()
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
	/// The setter also overwrites lastTicked, as the decorator setter does.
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

	public override string Name => "MOB/SkeletonsHit";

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

	/// <summary>
	/// Always reports true; the setter ignores its value.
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
	/// No case matches any ID, so every call clears activeReferenceTree.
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
	/// tickActive stays true for the whole walk, so any Reset called from inside an action only
	/// sets resetRequest. The deferred Reset then runs with the same agent, sender and data, after
	/// the per-tick fields have been cleared.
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
	/// During a tick, this only records the request. Otherwise Reset0 resets the nodes (and does
	/// nothing if the root has not ticked since the last reset), and the last-ticked and context
	/// values return to Unknown.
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
	/// For a known ID with init true, the init forward (or the impl's Init method) runs first, and
	/// a Failure there returns Failure without ticking. The tick forward, or else the impl's Tick
	/// method, or else the agent's generic Tick, then supplies the result. Unknown IDs log an error
	/// and fail.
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
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// After this, ActiveID reads -1 and the parameters read as empty outside a dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// When a reset forward is set, only that forward runs, and the method returns with just
	/// activeID cleared. Otherwise the impl's Reset method runs if the agent is that type, followed
	/// by the agent's generic Reset; unknown IDs reach the generic Reset too.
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
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for any ID other than 29, 27 or 33. Storing null puts that action back on the
	/// fallback path in TickAgent.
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
		case 33:
			AIFWait = init;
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
		case 33:
			ATFWait = tick;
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
		case 33:
			ARFWait = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each ID this tree uses with a name and passes both to the base overload. A null target
	/// is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 33, "WaitAction");
		}
	}

	/// <summary>
	/// Lists every forward field. An action added to this tree needs its three fields cleared here
	/// as well.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
	}

	/// <summary>
	/// On Success, the root advances idx0 and re-enters itself for 1 or 2, so steps that finish at
	/// once all run within one Tick. For example, if Stop succeeds (idx0=1) and the animation
	/// returns Running, this Tick returns Running and the next one resumes at the animation. Any
	/// Failure resets all three steps; reaching 3 resets and succeeds.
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
		// An idx0 outside 0 to 2 is treated as a completed sequence.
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
			return idx0 switch
			{
				1 => Tick0(sender), 
				2 => Tick0(sender), 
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
	/// Children reset in order 1, 2, 3, and each one only calls ResetAgent if it ticked since its
	/// own last reset.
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
	/// init1 becomes true again unless the result is Running, so the init step runs on a run's
	/// first tick and again after each finish. Success or Failure resets the leaf through
	/// ResetAgent before returning.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(29, init1, sender, string.Empty, 0f);
		// Recorded after the dispatch and on the sender; this also updates the sender's
		// LastTicked.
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
	/// Restoring init1 makes the next run initialise again. The reset receives the same parameters
	/// as the tick.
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

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// During this dispatch the action reads "hit" through ActiveStringParameter.
		BehaveResult behaveResult = sender.TickAgent(27, init2, sender, "hit", 0f);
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
			sender.ResetAgent(27, sender, "hit", 0f);
			rst2 = false;
		}
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// During this dispatch the wait action reads 0.5 through ActiveFloatParameter; Reset3
		// passes the same value.
		BehaveResult behaveResult = sender.TickAgent(33, init3, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 33;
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
			sender.ResetAgent(33, sender, string.Empty, 0.5f);
			rst3 = false;
		}
	}
}
