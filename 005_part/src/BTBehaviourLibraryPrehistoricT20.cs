/*
 * Runs one fixed behaviour tree for a single agent. Tick enters a nest of private TickN methods
 * whose step counters and flags persist between calls, so each call resumes wherever the previous
 * one returned Running. Leaf nodes call back through sender.TickAgent and sender.ResetAgent with
 * numeric ids. TickAgent and ResetAgent route those ids to init, tick and reset delegates, which
 * are bound by the Set*Forward methods or by name through ReflectForwards; when no delegate is
 * bound, they fall back to the agent's own Tick and Reset. Some nodes hand control to separate
 * subtree objects held in the refN fields, and a Reset requested mid-tick is deferred until Tick
 * finishes.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPrehistoricT20 : Tree
{
	/// <summary>
	/// Float argument of the agent call currently being dispatched by TickAgent or ResetAgent;
	/// TickAgent sets it back to 0 when it returns.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are only non-null between the start and end of Tick or Reset, so readers of
	/// ActiveAgent outside those calls see null.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the numeric value of whichever of LastTickedAction or LastTickedDecorator was assigned
	/// most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 is running; Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick performs the reset after the tree has been
	/// walked and clears its own state.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag passed to the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each id has three optional delegates: an init forward, which TickAgent runs only on a first
	/// tick; a tick forward; and a reset forward. A null delegate makes the dispatcher fall back to
	/// the agent.
	/// </summary>
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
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
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	/// <summary>
	/// Decorator ids use the same three-delegate scheme as actions, and the same dispatch code in
	/// TickAgent and ResetAgent handles both.
	/// </summary>
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;

	/// <summary>
	/// Initialises the runtime core, then passes the agent to the base class Init; with
	/// reflectAgent true it also binds the agent's methods to every id by name through
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT20(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if(resetRequest)
		{
		}
		// Init runs before ReflectForwards, so the forwards are bound after base initialisation
		// has seen the agent.
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Default form binds forwards from the agent by reflection.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT20(IAgent agent) : this(agent, true){}
	
	/// <summary>
	/// Index of the TickN node entered most recently; -1 until the first tick. SetActiveComponent
	/// keeps it in step with activeReferenceTree.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Id of the agent call in progress, or -1 when no TickAgent or ResetAgent call is running.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Reset returns the context and both last-ticked values to Unknown.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// One initN flag per decorator or action node. True means the next TickAgent call for that
	/// node is a first tick. Each node clears its flag while the call keeps returning Running and
	/// restores it when the node is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init4 = true;
	private bool init6 = true;
	/// <summary>
	/// Each refN is a separate subtree instance owned by this tree, so its running state belongs to
	/// this tree alone. ref7 and ref13 share a type but keep independent state.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT26 ref7 = new BTBehaviourLibraryPrehistoricT26();
	private bool init8 = true;
	private bool init10 = true;
	private BTBehaviourLibraryPrehistoricT21 ref11 = new BTBehaviourLibraryPrehistoricT21();
	private bool init12 = true;
	private BTBehaviourLibraryPrehistoricT26 ref13 = new BTBehaviourLibraryPrehistoricT26();
	private BTBehaviourLibraryPrehistoricT23 ref14 = new BTBehaviourLibraryPrehistoricT23();
	private bool init15 = true;
	private BTBehaviourLibraryPrehistoricT19 ref16 = new BTBehaviourLibraryPrehistoricT19();
	private bool init19 = true;
	private BTBehaviourLibraryPrehistoricT18 ref20 = new BTBehaviourLibraryPrehistoricT18();
	private BTBehaviourLibraryPrehistoricT22 ref21 = new BTBehaviourLibraryPrehistoricT22();
	
	/// <summary>
	/// Only initialises the runtime core; it neither calls Init with an agent nor binds any
	/// forwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT20()
	{
		Core.Init();
	}
	
	public override System.Type LibraryActions	{
		get	{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}
	
	public override bool TickActive	{
		get	{
			return tickActive;
		}
	}
	
	/// <summary>
	/// Stored as the library's ContextType enum, so any int written here is cast without range
	/// checking.
	/// </summary>
	public override int ActiveContext	{
		get	{
			return (int)activeContext;
		}
		set	{
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}
	
	/// <summary>
	/// Fixed value; the tree does not vary it at run time.
	/// </summary>
	public override float Frequency	{
		get	{
			return 3;
		}
	}
	
	public override int ActiveID	{
		get	{
			return activeID;
		}
	}
	
	public override string ActiveStringParameter	{
		get	{
			return activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter	{
		get	{
			return activeFloatParameter;
		}
	}
	
	public override IAgent ActiveAgent	{
		get	{
			return activeAgent;
		}
	}
	
	public override object ActiveData	{
		get	{
			return activeData;
		}
	}
	
	public override int LastTicked	{
		get	{
			return lastTicked;
		}
	}
	
	public override int LastTickedAction	{
		get	{
			return (int)lastTickedAction;
		}
		// Writing the last-ticked action also overwrites lastTicked, so a later decorator write
		// replaces it again.
		set	{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator	{
		get	{
			return (int)lastTickedDecorator;
		}
		// Counterpart of the action setter: both setters share lastTicked, so the order of writes
		// decides its value.
		set	{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime	{
		get	{
			return lastTickTime;
		}
	}
	
	public override string Name	{
		get	{
			return "FLYING/LavaDragonBehaviour";
		}
	}
	
	public override string ToString(){
		return Name;
	}
	
	public override int ActiveComponent	{
		get	{
			return activeComponent;
		}
	}
	
	public override bool TickInit	{
		get	{
			return init;
		}
	}
	
	public override Tree ActiveReferenceTree	{
		get	{
			return activeReferenceTree;
		}
	}
	
	/// <summary>
	/// Fixed size value reported to the base class; nothing in this class reads it.
	/// </summary>
	public override int DataSize	{
		get {
			return 2438;
		}
	}
	
	public override bool DebugAvailable	{
		get	{
			return false;
		}
	}
	
	public override byte[] AssetData	{
		get	{
			return null;
		}
	}
	
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged	{
		get {
			return true;
		}
		set {
		}
	}
	
	/// <summary>
	/// Records the node index and, for nodes that delegate to a subtree (7, 11, 13, 14, 16, 20,
	/// 21), exposes that subtree through ActiveReferenceTree. All other indices clear it to null.
	/// </summary>
	private void SetActiveComponent(int id)	{
		activeComponent = id;
		switch(id)
		{
		case 11:
			activeReferenceTree = ref11;
			break;
		case 12:
			activeReferenceTree = null;
			break;
		case 13:
			activeReferenceTree = ref13;
			break;
		case 14:
			activeReferenceTree = ref14;
			break;
		case 15:
			activeReferenceTree = null;
			break;
		case 16:
			activeReferenceTree = ref16;
			break;
		case 17:
			activeReferenceTree = null;
			break;
		case 18:
			activeReferenceTree = null;
			break;
		case 19:
			activeReferenceTree = null;
			break;
		case 20:
			activeReferenceTree = ref20;
			break;
		case 21:
			activeReferenceTree = ref21;
			break;
		case 7:
			activeReferenceTree = ref7;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// Entry point for one evaluation pass. It publishes the agent, data and time for the nodes,
	/// walks the tree from Tick0 and then withdraws agent and data again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// Nodes read agent and data back through sender.ActiveAgent and sender.ActiveData, so
		// these fields must be set before this call.
		BehaveResult result_ = Tick0(sender);
		activeData = null;
		activeAgent = null;
		// tickActive must be cleared before the deferred reset below; otherwise Reset would just
		// re-arm resetRequest and never run.
		tickActive = false;
		// Performs a reset that Reset deferred while the tree was being ticked, after the result
		// has already been computed.
		if(resetRequest) Reset(agent, sender, data);
		return result_;
	}
	
	/// <summary>
	/// Resets every node that has been ticked since the last reset and clears the last-ticked and
	/// context state.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		// A reset while Tick is on the stack would clear counters the running nodes are still
		// using, so it is only flagged here and Tick performs it afterwards.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades through every child reset; each ResetN is a no-op unless its node was
		// ticked since its last reset.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		}
	
	/// <summary>
	/// Dispatches one agent call by id. If init is true and an init forward exists and it returns
	/// Failure, the call fails without ticking. Otherwise the tick forward runs if bound, else the
	/// sender's active agent is ticked. An init forward that succeeds or keeps running still lets
	/// the tick run in the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)	{
		BehaveResult result_ = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each case below follows the same pattern; only the id and the delegate trio differ. The
		// ids correspond to the names listed in ReflectForwards.
		switch(id)
		{
		case 10:
			// The init forward only runs when init is true, so it runs once per activation of a
			// node, not on every tick of a Running action.
			if(init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFFly != null)			{
				result_ = ATFFly(sender);
			}
			else			{
				// Fallback when no tick forward is bound: the agent ticks itself with sender as
				// the tree.
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 13:
			if(init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFJump != null)			{
				result_ = ATFJump(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 19:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null)			{
				result_ = ATFStartAnimation(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 22:
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFWait != null)			{
				result_ = ATFWait(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 4:
			if(init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFAttackWizard != null)			{
				result_ = ATFAttackWizard(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 7:
			if(init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFDragonSeekTarget != null)			{
				result_ = ATFDragonSeekTarget(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 20:
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFStop != null)			{
				result_ = ATFStop(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 21:
			if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFStopFlying != null)			{
				result_ = ATFStopFlying(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 6:
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFDieEffect != null)			{
				result_ = ATFDieEffect(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 15:
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFNotifyDeath != null)			{
				result_ = ATFNotifyDeath(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 1:
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFAdjustExperience != null)			{
				result_ = ATFAdjustExperience(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 5:
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFDestroy != null)			{
				result_ = ATFDestroy(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 8:
			if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFEnableBreath != null)			{
				result_ = ATFEnableBreath(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 17:
			if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFSeekTarget != null)			{
				result_ = ATFSeekTarget(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 23:
			if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFWalkRandomDir != null)			{
				result_ = ATFWalkRandomDir(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 11:
			if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFFlyRandomDir != null)			{
				result_ = ATFFlyRandomDir(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 12:
			if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFFlyRandomDirHorisontal != null)			{
				result_ = ATFFlyRandomDirHorisontal(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 2:
			if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFAttack != null)			{
				result_ = ATFAttack(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 9:
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(ATFEvadeTarget != null)			{
				result_ = ATFEvadeTarget(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 29:
			if(init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFIfRandom != null)			{
				result_ = DTFIfRandom(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 28:
			if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFIfNotFlying != null)			{
				result_ = DTFIfNotFlying(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 26:
			if(init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFIfFlying != null)			{
				result_ = DTFIfFlying(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 30:
			if(init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFIfTargetHigh != null)			{
				result_ = DTFIfTargetHigh(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 27:
			if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFIfGrounded != null)			{
				result_ = DTFIfGrounded(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 25:
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFDuration != null)			{
				result_ = DTFDuration(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 31:
			if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFWhileAlive != null)			{
				result_ = DTFWhileAlive(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 33:
			if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFWhileNotCreative != null)			{
				result_ = DTFWhileNotCreative(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 36:
			if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFWhileTargetNotInRange != null)			{
				result_ = DTFWhileTargetNotInRange(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		case 35:
			if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
			{
				result_ = BehaveResult.Failure;
			}
			else if(DTFWhileTargetInRange != null)			{
				result_ = DTFWhileTargetInRange(sender);
			}
			else			{
				result_ = sender.ActiveAgent.Tick(sender);
			}
		break;
		// Ids outside the 29 handled ones are logged and treated as Failure, which makes the
		// calling node fail and reset its enclosing sequence.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result_ = BehaveResult.Failure;
			break;
		}
		// Parameters are only meaningful during the call, so they return to their idle values
		// before the result is handed back.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result_;
	}
	
	/// <summary>
	/// Runs the reset forward bound to the id if one exists. Otherwise, including for ids with no
	/// case at all, the reset falls through to the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)	{	
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 10:
			// This early return clears only activeID. The string and float parameters keep their
			// values until the next TickAgent or ResetAgent call overwrites them.
			if(ARFFly != null)			{
				ARFFly(sender);
				activeID = -1;
				return;
			}
		break;
		case 13:
			if(ARFJump != null)			{
				ARFJump(sender);
				activeID = -1;
				return;
			}
		break;
		case 19:
			if(ARFStartAnimation != null)			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
		break;
		case 22:
			if(ARFWait != null)			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
		break;
		case 4:
			if(ARFAttackWizard != null)			{
				ARFAttackWizard(sender);
				activeID = -1;
				return;
			}
		break;
		case 7:
			if(ARFDragonSeekTarget != null)			{
				ARFDragonSeekTarget(sender);
				activeID = -1;
				return;
			}
		break;
		case 20:
			if(ARFStop != null)			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
		break;
		case 21:
			if(ARFStopFlying != null)			{
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
		break;
		case 6:
			if(ARFDieEffect != null)			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
		break;
		case 15:
			if(ARFNotifyDeath != null)			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
		break;
		case 1:
			if(ARFAdjustExperience != null)			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
		break;
		case 5:
			if(ARFDestroy != null)			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
		break;
		case 8:
			if(ARFEnableBreath != null)			{
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
		break;
		case 17:
			if(ARFSeekTarget != null)			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
		break;
		case 23:
			if(ARFWalkRandomDir != null)			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
		break;
		case 11:
			if(ARFFlyRandomDir != null)			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
		break;
		case 12:
			if(ARFFlyRandomDirHorisontal != null)			{
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
		break;
		case 2:
			if(ARFAttack != null)			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
		break;
		case 9:
			if(ARFEvadeTarget != null)			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
		break;
		case 29:
			if(DRFIfRandom != null)			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
		break;
		case 28:
			if(DRFIfNotFlying != null)			{
				DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
		break;
		case 26:
			if(DRFIfFlying != null)			{
				DRFIfFlying(sender);
				activeID = -1;
				return;
			}
		break;
		case 30:
			if(DRFIfTargetHigh != null)			{
				DRFIfTargetHigh(sender);
				activeID = -1;
				return;
			}
		break;
		case 27:
			if(DRFIfGrounded != null)			{
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
		break;
		case 25:
			if(DRFDuration != null)			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
		break;
		case 31:
			if(DRFWhileAlive != null)			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
		break;
		case 33:
			if(DRFWhileNotCreative != null)			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
		break;
		case 36:
			if(DRFWhileTargetNotInRange != null)			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
		break;
		case 35:
			if(DRFWhileTargetInRange != null)			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
		break;
		}
		// Reached when the id has no reset forward bound or is not a handled id; unknown ids are
		// not logged here, unlike in TickAgent.
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Binds or, with null, unbinds the init forward for an id. Returns false without changing
	/// anything when the id is not one of the handled ones.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init){
		switch(id)		{
		case 10:
			AIFFly = init;
			break;
		case 13:
			AIFJump = init;
			break;
		case 19:
			AIFStartAnimation = init;
			break;
		case 22:
			AIFWait = init;
			break;
		case 4:
			AIFAttackWizard = init;
			break;
		case 7:
			AIFDragonSeekTarget = init;
			break;
		case 20:
			AIFStop = init;
			break;
		case 21:
			AIFStopFlying = init;
			break;
		case 6:
			AIFDieEffect = init;
			break;
		case 15:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 5:
			AIFDestroy = init;
			break;
		case 8:
			AIFEnableBreath = init;
			break;
		case 17:
			AIFSeekTarget = init;
			break;
		case 23:
			AIFWalkRandomDir = init;
			break;
		case 11:
			AIFFlyRandomDir = init;
			break;
		case 12:
			AIFFlyRandomDirHorisontal = init;
			break;
		case 2:
			AIFAttack = init;
			break;
		case 9:
			AIFEvadeTarget = init;
			break;
		case 29:
			DIFIfRandom = init;
			break;
		case 28:
			DIFIfNotFlying = init;
			break;
		case 26:
			DIFIfFlying = init;
			break;
		case 30:
			DIFIfTargetHigh = init;
			break;
		case 27:
			DIFIfGrounded = init;
			break;
		case 25:
			DIFDuration = init;
			break;
		case 31:
			DIFWhileAlive = init;
			break;
		case 33:
			DIFWhileNotCreative = init;
			break;
		case 36:
			DIFWhileTargetNotInRange = init;
			break;
		case 35:
			DIFWhileTargetInRange = init;
			break;
		// An unrecognised id leaves every delegate as it was and reports false.
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id set and return rule as SetInitForward, but for the delegates TickAgent runs on every
	/// tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 10:
			ATFFly = tick;
			break;
		case 13:
			ATFJump = tick;
			break;
		case 19:
			ATFStartAnimation = tick;
			break;
		case 22:
			ATFWait = tick;
			break;
		case 4:
			ATFAttackWizard = tick;
			break;
		case 7:
			ATFDragonSeekTarget = tick;
			break;
		case 20:
			ATFStop = tick;
			break;
		case 21:
			ATFStopFlying = tick;
			break;
		case 6:
			ATFDieEffect = tick;
			break;
		case 15:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 5:
			ATFDestroy = tick;
			break;
		case 8:
			ATFEnableBreath = tick;
			break;
		case 17:
			ATFSeekTarget = tick;
			break;
		case 23:
			ATFWalkRandomDir = tick;
			break;
		case 11:
			ATFFlyRandomDir = tick;
			break;
		case 12:
			ATFFlyRandomDirHorisontal = tick;
			break;
		case 2:
			ATFAttack = tick;
			break;
		case 9:
			ATFEvadeTarget = tick;
			break;
		case 29:
			DTFIfRandom = tick;
			break;
		case 28:
			DTFIfNotFlying = tick;
			break;
		case 26:
			DTFIfFlying = tick;
			break;
		case 30:
			DTFIfTargetHigh = tick;
			break;
		case 27:
			DTFIfGrounded = tick;
			break;
		case 25:
			DTFDuration = tick;
			break;
		case 31:
			DTFWhileAlive = tick;
			break;
		case 33:
			DTFWhileNotCreative = tick;
			break;
		case 36:
			DTFWhileTargetNotInRange = tick;
			break;
		case 35:
			DTFWhileTargetInRange = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id set and return rule as the other setters, for the delegates ResetAgent prefers over
	/// the agent's own Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset){
		switch(id)		{
		case 10:
			ARFFly = reset;
			break;
		case 13:
			ARFJump = reset;
			break;
		case 19:
			ARFStartAnimation = reset;
			break;
		case 22:
			ARFWait = reset;
			break;
		case 4:
			ARFAttackWizard = reset;
			break;
		case 7:
			ARFDragonSeekTarget = reset;
			break;
		case 20:
			ARFStop = reset;
			break;
		case 21:
			ARFStopFlying = reset;
			break;
		case 6:
			ARFDieEffect = reset;
			break;
		case 15:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 5:
			ARFDestroy = reset;
			break;
		case 8:
			ARFEnableBreath = reset;
			break;
		case 17:
			ARFSeekTarget = reset;
			break;
		case 23:
			ARFWalkRandomDir = reset;
			break;
		case 11:
			ARFFlyRandomDir = reset;
			break;
		case 12:
			ARFFlyRandomDirHorisontal = reset;
			break;
		case 2:
			ARFAttack = reset;
			break;
		case 9:
			ARFEvadeTarget = reset;
			break;
		case 29:
			DRFIfRandom = reset;
			break;
		case 28:
			DRFIfNotFlying = reset;
			break;
		case 26:
			DRFIfFlying = reset;
			break;
		case 30:
			DRFIfTargetHigh = reset;
			break;
		case 27:
			DRFIfGrounded = reset;
			break;
		case 25:
			DRFDuration = reset;
			break;
		case 31:
			DRFWhileAlive = reset;
			break;
		case 33:
			DRFWhileNotCreative = reset;
			break;
		case 36:
			DRFWhileTargetNotInRange = reset;
			break;
		case 35:
			DRFWhileTargetInRange = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Binds, by name, the target's methods for each of the 29 ids through the base class overload.
	/// A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
		    // The name for each id must match the id used in TickAgent's switch, or the bound
		    // delegate will never be dispatched.
		    ReflectForwards(target, 10, "FlyAction");
		    ReflectForwards(target, 13, "JumpAction");
		    ReflectForwards(target, 19, "StartAnimationAction");
		    ReflectForwards(target, 22, "WaitAction");
		    ReflectForwards(target, 4, "AttackWizardAction");
		    ReflectForwards(target, 7, "DragonSeekTargetAction");
		    ReflectForwards(target, 20, "StopAction");
		    ReflectForwards(target, 21, "StopFlyingAction");
		    ReflectForwards(target, 6, "DieEffectAction");
		    ReflectForwards(target, 15, "NotifyDeathAction");
		    ReflectForwards(target, 1, "AdjustExperienceAction");
		    ReflectForwards(target, 5, "DestroyAction");
		    ReflectForwards(target, 8, "EnableBreathAction");
		    ReflectForwards(target, 17, "SeekTargetAction");
		    ReflectForwards(target, 23, "WalkRandomDirAction");
		    ReflectForwards(target, 11, "FlyRandomDirAction");
		    ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
		    ReflectForwards(target, 2, "AttackAction");
		    ReflectForwards(target, 9, "EvadeTargetAction");
		    // Decorator names end in Decorator, while the action names above end in Action.
		    ReflectForwards(target, 29, "IfRandomDecorator");
		    ReflectForwards(target, 28, "IfNotFlyingDecorator");
		    ReflectForwards(target, 26, "IfFlyingDecorator");
		    ReflectForwards(target, 30, "IfTargetHighDecorator");
		    ReflectForwards(target, 27, "IfGroundedDecorator");
		    ReflectForwards(target, 25, "DurationDecorator");
		    ReflectForwards(target, 31, "WhileAliveDecorator");
		    ReflectForwards(target, 33, "WhileNotCreativeDecorator");
		    ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
		    ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
		}
	}
	
	/// <summary>
	/// For every id, clears the init, tick and reset delegates through Resources.ClearDelegate,
	/// passing the target each time.
	/// </summary>
	public override void ResetForwards(object target)
	{
		// The list covers every delegate field declared above; a new id needs its three fields
		// added here as well.
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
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
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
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
	/// Child index of the root sequence; it persists between ticks so the sequence resumes at the
	/// child that was Running.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared by ResetN, so resets skip subtrees
	/// that have not run since they were last reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Root sequence of three children: Tick1, then Tick2, then Tick14. A successful child advances
	/// idx0 but returns Running, so each child starts on a later tick. A Failure from any child
	/// resets the whole tree and fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		// Each node records itself as the active component before doing work, so ActiveComponent
		// ends up naming the deepest node reached this tick.
		SetActiveComponent (0);
		BehaveResult result = 0;
		switch (idx0) {
		case (0):
			result = Tick1(sender);
			break;
		case (1):
			result = Tick2(sender);
			break;
		case (2):
			result = Tick14(sender);
			break;
		// idx0 past the last child only happens if state was left stale; the sequence resets and
		// counts as finished.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case (BehaveResult.Success):
			// Example: Tick1 succeeds with idx0 at 0, so idx0 becomes 1 and the tree returns
			// Running; the next Tick starts Tick2. Success is returned only when idx0 reaches 3.
			idx0++;
			if (idx0 >= 3) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			else {
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure):
			Reset0(sender);
			return BehaveResult.Failure;
		// Running from a child leaves idx0 unchanged, so the same child is ticked again next time.
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores the root sequence to its first child and cascades to all three children. The rst0
	/// guard makes a second reset cheap and avoids calling agent resets for a tree that never ran.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset14(sender);
		rst0 = false;
	}

	//ID: 8
	private BehaveResult Tick1(Tree sender) {
		// Leaf action id 8 (EnableBreath) with the string parameter "false". The call goes to
		// sender.TickAgent, so it reaches this class's dispatcher only when sender is this
		// instance.
		rst1 = true;
		SetActiveComponent (1);
		BehaveResult resultEnableBreath_ = sender.TickAgent (8, init1, sender, "false", 0f);
		sender.LastTickedAction = 8;
		// init1 stays false while the action reports Running and returns to true after it
		// finishes, so the init forward runs again the next time the action starts.
		init1 = (resultEnableBreath_ == BehaveResult.Running) ? false : true;
		if (resultEnableBreath_ == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		} else if (resultEnableBreath_ == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		} else {						
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init1 and forwards the reset for id 8 with the same parameters the tick used.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) return;
		init1 = true;
		//ID: 8
		sender.ResetAgent(8, sender, "false", 0f);		rst1 = false;
	}

	//ID: 31
	private BehaveResult Tick2(Tree sender) {
		// Decorator id 31 (WhileAlive) around Tick3. While it reports Running, the child is ticked
		// and restarted whenever it finishes. When it reports Failure, the decorator ends with
		// Success. When it reports Success, the child's own result decides.
		rst2 = true;
		SetActiveComponent (2);
		BehaveResult resultWhileAlive_ = sender.TickAgent (31, init2, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 31;
		switch (resultWhileAlive_) {
		case (BehaveResult.Success):
			// In the Success branch, a finished child ends this node, while a Running child keeps
			// it Running.
			switch (Tick3(sender)) {
			case (BehaveResult.Success):
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset2(sender);
					return BehaveResult.Failure;
				}
				
			}
			init2 = false;
			return BehaveResult.Running;
		// A failing decorator is not an error for the parent: the node resets and returns Success,
		// so the root sequence moves on to Tick14.
		case (BehaveResult.Failure):
			Reset2(sender);
			return BehaveResult.Success;
		// Running decorator: the child runs, and when it finishes it is reset so that it starts
		// over on the next tick; this node itself keeps returning Running.
		default:
			switch (Tick3(sender)) {
			case (BehaveResult.Success):
				Reset3(sender);
					break;
			case (BehaveResult.Failure):
				Reset3(sender);
					break;
			}
			// Cleared so the decorator's next TickAgent call is not treated as a first tick until
			// Reset2 restores it.
			init2 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent before resetting its child sequence, and only if
	/// this node ran since its last reset.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2) return;
		init2 = true;
		//ID: 31
		sender.ResetAgent (31, sender, string.Empty, 0f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Step index of the two-child sequence Tick4 then Tick13; it persists across ticks.
	/// </summary>
	private int idx3;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	/// <summary>
	/// Sequence of Tick4 then Tick13. As at the root, a successful child returns Running and the
	/// next child starts on the following tick. Any Failure resets the sequence and propagates.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent (3);
		BehaveResult result = 0;
		switch (idx3) {
		case (0):
			result = Tick4(sender);
			break;
		case (1):
			result = Tick13(sender);
			break;
		default:
			Reset3(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case (BehaveResult.Success):
			idx3++;
			// With two children, Success is reported when idx3 reaches 2; for example, Tick13
			// succeeding with idx3 at 1.
			if (idx3 >= 2) {
				Reset3(sender);
				return BehaveResult.Success;
			}
			else {
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure):
			Reset3(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Returns to the first child and cascades resets into both children, whose own rst flags
	/// decide whether any work is done.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!rst3) return;
		idx3 = 0;
		Reset4(sender);
		Reset13(sender);
		rst3 = false;
	}

	//ID: 33
	private BehaveResult Tick4(Tree sender) {
		// Decorator id 33 (WhileNotCreative) around the Tick5 sequence, with the same Success,
		// Failure and Running handling as Tick2.
		rst4 = true;
		SetActiveComponent (4);
		BehaveResult resultWhileNotCreative_ = sender.TickAgent (33, init4, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 33;
		switch (resultWhileNotCreative_) {
		case (BehaveResult.Success):
			switch (Tick5(sender)) {
			case (BehaveResult.Success):
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset4(sender);
					return BehaveResult.Failure;
				}
				
			}
			init4 = false;
			return BehaveResult.Running;
		// When the decorator reports Failure, the node resets and returns Success, letting Tick3
		// advance to Tick13 on its next tick.
		case (BehaveResult.Failure):
			Reset4(sender);
			return BehaveResult.Success;
		// While the decorator runs, Tick5 is looped: a finished pass is reset and started again
		// next tick.
		default:
			switch (Tick5(sender)) {
			case (BehaveResult.Success):
				Reset5(sender);
					break;
			case (BehaveResult.Failure):
				Reset5(sender);
					break;
			}
			init4 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// The decorator reset for id 33 comes first, then the child sequence is reset.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!rst4) return;
		init4 = true;
		//ID: 33
		sender.ResetAgent (33, sender, string.Empty, 0f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Step index of the sequence Tick6 then Tick8.
	/// </summary>
	private int idx5;
	private bool rst6;
	private bool rst8;
	/// <summary>
	/// Two-step sequence: the Tick6 decorator must end successfully before Tick8 is entered on a
	/// later tick.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent (5);
		BehaveResult result = 0;
		switch (idx5) {
		case (0):
			result = Tick6(sender);
			break;
		case (1):
			result = Tick8(sender);
			break;
		default:
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case (BehaveResult.Success):
			idx5++;
			if (idx5 >= 2) {
				Reset5(sender);
				return BehaveResult.Success;
			}
			else {
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure):
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// rst5 is declared with the Tick3 fields, but only this pair of methods uses it.
	/// </summary>
	private void Reset5(Tree sender) {
		if (!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset8(sender);
		rst5 = false;
	}

	//ID: 36
	private BehaveResult Tick6(Tree sender) {
		// Decorator id 36 (WhileTargetNotInRange) with float parameter 30, wrapping the ref7
		// subtree. While it reports Running, ref7 is re-ticked and restarted each time it
		// finishes; when it reports Failure, this node succeeds.
		rst6 = true;
		SetActiveComponent (6);
		// The same id 36 is used again by Tick15 and Tick19 with 10 instead of 30, so only the
		// float parameter distinguishes these uses to the forward.
		BehaveResult resultWhileTargetNotInRange_ = sender.TickAgent (36, init6, sender, string.Empty, 30f);
		sender.LastTickedDecorator = 36;
		switch (resultWhileTargetNotInRange_) {
		case (BehaveResult.Success):
			switch (Tick7(sender)) {
			case (BehaveResult.Success):
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset6(sender);
					return BehaveResult.Failure;
				}
				
			}
			init6 = false;
			return BehaveResult.Running;
		// Example: the decorator returns Failure, so Reset6 runs and Success is returned. Tick5
		// then sets idx5 to 1 and returns Running, and the next tick enters Tick8.
		case (BehaveResult.Failure):
			Reset6(sender);
			return BehaveResult.Success;
		default:
			switch (Tick7(sender)) {
			case (BehaveResult.Success):
				Reset7(sender);
					break;
			case (BehaveResult.Failure):
				Reset7(sender);
					break;
			}
			init6 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// The reset passes the same 30 used for the tick, so a reset forward sees matching parameters.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6) return;
		init6 = true;
		//ID: 36
		sender.ResetAgent (36, sender, string.Empty, 30f);
		Reset7(sender);
		rst6 = false;
	}

	private bool rst7;
	/// <summary>
	/// Hands the tick to the ref7 subtree with the sender's agent and data. Success and Failure
	/// reset that subtree before they are returned, while any other result is reported as Running.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent (7);
		BehaveResult result_ = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset7(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset7(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// Resets the ref7 subtree only if it was ticked since its last reset.
	/// </summary>
	private void Reset7(Tree sender) {
		if (!rst7) return;
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}

	//ID: 35
	private BehaveResult Tick8(Tree sender) {
		// Decorator id 35 (WhileTargetInRange) with float parameter 30 around the Tick9 sequence,
		// using the same result mapping as the other decorators.
		rst8 = true;
		SetActiveComponent (8);
		BehaveResult resultWhileTargetInRange_ = sender.TickAgent (35, init8, sender, string.Empty, 30f);
		sender.LastTickedDecorator = 35;
		switch (resultWhileTargetInRange_) {
		case (BehaveResult.Success):
			switch (Tick9(sender)) {
			case (BehaveResult.Success):
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset8(sender);
					return BehaveResult.Failure;
				}
				
			}
			init8 = false;
			return BehaveResult.Running;
		// When the decorator reports Failure, the node returns Success, which finishes Tick5 as a
		// whole on that tick.
		case (BehaveResult.Failure):
			Reset8(sender);
			return BehaveResult.Success;
		default:
			switch (Tick9(sender)) {
			case (BehaveResult.Success):
				Reset9(sender);
					break;
			case (BehaveResult.Failure):
				Reset9(sender);
					break;
			}
			init8 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Forwards the reset for id 35 with 30, then resets the child sequence.
	/// </summary>
	private void Reset8(Tree sender) {
		if (!rst8) return;
		init8 = true;
		//ID: 35
		sender.ResetAgent (35, sender, string.Empty, 30f);
		Reset9(sender);
		rst8 = false;
	}

	/// <summary>
	/// Step index of the sequence Tick10 then Tick12.
	/// </summary>
	private int idx9;
	private bool rst9;
	private bool rst10;
	private bool rst12;
	/// <summary>
	/// Sequence of two conditional branches: the Tick10 branch first, then the Tick12 branch on a
	/// later tick. If a branch's decorator fails, that branch counts as Success, so the sequence
	/// still moves on.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent (9);
		BehaveResult result = 0;
		switch (idx9) {
		case (0):
			result = Tick10(sender);
			break;
		case (1):
			result = Tick12(sender);
			break;
		default:
			Reset9(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case (BehaveResult.Success):
			idx9++;
			if (idx9 >= 2) {
				Reset9(sender);
				return BehaveResult.Success;
			}
			else {
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure):
			Reset9(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Cascades into both branches; the rst10 and rst12 guards skip a branch that never ran.
	/// </summary>
	private void Reset9(Tree sender) {
		if (!rst9) return;
		idx9 = 0;
		Reset10(sender);
		Reset12(sender);
		rst9 = false;
	}

	//ID: 28
	private BehaveResult Tick10(Tree sender) {
		// Decorator id 28 (IfNotFlying) guarding the Tick17 sequence; a Failure from the decorator
		// skips the branch as Success.
		rst10 = true;
		SetActiveComponent (10);
		BehaveResult resultIfNotFlying_ = sender.TickAgent (28, init10, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 28;
		switch (resultIfNotFlying_) {
		case (BehaveResult.Success):
			switch (Tick17(sender)) {
			case (BehaveResult.Success):
				{
					Reset10(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset10(sender);
					return BehaveResult.Failure;
				}
				
			}
			// Child still running under a successful decorator: the decorator's next call is not a
			// first tick.
			init10 = false;
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset10(sender);
			return BehaveResult.Success;
		default:
			switch (Tick17(sender)) {
			case (BehaveResult.Success):
				Reset17(sender);
					break;
			case (BehaveResult.Failure):
				Reset17(sender);
					break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Forwards the reset for id 28, then resets the Tick17 sequence.
	/// </summary>
	private void Reset10(Tree sender) {
		if (!rst10) return;
		init10 = true;
		//ID: 28
		sender.ResetAgent (28, sender, string.Empty, 0f);
		Reset17(sender);
		rst10 = false;
	}

	private bool rst11;
	/// <summary>
	/// Runs the ref11 subtree; it is reached only as the second step of Tick17.
	/// </summary>
	private BehaveResult Tick11(Tree sender) {
		rst11 = true;
		SetActiveComponent (11);
		BehaveResult result_ = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset11(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset11(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// Resets the ref11 subtree only if it ran since its last reset.
	/// </summary>
	private void Reset11(Tree sender) {
		if (!rst11) return;
		ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst11 = false;
	}

	//ID: 26
	private BehaveResult Tick12(Tree sender) {
		// Decorator id 26 (IfFlying) guarding the Tick18 sequence, mirroring Tick10 for the other
		// branch.
		rst12 = true;
		SetActiveComponent (12);
		BehaveResult resultIfFlying_ = sender.TickAgent (26, init12, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 26;
		switch (resultIfFlying_) {
		case (BehaveResult.Success):
			switch (Tick18(sender)) {
			case (BehaveResult.Success):
				{
					Reset12(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset12(sender);
					return BehaveResult.Failure;
				}
				
			}
			init12 = false;
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset12(sender);
			return BehaveResult.Success;
		default:
			switch (Tick18(sender)) {
			case (BehaveResult.Success):
				Reset18(sender);
					break;
			case (BehaveResult.Failure):
				Reset18(sender);
					break;
			}
			init12 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Forwards the reset for id 26, then resets the Tick18 sequence.
	/// </summary>
	private void Reset12(Tree sender) {
		if (!rst12) return;
		init12 = true;
		//ID: 26
		sender.ResetAgent (26, sender, string.Empty, 0f);
		Reset18(sender);
		rst12 = false;
	}

	private bool rst13;
	/// <summary>
	/// Runs the ref13 subtree as the second step of Tick3, after the Tick4 decorator has finished
	/// successfully.
	/// </summary>
	private BehaveResult Tick13(Tree sender) {
		rst13 = true;
		SetActiveComponent (13);
		BehaveResult result_ = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset13(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset13(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// ref13 has the same type as ref7 but is a separate instance, so resetting one leaves the
	/// other untouched.
	/// </summary>
	private void Reset13(Tree sender) {
		if (!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	private bool rst14;
	/// <summary>
	/// Runs the ref14 subtree as the last step of the root sequence; its Success completes the
	/// whole tree.
	/// </summary>
	private BehaveResult Tick14(Tree sender) {
		rst14 = true;
		SetActiveComponent (14);
		BehaveResult result_ = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset14(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset14(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// Resets ref14 when it was ticked since its last reset; Reset0 relies on this guard.
	/// </summary>
	private void Reset14(Tree sender) {
		if (!rst14) return;
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}

	private bool rst15;
	//ID: 36
	private BehaveResult Tick15(Tree sender) {
		// Decorator id 36 with float parameter 10 around the ref16 subtree, forming the first step
		// of Tick17. Its Failure ends the step with Success.
		rst15 = true;
		SetActiveComponent (15);
		BehaveResult resultWhileTargetNotInRange_ = sender.TickAgent (36, init15, sender, string.Empty, 10f);
		sender.LastTickedDecorator = 36;
		switch (resultWhileTargetNotInRange_) {
		case (BehaveResult.Success):
			switch (Tick16(sender)) {
			case (BehaveResult.Success):
				{
					Reset15(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset15(sender);
					return BehaveResult.Failure;
				}
				
			}
			init15 = false;
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset15(sender);
			return BehaveResult.Success;
		default:
			switch (Tick16(sender)) {
			case (BehaveResult.Success):
				Reset16(sender);
					break;
			case (BehaveResult.Failure):
				Reset16(sender);
					break;
			}
			init15 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Passes 10 to match this node's tick, so it differs from the 30 used by the id 36 node in
	/// Tick6.
	/// </summary>
	private void Reset15(Tree sender) {
		if (!rst15) return;
		init15 = true;
		//ID: 36
		sender.ResetAgent (36, sender, string.Empty, 10f);
		Reset16(sender);
		rst15 = false;
	}

	private bool rst16;
	/// <summary>
	/// Runs the ref16 subtree; only Tick15 calls it.
	/// </summary>
	private BehaveResult Tick16(Tree sender) {
		rst16 = true;
		SetActiveComponent (16);
		BehaveResult result_ = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset16(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset16(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// Resets ref16 only when it was ticked since its last reset.
	/// </summary>
	private void Reset16(Tree sender) {
		if (!rst16) return;
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}

	/// <summary>
	/// Step index of the sequence Tick15 then Tick11.
	/// </summary>
	private int idx17;
	private bool rst17;
	private bool rst18;
	/// <summary>
	/// Unlike the other sequences, this one continues into the next child in the same tick. When
	/// Tick15 succeeds, Tick17 calls itself and ticks Tick11 immediately, instead of returning
	/// Running first.
	/// </summary>
	private BehaveResult Tick17(Tree sender) {
		rst17 = true;
		SetActiveComponent (17);
		BehaveResult result = 0;
		switch (idx17) {
		case (0):
			result = Tick15(sender);
			break;
		case (1):
			result = Tick11(sender);
			break;
		default:
			Reset17(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case (BehaveResult.Success):
			idx17++;
			if (idx17 >= 2) {
				Reset17(sender);
				return BehaveResult.Success;
			}
			else if (idx17 == 1) {
				return Tick17(sender);
			}
			else {
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure):
			Reset17(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets both steps and returns to Tick15; each step's rst flag decides whether work is done.
	/// </summary>
	private void Reset17(Tree sender) {
		if (!rst17) return;
		idx17 = 0;
		Reset15(sender);
		Reset11(sender);
		rst17 = false;
	}

	/// <summary>
	/// Step index of the sequence Tick19 then Tick21.
	/// </summary>
	private int idx18;
	private bool rst19;
	private bool rst21;
	/// <summary>
	/// Same shape as Tick17: success of the first step leads straight into Tick21 within the same
	/// tick through the recursive call.
	/// </summary>
	private BehaveResult Tick18(Tree sender) {
		rst18 = true;
		SetActiveComponent (18);
		BehaveResult result = 0;
		switch (idx18) {
		case (0):
			result = Tick19(sender);
			break;
		case (1):
			result = Tick21(sender);
			break;
		default:
			Reset18(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case (BehaveResult.Success):
			idx18++;
			if (idx18 >= 2) {
				Reset18(sender);
				return BehaveResult.Success;
			}
			else if (idx18 == 1) {
				return Tick18(sender);
			}
			else {
				return BehaveResult.Running;
			}
		case (BehaveResult.Failure):
			Reset18(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Returns to Tick19 and resets both steps.
	/// </summary>
	private void Reset18(Tree sender) {
		if (!rst18) return;
		idx18 = 0;
		Reset19(sender);
		Reset21(sender);
		rst18 = false;
	}

	//ID: 36
	private BehaveResult Tick19(Tree sender) {
		// Decorator id 36 with float parameter 10 around the ref20 subtree, forming the first step
		// of the Tick18 branch.
		rst19 = true;
		SetActiveComponent (19);
		BehaveResult resultWhileTargetNotInRange_ = sender.TickAgent (36, init19, sender, string.Empty, 10f);
		sender.LastTickedDecorator = 36;
		switch (resultWhileTargetNotInRange_) {
		case (BehaveResult.Success):
			switch (Tick20(sender)) {
			case (BehaveResult.Success):
				{
					Reset19(sender);
					return BehaveResult.Success;
				}
				
			case (BehaveResult.Failure):
				{
					Reset19(sender);
					return BehaveResult.Failure;
				}
				
			}
			init19 = false;
			return BehaveResult.Running;
		case (BehaveResult.Failure):
			Reset19(sender);
			return BehaveResult.Success;
		default:
			switch (Tick20(sender)) {
			case (BehaveResult.Success):
				Reset20(sender);
					break;
			case (BehaveResult.Failure):
				Reset20(sender);
					break;
			}
			init19 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Forwards the reset for id 36 with 10, then resets the ref20 subtree.
	/// </summary>
	private void Reset19(Tree sender) {
		if (!rst19) return;
		init19 = true;
		//ID: 36
		sender.ResetAgent (36, sender, string.Empty, 10f);
		Reset20(sender);
		rst19 = false;
	}

	private bool rst20;
	/// <summary>
	/// Runs the ref20 subtree under the Tick19 decorator; Success and Failure reset it before they
	/// are returned.
	/// </summary>
	private BehaveResult Tick20(Tree sender) {
		rst20 = true;
		SetActiveComponent (20);
		BehaveResult result_ = ref20.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset20(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset20(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// Resets ref20 only if it was ticked since its last reset.
	/// </summary>
	private void Reset20(Tree sender) {
		if (!rst20) return;
		ref20.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst20 = false;
	}

	/// <summary>
	/// Runs the ref21 subtree as the second step of Tick18; its Success completes that branch.
	/// </summary>
	private BehaveResult Tick21(Tree sender) {
		rst21 = true;
		SetActiveComponent (21);
		BehaveResult result_ = ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result_) {
		case (BehaveResult.Success):
			Reset21(sender);
			return BehaveResult.Success;	
		case (BehaveResult.Failure):
			Reset21(sender);
			return BehaveResult.Failure;	
		default:
			return BehaveResult.Running;	
		}
	}
	
	/// <summary>
	/// Resets ref21 only if it was ticked since its last reset.
	/// </summary>
	private void Reset21(Tree sender) {
		if (!rst21) return;
		ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst21 = false;
	}


}
