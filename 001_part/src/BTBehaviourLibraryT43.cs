/*
 * Evaluates a fixed behaviour tree one step per Tick call. Tick stores the agent and data, then
 * Tick0 walks a root sequence of eight children. The children are numbered TickN/ResetN node
 * methods that keep their progress between calls in idx, rst and init fields. Each leaf calls
 * TickAgent or ResetAgent on the sender tree with a numeric action or decorator id. Those calls go
 * to a delegate stored by the Set*Forward methods, else to the matching method of a
 * BABehaviourLibrary_BehaviourImpl agent, else to the agent's own Tick or Reset. A Reset that
 * arrives during a tick waits until Tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Behaviour Library Build.
/// </summary>
public class BTBehaviourLibraryT43 : Tree
{
	/// <summary>
	/// Library ActionType enum.
	/// </summary>
	public override Type LibraryActions
    {
		// Returns the enum type whose members name this library's actions. The numeric ids in
		// TickAgent and ResetAgent travel as plain ints and are cast to that enum only in the
		// LastTickedAction setter.
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}
	
	/// <summary>
	/// Float argument of the leaf call in progress. TickAgent and ResetAgent set it from their
	/// floatParameter, and TickAgent always zeroes it before returning. Code called from a forward
	/// can read it as ActiveFloatParameter, for example 5 while node 24 ticks id 30.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// Agent for the current Tick or Reset call only. Both methods assign it before walking the
	/// nodes and null it afterwards, so ActiveAgent reads null between calls.
	/// </summary>
	IAgent activeAgent;
	/// <summary>
	/// Data object passed to Tick or Reset. It follows the same rule as activeAgent: set before the
	/// node walk and nulled after it.
	/// </summary>
	object activeData;
	/// <summary>
	/// Reference tree reported by ActiveReferenceTree. The only assignment in this class is the
	/// null written by SetActiveComponent for every node id.
	/// </summary>
	Tree activeReferenceTree;
	/// <summary>
	/// Value of Resources.Time taken at the start of each Tick and read back through LastTickTime.
	/// Reset leaves it unchanged.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Int code of whichever id was written last through LastTickedAction or LastTickedDecorator.
	/// The two setters share it, so it does not tell whether the last node was an action or a
	/// decorator.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0. Reset checks it and defers a reset that arrives during
	/// the walk instead of running it.
	/// </summary>
	bool tickActive = false;
	/// <summary>
	/// Set by Reset when it is called during a tick. Tick checks it after the walk and then runs
	/// Reset itself, which clears it.
	/// </summary>
	bool resetRequest = false;
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed as TickInit. Each TickAgent call
	/// overwrites it, and nothing clears it afterwards.
	/// </summary>
	bool init = false;

	/// <summary>
	/// Forward delegates, three per action. TickAgent calls the AIF field when it receives init
	/// true. It calls the ATF field on each call that gets past the init step. ResetAgent calls the
	/// ARF field. The Set*Forward methods fill them by id and ResetForwards clears them. While a
	/// field is null, the call falls back to the BABehaviourLibrary_BehaviourImpl method of the
	/// same name, then to the agent's generic Tick or Reset.
	/// </summary>
	TickForward AIFAttackWizard;
	TickForward ATFAttackWizard;
	ResetForward ARFAttackWizard;
	TickForward AIFSpawnChild;
	TickForward ATFSpawnChild;
	ResetForward ARFSpawnChild;
	TickForward AIFJumpTowardTarget;
	TickForward ATFJumpTowardTarget;
	ResetForward ARFJumpTowardTarget;
	TickForward AIFDragonSeekTarget;
	TickForward ATFDragonSeekTarget;
	ResetForward ARFDragonSeekTarget;
	TickForward AIFJump;
	TickForward ATFJump;
	ResetForward ARFJump;
	TickForward AIFFlyRandomDirHorisontal;
	TickForward ATFFlyRandomDirHorisontal;
	ResetForward ARFFlyRandomDirHorisontal;
	TickForward AIFSeekPlayer;
	TickForward ATFSeekPlayer;
	ResetForward ARFSeekPlayer;
	TickForward AIFDragonSeekPlayer;
	TickForward ATFDragonSeekPlayer;
	ResetForward ARFDragonSeekPlayer;
	TickForward AIFFacePlayer;
	TickForward ATFFacePlayer;
	ResetForward ARFFacePlayer;
	TickForward AIFPetExperience;
	TickForward ATFPetExperience;
	ResetForward ARFPetExperience;
	TickForward AIFPetLoseExperience;
	TickForward ATFPetLoseExperience;
	ResetForward ARFPetLoseExperience;
	TickForward AIFTeleportFromTarget;
	TickForward ATFTeleportFromTarget;
	ResetForward ARFTeleportFromTarget;
	TickForward AIFAnimateWizard;
	TickForward ATFAnimateWizard;
	ResetForward ARFAnimateWizard;
	TickForward AIFAttackMechRocket;
	TickForward ATFAttackMechRocket;
	ResetForward ARFAttackMechRocket;
	TickForward AIFAttackSnowballs;
	TickForward ATFAttackSnowballs;
	ResetForward ARFAttackSnowballs;
	/// <summary>
	/// The same three-delegate set for decorators. DIF, DTF and DRF take the place of AIF, ATF and
	/// ARF and are dispatched by TickAgent and ResetAgent in the same order.
	/// </summary>
	TickForward DIFWhileNotCreative;
	TickForward DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	TickForward DIFWhileTargetIsPlayer;
	TickForward DTFWhileTargetIsPlayer;
	ResetForward DRFWhileTargetIsPlayer;
	TickForward DIFWhileTargetIsMob;
	TickForward DTFWhileTargetIsMob;
	ResetForward DRFWhileTargetIsMob;
	TickForward DIFWhileNotAngry;
	TickForward DTFWhileNotAngry;
	ResetForward DRFWhileNotAngry;
	TickForward DIFWhileAngry;
	TickForward DTFWhileAngry;
	ResetForward DRFWhileAngry;
	TickForward DIFIfCanAttack;
	TickForward DTFIfCanAttack;
	ResetForward DRFIfCanAttack;
	TickForward DIFWhilePlayerInRange;
	TickForward DTFWhilePlayerInRange;
	ResetForward DRFWhilePlayerInRange;
	TickForward DIFIfTargetHigh;
	TickForward DTFIfTargetHigh;
	ResetForward DRFIfTargetHigh;
	TickForward DIFWhilePlayerNotInRange;
	TickForward DTFWhilePlayerNotInRange;
	ResetForward DRFWhilePlayerNotInRange;
	TickForward DIFIfMobHigh;
	TickForward DTFIfMobHigh;
	ResetForward DRFIfMobHigh;
	TickForward DIFIfPlayerHigh;
	TickForward DTFIfPlayerHigh;
	ResetForward DRFIfPlayerHigh;
	TickForward DIFWhileNotHit;
	TickForward DTFWhileNotHit;
	ResetForward DRFWhileNotHit;
	TickForward DIFWhileTargetIsLoot;
	TickForward DTFWhileTargetIsLoot;
	ResetForward DRFWhileTargetIsLoot;
	TickForward DIFWhileHaveRockets;
	TickForward DTFWhileHaveRockets;
	ResetForward DRFWhileHaveRockets;

	// Active component
	int activeComponent = -1;
	
	/// <summary>
	/// Id of the TickAgent or ResetAgent call in progress, otherwise -1. Both methods restore -1 on
	/// every exit, including the early return after a reset delegate.
	/// </summary>
	int activeID = -1;
	public override bool TickActive
    {
		get { return tickActive; }
	}
			
	/// <summary>
	/// String argument of the current leaf call. Only node 28 passes a non-empty value, "Idle".
	/// TickAgent sets it back to empty before returning.
	/// </summary>
	string activeStringParameter = string.Empty;
	
	/// <summary>
	/// Context kept as the enum but exposed as an int through ActiveContext. Only that property's
	/// setter changes it to another value; the constructor and Reset set it back to Unknown.
	/// </summary>
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	public override int ActiveContext
    {
		// The casts do not check the range. An int that matches no ContextType member is stored as
		// it is and read back unchanged.
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibrary.ContextType)value; }
	}
			
	/// <summary>
	/// Action last recorded through the LastTickedAction setter. Reset returns it, and the
	/// decorator below, to Unknown.
	/// </summary>
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// One init flag per leaf or decorator node, named by node number. Nodes 9 and 25 have none
	/// because they are sequences that never call TickAgent. A flag is true when the node's next
	/// TickAgent call should run the init step. It is set false while the node returns Running, and
	/// the node's Reset method sets it back to true.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	bool init10 = true;
	bool init11 = true;
	bool init12 = true;
	bool init13 = true;
	bool init14 = true;
	bool init15 = true;
	bool init16 = true;
	bool init17 = true;
	bool init18 = true;
	bool init19 = true;
	bool init20 = true;
	bool init21 = true;
	bool init22 = true;
	bool init23 = true;
	bool init24 = true;
	bool init26 = true;
	bool init27 = true;
	bool init28 = true;
	bool init29 = true;
	bool init30 = true;
	bool init31 = true;

	// Timing specification in seconds.
	public override float Frequency { get { return 1.0f; } }
		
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
			
	public override int LastTickedAction
    {
		get { return (int)lastTickedAction; }
		set 
        {
		// Writing an action id here also overwrites lastTicked, so LastTicked follows whichever of
		// the two setters ran last. Each leaf node calls this right after its TickAgent call
		// returns.
		lastTickedAction = (BLBehaviourLibrary.ActionType)value;
		lastTicked = (int)lastTickedAction;
		}
    }
			
	public override int LastTickedDecorator
    {
		get { return (int)lastTickedDecorator; }
		set 
        {
		// Shares lastTicked with LastTickedAction, so after decorator node 2 ticks, LastTicked
		// holds 37.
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
			
	// Behaviour Name
	public override string Name
    {
		// Fixed tree name, also returned by ToString.
		get { return "MOB/Unused"; }
	}
			
	// ToString returns name.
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
	/// Helper property for interactive trees to calculate tree's pre-allocated size.
	/// </summary>
	public override int DataSize { get { return 191; } }
				
	public override bool DebugAvailable
    {
		get 
        {
			// Constant false; AssetData below is likewise a constant null.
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
            // Always reports true. The setter discards the value, so assigning false has no
            // effect.
            return true;
        }
        set 
        {
        }
	}
			
	/// <summary>
	/// Records the number of the node being entered, read back through ActiveComponent. Nothing
	/// resets it after a tick, so after Tick returns it still holds the last node entered. The
	/// switch has only a default branch, so every id also sets activeReferenceTree to null.
	/// </summary>
	void SetActiveComponent(int id)
    {
		activeComponent = id;
		
		switch(id)
        {
				
			default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Top-level step. It marks the tree as ticking, exposes agent and data, stamps the tick time
	/// and runs one step of the root sequence. It then clears agent and data again. The result is
	/// Tick0's: Running until the sequence finishes, Success when it completes and Failure when a
	/// child fails.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
		
		// Must be set before Tick0, so that any Reset made during the walk only sets resetRequest
		// and does not rewind nodes mid-walk.
		tickActive = true;
		
		// Commit data to variables.
		activeAgent = agent;
		activeData = data;
		
		// Read once per tick, before any node runs, so every node in this walk sees the same
		// LastTickTime.
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// A Reset that arrived during the walk runs here with the same agent, sender and data.
		// tickActive is already false, so this call really runs Reset0 and clears resetRequest.
		// The method still returns the result computed before the reset, so a caller can receive
		// Running even though the nodes have just been rewound.
		if(resetRequest)
			Reset(agent,sender,data);
		
		/* Return evaluation result. */
		return result;
	}
	
	/// <summary>
	/// Rewinds the whole tree. During a Tick it only sets resetRequest and returns, and Tick runs
	/// the reset once the walk ends. Otherwise it exposes agent and data, runs Reset0, then clears
	/// agent, data and the cached last-ticked and context values.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender,object data)
    {
		// Prevent reset when ticking.
		if(tickActive)
        {
			resetRequest = true;
			return;
		}
		
		// Cleared before the reset runs, so one deferred request is used exactly once.
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		// Reset0 does nothing while rst0 is false, that is, when the root has not ticked since it
		// last rewound. The cache clearing below still happens in that case.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// Reset node cache
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
/******************************************************
 * Reflection forwards
 ******************************************************/
    /// <summary>
    /// Initializes tree and reflect actions.
    /// </summary>
    /// <param name="agent">Target reference.</param>
    internal BTBehaviourLibraryT43(IAgent agent, bool reflectAgent)
    {

		// Builds a tree bound to one agent. It writes the field defaults again, calls Core.Init()
		// and then Init(agent). Only when reflectAgent is true does it offer the agent to
		// ReflectForwards. The IAgent overload passes true. The BABehaviourLibrary_BehaviourImpl
		// overload passes false; for that type, TickAgent and ResetAgent call its methods directly
		// whenever no delegate is stored.
		activeComponent = -1;
		
		activeID = -1;
		
		activeStringParameter = string.Empty;
		
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init13 = true;
		init14 = true;
		init15 = true;
		init16 = true;
		init17 = true;
		init18 = true;
		init19 = true;
		init20 = true;
		init21 = true;
		init22 = true;
		init23 = true;
		init24 = true;
		init26 = true;
		init27 = true;
		init28 = true;
		init29 = true;
		init30 = true;
		init31 = true;
		Core.Init();

		// Init(agent) runs after Core.Init() and before ReflectForwards. A null agent makes
		// ReflectForwards return at its null check.
		Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Initializes tree and reflect actions.
	/// </summary>
	/// <param name="agent">Target reference.</param>
	internal BTBehaviourLibraryT43(IAgent agent) : this(agent, true) { }
	
	/// <summary>
	/// Initializes tree.
	/// </summary>
	/// <param name="agent">Target reference.</param>
	internal BTBehaviourLibraryT43(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) { }
	
/******************************************************
 * Tree Actions
 ******************************************************/
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Runs one action or decorator call by id. It first publishes id, init flag and
		// parameters, so the called code can read them through ActiveID, TickInit,
		// ActiveStringParameter and ActiveFloatParameter. Every case follows one pattern. When
		// init is true an init step runs, and a Failure from it ends the call with Failure without
		// ticking. Otherwise the tick step supplies the result.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// The ids are not contiguous. It handles 15 action ids (2, 4, 5, 6, 10, 11, 13, 14, 16,
		// 17, 20, 21, 23, 26, 30) and 14 decorator ids (37, 38, 39, 41, 43, 44, 46, 47, 49, 51,
		// 52, 55, 56, 57). The Set*Forward methods, ResetAgent and ReflectForwards use the same
		// set.
		switch(id)
		{
			// Id 6 is ticked by node 26, the second child of sequence 25.
			case 6:
				#region Action AttackWizardAction
				// Init step. A stored delegate takes precedence. If it is null and the agent is a
				// BABehaviourLibrary_BehaviourImpl, that agent's Init method runs; for any other
				// agent no init step runs. A Failure from either sets result and breaks out of the
				// switch. That skips the tick step but still runs the cleanup after the switch.
				if(init) {
				if(AIFAttackWizard != null) {
					if(AIFAttackWizard(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackWizardAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				// Tick step, chosen in the same order: delegate, then the typed agent method, then
				// the agent's generic Tick. If ActiveAgent is null, the type test fails and the
				// generic call throws a NullReferenceException.
				if(ATFAttackWizard != null)
					result = ATFAttackWizard(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackWizardAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 26 is ticked only by node 1, the first child of the root sequence, with init1.
			case 26:
				#region Action SpawnChildAction
				if(init) {
				if(AIFSpawnChild != null) {
					if(AIFSpawnChild(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSpawnChildAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFSpawnChild != null)
					result = ATFSpawnChild(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSpawnChildAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 17 is ticked by node 3, the child under the id-37 decorator of node 2.
			case 17:
				#region Action JumpTowardTargetAction
				if(init) {
				if(AIFJumpTowardTarget != null) {
					if(AIFJumpTowardTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitJumpTowardTargetAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFJumpTowardTarget != null)
					result = ATFJumpTowardTarget(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickJumpTowardTargetAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 11 is ticked by node 4, the third child of the root. When node 2 has just
			// succeeded, it runs in that same Tick.
			case 11:
				#region Action DragonSeekTargetAction
				if(init) {
				if(AIFDragonSeekTarget != null) {
					if(AIFDragonSeekTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDragonSeekTargetAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFDragonSeekTarget != null)
					result = ATFDragonSeekTarget(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDragonSeekTargetAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 16 is ticked by node 7, the innermost node under decorators 51 and 41.
			case 16:
				#region Action JumpAction
				if(init) {
				if(AIFJump != null) {
					if(AIFJump(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitJumpAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFJump != null)
					result = ATFJump(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickJumpAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 14 is ticked by node 11, under decorator 38, at the start of sequence 9.
			case 14:
				#region Action FlyRandomDirHorisontalAction
				if(init) {
				if(AIFFlyRandomDirHorisontal != null) {
					if(AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitFlyRandomDirHorisontalAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFFlyRandomDirHorisontal != null)
					result = ATFFlyRandomDirHorisontal(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickFlyRandomDirHorisontalAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 23 is ticked by node 12, the second child of sequence 9.
			case 23:
				#region Action SeekPlayerAction
				if(init) {
				if(AIFSeekPlayer != null) {
					if(AIFSeekPlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekPlayerAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFSeekPlayer != null)
					result = ATFSeekPlayer(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekPlayerAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 10 is ticked by node 14, under decorator 39.
			case 10:
				#region Action DragonSeekPlayerAction
				if(init) {
				if(AIFDragonSeekPlayer != null) {
					if(AIFDragonSeekPlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDragonSeekPlayerAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFDragonSeekPlayer != null)
					result = ATFDragonSeekPlayer(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDragonSeekPlayerAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 13 is ticked by node 15, the fourth child of sequence 9.
			case 13:
				#region Action FacePlayerAction
				if(init) {
				if(AIFFacePlayer != null) {
					if(AIFFacePlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitFacePlayerAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFFacePlayer != null)
					result = ATFFacePlayer(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickFacePlayerAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 20 is ticked by node 19, at the bottom of the 57, 56, 47 decorator chain.
			case 20:
				#region Action PetExperienceAction
				if(init) {
				if(AIFPetExperience != null) {
					if(AIFPetExperience(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitPetExperienceAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFPetExperience != null)
					result = ATFPetExperience(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickPetExperienceAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 21 is ticked by node 23, at the bottom of the 46, 49, 55, 43 decorator chain.
			case 21:
				#region Action PetLoseExperienceAction
				if(init) {
				if(AIFPetLoseExperience != null) {
					if(AIFPetLoseExperience(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitPetLoseExperienceAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFPetLoseExperience != null)
					result = ATFPetLoseExperience(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickPetLoseExperienceAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 30 is ticked by node 24, the only caller that passes a non-zero float, 5. Code
			// called from here can read it as ActiveFloatParameter of this tree.
			case 30:
				#region Action TeleportFromTargetAction
				if(init) {
				if(AIFTeleportFromTarget != null) {
					if(AIFTeleportFromTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitTeleportFromTargetAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFTeleportFromTarget != null)
					result = ATFTeleportFromTarget(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickTeleportFromTargetAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 2 is ticked by node 28 with the string parameter "Idle", which the call can read
			// as ActiveStringParameter.
			case 2:
				#region Action AnimateWizardAction
				if(init) {
				if(AIFAnimateWizard != null) {
					if(AIFAnimateWizard(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAnimateWizardAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFAnimateWizard != null)
					result = ATFAnimateWizard(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAnimateWizardAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 4 is ticked by node 29, under decorator 44.
			case 4:
				#region Action AttackMechRocketAction
				if(init) {
				if(AIFAttackMechRocket != null) {
					if(AIFAttackMechRocket(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackMechRocketAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFAttackMechRocket != null)
					result = ATFAttackMechRocket(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackMechRocketAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Id 5 is ticked by node 31, the last child of sequence 25.
			case 5:
				#region Action AttackSnowballsAction
				if(init) {
				if(AIFAttackSnowballs != null) {
					if(AIFAttackSnowballs(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackSnowballsAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFAttackSnowballs != null)
					result = ATFAttackSnowballs(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackSnowballsAction(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 47 is ticked by node 18, and its result gates leaf node 19.
			case 47:
				#region Decorator WhileNotCreativeDecorator
				if(init) {
				if(DIFWhileNotCreative != null) {
					if(DIFWhileNotCreative(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileNotCreative != null)
					result = DTFWhileNotCreative(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 57 is ticked by node 16, the last child of sequence 9.
			case 57:
				#region Decorator WhileTargetIsPlayerDecorator
				if(init) {
				if(DIFWhileTargetIsPlayer != null) {
					if(DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileTargetIsPlayer != null)
					result = DTFWhileTargetIsPlayer(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 56 is ticked by node 17, the middle level of the chain under node 16.
			case 56:
				#region Decorator WhileTargetIsMobDecorator
				if(init) {
				if(DIFWhileTargetIsMob != null) {
					if(DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileTargetIsMob != null)
					result = DTFWhileTargetIsMob(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 46 is ticked by node 20, the seventh child of the root.
			case 46:
				#region Decorator WhileNotAngryDecorator
				if(init) {
				if(DIFWhileNotAngry != null) {
					if(DIFWhileNotAngry(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileNotAngry != null)
					result = DTFWhileNotAngry(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 43 is ticked by node 27, the lowest decorator above node 23.
			case 43:
				#region Decorator WhileAngryDecorator
				if(init) {
				if(DIFWhileAngry != null) {
					if(DIFWhileAngry(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAngryDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileAngry != null)
					result = DTFWhileAngry(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAngryDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 37 is ticked by node 2. When it fails, node 2 reports Success, so the root
			// sequence moves on without ticking id 17.
			case 37:
				#region Decorator IfCanAttackDecorator
				if(init) {
				if(DIFIfCanAttack != null) {
					if(DIFIfCanAttack(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfCanAttackDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfCanAttack != null)
					result = DTFIfCanAttack(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfCanAttackDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 51 is ticked by node 5, the fourth child of the root.
			case 51:
				#region Decorator WhilePlayerInRangeDecorator
				if(init) {
				if(DIFWhilePlayerInRange != null) {
					if(DIFWhilePlayerInRange(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhilePlayerInRangeDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhilePlayerInRange != null)
					result = DTFWhilePlayerInRange(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhilePlayerInRangeDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 41 is ticked by node 6, nested inside node 5.
			case 41:
				#region Decorator IfTargetHighDecorator
				if(init) {
				if(DIFIfTargetHigh != null) {
					if(DIFIfTargetHigh(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfTargetHighDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfTargetHigh != null)
					result = DTFIfTargetHigh(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfTargetHighDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 52 is ticked by node 8 and gates sequence 9.
			case 52:
				#region Decorator WhilePlayerNotInRangeDecorator
				if(init) {
				if(DIFWhilePlayerNotInRange != null) {
					if(DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhilePlayerNotInRangeDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhilePlayerNotInRange != null)
					result = DTFWhilePlayerNotInRange(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhilePlayerNotInRangeDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 38 is ticked by node 10, the first child of sequence 9.
			case 38:
				#region Decorator IfMobHighDecorator
				if(init) {
				if(DIFIfMobHigh != null) {
					if(DIFIfMobHigh(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfMobHighDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfMobHigh != null)
					result = DTFIfMobHigh(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfMobHighDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 39 is ticked by node 13, the third child of sequence 9.
			case 39:
				#region Decorator IfPlayerHighDecorator
				if(init) {
				if(DIFIfPlayerHigh != null) {
					if(DIFIfPlayerHigh(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitIfPlayerHighDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFIfPlayerHigh != null)
					result = DTFIfPlayerHigh(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickIfPlayerHighDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 49 is ticked by node 21, the second level below node 20.
			case 49:
				#region Decorator WhileNotHitDecorator
				if(init) {
				if(DIFWhileNotHit != null) {
					if(DIFWhileNotHit(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHitDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileNotHit != null)
					result = DTFWhileNotHit(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHitDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 55 is ticked by node 22, whose child is decorator node 27.
			case 55:
				#region Decorator WhileTargetIsLootDecorator
				if(init) {
				if(DIFWhileTargetIsLoot != null) {
					if(DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsLootDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileTargetIsLoot != null)
					result = DTFWhileTargetIsLoot(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsLootDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			// Decorator 44 is ticked by node 30. When it fails, node 30 reports Success and
			// sequence 25 goes on to node 31.
			case 44:
				#region Decorator WhileHaveRocketsDecorator
				if(init) {
				if(DIFWhileHaveRockets != null) {
					if(DIFWhileHaveRockets(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHaveRocketsDecorator(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(DTFWhileHaveRockets != null)
					result = DTFWhileHaveRockets(sender);
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHaveRocketsDecorator(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
				#endregion
			default:
				// An id outside the handled set is logged through Resources.LogError and returned
				// as Failure. A leaf node passes that up as failure, while a decorator node turns
				// it into Success.
				Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id), new object[0]);
				result = BehaveResult.Failure;
				break;
		}
		// Runs after every case, including the init-failure breaks. So between calls ActiveID,
		// ActiveStringParameter and ActiveFloatParameter read -1, empty and 0, while the init
		// field keeps its last value.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by id, publishing id and parameters first. A stored reset
	/// delegate takes over fully: it is called, activeID is restored and the method returns. That
	/// skips the agent's generic Reset and leaves the string and float parameters set. Without a
	/// delegate, a BABehaviourLibrary_BehaviourImpl agent gets its specific Reset method first.
	/// Then the generic ActiveAgent.Reset runs for that agent, for any other agent and for an
	/// unknown id.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		// Reset context
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 6:
				#region Action AttackWizardAction
				if(ARFAttackWizard != null){
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackWizardAction(sender);
			break;
				#endregion
			case 26:
				#region Action SpawnChildAction
				if(ARFSpawnChild != null){
					ARFSpawnChild(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSpawnChildAction(sender);
			break;
				#endregion
			case 17:
				#region Action JumpTowardTargetAction
				if(ARFJumpTowardTarget != null){
					ARFJumpTowardTarget(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetJumpTowardTargetAction(sender);
			break;
				#endregion
			case 11:
				#region Action DragonSeekTargetAction
				if(ARFDragonSeekTarget != null){
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDragonSeekTargetAction(sender);
			break;
				#endregion
			case 16:
				#region Action JumpAction
				if(ARFJump != null){
					ARFJump(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetJumpAction(sender);
			break;
				#endregion
			case 14:
				#region Action FlyRandomDirHorisontalAction
				if(ARFFlyRandomDirHorisontal != null){
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetFlyRandomDirHorisontalAction(sender);
			break;
				#endregion
			case 23:
				#region Action SeekPlayerAction
				if(ARFSeekPlayer != null){
					ARFSeekPlayer(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekPlayerAction(sender);
			break;
				#endregion
			case 10:
				#region Action DragonSeekPlayerAction
				if(ARFDragonSeekPlayer != null){
					ARFDragonSeekPlayer(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDragonSeekPlayerAction(sender);
			break;
				#endregion
			case 13:
				#region Action FacePlayerAction
				if(ARFFacePlayer != null){
					ARFFacePlayer(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetFacePlayerAction(sender);
			break;
				#endregion
			case 20:
				#region Action PetExperienceAction
				if(ARFPetExperience != null){
					ARFPetExperience(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetPetExperienceAction(sender);
			break;
				#endregion
			case 21:
				#region Action PetLoseExperienceAction
				if(ARFPetLoseExperience != null){
					ARFPetLoseExperience(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetPetLoseExperienceAction(sender);
			break;
				#endregion
			case 30:
				#region Action TeleportFromTargetAction
				// Reset24 passes the same 5 as its tick, so ActiveFloatParameter also reads 5
				// during this reset.
				if(ARFTeleportFromTarget != null){
					ARFTeleportFromTarget(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetTeleportFromTargetAction(sender);
			break;
				#endregion
			case 2:
				#region Action AnimateWizardAction
				// Reset28 passes "Idle" here too, so the reset sees the same string parameter as
				// the tick.
				if(ARFAnimateWizard != null){
					ARFAnimateWizard(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAnimateWizardAction(sender);
			break;
				#endregion
			case 4:
				#region Action AttackMechRocketAction
				if(ARFAttackMechRocket != null){
					ARFAttackMechRocket(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackMechRocketAction(sender);
			break;
				#endregion
			case 5:
				#region Action AttackSnowballsAction
				if(ARFAttackSnowballs != null){
					ARFAttackSnowballs(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackSnowballsAction(sender);
			break;
				#endregion
			case 47:
				#region Decorator WhileNotCreativeDecorator
				if(DRFWhileNotCreative != null){
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
			break;
				#endregion
			case 57:
				#region Decorator WhileTargetIsPlayerDecorator
				if(DRFWhileTargetIsPlayer != null){
					DRFWhileTargetIsPlayer(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
			break;
				#endregion
			case 56:
				#region Decorator WhileTargetIsMobDecorator
				if(DRFWhileTargetIsMob != null){
					DRFWhileTargetIsMob(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
			break;
				#endregion
			case 46:
				#region Decorator WhileNotAngryDecorator
				if(DRFWhileNotAngry != null){
					DRFWhileNotAngry(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
			break;
				#endregion
			case 43:
				#region Decorator WhileAngryDecorator
				if(DRFWhileAngry != null){
					DRFWhileAngry(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAngryDecorator(sender);
			break;
				#endregion
			case 37:
				#region Decorator IfCanAttackDecorator
				if(DRFIfCanAttack != null){
					DRFIfCanAttack(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfCanAttackDecorator(sender);
			break;
				#endregion
			case 51:
				#region Decorator WhilePlayerInRangeDecorator
				if(DRFWhilePlayerInRange != null){
					DRFWhilePlayerInRange(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhilePlayerInRangeDecorator(sender);
			break;
				#endregion
			case 41:
				#region Decorator IfTargetHighDecorator
				if(DRFIfTargetHigh != null){
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfTargetHighDecorator(sender);
			break;
				#endregion
			case 52:
				#region Decorator WhilePlayerNotInRangeDecorator
				if(DRFWhilePlayerNotInRange != null){
					DRFWhilePlayerNotInRange(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhilePlayerNotInRangeDecorator(sender);
			break;
				#endregion
			case 38:
				#region Decorator IfMobHighDecorator
				if(DRFIfMobHigh != null){
					DRFIfMobHigh(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfMobHighDecorator(sender);
			break;
				#endregion
			case 39:
				#region Decorator IfPlayerHighDecorator
				if(DRFIfPlayerHigh != null){
					DRFIfPlayerHigh(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetIfPlayerHighDecorator(sender);
			break;
				#endregion
			case 49:
				#region Decorator WhileNotHitDecorator
				if(DRFWhileNotHit != null){
					DRFWhileNotHit(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHitDecorator(sender);
			break;
				#endregion
			case 55:
				#region Decorator WhileTargetIsLootDecorator
				if(DRFWhileTargetIsLoot != null){
					DRFWhileTargetIsLoot(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsLootDecorator(sender);
			break;
				#endregion
			case 44:
				#region Decorator WhileHaveRocketsDecorator
				if(DRFWhileHaveRockets != null){
					DRFWhileHaveRockets(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHaveRocketsDecorator(sender);
			break;
				#endregion
		}
		// Reached after a typed reset, for agents of any other type and for ids with no case, so
		// an unknown id still gets a generic agent reset. A null ActiveAgent makes this call
		// throw.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores or replaces the init delegate for one id and returns true. An unknown id changes
	/// nothing and returns false. Passing null empties the slot, so TickAgent falls back to the
	/// typed agent method. Action ids fill the AIF fields and decorator ids the DIF fields.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
    {
		switch(id)
        {
			
			case 6:
				AIFAttackWizard = init;
				break;
			
			case 26:
				AIFSpawnChild = init;
				break;
			
			case 17:
				AIFJumpTowardTarget = init;
				break;
			
			case 11:
				AIFDragonSeekTarget = init;
				break;
			
			case 16:
				AIFJump = init;
				break;
			
			case 14:
				AIFFlyRandomDirHorisontal = init;
				break;
			
			case 23:
				AIFSeekPlayer = init;
				break;
			
			case 10:
				AIFDragonSeekPlayer = init;
				break;
			
			case 13:
				AIFFacePlayer = init;
				break;
			
			case 20:
				AIFPetExperience = init;
				break;
			
			case 21:
				AIFPetLoseExperience = init;
				break;
			
			case 30:
				AIFTeleportFromTarget = init;
				break;
			
			case 2:
				AIFAnimateWizard = init;
				break;
			
			case 4:
				AIFAttackMechRocket = init;
				break;
			
			case 5:
				AIFAttackSnowballs = init;
				break;
			
			case 47:
				DIFWhileNotCreative = init;
				break;
			
			case 57:
				DIFWhileTargetIsPlayer = init;
				break;
			
			case 56:
				DIFWhileTargetIsMob = init;
				break;
			
			case 46:
				DIFWhileNotAngry = init;
				break;
			
			case 43:
				DIFWhileAngry = init;
				break;
			
			case 37:
				DIFIfCanAttack = init;
				break;
			
			case 51:
				DIFWhilePlayerInRange = init;
				break;
			
			case 41:
				DIFIfTargetHigh = init;
				break;
			
			case 52:
				DIFWhilePlayerNotInRange = init;
				break;
			
			case 38:
				DIFIfMobHigh = init;
				break;
			
			case 39:
				DIFIfPlayerHigh = init;
				break;
			
			case 49:
				DIFWhileNotHit = init;
				break;
			
			case 55:
				DIFWhileTargetIsLoot = init;
				break;
			
			case 44:
				DIFWhileHaveRockets = init;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, filling the ATF and DTF slots that each TickAgent call
	/// past the init step uses.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
    {
		switch(id)
        {
			
			case 6:
				ATFAttackWizard = tick;
				break;
			
			case 26:
				ATFSpawnChild = tick;
				break;
			
			case 17:
				ATFJumpTowardTarget = tick;
				break;
			
			case 11:
				ATFDragonSeekTarget = tick;
				break;
			
			case 16:
				ATFJump = tick;
				break;
			
			case 14:
				ATFFlyRandomDirHorisontal = tick;
				break;
			
			case 23:
				ATFSeekPlayer = tick;
				break;
			
			case 10:
				ATFDragonSeekPlayer = tick;
				break;
			
			case 13:
				ATFFacePlayer = tick;
				break;
			
			case 20:
				ATFPetExperience = tick;
				break;
			
			case 21:
				ATFPetLoseExperience = tick;
				break;
			
			case 30:
				ATFTeleportFromTarget = tick;
				break;
			
			case 2:
				ATFAnimateWizard = tick;
				break;
			
			case 4:
				ATFAttackMechRocket = tick;
				break;
			
			case 5:
				ATFAttackSnowballs = tick;
				break;
			
			case 47:
				DTFWhileNotCreative = tick;
				break;
			
			case 57:
				DTFWhileTargetIsPlayer = tick;
				break;
			
			case 56:
				DTFWhileTargetIsMob = tick;
				break;
			
			case 46:
				DTFWhileNotAngry = tick;
				break;
			
			case 43:
				DTFWhileAngry = tick;
				break;
			
			case 37:
				DTFIfCanAttack = tick;
				break;
			
			case 51:
				DTFWhilePlayerInRange = tick;
				break;
			
			case 41:
				DTFIfTargetHigh = tick;
				break;
			
			case 52:
				DTFWhilePlayerNotInRange = tick;
				break;
			
			case 38:
				DTFIfMobHigh = tick;
				break;
			
			case 39:
				DTFIfPlayerHigh = tick;
				break;
			
			case 49:
				DTFWhileNotHit = tick;
				break;
			
			case 55:
				DTFWhileTargetIsLoot = tick;
				break;
			
			case 44:
				DTFWhileHaveRockets = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping again, for the reset slots. Once a slot is non-null, ResetAgent for that id
	/// calls only the delegate and no longer the agent's generic Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
    {
		switch(id)
        {
			
			case 6:
				ARFAttackWizard = reset;
				break;
			
			case 26:
				ARFSpawnChild = reset;
				break;
			
			case 17:
				ARFJumpTowardTarget = reset;
				break;
			
			case 11:
				ARFDragonSeekTarget = reset;
				break;
			
			case 16:
				ARFJump = reset;
				break;
			
			case 14:
				ARFFlyRandomDirHorisontal = reset;
				break;
			
			case 23:
				ARFSeekPlayer = reset;
				break;
			
			case 10:
				ARFDragonSeekPlayer = reset;
				break;
			
			case 13:
				ARFFacePlayer = reset;
				break;
			
			case 20:
				ARFPetExperience = reset;
				break;
			
			case 21:
				ARFPetLoseExperience = reset;
				break;
			
			case 30:
				ARFTeleportFromTarget = reset;
				break;
			
			case 2:
				ARFAnimateWizard = reset;
				break;
			
			case 4:
				ARFAttackMechRocket = reset;
				break;
			
			case 5:
				ARFAttackSnowballs = reset;
				break;
			
			case 47:
				DRFWhileNotCreative = reset;
				break;
			
			case 57:
				DRFWhileTargetIsPlayer = reset;
				break;
			
			case 56:
				DRFWhileTargetIsMob = reset;
				break;
			
			case 46:
				DRFWhileNotAngry = reset;
				break;
			
			case 43:
				DRFWhileAngry = reset;
				break;
			
			case 37:
				DRFIfCanAttack = reset;
				break;
			
			case 51:
				DRFWhilePlayerInRange = reset;
				break;
			
			case 41:
				DRFIfTargetHigh = reset;
				break;
			
			case 52:
				DRFWhilePlayerNotInRange = reset;
				break;
			
			case 38:
				DRFIfMobHigh = reset;
				break;
			
			case 39:
				DRFIfPlayerHigh = reset;
				break;
			
			case 49:
				DRFWhileNotHit = reset;
				break;
			
			case 55:
				DRFWhileTargetIsLoot = reset;
				break;
			
			case 44:
				DRFWhileHaveRockets = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Passes each of the 29 ids with its method base name to the base ReflectForwards(target, id,
	/// name) overload, in the same order as the switch cases. A null target returns before any
	/// call.
	/// </summary>
	public override void ReflectForwards(object target)
    {
		if(target == null)
			return;
		// Reflect external methods
		
		ReflectForwards(target, 6, "AttackWizardAction");
		
		ReflectForwards(target, 26, "SpawnChildAction");
		
		ReflectForwards(target, 17, "JumpTowardTargetAction");
		
		ReflectForwards(target, 11, "DragonSeekTargetAction");
		
		ReflectForwards(target, 16, "JumpAction");
		
		ReflectForwards(target, 14, "FlyRandomDirHorisontalAction");
		
		ReflectForwards(target, 23, "SeekPlayerAction");
		
		ReflectForwards(target, 10, "DragonSeekPlayerAction");
		
		ReflectForwards(target, 13, "FacePlayerAction");
		
		ReflectForwards(target, 20, "PetExperienceAction");
		
		ReflectForwards(target, 21, "PetLoseExperienceAction");
		
		ReflectForwards(target, 30, "TeleportFromTargetAction");
		
		ReflectForwards(target, 2, "AnimateWizardAction");
		
		ReflectForwards(target, 4, "AttackMechRocketAction");
		
		ReflectForwards(target, 5, "AttackSnowballsAction");
		
		ReflectForwards(target, 47, "WhileNotCreativeDecorator");
		
		ReflectForwards(target, 57, "WhileTargetIsPlayerDecorator");
		
		ReflectForwards(target, 56, "WhileTargetIsMobDecorator");
		
		ReflectForwards(target, 46, "WhileNotAngryDecorator");
		
		ReflectForwards(target, 43, "WhileAngryDecorator");
		
		ReflectForwards(target, 37, "IfCanAttackDecorator");
		
		ReflectForwards(target, 51, "WhilePlayerInRangeDecorator");
		
		ReflectForwards(target, 41, "IfTargetHighDecorator");
		
		ReflectForwards(target, 52, "WhilePlayerNotInRangeDecorator");
		
		ReflectForwards(target, 38, "IfMobHighDecorator");
		
		ReflectForwards(target, 39, "IfPlayerHighDecorator");
		
		ReflectForwards(target, 49, "WhileNotHitDecorator");
		
		ReflectForwards(target, 55, "WhileTargetIsLootDecorator");
		
		ReflectForwards(target, 44, "WhileHaveRocketsDecorator");
	}
	
	/// <summary>
	/// Passes each of the 87 delegate fields by ref to Resources.ClearDelegate together with
	/// target, three per id in init, tick, reset order. Unlike ReflectForwards, it does not return
	/// early on a null target.
	/// </summary>
	public override void ResetForwards(object target)
    {
		// Clear references to target object
		
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		
		Resources.ClearDelegate(ref AIFSpawnChild, target);
		
		Resources.ClearDelegate(ref ATFSpawnChild, target);
		
		Resources.ClearDelegate(ref ARFSpawnChild, target);
		
		Resources.ClearDelegate(ref AIFJumpTowardTarget, target);
		
		Resources.ClearDelegate(ref ATFJumpTowardTarget, target);
		
		Resources.ClearDelegate(ref ARFJumpTowardTarget, target);
		
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		
		Resources.ClearDelegate(ref AIFJump, target);
		
		Resources.ClearDelegate(ref ATFJump, target);
		
		Resources.ClearDelegate(ref ARFJump, target);
		
		Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		
		Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		
		Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		
		Resources.ClearDelegate(ref AIFSeekPlayer, target);
		
		Resources.ClearDelegate(ref ATFSeekPlayer, target);
		
		Resources.ClearDelegate(ref ARFSeekPlayer, target);
		
		Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
		
		Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
		
		Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
		
		Resources.ClearDelegate(ref AIFFacePlayer, target);
		
		Resources.ClearDelegate(ref ATFFacePlayer, target);
		
		Resources.ClearDelegate(ref ARFFacePlayer, target);
		
		Resources.ClearDelegate(ref AIFPetExperience, target);
		
		Resources.ClearDelegate(ref ATFPetExperience, target);
		
		Resources.ClearDelegate(ref ARFPetExperience, target);
		
		Resources.ClearDelegate(ref AIFPetLoseExperience, target);
		
		Resources.ClearDelegate(ref ATFPetLoseExperience, target);
		
		Resources.ClearDelegate(ref ARFPetLoseExperience, target);
		
		Resources.ClearDelegate(ref AIFTeleportFromTarget, target);
		
		Resources.ClearDelegate(ref ATFTeleportFromTarget, target);
		
		Resources.ClearDelegate(ref ARFTeleportFromTarget, target);
		
		Resources.ClearDelegate(ref AIFAnimateWizard, target);
		
		Resources.ClearDelegate(ref ATFAnimateWizard, target);
		
		Resources.ClearDelegate(ref ARFAnimateWizard, target);
		
		Resources.ClearDelegate(ref AIFAttackMechRocket, target);
		
		Resources.ClearDelegate(ref ATFAttackMechRocket, target);
		
		Resources.ClearDelegate(ref ARFAttackMechRocket, target);
		
		Resources.ClearDelegate(ref AIFAttackSnowballs, target);
		
		Resources.ClearDelegate(ref ATFAttackSnowballs, target);
		
		Resources.ClearDelegate(ref ARFAttackSnowballs, target);
		
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		
		Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
		
		Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
		
		Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
		
		Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
		
		Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
		
		Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
		
		Resources.ClearDelegate(ref DIFWhileNotAngry, target);
		
		Resources.ClearDelegate(ref DTFWhileNotAngry, target);
		
		Resources.ClearDelegate(ref DRFWhileNotAngry, target);
		
		Resources.ClearDelegate(ref DIFWhileAngry, target);
		
		Resources.ClearDelegate(ref DTFWhileAngry, target);
		
		Resources.ClearDelegate(ref DRFWhileAngry, target);
		
		Resources.ClearDelegate(ref DIFIfCanAttack, target);
		
		Resources.ClearDelegate(ref DTFIfCanAttack, target);
		
		Resources.ClearDelegate(ref DRFIfCanAttack, target);
		
		Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
		
		Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
		
		Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
		
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		
		Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
		
		Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
		
		Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
		
		Resources.ClearDelegate(ref DIFIfMobHigh, target);
		
		Resources.ClearDelegate(ref DTFIfMobHigh, target);
		
		Resources.ClearDelegate(ref DRFIfMobHigh, target);
		
		Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
		
		Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
		
		Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
		
		Resources.ClearDelegate(ref DIFWhileNotHit, target);
		
		Resources.ClearDelegate(ref DTFWhileNotHit, target);
		
		Resources.ClearDelegate(ref DRFWhileNotHit, target);
		
		Resources.ClearDelegate(ref DIFWhileTargetIsLoot, target);
		
		Resources.ClearDelegate(ref DTFWhileTargetIsLoot, target);
		
		Resources.ClearDelegate(ref DRFWhileTargetIsLoot, target);
		
		Resources.ClearDelegate(ref DIFWhileHaveRockets, target);
		
		Resources.ClearDelegate(ref DTFWhileHaveRockets, target);
		
		Resources.ClearDelegate(ref DRFWhileHaveRockets, target);
	}
	
/******************************************************
 * Node ticks
 ******************************************************/

	/// <summary>
	/// Root node Sequence
	/// </summary>
	int idx0;
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst0;
	/// <summary>
	/// Root sequence, node 0. idx0 selects the position to tick, and a child's Success advances it.
	/// Running keeps idx0, so the same child is ticked again next time. A Failure from any child
	/// rewinds the whole sequence and fails the tree.
	/// </summary>
	BehaveResult Tick0(Tree sender)
    {
		// rst0 marks that the root has state to undo; Reset0 returns at once while it is false.
		if(!rst0)
			rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Positions map to node numbers 1, 2, 4, 5, 8, 28, 20, 25. The order follows position, not
		// node number, so node 28 runs before node 20.
		switch(idx0)
        {
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick2(sender);
				break;
			case 2:
				result = Tick4(sender);
				break;
			case 3:
				result = Tick5(sender);
				break;
			case 4:
				result = Tick8(sender);
				break;
			case 5:
				result = Tick28(sender);
				break;
			case 6:
				result = Tick20(sender);
				break;
			case 7:
				result = Tick25(sender);
				break;
			// Reached only when idx0 lies outside 0 to 7. It rewinds and reports Success, the same
			// outcome as finishing the sequence.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
			{
				idx0++;
				// After the eighth child succeeds, idx0 reaches 8. Reset0 rewinds the sequence and
				// the tree reports Success, so the next Tick starts again at node 1.
				if(idx0 >= 8)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				// Position 2 ticks in the same Tick as position 1: when node 2 succeeds, idx0
				// becomes 2 and the recursive call ticks node 4 at once. Trace: on Tick A, node 1
				// succeeds, idx0 becomes 1 and the root returns Running. On Tick B, node 2
				// succeeds, idx0 becomes 2 and the recursion ticks node 4. If node 4 succeeds,
				// idx0 becomes 3 and the root returns Running.
				if(idx0 == 2)
					return Tick0(sender);
				// Every other position waits for the next Tick. So a pass where every child
				// succeeds takes at least ten Ticks: one each for positions 0, 3, 4, 5 and 6, one
				// shared by positions 1 and 2, and four for sequence 25.
				return BehaveResult.Running;
			}
			// A failing child fails the whole tree. Reset0 rewinds idx0 and every child, so the
			// next Tick restarts at node 1.
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			// The child is still running; idx0 stays put and the tree reports Running.
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets node Sequence
	/// </summary>
	void Reset0(Tree sender)
	{
		// Resets every child in sequence order, not only those that ran; each child's own rst
		// guard makes the untouched ones return at once. idx0 is zeroed first and rst0 cleared
		// last.
		if(!rst0)
			return;

		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset5(sender);
		Reset8(sender);
		Reset28(sender);
		Reset20(sender);
		Reset25(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst1;
	/// <summary>
	/// Leaf node 1, following the pattern of every action node. It ticks the id through
	/// sender.TickAgent with this node's init flag and records the id as the last ticked action. On
	/// Success or Failure it resets the node before passing the result up. Running passes up
	/// unchanged with the init flag cleared, so the next tick continues the action without a second
	/// init step.
	/// </summary>
	BehaveResult Tick1(Tree sender)
    {
		if(!rst1)
			rst1 = true;
		SetActiveComponent(1);
		// Goes through the sender tree's TickAgent, so the sender's stored forward delegates and
		// its ActiveAgent decide what runs.
		BehaveResult result = sender.TickAgent(26,init1,sender,string.Empty,0f);
		sender.LastTickedAction = 26;
		// The flag is false only while the action is Running. On Success or Failure, Reset1 below
		// sets it true again, so the next run starts with an init step.
		init1 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node EvalSpawnChild
	/// </summary>
	void Reset1(Tree sender)
	{
		// Guarded by rst1, so nothing reaches the agent unless node 1 ticked since its last reset.
		// If it did, init1 returns to true and ResetAgent(26) lets the action reset.
		if(!rst1)
			return;

		init1 = true;
		sender.ResetAgent(26, sender,string.Empty,0f);
		rst1 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	bool rst2;
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	BehaveResult Tick2(Tree sender)
    {
		// Decorator node 2 over leaf node 3, following the pattern of every decorator node. The
		// decorator id is ticked first, and its result decides whether and how the child runs.
		// Unlike action nodes, this node sets rst2 on every entry and clears its init flag only
		// when returning Running.
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(37,init2,sender,string.Empty,0f);
		sender.LastTickedDecorator = 37;
		/* IfCanAttack */
		switch(result)
		{	
			
			// Decorator Success: the child ticks once. A finished child ends this node with the
			// child's result after both are rewound; a Running child keeps this node Running.
			case BehaveResult.Success:
			{
				switch(Tick3(sender))
				{
					case BehaveResult.Success:
					{
						Reset2(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset2(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						// Stops decorator 37 from running its init step again on the next tick
						// while the child is still in progress.
						init2 = false;
						return BehaveResult.Running;
					}
				}
			}
			// A decorator Failure does not fail the parent. This node rewinds and reports Success,
			// so for the root sequence a failed condition skips node 3 and moves on.
			case BehaveResult.Failure:
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			// Decorator Running: the child still ticks. If the child finishes, only the child
			// resets, so it starts over next tick while the decorator stays active; this node
			// returns Running whatever the child returned. Node 3 already resets itself when it
			// finishes, so the Reset3 call here finds rst3 false and returns.
			default:
			{
				switch(Tick3(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset3(sender);
						break;
					}
				}
				init2 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node IfCanAttack
	/// </summary>
	void Reset2(Tree sender)
	{
		// Resets decorator id 37 and then its child. The child reset does nothing if node 3 has
		// not ticked since its last reset.
		if(!rst2)
			return;

		init2 = true;
		sender.ResetAgent(37, sender,string.Empty,0f);
		Reset3(sender);
		rst2 = false;
	}
	
	/// <summary>
	/// Node ticked by IfCanAttack
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst3;
	/// <summary>
	/// Leaf node 3, id 17, reached only when decorator 37 returned Success or Running on this tick.
	/// </summary>
	BehaveResult Tick3(Tree sender)
    {
		if(!rst3)
			rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(17,init3,sender,string.Empty,0f);
		sender.LastTickedAction = 17;
		init3 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node JumpTowardTarget
	/// </summary>
	void Reset3(Tree sender)
	{
		if(!rst3)
			return;

		init3 = true;
		sender.ResetAgent(17, sender,string.Empty,0f);
		rst3 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst4;
	/// <summary>
	/// Leaf node 4, id 11, the third child of the root, ticked through the recursion in Tick0 when
	/// node 2 has just succeeded.
	/// </summary>
	BehaveResult Tick4(Tree sender)
    {
		if(!rst4)
			rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(11,init4,sender,string.Empty,0f);
		sender.LastTickedAction = 11;
		init4 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node EvalDragonSeekTarget
	/// </summary>
	void Reset4(Tree sender)
	{
		if(!rst4)
			return;

		init4 = true;
		sender.ResetAgent(11, sender,string.Empty,0f);
		rst4 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst5;
	/// <summary>
	/// Decorator node 5, id 51, whose child is decorator node 6, so id 16 at node 7 runs only while
	/// both 51 and 41 allow it. If 51 fails, the root moves on to node 8 on the next Tick.
	/// </summary>
	BehaveResult Tick5(Tree sender)
    {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(51,init5,sender,string.Empty,0f);
		sender.LastTickedDecorator = 51;
		/* WhilePlayerInRange */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick6(sender))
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
					
					default:
					{
						init5 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick6(sender))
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
		}
	}
	/// <summary>
	/// Resets node WhilePlayerInRange
	/// </summary>
	void Reset5(Tree sender)
	{
		if(!rst5)
			return;

		init5 = true;
		sender.ResetAgent(51, sender,string.Empty,0f);
		Reset6(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Node ticked by WhilePlayerInRange
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst6;
	/// <summary>
	/// Decorator node 6, id 41, nested inside node 5. A failed 41 makes node 6 report Success; when
	/// 51 returned Success, node 5 then finishes with Success too.
	/// </summary>
	BehaveResult Tick6(Tree sender)
    {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(41,init6,sender,string.Empty,0f);
		sender.LastTickedDecorator = 41;
		/* IfTargetHigh */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick7(sender))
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
					
					default:
					{
						init6 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick7(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset7(sender);
						break;
					}
				}
				init6 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node IfTargetHigh
	/// </summary>
	void Reset6(Tree sender)
	{
		if(!rst6)
			return;

		init6 = true;
		sender.ResetAgent(41, sender,string.Empty,0f);
		Reset7(sender);
		rst6 = false;
	}
	
	/// <summary>
	/// Node ticked by IfTargetHigh
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst7;
	/// <summary>
	/// Leaf node 7, id 16, the innermost node of the 51 and 41 chain.
	/// </summary>
	BehaveResult Tick7(Tree sender)
    {
		if(!rst7)
			rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(16,init7,sender,string.Empty,0f);
		sender.LastTickedAction = 16;
		init7 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node Jump
	/// </summary>
	void Reset7(Tree sender)
	{
		if(!rst7)
			return;

		init7 = true;
		sender.ResetAgent(16, sender,string.Empty,0f);
		rst7 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst8;
	/// <summary>
	/// Decorator node 8, id 52, guarding sequence node 9. While 52 returns Running the sequence
	/// keeps advancing. Each time the sequence completes it is rewound and starts again at node 10.
	/// </summary>
	BehaveResult Tick8(Tree sender)
    {
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(52,init8,sender,string.Empty,0f);
		sender.LastTickedDecorator = 52;
		/* WhilePlayerNotInRange */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick9(sender))
				{
					case BehaveResult.Success:
					{
						Reset8(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset8(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init8 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick9(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset9(sender);
						break;
					}
				}
				init8 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhilePlayerNotInRange
	/// </summary>
	void Reset8(Tree sender)
	{
		if(!rst8)
			return;

		init8 = true;
		sender.ResetAgent(52, sender,string.Empty,0f);
		Reset9(sender);
		rst8 = false;
	}
	
	/// <summary>
	/// Node ticked by WhilePlayerNotInRange
	/// </summary>
	int idx9;
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst9;
	/// <summary>
	/// Inner sequence, node 9, with children 10, 12, 13, 15 and 16 in that order. It works like the
	/// root sequence without the same-tick shortcut. Each child Success advances idx9 and returns
	/// Running, so finishing all five takes at least five ticks. Any child Failure rewinds the
	/// sequence and fails it.
	/// </summary>
	BehaveResult Tick9(Tree sender)
    {
		if(!rst9)
			rst9 = true;
		SetActiveComponent(9);
		BehaveResult result;
		switch(idx9)
        {
			case 0:
				result = Tick10(sender);
				break;
			case 1:
				result = Tick12(sender);
				break;
			case 2:
				result = Tick13(sender);
				break;
			case 3:
				result = Tick15(sender);
				break;
			case 4:
				result = Tick16(sender);
				break;
			default:
				Reset9(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
			{
				idx9++;
				if(idx9 >= 5)
				{
					Reset9(sender);
					return BehaveResult.Success;
				}
				// Returns Running, not the next child's result, so node 9 passes Running up to
				// node 8 and the root stays on position 4.
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset9(sender);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets node Sequence
	/// </summary>
	void Reset9(Tree sender)
	{
		// Rewinds idx9 and all five children. Reset8 reaches it, and so does the sequence itself
		// on completion or failure.
		if(!rst9)
			return;

		idx9 = 0;
		Reset10(sender);
		Reset12(sender);
		Reset13(sender);
		Reset15(sender);
		Reset16(sender);
		rst9 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence9
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst10;
	/// <summary>
	/// Decorator node 10, id 38, gating leaf node 11. A failing 38 lets sequence 9 go on to node
	/// 12.
	/// </summary>
	BehaveResult Tick10(Tree sender)
    {
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(38,init10,sender,string.Empty,0f);
		sender.LastTickedDecorator = 38;
		/* IfMobHigh */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick11(sender))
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
					
					default:
					{
						init10 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick11(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset11(sender);
						break;
					}
				}
				init10 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node IfMobHigh
	/// </summary>
	void Reset10(Tree sender)
	{
		if(!rst10)
			return;

		init10 = true;
		sender.ResetAgent(38, sender,string.Empty,0f);
		Reset11(sender);
		rst10 = false;
	}
	
	/// <summary>
	/// Node ticked by IfMobHigh
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst11;
	/// <summary>
	/// Leaf node 11, id 14, the only action under decorator 38.
	/// </summary>
	BehaveResult Tick11(Tree sender)
    {
		if(!rst11)
			rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(14,init11,sender,string.Empty,0f);
		sender.LastTickedAction = 14;
		init11 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node FlyRandomDirHorisontal
	/// </summary>
	void Reset11(Tree sender)
	{
		if(!rst11)
			return;

		init11 = true;
		sender.ResetAgent(14, sender,string.Empty,0f);
		rst11 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence9
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst12;
	/// <summary>
	/// Leaf node 12, id 23, with no decorator. Its Failure fails sequence 9, and through node 8
	/// also the root when 52 returned Success.
	/// </summary>
	BehaveResult Tick12(Tree sender)
    {
		if(!rst12)
			rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent(23,init12,sender,string.Empty,0f);
		sender.LastTickedAction = 23;
		init12 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node SeekPlayer
	/// </summary>
	void Reset12(Tree sender)
	{
		if(!rst12)
			return;

		init12 = true;
		sender.ResetAgent(23, sender,string.Empty,0f);
		rst12 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence9
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst13;
	/// <summary>
	/// Decorator node 13, id 39, gating leaf node 14.
	/// </summary>
	BehaveResult Tick13(Tree sender)
    {
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent(39,init13,sender,string.Empty,0f);
		sender.LastTickedDecorator = 39;
		/* IfPlayerHigh */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick14(sender))
				{
					case BehaveResult.Success:
					{
						Reset13(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset13(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init13 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick14(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset14(sender);
						break;
					}
				}
				init13 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node IfPlayerHigh
	/// </summary>
	void Reset13(Tree sender)
	{
		if(!rst13)
			return;

		init13 = true;
		sender.ResetAgent(39, sender,string.Empty,0f);
		Reset14(sender);
		rst13 = false;
	}
	
	/// <summary>
	/// Node ticked by IfPlayerHigh
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst14;
	/// <summary>
	/// Leaf node 14, id 10, reached only while decorator 39 returns Success or Running.
	/// </summary>
	BehaveResult Tick14(Tree sender)
    {
		if(!rst14)
			rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent(10,init14,sender,string.Empty,0f);
		sender.LastTickedAction = 10;
		init14 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node DragonSeekPlayer
	/// </summary>
	void Reset14(Tree sender)
	{
		if(!rst14)
			return;

		init14 = true;
		sender.ResetAgent(10, sender,string.Empty,0f);
		rst14 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence9
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst15;
	/// <summary>
	/// Leaf node 15, id 13, the fourth child of sequence 9, ticked without a decorator.
	/// </summary>
	BehaveResult Tick15(Tree sender)
    {
		if(!rst15)
			rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = sender.TickAgent(13,init15,sender,string.Empty,0f);
		sender.LastTickedAction = 13;
		init15 = (result == BehaveResult.Running) ? false : true;
		switch(result)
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
		return result;
	}
	/// <summary>
	/// Resets node FacePlayer
	/// </summary>
	void Reset15(Tree sender)
	{
		if(!rst15)
			return;

		init15 = true;
		sender.ResetAgent(13, sender,string.Empty,0f);
		rst15 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence9
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst16;
	/// <summary>
	/// Decorator node 16, id 57, at the top of a three-decorator chain: 57, then 56 at node 17,
	/// then 47 at node 18, over leaf node 19. A decorator that fails turns into Success for the
	/// level above.
	/// </summary>
	BehaveResult Tick16(Tree sender)
    {
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent(57,init16,sender,string.Empty,0f);
		sender.LastTickedDecorator = 57;
		/* WhileTargetIsPlayer */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick17(sender))
				{
					case BehaveResult.Success:
					{
						Reset16(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset16(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init16 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset16(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick17(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset17(sender);
						break;
					}
				}
				init16 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileTargetIsPlayer
	/// </summary>
	void Reset16(Tree sender)
	{
		if(!rst16)
			return;

		init16 = true;
		sender.ResetAgent(57, sender,string.Empty,0f);
		Reset17(sender);
		rst16 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileTargetIsPlayer
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst17;
	/// <summary>
	/// Decorator node 17, id 56, the middle level of the chain below node 16.
	/// </summary>
	BehaveResult Tick17(Tree sender)
    {
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult result = sender.TickAgent(56,init17,sender,string.Empty,0f);
		sender.LastTickedDecorator = 56;
		/* WhileTargetIsMob */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick18(sender))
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
					
					default:
					{
						init17 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick18(sender))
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
		}
	}
	/// <summary>
	/// Resets node WhileTargetIsMob
	/// </summary>
	void Reset17(Tree sender)
	{
		if(!rst17)
			return;

		init17 = true;
		sender.ResetAgent(56, sender,string.Empty,0f);
		Reset18(sender);
		rst17 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileTargetIsMob
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst18;
	/// <summary>
	/// Decorator node 18, id 47, the last gate before the id-20 action at node 19.
	/// </summary>
	BehaveResult Tick18(Tree sender)
    {
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result = sender.TickAgent(47,init18,sender,string.Empty,0f);
		sender.LastTickedDecorator = 47;
		/* WhileNotCreative */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick19(sender))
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
					
					default:
					{
						init18 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset18(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick19(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset19(sender);
						break;
					}
				}
				init18 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileNotCreative
	/// </summary>
	void Reset18(Tree sender)
	{
		if(!rst18)
			return;

		init18 = true;
		sender.ResetAgent(47, sender,string.Empty,0f);
		Reset19(sender);
		rst18 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileNotCreative
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst19;
	/// <summary>
	/// Leaf node 19, id 20, reached only when 57, 56 and 47 all returned Success or Running on this
	/// tick.
	/// </summary>
	BehaveResult Tick19(Tree sender)
    {
		if(!rst19)
			rst19 = true;
		SetActiveComponent(19);
		BehaveResult result = sender.TickAgent(20,init19,sender,string.Empty,0f);
		sender.LastTickedAction = 20;
		init19 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset19(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset19(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node PetExperience
	/// </summary>
	void Reset19(Tree sender)
	{
		if(!rst19)
			return;

		init19 = true;
		sender.ResetAgent(20, sender,string.Empty,0f);
		rst19 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst20;
	/// <summary>
	/// Decorator node 20, id 46, the seventh child of the root. It tops the chain 46, 49 (node 21),
	/// 55 (node 22), 43 (node 27) over leaf node 23. Node 22's child is node 27, so node numbers do
	/// not follow nesting here.
	/// </summary>
	BehaveResult Tick20(Tree sender)
    {
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult result = sender.TickAgent(46,init20,sender,string.Empty,0f);
		sender.LastTickedDecorator = 46;
		/* WhileNotAngry */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick21(sender))
				{
					case BehaveResult.Success:
					{
						Reset20(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset20(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init20 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset20(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick21(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset21(sender);
						break;
					}
				}
				init20 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileNotAngry
	/// </summary>
	void Reset20(Tree sender)
	{
		// Rewinds decorator 46, then the rest of the chain through Reset21, Reset22 and Reset27. A
		// level whose rst flag is already false stops the descent there.
		if(!rst20)
			return;

		init20 = true;
		sender.ResetAgent(46, sender,string.Empty,0f);
		Reset21(sender);
		rst20 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileNotAngry
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst21;
	/// <summary>
	/// Decorator node 21, id 49, the second level below node 20.
	/// </summary>
	BehaveResult Tick21(Tree sender)
    {
		rst21 = true;
		SetActiveComponent(21);
		BehaveResult result = sender.TickAgent(49,init21,sender,string.Empty,0f);
		sender.LastTickedDecorator = 49;
		/* WhileNotHit */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick22(sender))
				{
					case BehaveResult.Success:
					{
						Reset21(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset21(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init21 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset21(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick22(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset22(sender);
						break;
					}
				}
				init21 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileNotHit
	/// </summary>
	void Reset21(Tree sender)
	{
		if(!rst21)
			return;

		init21 = true;
		sender.ResetAgent(49, sender,string.Empty,0f);
		Reset22(sender);
		rst21 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileNotHit
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst22;
	/// <summary>
	/// Decorator node 22, id 55, whose child is decorator node 27.
	/// </summary>
	BehaveResult Tick22(Tree sender)
    {
		rst22 = true;
		SetActiveComponent(22);
		BehaveResult result = sender.TickAgent(55,init22,sender,string.Empty,0f);
		sender.LastTickedDecorator = 55;
		/* WhileTargetIsLoot */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick27(sender))
				{
					case BehaveResult.Success:
					{
						Reset22(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset22(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init22 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset22(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick27(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset27(sender);
						break;
					}
				}
				init22 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileTargetIsLoot
	/// </summary>
	void Reset22(Tree sender)
	{
		if(!rst22)
			return;

		init22 = true;
		sender.ResetAgent(55, sender,string.Empty,0f);
		Reset27(sender);
		rst22 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileAngry
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst23;
	/// <summary>
	/// Leaf node 23, id 21, ticked only through node 27, although its method comes before its
	/// parent's.
	/// </summary>
	BehaveResult Tick23(Tree sender)
    {
		if(!rst23)
			rst23 = true;
		SetActiveComponent(23);
		BehaveResult result = sender.TickAgent(21,init23,sender,string.Empty,0f);
		sender.LastTickedAction = 21;
		init23 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset23(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset23(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node PetLoseExperience
	/// </summary>
	void Reset23(Tree sender)
	{
		if(!rst23)
			return;

		init23 = true;
		sender.ResetAgent(21, sender,string.Empty,0f);
		rst23 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence25
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst24;
	/// <summary>
	/// Leaf node 24, id 30, the first child of sequence 25. It passes 5 as the float parameter to
	/// both TickAgent and ResetAgent.
	/// </summary>
	BehaveResult Tick24(Tree sender)
    {
		if(!rst24)
			rst24 = true;
		SetActiveComponent(24);
		BehaveResult result = sender.TickAgent(30,init24,sender,string.Empty,5f);
		sender.LastTickedAction = 30;
		init24 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset24(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset24(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node TeleportFromTarget
	/// </summary>
	void Reset24(Tree sender)
	{
		if(!rst24)
			return;

		init24 = true;
		sender.ResetAgent(30, sender,string.Empty,5f);
		rst24 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	int idx25;
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst25;
	/// <summary>
	/// Sequence node 25, the last child of the root, with children 24, 26, 30 and 31. Like sequence
	/// 9 it advances one child per tick, and its Success also completes the root. Trace: after four
	/// successful ticks idx25 has gone 1, 2, 3, 4. The fourth tick returns Success after Reset25,
	/// and idx0 then reaches 8.
	/// </summary>
	BehaveResult Tick25(Tree sender)
    {
		if(!rst25)
			rst25 = true;
		SetActiveComponent(25);
		BehaveResult result;
		switch(idx25)
        {
			case 0:
				result = Tick24(sender);
				break;
			case 1:
				result = Tick26(sender);
				break;
			case 2:
				result = Tick30(sender);
				break;
			case 3:
				result = Tick31(sender);
				break;
			default:
				Reset25(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
			{
				idx25++;
				if(idx25 >= 4)
				{
					Reset25(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset25(sender);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets node Sequence
	/// </summary>
	void Reset25(Tree sender)
	{
		// Rewinds idx25 and the four children. Reset0 reaches it, and so does the sequence itself
		// on completion or failure.
		if(!rst25)
			return;

		idx25 = 0;
		Reset24(sender);
		Reset26(sender);
		Reset30(sender);
		Reset31(sender);
		rst25 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence25
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst26;
	/// <summary>
	/// Leaf node 26, id 6, with no decorator, so its Failure fails sequence 25 and with it the
	/// root.
	/// </summary>
	BehaveResult Tick26(Tree sender)
    {
		rst26 = true;
		SetActiveComponent(26);
		BehaveResult result = sender.TickAgent(6,init26,sender,string.Empty,0f);
		sender.LastTickedAction = 6;
		init26 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset26(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset26(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node AttackWizard
	/// </summary>
	void Reset26(Tree sender)
	{
		if(!rst26)
			return;

		init26 = true;
		sender.ResetAgent(6, sender,string.Empty,0f);
		rst26 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileTargetIsLoot
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst27;
	/// <summary>
	/// Decorator node 27, id 43, the innermost gate of the node-20 chain, with leaf node 23 as its
	/// child.
	/// </summary>
	BehaveResult Tick27(Tree sender)
    {
		rst27 = true;
		SetActiveComponent(27);
		BehaveResult result = sender.TickAgent(43,init27,sender,string.Empty,0f);
		sender.LastTickedDecorator = 43;
		/* WhileAngry */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick23(sender))
				{
					case BehaveResult.Success:
					{
						Reset27(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset27(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init27 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset27(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick23(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset23(sender);
						break;
					}
				}
				init27 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileAngry
	/// </summary>
	void Reset27(Tree sender)
	{
		if(!rst27)
			return;

		init27 = true;
		sender.ResetAgent(43, sender,string.Empty,0f);
		Reset23(sender);
		rst27 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence0
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst28;
	/// <summary>
	/// Leaf node 28, id 2, the sixth child of the root. It is the only node passing a string
	/// parameter, "Idle", on tick and reset alike.
	/// </summary>
	BehaveResult Tick28(Tree sender)
    {
		rst28 = true;
		SetActiveComponent(28);
		BehaveResult result = sender.TickAgent(2,init28,sender,"Idle",0f);
		sender.LastTickedAction = 2;
		init28 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset28(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset28(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node Idle
	/// </summary>
	void Reset28(Tree sender)
	{
		if(!rst28)
			return;

		init28 = true;
		sender.ResetAgent(2, sender,"Idle",0f);
		rst28 = false;
	}
	
	/// <summary>
	/// Node ticked by WhileHaveRockets
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst29;
	/// <summary>
	/// Leaf node 29, id 4, ticked only through decorator node 30.
	/// </summary>
	BehaveResult Tick29(Tree sender)
    {
		rst29 = true;
		SetActiveComponent(29);
		BehaveResult result = sender.TickAgent(4,init29,sender,string.Empty,0f);
		sender.LastTickedAction = 4;
		init29 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset29(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset29(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node AttackMechRocket
	/// </summary>
	void Reset29(Tree sender)
	{
		if(!rst29)
			return;

		init29 = true;
		sender.ResetAgent(4, sender,string.Empty,0f);
		rst29 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence25
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst30;
	/// <summary>
	/// Decorator node 30, id 44, the third child of sequence 25. When 44 fails, node 30 reports
	/// Success and the sequence reaches node 31 on the next tick.
	/// </summary>
	BehaveResult Tick30(Tree sender)
    {
		rst30 = true;
		SetActiveComponent(30);
		BehaveResult result = sender.TickAgent(44,init30,sender,string.Empty,0f);
		sender.LastTickedDecorator = 44;
		/* WhileHaveRockets */
		switch(result)
		{	
			
			case BehaveResult.Success:
			{
				switch(Tick29(sender))
				{
					case BehaveResult.Success:
					{
						Reset30(sender);
						return BehaveResult.Success;
					}
					
					case BehaveResult.Failure:
					{
						Reset30(sender);
						return BehaveResult.Failure;
					}
					
					default:
					{
						init30 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				Reset30(sender);
				return BehaveResult.Success;
			}
			default:
			{
				switch(Tick29(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset29(sender);
						break;
					}
				}
				init30 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets node WhileHaveRockets
	/// </summary>
	void Reset30(Tree sender)
	{
		if(!rst30)
			return;

		init30 = true;
		sender.ResetAgent(44, sender,string.Empty,0f);
		Reset29(sender);
		rst30 = false;
	}
	
	/// <summary>
	/// Node ticked by Sequence25
	/// </summary>
	/// <summary>
	/// Evaluate node tick.
	/// </summary>
	bool rst31;
	/// <summary>
	/// Leaf node 31, id 5, the final child of sequence 25, so its Success on a pass where every
	/// child succeeds completes the root.
	/// </summary>
	BehaveResult Tick31(Tree sender)
    {
		rst31 = true;
		SetActiveComponent(31);
		BehaveResult result = sender.TickAgent(5,init31,sender,string.Empty,0f);
		sender.LastTickedAction = 5;
		init31 = (result == BehaveResult.Running) ? false : true;
		switch(result)
		{
			
			case BehaveResult.Success:
			{
				Reset31(sender);
				return BehaveResult.Success;
			}
			
			case BehaveResult.Failure:
			{
				Reset31(sender);
				return BehaveResult.Failure;
			}
		}
		return result;
	}
	/// <summary>
	/// Resets node AttackSnowballs
	/// </summary>
	void Reset31(Tree sender)
	{
		if(!rst31)
			return;

		init31 = true;
		sender.ResetAgent(5, sender,string.Empty,0f);
		rst31 = false;
	}
	
	/// <summary>
	/// Calls only Core.Init(). It does not call Init(agent) or ReflectForwards and does not rewrite
	/// the fields, so every forward slot starts null and the field initializers supply the
	/// defaults.
	/// </summary>
	internal BTBehaviourLibraryT43()
    {
		Core.Init();
	}
}
