/*
 * Runs a behaviour tree named "MOB/InsectWander". Its root asks the agent's SelectTopPriority to
 * pick one of two sequences. The first ticks action 29, action 27 with "idle" and action 33 with
 * float 1, advancing through successes within a single tick. The second ticks action 27 with
 * "run", then decorator 36 with float 1.5 wrapping action 34, then action 29, advancing one child
 * per tick. Every leaf goes through TickAgent and ResetAgent, which try a forward delegate first,
 * then the agent's BABehaviourLibrary_BehaviourImpl methods, then the agent's generic Tick or
 * Reset.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT31 : Tree
{
	/// <summary>
	/// TickAgent copies this from its caller on entry and sets it back to 0 before returning.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Non-null only while Tick or Reset is running; both clear it before returning.
	/// </summary>
	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Both LastTicked setters write this field, so it holds whichever action or decorator id was
	/// written last.
	/// </summary>
	private int lastTicked = 0;

	/// <summary>
	/// Stays -1 until the first tick; afterwards it holds the id of the node ticked most recently,
	/// from 0 to 9.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Stays -1 except while TickAgent or ResetAgent is dispatching a leaf.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// True during Tick, so Reset defers itself rather than rewinding nodes mid-walk.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Raised by a Reset that arrives during Tick; Tick performs that Reset once its walk ends.
	/// </summary>
	private bool resetRequest;

	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Forward delegates per action: AIF is the init hook for the first tick of a run, ATF runs on
	/// every tick, and ARF runs on reset. Any forward left null falls back to the agent's own
	/// methods.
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

	private TickForward AIFWalkRandomDir;

	private TickForward ATFWalkRandomDir;

	private ResetForward ARFWalkRandomDir;

	/// <summary>
	/// Forwards for decorator 36, used exactly like the action forwards.
	/// </summary>
	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	/// <summary>
	/// Branch picked by the root: 1 for the sequence in Tick1, 5 for the one in Tick5, and 0 after
	/// a reset.
	/// </summary>
	private int idx0;

	/// <summary>
	/// True while no branch is in progress, so Tick0 asks for a new priority. It turns false once a
	/// branch returns Running.
	/// </summary>
	private bool init0 = true;

	/// <summary>
	/// Each rstN marks that node N ticked since its last reset; ResetN does nothing while it is
	/// false.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Next child of the first sequence: 0, 1 and 2 select Tick2, Tick3 and Tick4.
	/// </summary>
	private int idx1;

	private bool rst1;

	/// <summary>
	/// Each initN is true when node N's next tick starts a new run, so its init hook is called.
	/// </summary>
	private bool init2 = true;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	private bool init4 = true;

	private bool rst4;

	/// <summary>
	/// Next child of the second sequence: 0, 1 and 2 select Tick6, Tick7 and Tick9. Tick8 is
	/// reached only through Tick7.
	/// </summary>
	private int idx5;

	private bool rst5;

	private bool init6 = true;

	private bool rst6;

	/// <summary>
	/// For the decorator, this is set false only while the decorator or its child keeps running. It
	/// is set true again by Reset7.
	/// </summary>
	private bool init7 = true;

	private bool rst7;

	private bool init8 = true;

	private bool rst8;

	private bool init9 = true;

	private bool rst9;

	/// <summary>
	/// Calls Core.Init and Init with the agent. When reflectAgent is set, it also binds forwards
	/// found on the agent by name.
	/// </summary>
	internal BTBehaviourLibraryT31(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT31(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Skips reflection, because TickAgent and ResetAgent already reach a
	/// BABehaviourLibrary_BehaviourImpl agent through direct casts.
	/// </summary>
	internal BTBehaviourLibraryT31(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Calls only Core.Init; no agent is given to Init and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryT31()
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

	/// <summary>
	/// Tick7 writes this setter, so right after the decorator ticks, LastTicked holds 36 until a
	/// leaf writes LastTickedAction.
	/// </summary>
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

	public override string Name => "MOB/InsectWander";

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
	/// Always reports true; assignments are ignored.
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
	/// Records the node being ticked. The switch has only a default case, so activeReferenceTree is
	/// nulled for every id.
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
	/// Exposes the agent and data for one walk from the root and stamps lastTickTime from
	/// Resources.Time. It clears the agent and data again before returning Tick0's result.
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
		// A Reset requested during the walk is carried out here, after tickActive is false, so no
		// node is rewound while Tick0 is still on the stack.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Rewinds the root. The rewind cascades through both branches to ResetAgent, but only for
	/// nodes whose rst flag shows they ticked.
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
	/// Dispatches one leaf or decorator tick by id. When init is true, the init hook runs first,
	/// and its Failure ends the call with Failure before any tick. Each hook is taken first from a
	/// forward, then from a BABehaviourLibrary_BehaviourImpl method on sender.ActiveAgent; for the
	/// tick hook only, the agent's generic Tick is the last fallback.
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
		// Decorator 36 goes through the same init, tick and fallback chain as the actions.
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
		// Any id outside 29, 27, 33, 34 and 36 is logged as an error and fails.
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
	/// Resets one node by id. A reset forward that is set replaces both the agent-specific reset
	/// and the generic one, because the method returns early.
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
		// Without a reset forward, the generic agent Reset runs after the agent-specific reset; it
		// also runs for ids this tree does not know.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores a forward for a known id and returns true; any other id returns false and stores
	/// nothing. The Tick and Reset setters follow the same rule.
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
		case 34:
			AIFWalkRandomDir = init;
			break;
		case 36:
			DIFDuration = init;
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
		case 34:
			ATFWalkRandomDir = tick;
			break;
		case 36:
			DTFDuration = tick;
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
		case 34:
			ARFWalkRandomDir = reset;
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
	/// Pairs each id with the method-name stem used to look up its forwards on target; a null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 34, "WalkRandomDirAction");
			ReflectForwards(target, 36, "DurationDecorator");
		}
	}

	/// <summary>
	/// Hands each of the fifteen forward fields by reference to Resources.ClearDelegate, together
	/// with target.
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
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Priority root. On the first tick of a run it chooses a branch, then ticks that branch.
	/// Success or Failure rewinds the root and is passed up, while Running keeps the chosen branch
	/// for later ticks.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// The agent's SelectTopPriority result, given the array {0, 1, 0, 1}, is read as a
			// PriorityType. PriorityOutput1 selects idx0 = 1 and PriorityOutput2 selects idx0 = 5.
			switch ((M.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
			case M.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case M.PriorityType.PriorityOutput2:
				idx0 = 5;
				break;
			// Unknown or any other value fails the tree at once, without ticking either branch.
			case M.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Starting from Failure means an idx0 other than 1 or 5 fails.
		BehaveResult behaveResult = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			behaveResult = Tick1(sender);
			break;
		case 5:
			behaveResult = Tick5(sender);
			break;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		// Clearing init0 makes later ticks continue the same branch instead of choosing again;
		// Reset0 sets it back.
		case BehaveResult.Running:
			init0 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Runs only if Tick0 ran since the last reset. It forgets the chosen branch, asks for a fresh
	/// priority next time, and resets both branches.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			init0 = true;
			idx0 = 0;
			Reset1(sender);
			Reset5(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Sequence that advances through successes within one tick. Failure of any child rewinds it
	/// and fails.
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
		case 2:
			behaveResult = Tick4(sender);
			break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			// Example: Stop succeeds, so idx1 = 1 and Tick1 recurses into StartAnimation with
			// "idle". Its Success gives idx1 = 2 and a further recursion into Wait. If Wait is
			// Running, the tick ends Running with idx1 = 2, and Wait's later Success makes idx1 3,
			// rewinds the sequence and returns Success.
			return idx1 switch
			{
				1 => Tick1(sender), 
				2 => Tick1(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds idx1 and resets each of the three leaves, each guarded by its own rst flag.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			idx1 = 0;
			Reset2(sender);
			Reset3(sender);
			Reset4(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Leaf for action 29. It records 29 as the last action and resets itself on either outcome, so
	/// the next run starts with init.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(29, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		// This flag is true after a finished tick and false while Running, so the init hook fires
		// only on each run's first tick.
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
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf for action 27 with "idle", following the same init and reset pattern.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(27, init3, sender, "idle", 0f);
		sender.LastTickedAction = 27;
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
			sender.ResetAgent(27, sender, "idle", 0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Leaf for action 33 with float parameter 1, following the same pattern.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = sender.TickAgent(33, init4, sender, string.Empty, 1f);
		sender.LastTickedAction = 33;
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
			sender.ResetAgent(33, sender, string.Empty, 1f);
			rst4 = false;
		}
	}

	/// <summary>
	/// Sequence that, unlike Tick1, advances only one child per tick.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult;
		switch (idx5)
		{
		case 0:
			behaveResult = Tick6(sender);
			break;
		case 1:
			behaveResult = Tick7(sender);
			break;
		case 2:
			behaveResult = Tick9(sender);
			break;
		default:
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx5++;
			if (idx5 >= 3)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			// Example: StartAnimation with "run" succeeds, so idx5 = 1 and the tick returns
			// Running. The next Tick reaches Tick7, and when the decorator fails, Tick7 reports
			// Success, giving idx5 = 2. The following Tick runs Stop, whose Success makes idx5 3,
			// rewinds the sequence and returns Success.
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds idx5 and resets its three direct children. Reset7 in turn resets the wrapped action.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (rst5)
		{
			idx5 = 0;
			Reset6(sender);
			Reset7(sender);
			Reset9(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// Leaf for action 27 with "run", with the same init and reset handling as the other leaves.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult = sender.TickAgent(27, init6, sender, "run", 0f);
		sender.LastTickedAction = 27;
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
			sender.ResetAgent(27, sender, "run", 0f);
			rst6 = false;
		}
	}

	/// <summary>
	/// Decorator 36 with float parameter 1.5 wrapping action 34. The decorator is ticked first, and
	/// its result decides whether and how the child runs.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(36, init7, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 36;
		switch (behaveResult)
		{
		// The decorator succeeded, so the child's result becomes the decorator's result. A Running
		// child keeps init7 false so the decorator is not re-initialised next tick.
		case BehaveResult.Success:
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				init7 = false;
				return BehaveResult.Running;
			}
		// Failure of the decorator is reported upward as Success, so Tick5 moves on to Stop rather
		// than failing the branch.
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;
		// While the decorator is Running, the child still ticks. Example: WalkRandomDir returns
		// Success, so the child is reset and Tick7 reports Running; on the next tick the decorator
		// continues without init and the child begins a new run.
		default:
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init7, resets the decorator through ResetAgent, then resets the wrapped child.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			init7 = true;
			sender.ResetAgent(36, sender, string.Empty, 1.5f);
			Reset8(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// Action 34 under the decorator, with float parameter 1. It resets itself when it finishes, so
	/// a repeat tick starts a new run with init.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(34, init8, sender, string.Empty, 1f);
		sender.LastTickedAction = 34;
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
			sender.ResetAgent(34, sender, string.Empty, 1f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Final leaf of the second sequence: action 29, with the same pattern as Tick2.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(29, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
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
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst9 = false;
		}
	}
}
