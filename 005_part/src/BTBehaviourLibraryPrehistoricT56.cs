/*
 * Runs a fixed behaviour tree of nested sequences and conditional decorators, taking one
 * evaluation step per Tick call. Tick stores the agent and data, walks the private TickN chain
 * from Tick0 downward, then clears the stored state. Reset walks the matching ResetN chain; if it
 * is called while a tick is active, it is put off until that tick ends. Leaf actions and
 * decorators are identified by integer ids and sent to the sender tree's TickAgent/ResetAgent,
 * which calls a registered forward delegate for that id or falls back to the agent's own
 * Tick/Reset. Forwards are set one at a time through SetInitForward, SetTickForward and
 * SetResetForward, or by name through ReflectForwards.
 */
using Behave.Runtime;

/// <summary>
/// Each node N of the tree has a TickN/ResetN pair. Sequence nodes keep a cursor idxN and decorator
/// nodes keep an initN flag. Every node has an rstN flag, and its ResetN does nothing unless the
/// node has been ticked since its last reset.
/// </summary>
public class BTBehaviourLibraryPrehistoricT56 : Tree
{
	/// <summary>
	/// Float parameter of the TickAgent/ResetAgent call in progress, read back through
	/// ActiveFloatParameter and set to zero when the call ends.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the tick or reset in progress. Both are set on entry and nulled on exit,
	/// so they are null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time at the start of the most recent Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Number last recorded through either LastTickedAction or LastTickedDecorator; the two setters
	/// share this one field.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running; Reset checks it to decide whether to put itself off.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick, so Tick can run the reset once Tick0 has returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// init argument of the most recent TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Id of the tree node most recently entered, set by SetActiveComponent. It is -1 before the
	/// first tick and keeps its last value after a tick ends.
	/// </summary>
	internal int activeComponent = -1;
	/// <summary>
	/// Id passed to the TickAgent or ResetAgent call in progress, and -1 outside such a call.
	/// </summary>
	internal int activeID = -1;
	internal string activeStringParameter = string.Empty;
	/// <summary>
	/// Reset puts this back to Unknown, together with the last ticked action and decorator.
	/// </summary>
	internal BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	internal BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	internal BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Forward delegates, three per id. The AIF/DIF field runs on the init tick of an action or
	/// decorator, the ATF/DTF field runs on every tick, and the ARF/DRF field runs on reset. A null
	/// field makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	internal TickForward AIFStop;
	internal TickForward ATFStop;
	internal ResetForward ARFStop;
	internal TickForward AIFStartAnimation;
	internal TickForward ATFStartAnimation;
	internal ResetForward ARFStartAnimation;
	internal TickForward AIFWait;
	internal TickForward ATFWait;
	internal ResetForward ARFWait;
	internal TickForward AIFWalkRandomDir;
	internal TickForward ATFWalkRandomDir;
	internal ResetForward ARFWalkRandomDir;
	internal TickForward AIFSeekTarget;
	internal TickForward ATFSeekTarget;
	internal ResetForward ARFSeekTarget;
	internal TickForward AIFEvadeTarget;
	internal TickForward ATFEvadeTarget;
	internal ResetForward ARFEvadeTarget;
	internal TickForward AIFDieEffect;
	internal TickForward ATFDieEffect;
	internal ResetForward ARFDieEffect;
	internal TickForward AIFNotifyDeath;
	internal TickForward ATFNotifyDeath;
	internal ResetForward ARFNotifyDeath;
	internal TickForward AIFAdjustExperience;
	internal TickForward ATFAdjustExperience;
	internal ResetForward ARFAdjustExperience;
	internal TickForward AIFDestroy;
	internal TickForward ATFDestroy;
	internal ResetForward ARFDestroy;
	internal TickForward AIFSpawnChild;
	internal TickForward ATFSpawnChild;
	internal ResetForward ARFSpawnChild;
	internal TickForward AIFLookAtTarget;
	internal TickForward ATFLookAtTarget;
	internal ResetForward ARFLookAtTarget;
	internal TickForward AIFAttack;
	internal TickForward ATFAttack;
	internal ResetForward ARFAttack;
	/// <summary>
	/// Decorator forwards follow the same init, tick and reset pattern as the action forwards
	/// above.
	/// </summary>
	internal TickForward DIFDuration;
	internal TickForward DTFDuration;
	internal ResetForward DRFDuration;
	internal TickForward DIFWhileAlive;
	internal TickForward DTFWhileAlive;
	internal ResetForward DRFWhileAlive;
	internal TickForward DIFWhileNotCreative;
	internal TickForward DTFWhileNotCreative;
	internal ResetForward DRFWhileNotCreative;
	internal TickForward DIFWhileTargetNotInRange;
	internal TickForward DTFWhileTargetNotInRange;
	internal ResetForward DRFWhileTargetNotInRange;
	internal TickForward DIFWhileTargetInRange;
	internal TickForward DTFWhileTargetInRange;
	internal ResetForward DRFWhileTargetInRange;
	/// <summary>
	/// Decorator state of node 1. init1 stays true until the node first returns Running, so
	/// decorator 31 is ticked with init set only on the first tick after a reset.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Cursor of the two-child sequence in node 0. rst0 and rst1 record that those nodes have been
	/// ticked since their last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// The same decorator and sequence state, for nodes 3 and 2.
	/// </summary>
	private bool init3 = true;
	private int idx2;
	private bool rst2;
	private bool rst3;
	/// <summary>
	/// The same decorator and sequence state, for nodes 5 and 4.
	/// </summary>
	private bool init5 = true;
	private int idx4;
	private bool rst4;
	private bool rst5;
	/// <summary>
	/// Reference subtrees owned by this instance, one per reference node. ref6 and ref9 are
	/// separate instances of the same tree type, so each keeps its own progress.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT60 ref6 = new BTBehaviourLibraryPrehistoricT60();
	private bool rst6;
	/// <summary>
	/// Decorator state of node 7; node 7 has no sequence cursor.
	/// </summary>
	private bool init7 = true;
	private bool rst7;
	private BTBehaviourLibraryPrehistoricT57 ref8 = new BTBehaviourLibraryPrehistoricT57();
	private bool rst8;
	private BTBehaviourLibraryPrehistoricT60 ref9 = new BTBehaviourLibraryPrehistoricT60();
	private bool rst9;
	private BTBehaviourLibraryPrehistoricT54 ref10 = new BTBehaviourLibraryPrehistoricT54();
	private bool rst10;

	/// <summary>
	/// Initialises the runtime, binds the agent through the base Init, and, if reflectAgent is set,
	/// binds forward delegates by reflecting over the agent object.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT56(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();

		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the constructor above, with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT56(IAgent agent) : this(agent, true)
	{ }

	/// <summary>
	/// Only initialises the runtime. No agent is passed to Init and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT56()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get { return typeof( BLBehaviourLibraryPrehistoric.ActionType ); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}

	/// <summary>
	/// Constant tick frequency reported to the runtime.
	/// </summary>
	public override float Frequency
	{
		get { return 3f; }
	}

	public override int ActiveID
	{
		get { return activeID; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override object ActiveData
	{
		get { return activeData; }
	}

	public override int LastTicked
	{
		get { return lastTicked; }
	}

	/// <summary>
	/// This setter also overwrites LastTicked with the same number, as the LastTickedDecorator
	/// setter does. LastTicked therefore holds whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override string Name
	{
		get { return "PREHISTORIC/HydraBehaviour"; }
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override bool TickInit
	{
		get { return init; }
	}

	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	/// <summary>
	/// Fixed size value reported to the runtime; no code in this class reads it.
	/// </summary>
	public override int DataSize
	{
		get { return 932; }
	}

	/// <summary>
	/// No debug information or asset bytes are offered: DebugAvailable is false and AssetData
	/// returns null.
	/// </summary>
	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// Always reports true, and any value assigned is ignored.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	/// <summary>
	/// Records which node is ticking. For the reference nodes 6, 8, 9 and 10 it also points
	/// ActiveReferenceTree at the subtree that node runs; any other id sets it to null. Each TickN
	/// calls this first, so after a tick both values describe the last node entered, not the root.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 6: { activeReferenceTree = ref6; break;}
			case 8: { activeReferenceTree = ref8; break;}
			case 9: { activeReferenceTree = ref9; break;}
			case 10: { activeReferenceTree = ref10; break;}
			default: { activeReferenceTree = null; break;}
		}
	}

	/// <summary>
	/// Runs one evaluation step: it publishes agent and data for the nodes, runs the root once,
	/// then clears them. tickActive must be cleared before the resetRequest check, because Reset
	/// only puts itself off while tickActive is true. A reset requested during the step therefore
	/// runs here, after the result has been computed, and that result is still returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		Behave.Runtime.BehaveResult tickResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest) Reset(agent, sender, data);

		return tickResult;
	}

	/// <summary>
	/// Called during a tick, this only sets resetRequest and returns, so nodes still on the call
	/// stack are not rewound under them. Otherwise it rewinds every node ticked since its last
	/// reset and clears the last-ticked and context markers. LastTicked itself keeps its value.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;

		// The reference subtrees read agent and data from the sender during reset, so both are
		// published here for Reset0 and removed afterwards.
		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;

		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one tick of the action or decorator with the given id. If init is true and an init
	/// forward is set and returns Failure, the result is Failure and no tick forward runs.
	/// Otherwise the result comes from the tick forward, or from the agent's own Tick when no tick
	/// forward is set. Example: id 36 with init true, an init forward returning Success and a tick
	/// forward returning Running gives Running, and both delegates are called in this one call. An
	/// unknown id logs an error and returns Failure.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;;

		// Published so the delegates and the agent can read them back through ActiveID,
		// ActiveStringParameter and ActiveFloatParameter for as long as the call lasts.
		activeID = id;
		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 20:
			{
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 19:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 22:
			{
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 23:
			{
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 17:
			{
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFSeekTarget != null) result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 9:
			{
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 6:
			{
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFDieEffect != null) result = ATFDieEffect(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 15:
			{
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 1:
			{
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 5:
			{
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFDestroy != null) result = ATFDestroy(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 18:
			{
				if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFSpawnChild != null) result = ATFSpawnChild(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 14:
			{
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFLookAtTarget != null) result = ATFLookAtTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 2:
			{
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFAttack != null) result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 25:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFDuration != null) result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 31:
			{
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFWhileAlive != null) result = DTFWhileAlive(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 33:
			{
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 36:
			{
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 35:
			{
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			}
			default:
			{
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}

		// The parameters are valid only during the call, so they are reset here; later reads see
		// -1, an empty string and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return result;
	}

	/// <summary>
	/// Rewinds the action or decorator with the given id. A registered reset forward replaces the
	/// agent's Reset entirely; the method then returns early after clearing only activeID. With no
	/// forward, or for an id not listed, the agent's Reset(sender) runs and all three parameters
	/// are cleared. Unlike TickAgent, this method does not log an unknown id.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 20:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 19:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 22:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 23:
			{
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 17:
			{
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 9:
			{
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 6:
			{
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 15:
			{
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 1:
			{
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 5:
			{
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 18:
			{
				if (ARFSpawnChild != null)
				{
					ARFSpawnChild(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 14:
			{
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 2:
			{
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 25:
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 31:
			{
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 33:
			{
				if (DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 36:
			{
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 35:
			{
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}

		// Reached for ids not listed and for listed ids that have no reset forward.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init forward for a known id and returns true; an unknown id stores nothing and
	/// returns false. Passing null empties the slot, and TickAgent then skips the init check for
	/// that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 20:
			{
				AIFStop = init;
				break;
			}
			case 19:
			{
				AIFStartAnimation = init;
				break;
			}
			case 22:
			{
				AIFWait = init;
				break;
			}
			case 23:
			{
				AIFWalkRandomDir = init;
				break;
			}
			case 17:
			{
				AIFSeekTarget = init;
				break;
			}
			case 9:
			{
				AIFEvadeTarget = init;
				break;
			}
			case 6:
			{
				AIFDieEffect = init;
				break;
			}
			case 15:
			{
				AIFNotifyDeath = init;
				break;
			}
			case 1:
			{
				AIFAdjustExperience = init;
				break;
			}
			case 5:
			{
				AIFDestroy = init;
				break;
			}
			case 18:
			{
				AIFSpawnChild = init;
				break;
			}
			case 14:
			{
				AIFLookAtTarget = init;
				break;
			}
			case 2:
			{
				AIFAttack = init;
				break;
			}
			case 25:
			{
				DIFDuration = init;
				break;
			}
			case 31:
			{
				DIFWhileAlive = init;
				break;
			}
			case 33:
			{
				DIFWhileNotCreative = init;
				break;
			}
			case 36:
			{
				DIFWhileTargetNotInRange = init;
				break;
			}
			case 35:
			{
				DIFWhileTargetInRange = init;
				break;
			}
			default:
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Same id mapping for the per-tick forward. When a tick forward is null, TickAgent calls the
	/// agent's Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 20:
			{
				ATFStop = tick;
				break;
			}
			case 19:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 22:
			{
				ATFWait = tick;
				break;
			}
			case 23:
			{
				ATFWalkRandomDir = tick;
				break;
			}
			case 17:
			{
				ATFSeekTarget = tick;
				break;
			}
			case 9:
			{
				ATFEvadeTarget = tick;
				break;
			}
			case 6:
			{
				ATFDieEffect = tick;
				break;
			}
			case 15:
			{
				ATFNotifyDeath = tick;
				break;
			}
			case 1:
			{
				ATFAdjustExperience = tick;
				break;
			}
			case 5:
			{
				ATFDestroy = tick;
				break;
			}
			case 18:
			{
				ATFSpawnChild = tick;
				break;
			}
			case 14:
			{
				ATFLookAtTarget = tick;
				break;
			}
			case 2:
			{
				ATFAttack = tick;
				break;
			}
			case 25:
			{
				DTFDuration = tick;
				break;
			}
			case 31:
			{
				DTFWhileAlive = tick;
				break;
			}
			case 33:
			{
				DTFWhileNotCreative = tick;
				break;
			}
			case 36:
			{
				DTFWhileTargetNotInRange = tick;
				break;
			}
			case 35:
			{
				DTFWhileTargetInRange = tick;
				break;
			}
			default:
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Same id mapping for the reset forward. When a reset forward is null, ResetAgent calls the
	/// agent's Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 20:
			{
				ARFStop = reset;
				break;
			}
			case 19:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 22:
			{
				ARFWait = reset;
				break;
			}
			case 23:
			{
				ARFWalkRandomDir = reset;
				break;
			}
			case 17:
			{
				ARFSeekTarget = reset;
				break;
			}
			case 9:
			{
				ARFEvadeTarget = reset;
				break;
			}
			case 6:
			{
				ARFDieEffect = reset;
				break;
			}
			case 15:
			{
				ARFNotifyDeath = reset;
				break;
			}
			case 1:
			{
				ARFAdjustExperience = reset;
				break;
			}
			case 5:
			{
				ARFDestroy = reset;
				break;
			}
			case 18:
			{
				ARFSpawnChild = reset;
				break;
			}
			case 14:
			{
				ARFLookAtTarget = reset;
				break;
			}
			case 2:
			{
				ARFAttack = reset;
				break;
			}
			case 25:
			{
				DRFDuration = reset;
				break;
			}
			case 31:
			{
				DRFWhileAlive = reset;
				break;
			}
			case 33:
			{
				DRFWhileNotCreative = reset;
				break;
			}
			case 36:
			{
				DRFWhileTargetNotInRange = reset;
				break;
			}
			case 35:
			{
				DRFWhileTargetInRange = reset;
				break;
			}
			default:
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Binds forwards by name for all 18 ids through the base ReflectForwards, pairing each id with
	/// its name; a null target does nothing. The ids here are the same ones handled by the switch
	/// statements above.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 20, "StopAction");
			base.ReflectForwards(target, 19, "StartAnimationAction");
			base.ReflectForwards(target, 22, "WaitAction");
			base.ReflectForwards(target, 23, "WalkRandomDirAction");
			base.ReflectForwards(target, 17, "SeekTargetAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 6, "DieEffectAction");
			base.ReflectForwards(target, 15, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 5, "DestroyAction");
			base.ReflectForwards(target, 18, "SpawnChildAction");
			base.ReflectForwards(target, 14, "LookAtTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 25, "DurationDecorator");
			base.ReflectForwards(target, 31, "WhileAliveDecorator");
			base.ReflectForwards(target, 33, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 54 forward fields by reference to Resources.ClearDelegate, together with
	/// target, so that call can change the stored delegate. All three fields of every id are
	/// covered, in declaration order.
	/// </summary>
	public override void ResetForwards(System.Object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFSpawnChild, target);
		Resources.ClearDelegate<TickForward>(ref ATFSpawnChild, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Root sequence of two children: node 1, then reference node 10, stepped by idx0. When a child
	/// succeeds, the cursor moves but the sequence returns Running, so the next child is first
	/// ticked on the following Tick. Trace: with idx0 at 0, node 1 succeeds, idx0 becomes 1 and
	/// Running is returned. On the next Tick node 10 succeeds, idx0 becomes 2, and the sequence
	/// resets itself and returns Success. If any child fails, the sequence resets and returns
	/// Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Tree sender)
	{
		// Marks the node as ticked, so a later Reset0 will actually rewind it.
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0)
		{
			case 0: switch (Tick1(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx0;
					if (idx0 >= 2)
					{
						// Resetting sets idx0 back to 0, so the next Tick starts the sequence
						// over.
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Running;
			}
			case 1: switch (Tick10(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx0;
					if (idx0 >= 2)
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Running;
			}
			// The cursor is past the last child, so the sequence rewinds and reports Success.
			default:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
	}
	/// <summary>
	/// Does nothing if the node has not been ticked since its last reset. Otherwise it rewinds the
	/// cursor and both children, whose own rst flags likewise skip subtrees that were never
	/// touched.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node using id 31 around node 2, passing init1 so the decorator sees init only
	/// until the node first returns Running. If the decorator succeeds, the child is ticked and its
	/// Success or Failure is passed on. If the decorator fails, the child is skipped and the node
	/// reports Success. If the decorator is Running, the child is ticked too; a child that finishes
	/// is reset so it starts again, and the node stays Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(31, init1, sender, string.Empty, 0.0f);
		// Recorded on the sender tree once the decorator call has returned.
		sender.LastTickedDecorator = 31;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
					// After the first Running result, later ticks pass init as false until Reset1
					// sets it back to true.
					default: init1 = false; return Behave.Runtime.BehaveResult.Running;
				}
			// A failed decorator condition is reported upward as Success, so the enclosing
			// sequence treats the skipped branch as done.
			case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				// The decorator is still running, so the child keeps being ticked. A child that
				// completes is rewound so it runs again on the next tick, and the node itself
				// reports Running.
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: Reset2(sender);
						break;
				}
				init1 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restores init, resets decorator 31 on the sender and then resets the child, in that order.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(31, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence node 2: node 3, then reference node 9, with the same one-child-per-tick stepping as
	/// Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		switch (idx2)
		{
			case 0: switch (Tick3(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx2;
					if (idx2 >= 2)
					{
						Reset2(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Running;
			}
			case 1: switch (Tick9(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx2;
					if (idx2 >= 2)
					{
						Reset2(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Running;
			}
			default:
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
	}
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset9(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator node using id 33 around sequence node 4. It follows the same rules as Tick1,
	/// including reporting a failed decorator as Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(33, init3, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 33;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
					default: init3 = false; return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: Reset4(sender);
						break;
				}
				init3 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence node 4: decorator nodes 5 and 7 in turn, with the same stepping as Tick0. If node
	/// 5's decorator fails, node 5 reports Success and the sequence moves on to node 7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		switch (idx4)
		{
			case 0: switch (Tick5(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx4;
					if (idx4 >= 2)
					{
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Running;
			}
			case 1: switch (Tick7(sender))
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx4;
					if (idx4 >= 2)
					{
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Running;
			}
			default:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node using id 36 around reference node 6. It passes 30 as the float parameter,
	/// which the forward or agent can read as ActiveFloatParameter, both when ticking and when
	/// resetting.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(36, init5, sender, string.Empty, 30.0f);
		sender.LastTickedDecorator = 36;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
					default: init5 = false; return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: Reset6(sender);
						break;
				}
				init5 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(36, sender, string.Empty, 30.0f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Runs subtree ref6 with the sender's current agent and data, so the sender must have both
	/// published, as Tick and Reset do. A finished subtree is reset at once so it starts fresh the
	/// next time.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the subtree only if it has been ticked since its last reset.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node using id 35 around reference node 8, with the same float parameter of 30 as
	/// node 5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(35, init7, sender, string.Empty, 30.0f);
		sender.LastTickedDecorator = 35;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
					default: init7 = false; return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure: Reset8(sender);
						break;
				}
				init7 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(35, sender, string.Empty, 30.0f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Reference node 8 behaves like node 6, using its own subtree ref8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset8(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Reference node 9 is the second child of sequence node 2. Its subtree is a separate instance
	/// of the same tree type as ref6, so progress in one does not affect the other.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset9(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}

	/// <summary>
	/// Reference node 10 is the second child of the root sequence. It runs only after node 1 has
	/// reported Success, which includes the case where decorator 31 failed.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success: Reset10(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset10(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
}
