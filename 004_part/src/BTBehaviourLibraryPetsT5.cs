/*
 * Runs one behaviour tree for an agent: a loop guarded by decorator 36 repeatedly runs a nested
 * sequence, and once that loop ends the subtree BTBehaviourLibraryPetsT6 runs. The nested sequence
 * runs subtree BTBehaviourLibraryPetsT3 under decorator 43, then subtree
 * BTBehaviourLibraryPetsT10. Tick keeps the agent and data in fields for one evaluation and walks
 * the nodes: each TickN method advances one node and each ResetN rewinds it. The rstN flags turn a
 * reset into a no-op for any node not ticked since its last reset. Decorators are evaluated
 * through TickAgent on the sender, which calls a bound forward delegate or falls back to the
 * agent's own Tick.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Contains tick tree flow
///  SEQUENCE
///     WhileAlive
///         SEQUENCE
///             WhileTargetAlive
///                 BTBehaviourLibraryPetsT3
///             BTBehaviourLibraryPetsT10
///     BTBehaviourLibraryPetsT6
/// </summary>
public class BTBehaviourLibraryPetsT5 : Tree
{
	/// <summary>
	/// Id of the node being evaluated, -1 until the first tick; SetActiveComponent keeps
	/// activeReferenceTree in step with it.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick call and exposed through LastTickTime.
	/// </summary>
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it so a reset asked for mid-evaluation is
	/// recorded in resetRequest instead of rewinding nodes that are still on the call stack.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed through TickInit so a
	/// handler can tell a node's first tick from later ones.
	/// </summary>
	bool init;

	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// Three forward delegates per library id. AIF/DIF run only when init is true and can veto the
	/// node by returning Failure, ATF/DTF replace the agent's tick, and ARF/DRF replace the agent's
	/// reset; any that stays null makes TickAgent or ResetAgent fall back to the agent itself.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFPetLoseExperience;
	TickForward ATFPetLoseExperience;
	ResetForward ARFPetLoseExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFTeleportToPlayer;
	TickForward ATFTeleportToPlayer;
	ResetForward ARFTeleportToPlayer;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileTargetAlive;
	TickForward DTFWhileTargetAlive;
	ResetForward DRFWhileTargetAlive;

	// Logic nodes
	int idx0;bool rst0;
	/// <summary>
	/// Each rstN becomes true when its node is ticked and false when it is reset, so rewinding a
	/// branch that never ran does nothing.
	/// </summary>
	bool rst1;
	/// <summary>
	/// idx2 is the index of the next child of the nested sequence in Tick2: 0 for the decorator-43
	/// branch, 1 for subtree T10.
	/// </summary>
	int idx2;bool rst2;
	/// <summary>
	/// Passed as init to TickAgent for decorator 36, so the init forward fires only on the first
	/// tick of a run; it turns false after a Running result and Reset1 sets it back to true.
	/// </summary>
	bool init1 = true;
	bool rst3;
	bool init3 = true;
	

	//Sub-tree delegation
	BTBehaviourLibraryPetsT6 ref4 = new BTBehaviourLibraryPetsT6();
	/// <summary>
	/// The three subtree instances are created once with this tree and reused for every run; Reset4
	/// to Reset6 rewind them instead of replacing them.
	/// </summary>
	bool rst4;
	BTBehaviourLibraryPetsT10 ref5 = new BTBehaviourLibraryPetsT10();
	bool rst5;
	BTBehaviourLibraryPetsT3 ref6 = new BTBehaviourLibraryPetsT3();
	bool rst6;

	/// <summary>
	/// Initializes the runtime core, clears the active and last-ticked state, calls base.Init with
	/// the agent, and binds handler methods on the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT5(IAgent agent, bool reflectAgent)
	{
		//	Initialize the runtime core
		Core.Init();

        activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		// 	Initialize the current tree
		base.Init(agent);
		// 	Reflect on the provided agent to retrieve potential handler methods
		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT5(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Only initializes the runtime core: base.Init is not called and no forwards are bound, so
	/// every TickAgent call falls back to the agent until forwards are set.
	/// </summary>
	internal BTBehaviourLibraryPetsT5()
	{
		//	Initialize the runtime core
		Core.Init();
	}

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <summary>
	/// Fixed value of 3 returned to the runtime.
	/// </summary>
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Both this setter and the LastTickedDecorator setter also write lastTicked, so LastTicked
	/// holds whichever was set last; after Tick1 runs, for example, it holds 36.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }

	public override string Name { get { return @"ALIENDOG/ChaseEnemy2"; } }
	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }

	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 450; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true, and the setter discards its value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Only ids 4, 5 and 6 are subtree nodes, so only they get a reference tree; for example Tick6
	/// sets 6 and ref6 becomes active, while Tick1 sets 1 and clears it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 4:
				activeReferenceTree = ref4;
				break;
			case 5:
				activeReferenceTree = ref5;
				break;
			case 6:
				activeReferenceTree = ref6;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Stores the agent and data for the duration of one evaluation, since every node reads them
	/// back through sender.ActiveAgent and sender.ActiveData, then clears them and tickActive
	/// before returning the root's result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		var result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived during Tick0 was only recorded; it runs here, after the evaluation
		// has unwound, with the same agent, sender and data.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Deferred while ticking; Tick performs the reset once Tick0 returns.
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
		// After the nodes are rewound the last-ticked markers and the context go back to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}


	/// <summary>
	/// Dispatches a library id to its forwards in a fixed order: init forward (only when init is
	/// true), then tick forward, then the agent's own Tick. For id 36 with init true and
	/// DIFWhileAlive returning Failure, the result is Failure and DTFWhileAlive is not called; with
	/// init false DIFWhileAlive is skipped entirely.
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
			case 17:
				{
					if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (ATFNotifyDeath != null)
					{
						result = ATFNotifyDeath(sender);
					}
					else
					{
						// The fallback reads sender.ActiveAgent, which Tick sets only while it is
						// evaluating, so this path expects to be called from inside a tick.
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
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
			case 4:
				{
					if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (ATFDestroy != null)
					{
						result = ATFDestroy(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
			case 18:
				{
					if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (ATFPetLoseExperience != null)
					{
						result = ATFPetLoseExperience(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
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
			case 5:
				{
					if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (ATFDieEffect != null)
					{
						result = ATFDieEffect(sender);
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
			case 25:
				{
					if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (ATFTeleportToPlayer != null)
					{
						result = ATFTeleportToPlayer(sender);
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
			case 36:
				{
					if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (DTFWhileAlive != null)
					{
						result = DTFWhileAlive(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
			case 43:
				{
					if (init && DIFWhileTargetAlive != null && DIFWhileTargetAlive(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
					}
					else if (DTFWhileTargetAlive != null)
					{
						result = DTFWhileTargetAlive(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
					break;
				}
			// An id outside the table is logged and reported as Failure rather than thrown.
			default:
				{
					Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					result = BehaveResult.Failure;
					break;
				}
		}
		// Clears the per-call parameters so ActiveID reads -1 outside a TickAgent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Calls the reset forward for the id when one is bound, otherwise resets the agent; an id with
	/// no case falls through to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 17:
				{
					if (ARFNotifyDeath != null)
					{
						ARFNotifyDeath(sender);
						activeID = -1;
						return;
					}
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
					break;
				}
			case 4:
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
					if (ARFPetLoseExperience != null)
					{
						ARFPetLoseExperience(sender);
						activeID = -1;
						return;
					}
					break;
				}
			case 1:
				{
					if (ARFAttack != null)
					{
						ARFAttack(sender);
						activeID = -1;
						return;
					}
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
					break;
				}
			case 5:
				{
					if (ARFDieEffect != null)
					{
						ARFDieEffect(sender);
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
			case 20:
				{
					if (ARFSeekTarget != null)
					{
						ARFSeekTarget(sender);
						activeID = -1;
						return;
					}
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
					break;
				}
			case 25:
				{
					if (ARFTeleportToPlayer != null)
					{
						ARFTeleportToPlayer(sender);
						activeID = -1;
						return;
					}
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
					break;
				}
			case 36:
				{
					if (DRFWhileAlive != null)
					{
						DRFWhileAlive(sender);
						activeID = -1;
						return;
					}
					break;
				}
			case 43:
				{
					if (DRFWhileTargetAlive != null)
					{
						DRFWhileTargetAlive(sender);
						activeID = -1;
						return;
					}
					break;
				}
		}
		// Reached when no reset forward was bound or the id matched no case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the delegate for one of the 15 known ids and returns true; any other id returns false
	/// and changes nothing. Passing null unbinds it, so TickAgent skips the init step for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 17:
				AIFNotifyDeath = init;
				break;
			case 29:
				DIFDuration = init;
				break;
			case 4:
				AIFDestroy = init;
				break;
			case 18:
				AIFPetLoseExperience = init;
				break;
			case 1:
				AIFAttack = init;
				break;
			case 34:
				DIFIfRandom = init;
				break;
			case 5:
				AIFDieEffect = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 20:
				AIFSeekTarget = init;
				break;
			case 23:
				AIFStop = init;
				break;
			case 25:
				AIFTeleportToPlayer = init;
				break;
			case 21:
				AIFStartAnimation = init;
				break;
			case 26:
				AIFWait = init;
				break;
			case 36:
				DIFWhileAlive = init;
				break;
			case 43:
				DIFWhileTargetAlive = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward; a null delegate makes TickAgent fall back to the agent's
	/// Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 17:
				ATFNotifyDeath = tick;
				break;
			case 29:
				DTFDuration = tick;
				break;
			case 4:
				ATFDestroy = tick;
				break;
			case 18:
				ATFPetLoseExperience = tick;
				break;
			case 1:
				ATFAttack = tick;
				break;
			case 34:
				DTFIfRandom = tick;
				break;
			case 5:
				ATFDieEffect = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 20:
				ATFSeekTarget = tick;
				break;
			case 23:
				ATFStop = tick;
				break;
			case 25:
				ATFTeleportToPlayer = tick;
				break;
			case 21:
				ATFStartAnimation = tick;
				break;
			case 26:
				ATFWait = tick;
				break;
			case 36:
				DTFWhileAlive = tick;
				break;
			case 43:
				DTFWhileTargetAlive = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table; a null delegate makes ResetAgent fall back to the agent's Reset for that id.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 17:
				ARFNotifyDeath = reset;
				break;
			case 29:
				DRFDuration = reset;
				break;
			case 4:
				ARFDestroy = reset;
				break;
			case 18:
				ARFPetLoseExperience = reset;
				break;
			case 1:
				ARFAttack = reset;
				break;
			case 34:
				DRFIfRandom = reset;
				break;
			case 5:
				ARFDieEffect = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 20:
				ARFSeekTarget = reset;
				break;
			case 23:
				ARFStop = reset;
				break;
			case 25:
				ARFTeleportToPlayer = reset;
				break;
			case 21:
				ARFStartAnimation = reset;
				break;
			case 26:
				ARFWait = reset;
				break;
			case 36:
				DRFWhileAlive = reset;
				break;
			case 43:
				DRFWhileTargetAlive = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each of the 15 library ids, eleven actions and four decorators, with a handler name
	/// and passes them to the base class; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		base.ReflectForwards(target, 23, "StopAction");
		base.ReflectForwards(target, 21, "StartAnimationAction");
		base.ReflectForwards(target, 26, "WaitAction");
		base.ReflectForwards(target, 5, "DieEffectAction");
		base.ReflectForwards(target, 17, "NotifyDeathAction");
		base.ReflectForwards(target, 18, "PetLoseExperienceAction");
		base.ReflectForwards(target, 4, "DestroyAction");
		base.ReflectForwards(target, 25, "TeleportToPlayerAction");
		base.ReflectForwards(target, 20, "SeekTargetAction");
		base.ReflectForwards(target, 1, "AttackAction");
		base.ReflectForwards(target, 9, "EvadeTargetAction");
		base.ReflectForwards(target, 34, "IfRandomDecorator");
		base.ReflectForwards(target, 29, "DurationDecorator");
		base.ReflectForwards(target, 36, "WhileAliveDecorator");
		base.ReflectForwards(target, 43, "WhileTargetAliveDecorator");
	}

	/// <summary>
	/// Passes every one of the 45 delegate fields by reference, with target, to
	/// Resources.ClearDelegate, covering the init, tick and reset forward of all 15 ids.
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
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileTargetAlive, target);
		Resources.ClearDelegate(ref DTFWhileTargetAlive, target);
		Resources.ClearDelegate(ref DRFWhileTargetAlive, target);
	}

	/// <summary>
	/// Root sequence: idx0 picks the child, 0 for the decorator-36 loop and 1 for subtree T6. A
	/// succeeding child only advances idx0 and returns Running, so the next child starts on the
	/// next Tick call; for example, when the loop finishes idx0 becomes 1 and T6 first runs one
	/// call later, and when T6 succeeds idx0 reaches 2 and the root rewinds and succeeds.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult tickResult = BehaveResult.Success;
		switch (idx0)
		{
			case 0:
			tickResult=Tick1(sender);
			break;
			case 1:
			tickResult=Tick4(sender);
			break;
		}

		switch (tickResult)
		{
			case BehaveResult.Success:
				idx0 += 1;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// A failing child rewinds the whole sequence and fails the root.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Returns to the first child and rewinds both children; each child's own rst flag decides
	/// whether it has anything to undo.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}
	

	/// <summary>
	/// Decorator 36 around the nested sequence. Success from the decorator ticks the child once and
	/// passes its outcome on; Failure ends the loop and is reported as Success so the root can move
	/// on to T6; any other result ticks the child but restarts it whenever it finishes, so the
	/// child repeats while the decorator keeps returning Running.
	/// </summary>
	BehaveResult Tick1(Tree sender)	//	WhileAlive decorator
	{
		rst1 = true;
		SetActiveComponent(1);
		var decTickResult = sender.TickAgent(36, init1, sender, string.Empty, 0);
		sender.LastTickedDecorator = 36;
		switch (decTickResult) 
		{
			case BehaveResult.Success: // decTicked and condTicked
				var condTickResult = Tick2(sender);
				switch (condTickResult)
				{
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
					default:
						init1 = false;
						return BehaveResult.Running;
				}
			// The decorator's Failure means the loop is over, which this node reports as Success.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// The child's outcome is ignored here; Reset2 on Success or Failure makes the nested
			// sequence start again from the decorator-43 branch on the next tick.
			default: // decTicked and not condTicked
				BehaveResult checkTickResult = Tick2(sender);
				switch (checkTickResult)
				{
					case BehaveResult.Success:
						Reset2(sender);
						break;
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init1 so the next run counts as a first tick, asks the sender to reset decorator
	/// 36, then rewinds the nested sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent(36, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Nested sequence over Tick3 and Tick5 with the same index rules as Tick0: one child per call,
	/// Running after each success until idx2 reaches 2.
	/// </summary>
	BehaveResult Tick2(Tree sender) //	Sequence
	{	
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult tickResult = BehaveResult.Success;
		switch (idx2)
		{
			case 0:
			tickResult=Tick3(sender);
			break;
			case 1:
			tickResult=Tick5(sender);
			break;
		}

		switch (tickResult)
		{
			case BehaveResult.Success:
				idx2 += 1;
				if (idx2 >= 2)
				{
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		idx2 = 0;
		Reset3(sender);
		Reset5(sender);
		rst2 = false;
	}
	

	/// <summary>
	/// Same pattern as Tick1 for decorator 43 wrapping subtree T3; when decorator 43 fails this
	/// returns Success, so the nested sequence advances to T10.
	/// </summary>
	BehaveResult Tick3(Tree sender)	//	WhileTargetAlive decorator
	{
		rst3 = true;
		SetActiveComponent(3);
		var decTickResult = sender.TickAgent(43, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = 43;
		switch (decTickResult) 
		{
			case BehaveResult.Success: // decTicked and condTicked
				var condTickResult = Tick6(sender);
				switch (condTickResult)
				{
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
					default:
						init3 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			// The subtree's outcome is ignored and ref6 is rewound on completion, so T3 reruns
			// while decorator 43 keeps returning Running.
			default: // decTicked and not condTicked
				BehaveResult checkTickResult = Tick6(sender);
				switch (checkTickResult)
				{
					case BehaveResult.Success:
						Reset6(sender);
						break;
					case BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restores init3, asks the sender to reset decorator 43, and rewinds subtree T3.
	/// </summary>
	void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(43, sender, string.Empty, 0);
		Reset6(sender);
		rst3 = false;
	}
	

	/// <summary>
	/// Runs subtree T6 with the sender's current agent and data and the sender itself; a finished
	/// run is rewound at once, so a later tick starts it fresh.
	/// </summary>
	BehaveResult Tick4(Tree sender)	//	BTBehaviourLibraryPetsT6
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult subtreeResult = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (subtreeResult)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets T6 with the sender's agent and data; skipped if T6 has not run since its last reset.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}
	
	/// <summary>
	/// Runs subtree T10 in the same way as Tick4, rewinding it when it succeeds or fails.
	/// </summary>
	BehaveResult Tick5(Tree sender)	//	BTBehaviourLibraryPetsT10
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult subtreeResult = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (subtreeResult)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets T10 only if it has been ticked since its last reset.
	/// </summary>
	void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}
	
	/// <summary>
	/// Runs subtree T3 in the same way as Tick4; only Tick3 calls it, under decorator 43.
	/// </summary>
	BehaveResult Tick6(Tree sender)	//	BTBehaviourLibraryPetsT3
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult subtreeResult = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (subtreeResult)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets T3 only if it has been ticked since its last reset; Reset3 calls it.
	/// </summary>
	void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	
}
