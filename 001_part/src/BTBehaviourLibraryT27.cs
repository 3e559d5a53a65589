/*
 * Runs one fixed behaviour tree, named "MOB/InsectBehaviour", whose nodes are private TickN/ResetN
 * method pairs starting at Tick0 and Reset0. Tick stores the agent and data, walks the node chain,
 * then clears them again. Nodes reach actions and decorators through sender.TickAgent and
 * sender.ResetAgent. Those pick a forward delegate registered with SetInitForward, SetTickForward
 * or SetResetForward; failing that, a BABehaviourLibrary_BehaviourImpl method; failing that, the
 * agent's generic Tick or Reset. Node state lives in fields (idxN, initN, rstN), and a Reset
 * requested while a tick is running is put off until that tick returns.
 */
using Behave.Runtime;

/// <summary>
/// Shape of the tree: the root sequence runs WhileAlive, then ref14. WhileAlive wraps a sequence of
/// WhileNotCreative and then ref13. WhileNotCreative wraps a sequence of WhileTargetNotInRange
/// (over ref6) and WhileTargetInRange. WhileTargetInRange wraps a sequence of WhileHealth (over
/// ref10) and WhileNotHealth (over ref12).
/// </summary>
public class BTBehaviourLibraryT27 : Tree
{
	/// <summary>
	/// Set from floatParameter when TickAgent or ResetAgent starts, and put back to 0 at the end of
	/// TickAgent and at the common end of ResetAgent; the nodes here pass 0, 10 or 0.33f.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Together with activeData, set only while Tick or Reset runs and null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Read from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was assigned
	/// most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only inside Tick; Reset reads it to decide whether to run now or just record a request.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick checks it after clearing tickActive and then
	/// runs the deferred Reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// The init flag of the latest TickAgent call, exposed through TickInit; TickAgent does not
	/// clear it when it returns.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each of the 18 library ids owns three forwards: the AIF/DIF fields are filled by
	/// SetInitForward, ATF/DTF by SetTickForward and ARF/DRF by SetResetForward. A null forward
	/// makes TickAgent or ResetAgent fall back to the agent.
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
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	/// <summary>
	/// Next child index of a sequence node: idx0 for Tick0, idx2 for Tick2, idx4 for Tick4, idx8
	/// for Tick8. Values are 0 or 1 between calls, because reaching 2 resets the node back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set when node N is entered and cleared by ResetN, so ResetN on a node not entered
	/// since its last reset returns at once. No ResetAgent or subtree Reset is issued for it.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;

	/// <summary>
	/// Core.Init runs first, then Init(agent). ReflectForwards(agent) runs only when reflectAgent
	/// is true, so forwards are bound from the agent object itself.
	/// </summary>
	internal BTBehaviourLibraryT27(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Init(agent);

		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// An agent typed only as IAgent gets its forwards reflected. Without forwards, TickAgent falls
	/// back to sender.ActiveAgent.Tick unless that agent is a BABehaviourLibrary_BehaviourImpl.
	/// </summary>
	internal BTBehaviourLibraryT27(IAgent agent)
		: this(agent, true)
	{}

	/// <summary>
	/// Overload resolution picks this constructor for a BABehaviourLibrary_BehaviourImpl argument.
	/// It skips reflection, because with no forwards set TickAgent and ResetAgent call that type's
	/// InitX, TickX and ResetX methods directly.
	/// </summary>
	internal BTBehaviourLibraryT27(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{}

	/// <summary>
	/// -1 until the first node is entered; afterwards the number (0 to 14) of the node entered most
	/// recently. It is not cleared when Tick returns.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 whenever no TickAgent or ResetAgent call is in progress.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// These three go back to Unknown in Reset; the setters cast the incoming int straight to the
	/// enum without checking its range.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// initN is true while decorator node N still has to run its init step. It becomes false once
	/// that node returns Running, and ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	/// <summary>
	/// Subtrees run as leaf nodes 6, 10, 12, 13 and 14. ref6 and ref13 are two separate
	/// BTBehaviourLibraryT31 instances, one for each place in the tree.
	/// </summary>
	private BTBehaviourLibraryT31 ref6 = new BTBehaviourLibraryT31();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryT28 ref10 = new BTBehaviourLibraryT28();
	private bool init11 = true;
	private BTBehaviourLibraryT30 ref12 = new BTBehaviourLibraryT30();
	private BTBehaviourLibraryT31 ref13 = new BTBehaviourLibraryT31();
	private BTBehaviourLibraryT29 ref14 = new BTBehaviourLibraryT29();

	/// <summary>
	/// Runs only Core.Init: no Init(agent) call and no reflection, so every forward stays null
	/// until set through the Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT27()
	{
		Core.Init();
	}

	/// <summary>
	/// Reports the enum whose values are the action ids handled by TickAgent and ResetAgent.
	/// </summary>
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
			return (int) activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibrary.ContextType) value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 5;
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

	/// <summary>
	/// Assigning either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked follows whichever of the two was set last. The nodes here set only
	/// LastTickedDecorator.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int) lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int) lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	/// <summary>
	/// ToString returns this same string.
	/// </summary>
	public override string Name
	{
		get
		{
			return "MOB/InsectBehaviour";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// The node number recorded by SetActiveComponent; see activeComponent for its range and
	/// lifetime.
	/// </summary>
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

	/// <summary>
	/// Non-null only while the most recently entered node is one of the subtree leaves 6, 10, 12,
	/// 13 or 14.
	/// </summary>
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
			return 539;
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

	/// <summary>
	/// Reads true in every case; the setter drops the value it is given.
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
	/// Assigns activeComponent inside the switch expression, then points activeReferenceTree at the
	/// subtree owned by that node, or at null for sequence and decorator nodes. Example:
	/// SetActiveComponent(10) gives activeComponent 10 and activeReferenceTree ref10, while
	/// SetActiveComponent(9) gives 9 and null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		switch (activeComponent = id)
		{
		case 6 :
			activeReferenceTree = ref6;
			break;
		case 10 :
			activeReferenceTree = ref10;
			break;
		case 12 :
			activeReferenceTree = ref12;
			break;
		case 13 :
			activeReferenceTree = ref13;
			break;
		case 14 :
			activeReferenceTree = ref14;
			break;
		default :
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Brackets Tick0 with the agent, data and tickActive flag. tickActive is cleared before any
	/// deferred Reset runs, because Reset returns early while that flag is true.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		lastTickTime = Resources.Time;
		activeAgent = agent;
		activeData = data;
		// Tick0 receives sender, not this. Every node calls TickAgent, ResetAgent, ActiveAgent and
		// ActiveData on that tree.
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A Reset requested during Tick0 runs here with the same agent, sender and data. It runs
		// after result was taken, so the returned value still belongs to the tick that just
		// finished.
		if (resetRequest)
			Reset(agent, sender, data);

		return result;
	}

	/// <summary>
	/// During a tick this only records the request. Otherwise it clears the request, runs Reset0
	/// with the agent and data set, and sets the last-ticked action, decorator and context back to
	/// Unknown.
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
		// Reset0 walks every node whose rst flag is set, so only nodes touched since their last
		// reset call ResetAgent or a subtree Reset.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one action or decorator for a node. When init is true, it runs the init forward if set,
	/// otherwise the agent's InitX method when sender.ActiveAgent is a
	/// BABehaviourLibrary_BehaviourImpl; a Failure there ends the call with Failure. Then it runs
	/// the tick forward if set, otherwise the agent's TickX, otherwise
	/// sender.ActiveAgent.Tick(sender). An unknown id is logged and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// This default is never returned: every case, and the default branch, assigns result
		// before leaving the switch.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case (int) BLBehaviourLibrary.DecoratorType.WhileAlive :
			// With init true, no init forward and an agent that is not a
			// BABehaviourLibrary_BehaviourImpl, no init step runs at all. The generic fallback
			// further down has a tick step only.
			if (init)
			{
				if (DIFWhileAlive != null)
				{
					if (DIFWhileAlive(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						// This break leaves the whole switch, not only the if, so the tick step is
						// skipped after a failed init.
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFWhileAlive != null)
			{
				result = DTFWhileAlive(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileAliveDecorator(sender);
				break;
			}

			// Last resort for an agent with neither a tick forward nor a typed TickX method; the
			// agent's result is returned as is.
			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileHealth :
			if (init)
			{
				if (DIFWhileHealth != null)
				{
					if (DIFWhileHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileHealthDecorator(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth :
			if (init)
			{
				if (DIFWhileNotHealth != null)
				{
					if (DIFWhileNotHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative :
			if (init)
			{
				if (DIFWhileNotCreative != null)
				{
					if (DIFWhileNotCreative(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFWhileNotCreative != null)
			{
				result = DTFWhileNotCreative(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange :
			if (init)
			{
				if (DIFWhileTargetNotInRange != null)
				{
					if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange :
			if (init)
			{
				if (DIFWhileTargetInRange != null)
				{
					if (DIFWhileTargetInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		// Action ids follow the same init-then-tick order as the decorator cases above, using the
		// AIF/ATF forwards and the agent's InitXAction/TickXAction methods.
		case (int) BLBehaviourLibrary.ActionType.Stop :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFStop != null)
			{
				result = ATFStop(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStopAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.Wait :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFWait != null)
			{
				result = ATFWait(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWaitAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.StartAnimation :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStartAnimationAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.WalkRandomDir :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWalkRandomDirAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.SeekTarget :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickSeekTargetAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.EvadeTarget :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickEvadeTargetAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDieEffectAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFDestroy != null)
			{
				result = ATFDestroy(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDestroyAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.Attack :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFAttack != null)
			{
				result = ATFAttack(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickAttackAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickNotifyDeathAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickAdjustExperienceAction(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		case (int) BLBehaviourLibrary.DecoratorType.Duration :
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
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}

			if (DTFDuration != null)
			{
				result = DTFDuration(sender);
				break;
			}

			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDurationDecorator(sender);
				break;
			}

			result = sender.ActiveAgent.Tick(sender);
			break;
		// Any int that matches no library id ends up here; the logged message carries the id.
		default :
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}

		// Clears the id and parameters, so ActiveID reads -1 and ActiveStringParameter is empty
		// between calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// A reset forward for the id wins: it runs, activeID goes back to -1 and the method returns,
	/// so sender.ActiveAgent.Reset is not called for that id. Otherwise a
	/// BABehaviourLibrary_BehaviourImpl agent first gets its typed ResetX call and then the generic
	/// Reset at the end, like any other agent. An id with no case goes straight to the generic
	/// Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case (int) BLBehaviourLibrary.DecoratorType.WhileAlive :
			if (DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileAliveDecorator(sender);
			}
			// break falls through to the generic sender.ActiveAgent.Reset below, after the typed
			// reset has run.
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileHealth :
			if (DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileHealthDecorator(sender);
			}
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth :
			if (DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
			}
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative :
			if (DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
			}
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange :
			if (DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
			}
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange :
			if (DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.Stop :
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.Wait :
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.StartAnimation :
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.WalkRandomDir :
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWalkRandomDirAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.SeekTarget :
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetSeekTargetAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.EvadeTarget :
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetEvadeTargetAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect :
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDieEffectAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy :
			if (ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDestroyAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.Attack :
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetAttackAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath :
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetNotifyDeathAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience :
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			}
			break;
		case (int) BLBehaviourLibrary.DecoratorType.Duration :
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDurationDecorator(sender);
			}
			break;
		}

		// Reached when no reset forward is set for the id, or when the id matches no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores init, which may be null to clear it, in the field for id and returns true. An id
	/// outside the 18 library ids changes nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case (int) BLBehaviourLibrary.DecoratorType.WhileAlive :
			DIFWhileAlive = init;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileHealth :
			DIFWhileHealth = init;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth :
			DIFWhileNotHealth = init;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative :
			DIFWhileNotCreative = init;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange :
			DIFWhileTargetNotInRange = init;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange :
			DIFWhileTargetInRange = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.Stop :
			AIFStop = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.Wait :
			AIFWait = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.StartAnimation :
			AIFStartAnimation = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.WalkRandomDir :
			AIFWalkRandomDir = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.SeekTarget :
			AIFSeekTarget = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.EvadeTarget :
			AIFEvadeTarget = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect :
			AIFDieEffect = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy :
			AIFDestroy = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.Attack :
			AIFAttack = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath :
			AIFNotifyDeath = init;
			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience :
			AIFAdjustExperience = init;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.Duration :
			DIFDuration = init;
			break;
		default :
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, for the tick step that TickAgent runs after any init
	/// step.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case (int) BLBehaviourLibrary.DecoratorType.WhileAlive :
			DTFWhileAlive = tick;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileHealth :
			DTFWhileHealth = tick;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth :
			DTFWhileNotHealth = tick;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative :
			DTFWhileNotCreative = tick;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange :
			DTFWhileTargetNotInRange = tick;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange :
			DTFWhileTargetInRange = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.Stop :
			ATFStop = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.Wait :
			ATFWait = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.StartAnimation :
			ATFStartAnimation = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.WalkRandomDir :
			ATFWalkRandomDir = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.SeekTarget :
			ATFSeekTarget = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.EvadeTarget :
			ATFEvadeTarget = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect :
			ATFDieEffect = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy :
			ATFDestroy = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.Attack :
			ATFAttack = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath :
			ATFNotifyDeath = tick;
			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience :
			ATFAdjustExperience = tick;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.Duration :
			DTFDuration = tick;
			break;
		default :
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping, for the reset forward that ResetAgent prefers over both the typed and the
	/// generic agent reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case (int) BLBehaviourLibrary.DecoratorType.WhileAlive :
			DRFWhileAlive = reset;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileHealth :
			DRFWhileHealth = reset;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth :
			DRFWhileNotHealth = reset;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative :
			DRFWhileNotCreative = reset;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange :
			DRFWhileTargetNotInRange = reset;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange :
			DRFWhileTargetInRange = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.Stop :
			ARFStop = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.Wait :
			ARFWait = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.StartAnimation :
			ARFStartAnimation = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.WalkRandomDir :
			ARFWalkRandomDir = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.SeekTarget :
			ARFSeekTarget = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.EvadeTarget :
			ARFEvadeTarget = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect :
			ARFDieEffect = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy :
			ARFDestroy = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.Attack :
			ARFAttack = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath :
			ARFNotifyDeath = reset;
			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience :
			ARFAdjustExperience = reset;
			break;
		case (int) BLBehaviourLibrary.DecoratorType.Duration :
			DRFDuration = reset;
			break;
		default :
			return false;
		}
		return true;
	}

	/// <summary>
	/// Calls the three-argument overload once for each of the 18 ids. Each name is the suffix
	/// shared by that id's InitX, TickX and ResetX methods called in TickAgent and ResetAgent, such
	/// as "StopAction" in InitStopAction. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.SeekTarget, "SeekTargetAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.ActionType.Destroy, "DestroyAction");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.WhileAlive, "WhileAliveDecorator");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.WhileHealth, "WhileHealthDecorator");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator");
			ReflectForwards(target, (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 54 forward fields, one per id per step, by ref to Resources.ClearDelegate
	/// along with target, so the helper can rewrite the field in place.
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
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
	}

	/// <summary>
	/// Root sequence: child 0 is Tick1 (the WhileAlive branch) and child 1 is Tick14 (the ref14
	/// subtree). Only one child runs per call. Trace: call 1, Tick1 succeeds, idx0 becomes 1 and
	/// Running is returned; call 2, Tick14 succeeds, idx0 becomes 2, Reset0 runs and Success is
	/// returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marked before any child runs, so a later Reset0 knows this node has state to clear.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
		case 0 :
			result = Tick1(sender);
			break;
		case 1 :
			result = Tick14(sender);
			break;
		// Guard for an index beyond both children: the node resets and reports Success.
		default :
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success :
			// Pre-increment: 0 becomes 1 after the first child and 1 becomes 2 after the second,
			// which meets the bound of two children.
			if (++idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		// Any child Failure resets the whole sequence, so the next call starts again at child 0.
		case BehaveResult.Failure :
			Reset0(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx0 and then both children; each child checks its own rst flag, so calling both is
	/// harmless when only one ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
			return;

		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node. WhileAlive is ticked through sender.TickAgent with init1, then: on Success,
	/// Tick2 runs, and its Success or Failure is passed up after a reset. On decorator Failure, the
	/// node resets and returns Success. On Running, Tick2 keeps going, and when Tick2 finishes only
	/// Tick2 is reset so it restarts on the next call while the decorator carries on.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult tick = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.WhileAlive, init1, sender, string.Empty, 0);
		// Set after TickAgent returns, so during the decorator's own tick LastTickedDecorator
		// still holds the previous value.
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.WhileAlive;
		switch (tick)
		{
		case BehaveResult.Success :
			switch (Tick2(sender))
			{
			case BehaveResult.Success :
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset1(sender);
				return BehaveResult.Failure;
			default :
				// init1 turns false only when Running is returned, so the next call ticks
				// WhileAlive without its init step.
				init1 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure :
			Reset1(sender);
			// A failed WhileAlive counts as Success here, so the root sequence moves on to Tick14.
			return BehaveResult.Success;
		default :
			// Under a Running decorator, a finished child resets only the child's subtree; the
			// decorator keeps its state and init1 stays false.
			switch (Tick2(sender))
			{
			case BehaveResult.Success :
			case BehaveResult.Failure :
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init1, resets WhileAlive through sender.ResetAgent with the same parameters used to
	/// tick it, then resets the child. The decorator is reset before its child.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
			return;

		init1 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.WhileAlive, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence under WhileAlive: Tick3 (the WhileNotCreative branch), then Tick13 (the ref13
	/// subtree), stepping one child per call as Tick0 does.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch (idx2)
		{
		case 0 :
			result = Tick3(sender);
			break;
		case 1 :
			result = Tick13(sender);
			break;
		default :
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success :
			if (++idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			Reset2(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx2 and both children, each guarded by its own rst flag.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
			return;

		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	/// <summary>
	/// WhileNotCreative around sequence Tick4, with the same decorator handling as Tick1. A failed
	/// WhileNotCreative lets Tick2 advance to ref13.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult tick = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.WhileNotCreative;
		switch (tick)
		{
		case BehaveResult.Success :
			switch (Tick4(sender))
			{
			case BehaveResult.Success :
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset3(sender);
				return BehaveResult.Failure;
			default :
				init3 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure :
			Reset3(sender);
			return BehaveResult.Success;
		default :
			switch (Tick4(sender))
			{
			case BehaveResult.Success :
			case BehaveResult.Failure :
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init3, resets WhileNotCreative, then resets sequence Tick4.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
			return;

		init3 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.WhileNotCreative, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence: Tick5, then Tick7. Tick5 turns a failed WhileTargetNotInRange into Success, so
	/// Tick4 moves to Tick7 once the not-in-range branch stops holding.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4)
		{
		case 0 :
			result = Tick5(sender);
			break;
		case 1 :
			result = Tick7(sender);
			break;
		default :
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success :
			if (++idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			Reset4(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx4 and both branch decorators below it.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4)
			return;

		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Passes 10 as floatParameter to TickAgent; Reset5 passes the same 10 to ResetAgent, so tick
	/// and reset see matching parameters.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult tick = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, init5, sender, string.Empty, 10);
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange;
		switch (tick)
		{
		case BehaveResult.Success :
			switch (Tick6(sender))
			{
			case BehaveResult.Success :
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset5(sender);
				return BehaveResult.Failure;
			default :
				init5 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure :
			Reset5(sender);
			return BehaveResult.Success;
		default :
			switch (Tick6(sender))
			{
			case BehaveResult.Success :
			case BehaveResult.Failure :
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init5, resets WhileTargetNotInRange with 10, then resets the ref6 leaf.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5)
			return;

		init5 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 10);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Leaf wrapping ref6: ticks it with sender's active agent and data, resets it on Success or
	/// Failure, and leaves it alone while Running so it continues on the next call.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult tick = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tick)
		{
		case BehaveResult.Success :
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset6(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref6 only if it was ticked since the last reset.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6)
			return;

		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// WhileTargetInRange, with the same 10 as Tick5, wrapping sequence Tick8. A failed
	/// WhileTargetInRange gives Success, which completes Tick4.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult tick = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange, init7, sender, string.Empty, 10);
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange;
		switch (tick)
		{
		case BehaveResult.Success :
			switch (Tick8(sender))
			{
			case BehaveResult.Success :
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset7(sender);
				return BehaveResult.Failure;
			default :
				init7 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure :
			Reset7(sender);
			return BehaveResult.Success;
		default :
			switch (Tick8(sender))
			{
			case BehaveResult.Success :
			case BehaveResult.Failure :
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init7, resets WhileTargetInRange with 10, then resets sequence Tick8.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7)
			return;

		init7 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.WhileTargetInRange, sender, string.Empty, 10);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Sequence: the WhileHealth branch (Tick9), then the WhileNotHealth branch (Tick11).
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch (idx8)
		{
		case 0 :
			result = Tick9(sender);
			break;
		case 1 :
			result = Tick11(sender);
			break;
		default :
			Reset8(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success :
			if (++idx8 >= 2)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			Reset8(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx8 and both branch decorators below it.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8)
			return;

		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}

	/// <summary>
	/// WhileHealth with floatParameter 0.33f around the ref10 leaf. A failed WhileHealth gives
	/// Success, so Tick8 moves on to Tick11.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult tick = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.WhileHealth, init9, sender, string.Empty, 0.33f);
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.WhileHealth;
		switch (tick)
		{
		case BehaveResult.Success :
			switch (Tick10(sender))
			{
			case BehaveResult.Success :
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset9(sender);
				return BehaveResult.Failure;
			default :
				init9 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure :
			Reset9(sender);
			return BehaveResult.Success;
		default :
			switch (Tick10(sender))
			{
			case BehaveResult.Success :
			case BehaveResult.Failure :
				Reset10(sender);
				break;
			}
			init9 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init9 and resets WhileHealth with the same 0.33f before resetting ref10.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if (!rst9)
			return;

		init9 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.WhileHealth, sender, string.Empty, 0.33f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Leaf wrapping ref10, handled like Tick6.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult tick = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tick)
		{
		case BehaveResult.Success :
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset10(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	private void Reset10(Tree sender)
	{
		if (!rst10)
			return;

		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

	/// <summary>
	/// WhileNotHealth with the same 0.33f as Tick9, around the ref12 leaf. A failed WhileNotHealth
	/// gives Success, which completes Tick8.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult tick = sender.TickAgent((int) BLBehaviourLibrary.DecoratorType.WhileNotHealth, init11, sender, string.Empty, 0.33f);
		sender.LastTickedDecorator = (int) BLBehaviourLibrary.DecoratorType.WhileNotHealth;
		switch (tick)
		{
		case BehaveResult.Success :
			switch (Tick12(sender))
			{
			case BehaveResult.Success :
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset11(sender);
				return BehaveResult.Failure;
			default :
				init11 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure :
			Reset11(sender);
			return BehaveResult.Success;
		default :
			switch (Tick12(sender))
			{
			case BehaveResult.Success :
			case BehaveResult.Failure :
				Reset12(sender);
				break;
			}
			init11 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init11 and resets WhileNotHealth with 0.33f before resetting ref12.
	/// </summary>
	private void Reset11(Tree sender)
	{
		if (!rst11)
			return;

		init11 = true;
		sender.ResetAgent((int) BLBehaviourLibrary.DecoratorType.WhileNotHealth, sender, string.Empty, 0.33f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Leaf wrapping ref12, handled like Tick6.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult tick = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tick)
		{
		case BehaveResult.Success :
			Reset12(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset12(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	private void Reset12(Tree sender)
	{
		if (!rst12)
			return;

		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Leaf wrapping ref13, the second child of Tick2. It uses its own BTBehaviourLibraryT31
	/// instance, not ref6.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult tick = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tick)
		{
		case BehaveResult.Success :
			Reset13(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset13(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	private void Reset13(Tree sender)
	{
		if (!rst13)
			return;

		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Leaf wrapping ref14, the second root child. It is reached only after Tick1 returns Success,
	/// which includes the case where WhileAlive fails.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult tick = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tick)
		{
		case BehaveResult.Success :
			Reset14(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			Reset14(sender);
			return BehaveResult.Failure;
		default :
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref14 only if it was ticked since the last reset.
	/// </summary>
	private void Reset14(Tree sender)
	{
		if (!rst14)
			return;

		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
}
