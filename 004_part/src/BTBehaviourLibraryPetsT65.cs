/*
 * Runs one fixed behaviour tree for an agent: Tick walks a chain of node methods, Tick0 through
 * Tick18, whose decorators are evaluated through sender.TickAgent and whose leaves are six
 * sub-trees held in ref4 to ref18. TickAgent and ResetAgent route each action or decorator id to
 * delegates stored by the Set*Forward methods or bound by ReflectForwards, and fall back to the
 * sender's agent when no delegate is set. Each node keeps an rst flag so its Reset method works
 * only after it was ticked, and sequence nodes keep an idx counter that survives between ticks. A
 * Reset requested while a tick is running is deferred until Tick unwinds.
 */
using Behave.Runtime;

/// <summary>
/// The tree is a sequence of two decorated branches: id 32 guards the first (Tick1) and id 30
/// guards the second (Tick7). Each branch runs a sub-tree guarded by id 47, then a sequence of a
/// sub-tree guarded by id 38 and a sub-tree guarded by id 40.
/// </summary>
public class BTBehaviourLibraryPetsT65 : Tree
{
	/// <summary>
	/// Holds the float argument of the current TickAgent or ResetAgent call, so a forward that
	/// reads ActiveFloatParameter sees what the calling node passed: 0.3 for ids 38 and 40, 5 for
	/// id 47, 0 for ids 32 and 30. TickAgent sets it back to 0 on exit.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data are published only for the length of a Tick or Reset call and are null in
	/// between, so ActiveAgent and ActiveData are meaningful only from inside those calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Points at the sub-tree of the node entered most recently, or null when that node is not one
	/// of the six sub-tree leaves (see SetActiveComponent).
	/// </summary>
	private Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick, before any node runs, so every node
	/// in one tick sees the same value.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was written last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it and defers itself instead of rewinding
	/// nodes in the middle of a traversal.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset arrives during a tick; Tick replays the reset once the traversal has
	/// returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag from the latest TickAgent call, exposed through TickInit; TickAgent
	/// does not clear it on exit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action id has three delegate slots. The AIF slot is consulted on a node's first tick
	/// and can veto it by returning Failure. The ATF slot replaces the agent's Tick, and the ARF
	/// slot replaces the agent's Reset. A null slot leaves that step to the agent, or skips it for
	/// the init step.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFDragonSeekTarget;
	private TickForward ATFDragonSeekTarget;
	private ResetForward ARFDragonSeekTarget;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFAttackSnowballs;
	private TickForward ATFAttackSnowballs;
	private ResetForward ARFAttackSnowballs;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward AIFFlyRandomDirHorisontal;
	private TickForward ATFFlyRandomDirHorisontal;
	private ResetForward ARFFlyRandomDirHorisontal;
	/// <summary>
	/// Decorator slots follow the same three-way pattern under DIF, DTF and DRF prefixes, and the
	/// same TickAgent and ResetAgent switches dispatch them by id.
	/// </summary>
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFIfTargetHigh;
	private TickForward DTFIfTargetHigh;
	private ResetForward DRFIfTargetHigh;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfGrounded;
	private TickForward DTFIfGrounded;
	private ResetForward DRFIfGrounded;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	
	/// <summary>
	/// Puts every node field into its start state, initialises the runtime core and binds the agent
	/// through base.Init. When reflectAgent is true, it passes the agent to ReflectForwards so the
	/// forward slots can be bound against it.
	/// </summary>
	internal BTBehaviourLibraryPetsT65 (IAgent agent, bool reflectAgent)
	{
		// These assignments repeat the field initialisers declared below, so the field defaults
		// and the constructor leave the same state.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		// Each sub-tree instance belongs to this tree for its whole lifetime. The leaf nodes
		// Tick4, Tick6, Tick10, Tick12, Tick15 and Tick18 tick and reset them.
		ref4 = new BTBehaviourLibraryPetsT52();
		init5 = true;
		ref6 = new BTBehaviourLibraryPetsT57();
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryPetsT53();
		init11 = true;
		ref12 = new BTBehaviourLibraryPetsT58();
		init14 = true;
		ref15 = new BTBehaviourLibraryPetsT49();
		init17 = true;
		ref18 = new BTBehaviourLibraryPetsT50();
		Behave.Runtime.Core.Init();

		base.Init(agent);
		// With reflectAgent false the slots stay null until a Set*Forward call fills them, so
		// every init step is skipped and every tick and reset goes to sender.ActiveAgent.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Shorter form that passes true for reflectAgent.
	/// </summary>
	internal BTBehaviourLibraryPetsT65 (IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// -1 means "none" for both fields. TickAgent and ResetAgent put activeID back to -1 before
	/// they return.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// initN is the init flag that node N hands to its decorator. It stays true from ResetN until
	/// the first tick that leaves node N Running, so the decorator's init forward runs on the first
	/// tick of each activation and gets false afterwards.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	/// <summary>
	/// Sub-trees ticked by the leaf node with the matching number: ref4 by Tick4, ref6 by Tick6,
	/// and so on up to ref18 by Tick18.
	/// </summary>
	private BTBehaviourLibraryPetsT52 ref4 = new BTBehaviourLibraryPetsT52();
	private bool init5 = true;
	private BTBehaviourLibraryPetsT57 ref6 = new BTBehaviourLibraryPetsT57();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryPetsT53 ref10 = new BTBehaviourLibraryPetsT53();
	private bool init11 = true;
	private BTBehaviourLibraryPetsT58 ref12 = new BTBehaviourLibraryPetsT58();
	private bool init14 = true;
	private BTBehaviourLibraryPetsT49 ref15 = new BTBehaviourLibraryPetsT49();
	private bool init17 = true;
	private BTBehaviourLibraryPetsT50 ref18 = new BTBehaviourLibraryPetsT50();

	/// <summary>
	/// Calls neither base.Init nor ReflectForwards, so no agent is bound and every forward slot is
	/// null after this constructor.
	/// </summary>
	internal BTBehaviourLibraryPetsT65 ()
	{
		Core.Init();
	}
	
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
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

	/// <summary>
	/// Writing either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reports whichever kind was written most recently. Every decorator node in this
	/// tree writes LastTickedDecorator on its sender right after ticking that decorator.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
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
			return "LAVA/MobInRange";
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
			return 1525;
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
	/// Reports true in every case; assignments are ignored.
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
	/// Records the node being entered and, for the six sub-tree leaves, exposes that leaf's
	/// sub-tree through ActiveReferenceTree. Nothing restores these values when a node returns, so
	/// after a tick they describe the node entered last. For example, a tick that ends inside
	/// Tick15 leaves activeComponent at 15 and activeReferenceTree at ref15, while a tick that ends
	/// at Tick13 leaves it null.
	/// </summary>
	private void SetActiveComponent (int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 4:
			{
				activeReferenceTree = ref4;
				break;
			}
			case 6:
			{
				activeReferenceTree = ref6;
				break;
			}
			case 10:
			{
				activeReferenceTree = ref10;
				break;
			}
			case 12:
			{
				activeReferenceTree = ref12;
				break;
			}
			case 15:
			{
				activeReferenceTree = ref15;
				break;
			}
			case 18:
			{
				activeReferenceTree = ref18;
				break;
			}
			default:
			{
				activeReferenceTree = null;
				break;
			}
		}
	}

	/// <summary>
	/// Publishes the agent and data for the traversal, runs the root node and then clears them.
	/// tickActive covers only Tick0. A Reset raised during the walk, by a forward or a sub-tree, is
	/// therefore queued instead of rewinding node state mid-walk. Tick then replays it here with
	/// the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A deferred reset runs only after the result is computed, and it does not change the
		// result this tick returns. By this point tickActive is false, so the Reset call below
		// goes through instead of deferring again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Returns the tree to its start state. Reset0 cascades through every node ticked since the
	/// last reset, then the last-ticked action and decorator and the context are set to Unknown. A
	/// call made while tickActive is true only sets resetRequest and returns.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		if (tickActive) 
		{
			resetRequest = true;
			return;
		}
		// Cleared first because this call is the one that honours any deferred request.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator id. For a known id with init true and an init forward
	/// set, a Failure from that forward ends the call with Failure. Any other result falls through,
	/// so the tick forward, or the agent's own Tick when none is set, still runs in the same call.
	/// An unknown id is logged and fails. The id and parameters are visible through ActiveID,
	/// ActiveStringParameter and ActiveFloatParameter only while the call lasts.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// Example for id 1 on a first tick: if AIFAttack returns Running, ATFAttack (or the
			// agent) is still ticked and its result is returned. If AIFAttack returns Failure,
			// ATFAttack is not called at all.
			case 1:
			{
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					// The fallback goes through the agent that the sender reports, not a stored
					// agent, so it follows whatever agent the calling tree has published for this
					// tick.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 3:
			{
				if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFAttackSnowballs != null)
				{
					result = ATFAttackSnowballs(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 7:
			{
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 8:
			{
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEnableBreath != null)
				{
					result = ATFEnableBreath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 9:
			{
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 11:
			{
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 12:
			{
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 13:
			{
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 14:
			{
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 20:
			{
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 21:
			{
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
			}
			case 23:
			{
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
			}
			case 24:
			{
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStopFlying != null)
				{
					result = ATFStopFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 26:
			{
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Decorator ids from here on use the same init, tick and fallback pattern as the
			// actions; only the delegate slots differ.
			case 29:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 30:
			{
				if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfFlying != null)
				{
					result = DTFIfFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 31:
			{
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfGrounded != null)
				{
					result = DTFIfGrounded(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 32:
			{
				if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfNotFlying != null)
				{
					result = DTFIfNotFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 34:
			{
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 35:
			{
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 38:
			{
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 40:
			{
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 47:
			{
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Ids outside this table, including -1, are not passed to the agent; they are logged
			// and treated as Failure.
			default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		// Every branch of the switch reaches this point, so the dispatch state is cleared whatever
		// the result.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Mirrors TickAgent for resets. A registered reset forward replaces the agent's Reset;
	/// otherwise sender.ActiveAgent.Reset is called. Unlike TickAgent, an unknown id is not logged
	/// and still resets the agent through the default branch.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 1:
			{
				// When a forward handles the reset, the method returns early and clears only
				// activeID; the string and float parameters keep their values until the next
				// dispatch writes them.
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 3:
			{
				if (ARFAttackSnowballs != null)
				{
					ARFAttackSnowballs(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 7:
			{
				if (ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 8:
			{
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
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
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 11:
			{
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 12:
			{
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 13:
			{
				if (ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 14:
			{
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 20:
			{
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 21:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 23:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 24:
			{
				if (ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 26:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 29:
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 30:
			{
				if (DRFIfFlying != null)
				{
					DRFIfFlying(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 31:
			{
				if (DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 32:
			{
				if (DRFIfNotFlying != null)
				{
					DRFIfNotFlying(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 34:
			{
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 35:
			{
				if (DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 38:
			{
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 40:
			{
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			case 47:
			{
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				sender.ActiveAgent.Reset(sender);
				break;
			}
			default:
			{
				sender.ActiveAgent.Reset(sender);
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores a delegate in the init slot for id and reports whether the id belongs to this tree.
	/// For an unknown id it returns false and changes no slot. Passing null clears the slot, so
	/// TickAgent skips the init check for that id.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch (id)
		{
			case 1:
			{
				AIFAttack = init;
				break;
			}
			case 3:
			{
				AIFAttackSnowballs = init;
				break;
			}
			case 7:
			{
				AIFDragonSeekTarget = init;
				break;
			}
			case 8:
			{
				AIFEnableBreath = init;
				break;
			}
			case 9:
			{
				AIFEvadeTarget = init;
				break;
			}
			case 11:
			{
				AIFFly = init;
				break;
			}
			case 12:
			{
				AIFFlyRandomDir = init;
				break;
			}
			case 13:
			{
				AIFFlyRandomDirHorisontal = init;
				break;
			}
			case 14:
			{
				AIFJump = init;
				break;
			}
			case 20:
			{
				AIFSeekTarget = init;
				break;
			}
			case 21:
			{
				AIFStartAnimation = init;
				break;
			}
			case 23:
			{
				AIFStop = init;
				break;
			}
			case 24:
			{
				AIFStopFlying = init;
				break;
			}
			case 26:
			{
				AIFWait = init;
				break;
			}
			case 29:
			{
				DIFDuration = init;
				break;
			}
			case 30:
			{
				DIFIfFlying = init;
				break;
			}
			case 31:
			{
				DIFIfGrounded = init;
				break;
			}
			case 32:
			{
				DIFIfNotFlying = init;
				break;
			}
			case 34:
			{
				DIFIfRandom = init;
				break;
			}
			case 35:
			{
				DIFIfTargetHigh = init;
				break;
			}
			case 38:
			{
				DIFWhileHealth = init;
				break;
			}
			case 40:
			{
				DIFWhileNotHealth = init;
				break;
			}
			case 47:
			{
				DIFWhileTargetNotInRange = init;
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
	/// Uses the same id table as SetInitForward. A null tick slot makes TickAgent fall back to
	/// sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id)
		{
			case 1:
			{
				ATFAttack = tick;
				break;
			}
			case 3:
			{
				ATFAttackSnowballs = tick;
				break;
			}
			case 7:
			{
				ATFDragonSeekTarget = tick;
				break;
			}
			case 8:
			{
				ATFEnableBreath = tick;
				break;
			}
			case 9:
			{
				ATFEvadeTarget = tick;
				break;
			}
			case 11:
			{
				ATFFly = tick;
				break;
			}
			case 12:
			{
				ATFFlyRandomDir = tick;
				break;
			}
			case 13:
			{
				ATFFlyRandomDirHorisontal = tick;
				break;
			}
			case 14:
			{
				ATFJump = tick;
				break;
			}
			case 20:
			{
				ATFSeekTarget = tick;
				break;
			}
			case 21:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 23:
			{
				ATFStop = tick;
				break;
			}
			case 24:
			{
				ATFStopFlying = tick;
				break;
			}
			case 26:
			{
				ATFWait = tick;
				break;
			}
			case 29:
			{
				DTFDuration = tick;
				break;
			}
			case 30:
			{
				DTFIfFlying = tick;
				break;
			}
			case 31:
			{
				DTFIfGrounded = tick;
				break;
			}
			case 32:
			{
				DTFIfNotFlying = tick;
				break;
			}
			case 34:
			{
				DTFIfRandom = tick;
				break;
			}
			case 35:
			{
				DTFIfTargetHigh = tick;
				break;
			}
			case 38:
			{
				DTFWhileHealth = tick;
				break;
			}
			case 40:
			{
				DTFWhileNotHealth = tick;
				break;
			}
			case 47:
			{
				DTFWhileTargetNotInRange = tick;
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
	/// Uses the same id table. A null reset slot makes ResetAgent call sender.ActiveAgent.Reset for
	/// that id.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFAttack = reset;
				break;
			}
			case 3:
			{
				ARFAttackSnowballs = reset;
				break;
			}
			case 7:
			{
				ARFDragonSeekTarget = reset;
				break;
			}
			case 8:
			{
				ARFEnableBreath = reset;
				break;
			}
			case 9:
			{
				ARFEvadeTarget = reset;
				break;
			}
			case 11:
			{
				ARFFly = reset;
				break;
			}
			case 12:
			{
				ARFFlyRandomDir = reset;
				break;
			}
			case 13:
			{
				ARFFlyRandomDirHorisontal = reset;
				break;
			}
			case 14:
			{
				ARFJump = reset;
				break;
			}
			case 20:
			{
				ARFSeekTarget = reset;
				break;
			}
			case 21:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 23:
			{
				ARFStop = reset;
				break;
			}
			case 24:
			{
				ARFStopFlying = reset;
				break;
			}
			case 26:
			{
				ARFWait = reset;
				break;
			}
			case 29:
			{
				DRFDuration = reset;
				break;
			}
			case 30:
			{
				DRFIfFlying = reset;
				break;
			}
			case 31:
			{
				DRFIfGrounded = reset;
				break;
			}
			case 32:
			{
				DRFIfNotFlying = reset;
				break;
			}
			case 34:
			{
				DRFIfRandom = reset;
				break;
			}
			case 35:
			{
				DRFIfTargetHigh = reset;
				break;
			}
			case 38:
			{
				DRFWhileHealth = reset;
				break;
			}
			case 40:
			{
				DRFWhileNotHealth = reset;
				break;
			}
			case 47:
			{
				DRFWhileTargetNotInRange = reset;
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
	/// Pairs each of the 23 action and decorator ids with its name and hands them to the
	/// three-argument ReflectForwards overload, one call per id. A null target does nothing. These
	/// ids are the same set that TickAgent, ResetAgent and the Set*Forward methods switch on.
	/// </summary>
	public override void ReflectForwards (object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 14, "JumpAction");
			ReflectForwards(target, 11, "FlyAction");
			ReflectForwards(target, 7, "DragonSeekTargetAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 20, "SeekTargetAction");
			ReflectForwards(target, 24, "StopFlyingAction");
			ReflectForwards(target, 23, "StopAction");
			ReflectForwards(target, 26, "WaitAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 3, "AttackSnowballsAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 12, "FlyRandomDirAction");
			ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 34, "IfRandomDecorator");
			ReflectForwards(target, 35, "IfTargetHighDecorator");
			ReflectForwards(target, 29, "DurationDecorator");
			ReflectForwards(target, 31, "IfGroundedDecorator");
			ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 38, "WhileHealthDecorator");
			ReflectForwards(target, 40, "WhileNotHealthDecorator");
			ReflectForwards(target, 32, "IfNotFlyingDecorator");
			ReflectForwards(target, 30, "IfFlyingDecorator");
		}
	}

	/// <summary>
	/// Passes all 69 forward slots, three per id, by reference to Resources.ClearDelegate together
	/// with target. Each slot is listed by hand, so a slot added to the class needs its own line
	/// here.
	/// </summary>
	public override void ResetForwards (object target)
	{
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfGrounded, target);
		Resources.ClearDelegate(ref DTFIfGrounded, target);
		Resources.ClearDelegate(ref DRFIfGrounded, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Resources.ClearDelegate(ref DIFIfFlying, target);
		Resources.ClearDelegate(ref DTFIfFlying, target);
		Resources.ClearDelegate(ref DRFIfFlying, target);
	}

	/// <summary>
	/// Per-node state. idxN is the current child index of sequence node N and persists across
	/// ticks. rstN records that node N was ticked since its last reset, so ResetN does its work at
	/// most once per activation.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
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
	private int idx13;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private int idx16;
	private bool rst16;
	private bool rst17;
	private bool rst18;
	/// <summary>
	/// Root sequence: child 0 is Tick1 and child 1 is Tick7. A child Success advances idx0 but
	/// returns Running, so the next child starts on the following tick. For example, the first tick
	/// returns Running with idx0 moving from 0 to 1. A later tick returns Success when Tick7
	/// succeeds: idx0 reaches 2 and Reset0 sets it back to 0. A child Failure resets the whole
	/// sequence and fails it, and a Running child leaves idx0 unchanged.
	/// </summary>
	private BehaveResult Tick0 (Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult rsltTick0;
		switch (idx0)
		{
			case 0:
			{
				rsltTick0 = Tick1(sender);
				break;
			}
			case 1:
			{
				rsltTick0 = Tick7(sender);
				break;
			}
			// An idx0 outside 0..1 is treated as a finished sequence: it is reset and reported as
			// Success.
			default:
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
		}
		switch (rsltTick0)
		{
			case BehaveResult.Success:
			{
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
		
	/// <summary>
	/// The rst0 guard makes a second reset without a tick in between do nothing. Otherwise it
	/// rewinds idx0 and cascades into both branches, and each branch's own guard skips it if it was
	/// never ticked.
	/// </summary>
	private void Reset0 (Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}
		
	/// <summary>
	/// Decorator node on id 32 guarding the Tick13 sequence. A decorator Success ticks the child
	/// and passes up the child's final result. A decorator Failure skips the child and reports
	/// Success, so the root moves on to the Tick7 branch. Any other decorator result still ticks
	/// the child, but a finished child is only rewound (Reset13) and the node stays Running, so the
	/// child starts over next tick while the decorator keeps control.
	/// </summary>
	private BehaveResult Tick1 (Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true only on the first tick after a reset, so the init forward for id 32 runs
		// once per activation.
		BehaveResult ifRslt0 = sender.TickAgent(32, init1, sender, string.Empty, 0);
		sender.LastTickedDecorator = 32;
		switch (ifRslt0)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt1 = Tick13(sender);
				switch (rslt1)
				{
					case BehaveResult.Success:
					{
						Reset1(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset1(sender);
						return BehaveResult.Failure;
					}
				}
				// Reached only while the child is Running; later ticks pass init false to the
				// decorator.
				init1 = false;
				return BehaveResult.Running;
			}
			// Treating a decorator Failure as Success keeps an unmet branch condition from failing
			// the root sequence.
			case BehaveResult.Failure:
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
		}
		// Example: if id 32 keeps returning Running and Tick13 succeeds, Reset13 rewinds idx13 to
		// 0 and Tick1 returns Running, so the sequence starts again at Tick14 on the next tick.
		// Tick1 itself is not reset, and init1 stays false.
		BehaveResult rslt2 = Tick13(sender);
		switch (rslt2)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset13(sender);
				break;
			}
		}
		init1 = false;
		return BehaveResult.Running;
	}
		
	/// <summary>
	/// Sets init1 back to true, then resets the decorator through sender.ResetAgent with the same
	/// arguments it was ticked with, and finally resets the child.
	/// </summary>
	private void Reset1 (Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(32, sender, string.Empty, 0);
		Reset13(sender);
		rst1 = false;
	}
		
	/// <summary>
	/// Sequence of the id-38-guarded Tick3 and the id-40-guarded Tick5. It steps the same way as
	/// Tick0, advancing one child per successful tick.
	/// </summary>
	private BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult rsltTick2;
		switch (idx2)
		{
			case 0:
			{
				rsltTick2 = Tick3(sender);
				break;
			}
			case 1:
			{
				rsltTick2 = Tick5(sender);
				break;
			}
			default:
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
		}
		switch (rsltTick2)
		{
			case BehaveResult.Success:
			{
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset2(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
		
	/// <summary>
	/// Rewinds idx2 so the next activation begins at Tick3.
	/// </summary>
	private void Reset2 (Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
		
	/// <summary>
	/// Decorator node on id 38 with float argument 0.3 guarding sub-tree ref4. It handles Success,
	/// Failure and other decorator results exactly as Tick1 does.
	/// </summary>
	private BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The 0.3 reaches the forward through ActiveFloatParameter, and Reset3 passes the same
		// value when it resets this decorator.
		BehaveResult ifRslt1 = sender.TickAgent(38, init3, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 38;
		switch (ifRslt1)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt5 = Tick4(sender);
				switch (rslt5)
				{
					case BehaveResult.Success:
					{
						Reset3(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset3(sender);
						return BehaveResult.Failure;
					}
				}
				init3 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt6 = Tick4(sender);
		switch (rslt6)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset4(sender);
				break;
			}
		}
		init3 = false;
		return BehaveResult.Running;
	}
		
	private void Reset3 (Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.3f);
		Reset4(sender);
		rst3 = false;
	}
		
	/// <summary>
	/// Leaf that runs ref4 with the sender's agent and data. A finished sub-tree is reset at once
	/// so its next activation starts from the beginning; Running is passed up unchanged.
	/// </summary>
	private BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult rslt7 = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (rslt7)
		{
			case BehaveResult.Success:
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
		
	/// <summary>
	/// Resets ref4 only if Tick4 ran since the last reset, so parent resets that reach this node
	/// more than once do not reset the sub-tree twice.
	/// </summary>
	private void Reset4 (Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
		
	/// <summary>
	/// Same shape as Tick3, but on id 40 with 0.3, guarding ref6. It runs only after Tick3 has
	/// reported Success, which includes the case where id 38 failed.
	/// </summary>
	private BehaveResult Tick5 (Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult ifRslt2 = sender.TickAgent(40, init5, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 40;
		switch (ifRslt2)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt10 = Tick6(sender);
				switch (rslt10)
				{
					case BehaveResult.Success:
					{
						Reset5(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset5(sender);
						return BehaveResult.Failure;
					}
				}
				init5 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt11 = Tick6(sender);
		switch (rslt11)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset6(sender);
				break;
			}
		}
		init5 = false;
		return BehaveResult.Running;
	}
		
	private void Reset5 (Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.3f);
		Reset6(sender);
		rst5 = false;
	}
		
	/// <summary>
	/// Leaf that runs ref6; same completion handling as Tick4.
	/// </summary>
	private BehaveResult Tick6 (Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult rslt12 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (rslt12)
		{
			case BehaveResult.Success:
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
		
	private void Reset6 (Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
		
	/// <summary>
	/// Second root branch: decorator on id 30 with float argument 0, guarding the Tick16 sequence,
	/// with the same result handling as Tick1. Its Failure also reports Success, so the root
	/// sequence completes even when this branch's condition is not met.
	/// </summary>
	private BehaveResult Tick7 (Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult ifRslt3 = sender.TickAgent(30, init7, sender, string.Empty, 0);
		sender.LastTickedDecorator = 30;
		switch (ifRslt3)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt15 = Tick16(sender);
				switch (rslt15)
				{
					case BehaveResult.Success:
					{
						Reset7(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset7(sender);
						return BehaveResult.Failure;
					}
				}
				init7 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt16 = Tick16(sender);
		switch (rslt16)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset16(sender);
				break;
			}
		}
		init7 = false;
		return BehaveResult.Running;
	}
		
	/// <summary>
	/// Sets init7 back to true and resets the id-30 decorator before the Tick16 sequence.
	/// </summary>
	private void Reset7 (Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(30, sender, string.Empty, 0);
		Reset16(sender);
		rst7 = false;
	}
		
	/// <summary>
	/// Sequence in the second branch of Tick9 (id 38 over ref10) and Tick11 (id 40 over ref12). It
	/// mirrors Tick2 in the first branch.
	/// </summary>
	private BehaveResult Tick8 (Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult rsltTick8;
		switch (idx8)
		{
			case 0:
			{
				rsltTick8 = Tick9(sender);
				break;
			}
			case 1:
			{
				rsltTick8 = Tick11(sender);
				break;
			}
			default:
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
		}
		switch (rsltTick8)
		{
			case BehaveResult.Success:
			{
				idx8++;
				if (idx8 >= 2)
				{
					Reset8(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
		
	private void Reset8 (Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
		
	/// <summary>
	/// Same shape and arguments as Tick3, guarding ref10 instead of ref4.
	/// </summary>
	private BehaveResult Tick9 (Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult ifRslt4 = sender.TickAgent(38, init9, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 38;
		switch (ifRslt4)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt19 = Tick10(sender);
				switch (rslt19)
				{
					case BehaveResult.Success:
					{
						Reset9(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset9(sender);
						return BehaveResult.Failure;
					}
				}
				init9 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt20 = Tick10(sender);
		switch (rslt20)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset10(sender);
				break;
			}
		}
		init9 = false;
		return BehaveResult.Running;
	}
		
	private void Reset9 (Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.3f);
		Reset10(sender);
		rst9 = false;
	}
		
	/// <summary>
	/// Leaf that runs ref10; same completion handling as Tick4.
	/// </summary>
	private BehaveResult Tick10 (Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult rslt21 = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (rslt21)
		{
			case BehaveResult.Success:
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset10(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
		
	private void Reset10 (Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
		
	/// <summary>
	/// Same shape and arguments as Tick5, guarding ref12.
	/// </summary>
	private BehaveResult Tick11 (Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult ifRslt5 = sender.TickAgent(40, init11, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 40;
		switch (ifRslt5)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt24 = Tick12(sender);
				switch (rslt24)
				{
					case BehaveResult.Success:
					{
						Reset11(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset11(sender);
						return BehaveResult.Failure;
					}
				}
				init11 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset11(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt25 = Tick12(sender);
		switch (rslt25)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset12(sender);
				break;
			}
		}
		init11 = false;
		return BehaveResult.Running;
	}
		
	private void Reset11 (Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.3f);
		Reset12(sender);
		rst11 = false;
	}
		
	/// <summary>
	/// Leaf that runs ref12; same completion handling as Tick4.
	/// </summary>
	private BehaveResult Tick12 (Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult rslt26 = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (rslt26)
		{
			case BehaveResult.Success:
			{
				Reset12(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset12(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
		
	private void Reset12 (Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
		
	/// <summary>
	/// Sequence inside the first branch: Tick14 (id 47 over ref15) first, then Tick2. If this
	/// sequence fails while the id-32 decorator had returned Success, Tick1 fails and the root
	/// resets. If that decorator had returned another result, only this sequence is rewound.
	/// </summary>
	private BehaveResult Tick13 (Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult rsltTick13;
		switch (idx13)
		{
			case 0:
			{
				rsltTick13 = Tick14(sender);
				break;
			}
			case 1:
			{
				rsltTick13 = Tick2(sender);
				break;
			}
			default:
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
		}
		switch (rsltTick13)
		{
			case BehaveResult.Success:
			{
				idx13++;
				if (idx13 >= 2)
				{
					Reset13(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset13(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
		
	/// <summary>
	/// Rewinds idx13 so the next activation begins at Tick14, then resets both children whose
	/// guards allow it.
	/// </summary>
	private void Reset13 (Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		idx13 = 0;
		Reset14(sender);
		Reset2(sender);
		rst13 = false;
	}
		
	/// <summary>
	/// Decorator node on id 47 with float argument 5 guarding ref15. When the decorator fails, the
	/// node reports Success, so Tick13 moves on to Tick2 on the next tick.
	/// </summary>
	private BehaveResult Tick14 (Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// The 5 reaches the forward through ActiveFloatParameter, and Reset14 passes the same
		// value.
		BehaveResult ifRslt6 = sender.TickAgent(47, init14, sender, string.Empty, 5f);
		sender.LastTickedDecorator = 47;
		switch (ifRslt6)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt30 = Tick15(sender);
				switch (rslt30)
				{
					case BehaveResult.Success:
					{
						Reset14(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset14(sender);
						return BehaveResult.Failure;
					}
				}
				init14 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset14(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt31 = Tick15(sender);
		switch (rslt31)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset15(sender);
				break;
			}
		}
		init14 = false;
		return BehaveResult.Running;
	}
		
	private void Reset14 (Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent(47, sender, string.Empty, 5f);
		Reset15(sender);
		rst14 = false;
	}
		
	/// <summary>
	/// Leaf that runs ref15; same completion handling as Tick4.
	/// </summary>
	private BehaveResult Tick15 (Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult rslt32 = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (rslt32)
		{
			case BehaveResult.Success:
			{
				Reset15(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset15(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
		
	private void Reset15 (Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
		
	/// <summary>
	/// Sequence in the second branch: Tick17 (id 47 over ref18) first, then Tick8. It steps one
	/// child per successful tick, like Tick13.
	/// </summary>
	private BehaveResult Tick16 (Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult rsltTick16;
		switch (idx16)
		{
			case 0:
			{
				rsltTick16 = Tick17(sender);
				break;
			}
			case 1:
			{
				rsltTick16 = Tick8(sender);
				break;
			}
			default:
			{
				Reset16(sender);
				return BehaveResult.Success;
			}
		}
		switch (rsltTick16)
		{
			case BehaveResult.Success:
			{
				idx16++;
				if (idx16 >= 2)
				{
					Reset16(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset16(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
		
	private void Reset16 (Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		idx16 = 0;
		Reset17(sender);
		Reset8(sender);
		rst16 = false;
	}
		
	/// <summary>
	/// Same shape and arguments as Tick14, guarding ref18.
	/// </summary>
	private BehaveResult Tick17 (Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult ifRslt7 = sender.TickAgent(47, init17, sender, string.Empty, 5f);
		sender.LastTickedDecorator = 47;
		switch (ifRslt7)
		{
			case BehaveResult.Success:
			{
				BehaveResult rslt36 = Tick18(sender);
				switch (rslt36)
				{
					case BehaveResult.Success:
					{
						Reset17(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset17(sender);
						return BehaveResult.Failure;
					}
				}
				init17 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Success;
			}
		}
		BehaveResult rslt37 = Tick18(sender);
		switch (rslt37)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			{
				Reset18(sender);
				break;
			}
		}
		init17 = false;
		return BehaveResult.Running;
	}
		
	private void Reset17 (Tree sender)
	{
		if (!rst17)
		{
			return;
		}
		init17 = true;
		sender.ResetAgent(47, sender, string.Empty, 5f);
		Reset18(sender);
		rst17 = false;
	}
		
	/// <summary>
	/// Leaf that runs ref18; same completion handling as Tick4.
	/// </summary>
	private BehaveResult Tick18 (Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult rslt38 = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (rslt38)
		{
			case BehaveResult.Success:
			{
				Reset18(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset18(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
		
	/// <summary>
	/// Resets ref18 only if Tick18 ran since the last reset.
	/// </summary>
	private void Reset18 (Tree sender)
	{
		if (!rst18)
		{
			return;
		}
		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}
		
}
