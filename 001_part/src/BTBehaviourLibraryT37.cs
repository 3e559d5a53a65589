/*
 * Runs a fixed behaviour tree named "MOB/SkeletonsWander" over an agent by hand-written Tick/Reset
 * methods, one pair per node number. Tick enters at node 0, a priority selector; its branches are
 * sequences whose leaves send action or decorator ids back through the sender tree's
 * TickAgent/ResetAgent. TickAgent then routes each id to a bound forward delegate, to a typed
 * method on BABehaviourLibrary_BehaviourImpl, or to the agent's generic Tick. Each node keeps its
 * own idx/init/rst fields between ticks, so a Running node resumes where it stopped. Resets asked
 * for during a tick are held back until the tick returns.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryT37 : Tree
{
	/// <summary>
	/// The agent, data, string and float parameter fields hold the context of the call in progress;
	/// Tick, Reset, TickAgent and ResetAgent fill them at the start and clear them afterwards, so
	/// the getters expose them only while that call runs.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick. Reset checks it and sets resetRequest instead of
	/// resetting the node state that the running tick is still walking.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// The init flag that TickAgent received, exposed through TickInit while that call runs.
	/// </summary>
	private bool init;
	/// <summary>
	/// Three forward delegates per id: init (AIF/DIF), tick (ATF/DTF) and reset (ARF/DRF), filled
	/// by SetInitForward, SetTickForward and SetResetForward. There are six ids and eighteen
	/// fields. A null field makes TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSpawnChild;
	private TickForward ATFSpawnChild;
	private ResetForward ARFSpawnChild;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	/// <summary>
	/// -1 means no component or id is active; SetActiveComponent and TickAgent overwrite these
	/// values.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Per-node state, where N is the node number. idxN is the child a composite node is on. initN
	/// is true when the next tick of node N is a first tick. rstN is set on every tick so that
	/// ResetN only does its work once after the node has run.
	/// </summary>
	private int idx0;
	private bool init0 = true;
	private bool rst0;
	private int idx1;
	private bool init1 = true;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private bool init4 = true;
	private bool rst4;
	private bool init5 = true;
	private bool rst5;
	private int idx6;
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	private bool init8 = true;
	private bool rst8;
	private bool init9 = true;
	private bool rst9;
	private int idx10;
	private bool rst10;
	private bool init11 = true;
	private bool rst11;
	private bool init12 = true;
	private bool rst12;
	private bool init13 = true;
	private bool rst13;
	private int idx14;
	private bool rst14;
	private bool init15 = true;
	private bool rst15;
	private bool init16 = true;
	private bool rst16;
	private bool init17 = true;
	private bool rst17;
	private bool init18 = true;
	private bool rst18;
	private bool init19 = true;
	private bool rst19;
	private bool init20 = true;
	private bool rst20;
	private bool init21 = true;
	private bool rst21;

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			// Action and decorator setters both write lastTicked, so LastTicked reports whichever
			// of the two was set last. Tick3 setting action 29 gives LastTicked 29, and Tick16
			// setting decorator 36 then gives 36.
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
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			return "MOB/SkeletonsWander";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	public override int DataSize
	{
		get
		{
			return 113;
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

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
	/// Core.Init runs before base.Init. When reflectAgent is true, forwards are bound to the agent
	/// object by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT37(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT37(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// No reflection is done for this agent type. TickAgent and ResetAgent already call its typed
	/// Init/Tick/Reset methods whenever a forward field is null.
	/// </summary>
	internal BTBehaviourLibraryT37(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
	}

	/// <summary>
	/// Only Core.Init runs here; base.Init is not called and no agent is bound.
	/// </summary>
	internal BTBehaviourLibraryT37()
	{
		Core.Init();
	}

	/// <summary>
	/// Every node records itself as the active component when it ticks, and this also clears any
	/// active reference tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Context is set, the root node is ticked, and the context is cleared again. If Reset was
	/// called during the tick, the held-back reset runs last, after tickActive is false, so it
	/// takes effect before the result is returned.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Taken from Resources.Time once per tick and exposed through LastTickTime.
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
	/// Reset0 is called with the agent and data exposed as the active context, then the last-ticked
	/// action, decorator and context are set back to Unknown. A call made during a tick only
	/// records resetRequest; Tick carries it out afterwards.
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
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one leaf id. The parameters are kept as the active context while the forward or agent
	/// method runs and are cleared at the end, whatever the result. Unknown ids log an error and
	/// fail.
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
			// Init phase, first ticks only. A bound init forward is used, or else the typed Init
			// method if the agent is BABehaviourLibrary_BehaviourImpl. A Failure from it ends the
			// case at once and the tick phase is skipped. Any other agent gets no init call here.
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
			// Tick phase: the bound tick forward, else the typed Tick method, else the generic
			// IAgent.Tick. Its result is what this method returns.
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
		case 34:
			if (init)
			{
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if (init)
			{
				if (AIFSpawnChild != null)
				{
					if (AIFSpawnChild(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSpawnChildAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFSpawnChild != null)
			{
				result = ATFSpawnChild(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSpawnChildAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Id 36 is the Duration decorator. It follows the same init-then-tick routing as the
		// actions, using the DIF/DTF fields and the Decorator methods.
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
		// An id with no case is not run at all; this branch returns Failure to the calling node.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared on every non-exception path, so the context of one leaf call is never seen by
		// the next.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one leaf id. For a bound reset forward, the branch calls it and returns at once, and
	/// the generic sender.ActiveAgent.Reset at the end is skipped. Without a forward, the typed
	/// Reset method runs when the agent type allows, and then the generic Reset runs. Unknown ids
	/// go straight to the generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29:
			// This early return clears only activeID; the string and float parameters set above
			// stay in place.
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
		case 34:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
			}
			break;
		case 26:
			if (ARFSpawnChild != null)
			{
				ARFSpawnChild(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSpawnChildAction(sender);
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
		// Reached for typed agents, other agents and unmatched ids alike, so each of these gets
		// the generic Reset call.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores an init forward for one of the six known ids and returns true. Any other id returns
	/// false and changes nothing. Passing null unbinds it, and TickAgent falls back to the agent
	/// again.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 29:
			AIFStop = init;
			break;
		case 33:
			AIFWait = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 34:
			AIFWalkRandomDir = init;
			break;
		case 26:
			AIFSpawnChild = init;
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
	/// Same id table as SetInitForward, for the tick forwards.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 29:
			ATFStop = tick;
			break;
		case 33:
			ATFWait = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 34:
			ATFWalkRandomDir = tick;
			break;
		case 26:
			ATFSpawnChild = tick;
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
	/// Same id table, for the reset forwards that ResetAgent prefers over the agent's methods.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 29:
			ARFStop = reset;
			break;
		case 33:
			ARFWait = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 34:
			ARFWalkRandomDir = reset;
			break;
		case 26:
			ARFSpawnChild = reset;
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
	/// Binds forwards on target by name: each id is passed with the base name of its method family
	/// to the base ReflectForwards overload. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 34, "WalkRandomDirAction");
			ReflectForwards(target, 26, "SpawnChildAction");
			ReflectForwards(target, 36, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes each of the eighteen forward fields by reference, with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFSpawnChild, target);
		Resources.ClearDelegate(ref ATFSpawnChild, target);
		Resources.ClearDelegate(ref ARFSpawnChild, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Root priority selector. It chooses between node 1 and node 14 and returns that child's
	/// result, resetting itself once the child finishes.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// Selection happens only on a first tick. While the chosen child is Running, init0 stays
		// false and later ticks go straight back to the same child without asking for priorities
		// again.
		if (init0)
		{
			// The int array is passed as it stands to the agent's SelectTopPriority, and the
			// PriorityType it returns picks the branch. Unknown or any unmapped output fails the
			// root without ticking a child.
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 }))
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx0 = 14;
				break;
			case BLBehaviourLibrary.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// If idx0 matches neither branch, Failure is returned and Reset0 below puts the node back
		// into its first-tick state.
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			behaveResult = Tick1(sender);
			break;
		case 14:
			behaveResult = Tick14(sender);
			break;
		}
		BehaveResult behaveResult2 = behaveResult;
		// A finished child resets the whole subtree through Reset0. Running keeps idx0 and clears
		// init0 so the next tick resumes that child.
		switch (behaveResult2)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init0 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Runs only when the node has ticked since its last reset. It restores the first-tick state
	/// and resets both branches; each child's own rst flag makes this a no-op for a branch that
	/// never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			init0 = true;
			idx0 = 0;
			Reset1(sender);
			Reset14(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Second priority selector, with three sequence branches: node 2, node 6 and node 10. It uses
	/// the same choose-on-first-tick and resume-while-Running rules as Tick0.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// The agent's answer maps PriorityOutput1/2/3 to nodes 2/6/10. Unknown or anything else
		// fails node 1 without ticking a child.
		if (init1)
		{
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 9, 10, 11 }))
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx1 = 2;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx1 = 6;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				idx1 = 10;
				break;
			case BLBehaviourLibrary.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx1)
		{
		case 2:
			behaveResult = Tick2(sender);
			break;
		case 6:
			behaveResult = Tick6(sender);
			break;
		case 10:
			behaveResult = Tick10(sender);
			break;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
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

	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			idx1 = 0;
			Reset2(sender);
			Reset6(sender);
			Reset10(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Sequence of node 3 (action 29), node 4 (action 27 with "idle") and node 5 (action 33 with
	/// 1f). idx2 marks the child to resume at, and Success is returned only after all three
	/// succeed.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult;
		switch (idx2)
		{
		case 0:
			behaveResult = Tick3(sender);
			break;
		case 1:
			behaveResult = Tick4(sender);
			break;
		case 2:
			behaveResult = Tick5(sender);
			break;
		// An idx2 outside 0..2 is treated as a finished sequence: the node is reset and Success is
		// returned.
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
		// After a child succeeds, the next child runs in the same tick through recursion. Trace:
		// idx2=0, node 3 succeeds, idx2=1, Tick2 recurses, node 4 returns Running, and Running
		// goes up with idx2 still 1. On the next tick the sequence resumes at node 4 with init4
		// false.
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 3)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			// idx2-1 is the index of the child that just succeeded, which here is only 0 or 1,
			// because 2 has already returned Success above.
			switch (idx2 - 1)
			{
			case 0:
				return Tick2(sender);
			case 1:
				return Tick2(sender);
			default:
				return BehaveResult.Running;
			}
		// Any child failure fails the whole sequence and resets every child, so the next attempt
		// starts again at node 3.
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets the sequence back to its first child and resets its three leaves. The leaves' rst flags
	/// skip any leaf that has not run.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset4(sender);
			Reset5(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf pattern shared by nodes 3-5, 7-9, 11-13, 15, 17-21. The leaf asks the sender tree to
	/// run one id, records it as last ticked, and keeps init false only while the id is Running. On
	/// Success or Failure it resets itself before returning.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Dispatch goes through sender rather than this, so the Tree passed into Tick decides how
		// id 29 runs. When sender is this instance, that is TickAgent above.
		BehaveResult behaveResult = sender.TickAgent(29, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		// Running keeps init3 false, so the agent's init step is skipped on the resumed tick. Any
		// other result sets it back to true for the next start.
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
	/// Resets the leaf's init flag and passes the same id and parameters to sender.ResetAgent,
	/// guarded by rst3 so a finished leaf is not reset twice.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Leaf for action 27 with the string parameter "idle"; the reset below passes the same values.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = sender.TickAgent(27, init4, sender, "idle", 0f);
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
			sender.ResetAgent(27, sender, "idle", 0f);
			rst4 = false;
		}
	}

	/// <summary>
	/// Leaf for action 33 with float parameter 1f. This is the last step of sequence node 2.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(33, init5, sender, string.Empty, 1f);
		sender.LastTickedAction = 33;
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
			sender.ResetAgent(33, sender, string.Empty, 1f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Sequence of node 7 (action 29), node 8 (action 27 with "waitingforbattle") and node 9
	/// (action 33 with 1f), using the same resume and same-tick-continuation rules as Tick2.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult;
		switch (idx6)
		{
		case 0:
			behaveResult = Tick7(sender);
			break;
		case 1:
			behaveResult = Tick8(sender);
			break;
		case 2:
			behaveResult = Tick9(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
		case BehaveResult.Success:
			idx6++;
			if (idx6 >= 3)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			// idx6-1 is 0 or 1 here, so the following child starts in this same tick.
			switch (idx6 - 1)
			{
			case 0:
				return Tick6(sender);
			case 1:
				return Tick6(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets idx6 and nodes 7, 8 and 9 when node 6 has run since its last reset.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			idx6 = 0;
			Reset7(sender);
			Reset8(sender);
			Reset9(sender);
			rst6 = false;
		}
	}

	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(29, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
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
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst7 = false;
		}
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Same leaf pattern as node 4, with "waitingforbattle" as the string parameter.
		BehaveResult behaveResult = sender.TickAgent(27, init8, sender, "waitingforbattle", 0f);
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
			sender.ResetAgent(27, sender, "waitingforbattle", 0f);
			rst8 = false;
		}
	}

	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(33, init9, sender, string.Empty, 1f);
		sender.LastTickedAction = 33;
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
			sender.ResetAgent(33, sender, string.Empty, 1f);
			rst9 = false;
		}
	}

	/// <summary>
	/// Six-step sequence in the order node 11, 12, 19, 20, 21, 13. The children are not in numeric
	/// order, and the idx10 values 0..5 follow the switch order, not the node numbers.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaveResult;
		switch (idx10)
		{
		case 0:
			behaveResult = Tick11(sender);
			break;
		case 1:
			behaveResult = Tick12(sender);
			break;
		case 2:
			behaveResult = Tick19(sender);
			break;
		case 3:
			behaveResult = Tick20(sender);
			break;
		case 4:
			behaveResult = Tick21(sender);
			break;
		case 5:
			behaveResult = Tick13(sender);
			break;
		default:
			Reset10(sender);
			return BehaveResult.Success;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
		case BehaveResult.Success:
			// Trace: after node 19 succeeds at idx10=2, idx10 becomes 3 and Tick10 recurses into
			// node 20. Success of node 13 at idx10=5 gives 6, which reaches the >= 6 check and
			// ends the sequence with Success.
			idx10++;
			if (idx10 >= 6)
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			// idx10-1 lies in 0..4 here; cases 0..3 and the default for 4 are handled separately.
			switch (idx10 - 1)
			{
			case 0:
				return Tick10(sender);
			case 1:
				return Tick10(sender);
			case 2:
				return Tick10(sender);
			case 3:
				return Tick10(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets children in the same order the sequence ticks them; each child's rst flag limits the
	/// work to children that ran.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (rst10)
		{
			idx10 = 0;
			Reset11(sender);
			Reset12(sender);
			Reset19(sender);
			Reset20(sender);
			Reset21(sender);
			Reset13(sender);
			rst10 = false;
		}
	}

	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult behaveResult = sender.TickAgent(29, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init11 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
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
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst11 = false;
		}
	}

	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// Action 27 here carries both a string "dance" and a float 1f. Reset12 passes the same
		// pair.
		BehaveResult behaveResult = sender.TickAgent(27, init12, sender, "dance", 1f);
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
			sender.ResetAgent(27, sender, "dance", 1f);
			rst12 = false;
		}
	}

	/// <summary>
	/// Final step of sequence node 10: action 33 with float 3f.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult behaveResult = sender.TickAgent(33, init13, sender, string.Empty, 3f);
		sender.LastTickedAction = 33;
		init13 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset13(Tree sender)
	{
		if (rst13)
		{
			init13 = true;
			sender.ResetAgent(33, sender, string.Empty, 3f);
			rst13 = false;
		}
	}

	/// <summary>
	/// Sequence of node 15 (action 27 with "run"), node 16 (Duration decorator over node 17) and
	/// node 18 (action 29). Unlike nodes 2, 6 and 10, it does not recurse after a success.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult behaveResult;
		switch (idx14)
		{
		case 0:
			behaveResult = Tick15(sender);
			break;
		case 1:
			behaveResult = Tick16(sender);
			break;
		case 2:
			behaveResult = Tick18(sender);
			break;
		default:
			Reset14(sender);
			return BehaveResult.Success;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
		case BehaveResult.Success:
			// Trace: node 15 succeeds, idx14 becomes 1, and Running is returned. Node 16 first
			// runs on the next tick, so each child of this sequence starts on its own tick.
			// Success comes only when idx14 reaches 3.
			idx14++;
			if (idx14 >= 3)
			{
				Reset14(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets idx14 and nodes 15, 16 and 18. Reset16 in turn resets node 17.
	/// </summary>
	private void Reset14(Tree sender)
	{
		if (rst14)
		{
			idx14 = 0;
			Reset15(sender);
			Reset16(sender);
			Reset18(sender);
			rst14 = false;
		}
	}

	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult behaveResult = sender.TickAgent(27, init15, sender, "run", 0f);
		sender.LastTickedAction = 27;
		init15 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		if (rst15)
		{
			init15 = true;
			sender.ResetAgent(27, sender, "run", 0f);
			rst15 = false;
		}
	}

	/// <summary>
	/// Duration decorator (id 36, float 1.5f) wrapping node 17. The decorator is ticked first, and
	/// its result decides whether node 17 is ticked and how node 16 reports back.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult behaveResult = sender.TickAgent(36, init16, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 36;
		// Unlike the leaves, init16 is cleared only when node 16 returns Running. It goes back to
		// true only through Reset16.
		switch (behaveResult)
		{
		// Decorator Success: node 17 is ticked, and a finished child ends node 16 with the child's
		// result. A Running child keeps node 16 Running.
		case BehaveResult.Success:
			switch (Tick17(sender))
			{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				init16 = false;
				return BehaveResult.Running;
			}
		// A decorator Failure is reported upward as Success after a reset. With it, sequence node
		// 14 moves on to node 18 instead of failing.
		case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Success;
		// Decorator still Running: node 17 is ticked anyway. If the child finishes, only the child
		// is reset, so it starts again on the next tick while node 16 stays Running.
		default:
			switch (Tick17(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset17(sender);
				break;
			}
			init16 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through sender.ResetAgent with the same 1.5f, then resets the wrapped
	/// child.
	/// </summary>
	private void Reset16(Tree sender)
	{
		if (rst16)
		{
			init16 = true;
			sender.ResetAgent(36, sender, string.Empty, 1.5f);
			Reset17(sender);
			rst16 = false;
		}
	}

	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		// Child of the Duration decorator: action 34 with float 1f. Its init flag follows the
		// usual leaf rule, even when node 16 restarts it.
		BehaveResult behaveResult = sender.TickAgent(34, init17, sender, string.Empty, 1f);
		sender.LastTickedAction = 34;
		init17 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset17(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset17(Tree sender)
	{
		if (rst17)
		{
			init17 = true;
			sender.ResetAgent(34, sender, string.Empty, 1f);
			rst17 = false;
		}
	}

	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		// Last step of sequence node 14: action 29 with no parameters.
		BehaveResult behaveResult = sender.TickAgent(29, init18, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init18 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset18(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset18(Tree sender)
	{
		if (rst18)
		{
			init18 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst18 = false;
		}
	}

	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		// First of three action-26 leaves in sequence node 10. Each passes a different string, all
		// with float 1f, and the same string goes to the reset call.
		BehaveResult behaveResult = sender.TickAgent(26, init19, sender, "MobsPrefabs/SkeletonDark   ", 1f);
		sender.LastTickedAction = 26;
		init19 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset19(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Same guarded leaf reset, repeating the string parameter used by Tick19.
	/// </summary>
	private void Reset19(Tree sender)
	{
		if (rst19)
		{
			init19 = true;
			sender.ResetAgent(26, sender, "MobsPrefabs/SkeletonDark   ", 1f);
			rst19 = false;
		}
	}

	/// <summary>
	/// Second action-26 leaf in node 10's sequence. It runs only after node 19 succeeds.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult behaveResult = sender.TickAgent(26, init20, sender, "MobsPrefabs/SkeletonFresh", 1f);
		sender.LastTickedAction = 26;
		init20 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset20(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset20(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset20(Tree sender)
	{
		if (rst20)
		{
			init20 = true;
			sender.ResetAgent(26, sender, "MobsPrefabs/SkeletonFresh", 1f);
			rst20 = false;
		}
	}

	/// <summary>
	/// Third action-26 leaf. Its success moves sequence node 10 on to the final wait at node 13.
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		BehaveResult behaveResult = sender.TickAgent(26, init21, sender, "MobsPrefabs/SkeletonMage", 1f);
		sender.LastTickedAction = 26;
		init21 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset21(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset21(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset21(Tree sender)
	{
		if (rst21)
		{
			init21 = true;
			sender.ResetAgent(26, sender, "MobsPrefabs/SkeletonMage", 1f);
			rst21 = false;
		}
	}
}
