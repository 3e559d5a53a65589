/*
 * Runs a fixed behaviour tree for one agent, rooted at Tick34 and walked through numbered private
 * Tick/Reset method pairs whose progress lives in the idx, init and rst fields. Every action or
 * decorator leaf is reached by numeric ID through the sender's TickAgent and ResetAgent. Here
 * those call per-ID delegates installed through SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and fall back to the sender's active agent when a slot is empty. Some nodes
 * hand control to separately held subtree instances. Tick and Reset bracket each pass by setting
 * and then clearing the active agent and data, and a Reset requested during a pass is deferred
 * until the pass ends.
 */
using Behave.Runtime;

/// <summary>
/// Keeps three delegate slots for each of 28 IDs (16 actions, 12 decorators) plus per-node state.
/// The idx fields pick a sequence's current child. The init fields say whether a leaf's next
/// TickAgent call is its first since the last reset. The rst fields mark nodes ticked since their
/// last reset, so the Reset methods only descend into branches that were actually entered.
/// </summary>
public class BTBehaviourLibraryPetsT0 : Tree {
	/// <summary>
	/// Puts the active and last-ticked bookkeeping back to its empty values, runs Core.Init, then
	/// base.Init with the agent. When reflectAgent is true, the agent object is passed to
	/// ReflectForwards. That forwards each ID and member name to the three-argument overload. Pass
	/// false when the delegates will be installed by hand through the Set...Forward methods
	/// instead.
	/// </summary>
	internal BTBehaviourLibraryPetsT0(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		Core.Init();
		if (resetRequest) {}
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Convenience overload that always passes the agent to ReflectForwards after initialising.
	/// </summary>
	internal BTBehaviourLibraryPetsT0(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// activeComponent and activeID read -1 when nothing is in progress. SetActiveComponent
	/// overwrites the first on every node entry. TickAgent and ResetAgent set the second for the
	/// length of a delegate call and put it back to -1 before returning.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// The enum is stored here, but ActiveContext exposes it as an int and casts any assigned int
	/// straight back. An int with no matching enum member is therefore stored as is and read back
	/// unchanged.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Leaf nodes assign these through the LastTickedAction and LastTickedDecorator properties
	/// after each TickAgent call. A completed Reset returns both, and the context, to Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Runs only Core.Init: there is no base.Init and no reflection. The field initialisers already
	/// give the same starting values that the main constructor assigns. The ref fields further down
	/// build their subtrees through parameterless constructors like this one.
	/// </summary>
	internal BTBehaviourLibraryPetsT0() {
		Core.Init();
	}
	public override System.Type LibraryActions { get {  return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get {  return tickActive; } }
	/// <summary>
	/// The setter casts without range checks. Reset overwrites whatever was set here with Unknown
	/// once a full reset completes.
	/// </summary>
	public override int ActiveContext { get {  return (int)activeContext; } set {  activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <summary>
	/// A fixed value, the same for every instance.
	/// </summary>
	public override float Frequency { get {  return 10f; } }
	public override int ActiveID { get {  return activeID; } }
	public override string ActiveStringParameter { get {  return activeStringParameter; } }
	/// <summary>
	/// Reads 0 outside a TickAgent or ResetAgent call on the fallback path, since TickAgent clears
	/// it on exit.
	/// </summary>
	public override float ActiveFloatParameter { get {  return activeFloatParameter; } }
	public override IAgent ActiveAgent { get {  return activeAgent; } }
	public override object ActiveData { get {  return activeData; } }
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as an
	/// int. For example, Tick5 assigns LastTickedDecorator = 41, then Tick7 assigns
	/// LastTickedAction = 23, so LastTicked reads 23 while LastTickedDecorator still reads 41.
	/// </summary>
	public override int LastTicked { get {  return lastTicked; } }
	public override int LastTickedAction { get {  return (int)lastTickedAction; } set {  lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get {  return (int)lastTickedDecorator; } set {  lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get {  return lastTickTime; } }

	/// <summary>
	/// A constant string that ToString also returns.
	/// </summary>
	public override string Name { get { return "ALIENDOG/AlienDogBehaviour"; } }
	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Reports the init flag passed to the most recent TickAgent call. TickAgent does not clear it
	/// on exit, so it keeps that value until the next call.
	/// </summary>
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// These descriptors are constants. Plugged always reads true, and its setter discards the
	/// assigned value.
	/// </summary>
	public override int DataSize { get { return 1010; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records the node number as the active component. Only the nodes that hand off to a held
	/// subtree (11, 17, 21, 23, 26, 27, 31, 32 and 33) also set ActiveReferenceTree; any other
	/// number, including sequences and decorators, clears it to null. Each numbered Tick method
	/// calls this on entry, and nothing restores the caller's number on return. So after a pass the
	/// value reflects the last node entered. For example, Tick16 sets 16, then Tick17 sets 17 and
	/// ref17, and ActiveComponent still reads 17 back in Tick16.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
			case 21 :
				activeReferenceTree = ref21;
				break;
			case 23 :
				activeReferenceTree = ref23;
				break;
			case 26 :
				activeReferenceTree = ref26;
				break;
			case 27 :
				activeReferenceTree = ref27;
				break;
			case 31 :
				activeReferenceTree = ref31;
				break;
			case 32 :
				activeReferenceTree = ref32;
				break;
			case 33 :
				activeReferenceTree = ref33;
				break;
			case 11 :
				activeReferenceTree = ref11;
				break;
			case 17 :
				activeReferenceTree = ref17;
				break;
			default :
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Entry point for one pass of the tree. Setting tickActive first makes any Reset that arrives
	/// during the pass only raise resetRequest. Storing agent and data makes ActiveAgent and
	/// ActiveData valid for nodes and subtrees that read them from this tree. The pass time is
	/// taken from Resources.Time before the root Tick34 runs with the given sender.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick34(sender);
		// Clearing these after the pass means ActiveAgent and ActiveData read null between passes.
		// Any delegate that keeps a reference must not rely on them later.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// tickActive is already false here, so this deferred Reset runs in full with the same
		// arguments, immediately after the pass that requested it.
		if (resetRequest) { Reset(agent, sender, data); }
		return result;
	}
	/// <summary>
	/// If called during a pass, this only raises resetRequest, and Tick performs the reset when the
	/// pass finishes. Otherwise it clears the request, makes the agent and data readable through
	/// ActiveAgent and ActiveData while Reset34 walks the tree, and then clears them. Reset34 only
	/// descends into nodes whose rst flag is set. Afterwards the last-ticked action, decorator and
	/// context return to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset34(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one leaf by ID. It first stores id, init and both parameters so the delegates can read
	/// them through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter. For a known
	/// ID, when init is true and an init delegate exists, that delegate runs first. A Failure from
	/// it ends the call with Failure and nothing else is ticked. Otherwise the tick delegate
	/// decides the result, or, if there is none, sender.ActiveAgent.Tick(sender) does. For example,
	/// ID 41 with init true, an init delegate returning Running and no tick delegate takes its
	/// result from the agent.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			// Every case below repeats the same three-way pattern with its own delegate trio; only
			// the ID and the delegate names differ. IDs 23 and 22 use separate delegate fields
			// (Stop and stop), so installing one does not affect the other.
			case 23 :
				// When init is false, or no init delegate is installed, the init step is skipped
				// entirely and only the tick path runs.
				if (init && AIFStop != null) {
					if (AIFStop(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFStop != null) {
						result = ATFStop(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFStop != null) {
					result = ATFStop(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 21 :
				if (init && AIFStartAnimation != null) {
					if (AIFStartAnimation(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFStartAnimation != null) {
						result = ATFStartAnimation(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 26 :
				if (init && AIFWait != null) {
					if (AIFWait(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFWait != null) {
						result = ATFWait(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFWait != null) {
					result = ATFWait(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 22 :
				if (init && AIFstop != null) {
					if (AIFstop(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFstop != null) {
						result = ATFstop(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFstop != null) {
					result = ATFstop(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 27 :
				if (init && AIFWalkRandomDir != null) {
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFWalkRandomDir != null) {
						result = ATFWalkRandomDir(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20 :
				if (init && AIFSeekTarget != null) {
					if (AIFSeekTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFSeekTarget != null) {
						result = ATFSeekTarget(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFSeekTarget != null) {
					result = ATFSeekTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 9 :
				if (init && AIFEvadeTarget != null) {
					if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFEvadeTarget != null) {
						result = ATFEvadeTarget(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFEvadeTarget != null) {
					result = ATFEvadeTarget(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 16 :
				if (init && AIFNewAction != null) {
					if (AIFNewAction(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFNewAction != null) {
						result = ATFNewAction(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFNewAction != null) {
					result = ATFNewAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19 :
				if (init && AIFSeekPlayer != null) {
					if (AIFSeekPlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFSeekPlayer != null) {
						result = ATFSeekPlayer(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFSeekPlayer != null) {
					result = ATFSeekPlayer(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 5 :
				if (init && AIFDieEffect != null) {
					if (AIFDieEffect(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFDieEffect != null) {
						result = ATFDieEffect(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 25 :
				if (init && AIFTeleportToPlayer != null) {
					if (AIFTeleportToPlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFTeleportToPlayer != null) {
						result = ATFTeleportToPlayer(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFTeleportToPlayer != null) {
					result = ATFTeleportToPlayer(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 17 :
				if (init && AIFNotifyDeath != null) {
					if (AIFNotifyDeath(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFNotifyDeath != null) {
						result = ATFNotifyDeath(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 18 :
				if (init && AIFPetLoseExperience != null) {
					if (AIFPetLoseExperience(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFPetLoseExperience != null) {
						result = ATFPetLoseExperience(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFPetLoseExperience != null) {
					result = ATFPetLoseExperience(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 4 :
				if (init && AIFDestroy != null) {
					if (AIFDestroy(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFDestroy != null) {
						result = ATFDestroy(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFDestroy != null) {
					result = ATFDestroy(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1 :
				if (init && AIFAttack != null) {
					if (AIFAttack(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFAttack != null) {
						result = ATFAttack(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFAttack != null) {
					result = ATFAttack(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 10 :
				if (init && AIFFacePlayer != null) {
					if (AIFFacePlayer(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (ATFFacePlayer != null) {
						result = ATFFacePlayer(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (ATFFacePlayer != null) {
					result = ATFFacePlayer(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// From ID 29 on, the cases use the decorator delegate fields (DIF and DTF) but follow
			// the same init-then-tick-then-agent order as the action cases above.
			case 29 :
				if (init && DIFDuration != null) {
					if (DIFDuration(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFDuration != null) {
						result = DTFDuration(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFDuration != null) {
					result = DTFDuration(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 34 :
				if (init && DIFIfRandom != null) {
					if (DIFIfRandom(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFIfRandom != null) {
						result = DTFIfRandom(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFIfRandom != null) {
					result = DTFIfRandom(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 41 :
				if (init && DIFWhilePlayerInRange != null) {
					if (DIFWhilePlayerInRange(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhilePlayerInRange != null) {
						result = DTFWhilePlayerInRange(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhilePlayerInRange != null) {
					result = DTFWhilePlayerInRange(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 47 :
				if (init && DIFWhileTargetNotInRange != null) {
					if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileTargetNotInRange != null) {
						result = DTFWhileTargetNotInRange(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileTargetNotInRange != null) {
					result = DTFWhileTargetNotInRange(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 42 :
				if (init && DIFWhilePlayerNotInRange != null) {
					if (DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhilePlayerNotInRange != null) {
						result = DTFWhilePlayerNotInRange(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhilePlayerNotInRange != null) {
					result = DTFWhilePlayerNotInRange(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 44 :
				if (init && DIFWhileTargetInRange != null) {
					if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileTargetInRange != null) {
						result = DTFWhileTargetInRange(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileTargetInRange != null) {
					result = DTFWhileTargetInRange(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 39 :
				if (init && DIFWhileNotCreative != null) {
					if (DIFWhileNotCreative(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileNotCreative != null) {
						result = DTFWhileNotCreative(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileNotCreative != null) {
					result = DTFWhileNotCreative(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 45 :
				if (init && DIFWhileTargetIsLoot != null) {
					if (DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileTargetIsLoot != null) {
						result = DTFWhileTargetIsLoot(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileTargetIsLoot != null) {
					result = DTFWhileTargetIsLoot(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 46 :
				if (init && DIFWhileTargetIsMob != null) {
					if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileTargetIsMob != null) {
						result = DTFWhileTargetIsMob(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileTargetIsMob != null) {
					result = DTFWhileTargetIsMob(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 38 :
				if (init && DIFWhileHealth != null) {
					if (DIFWhileHealth(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileHealth != null) {
						result = DTFWhileHealth(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileHealth != null) {
					result = DTFWhileHealth(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 40 :
				if (init && DIFWhileNotHealth != null) {
					if (DIFWhileNotHealth(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileNotHealth != null) {
						result = DTFWhileNotHealth(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileNotHealth != null) {
					result = DTFWhileNotHealth(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 36 :
				if (init && DIFWhileAlive != null) {
					if (DIFWhileAlive(sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
					} else if (DTFWhileAlive != null) {
						result = DTFWhileAlive(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				} else if (DTFWhileAlive != null) {
					result = DTFWhileAlive(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An ID with no case is logged through Resources.LogError and fails. No delegate or
			// agent is called for it.
			default :
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared on every exit path, including the error path, so these values are only
		// meaningful while a delegate is running.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// Resets one leaf by ID. It stores the id and parameters, then, if a reset delegate is
	/// installed for that ID, calls it and returns at once. On that path only activeID goes back to
	/// -1; the string and float parameters keep the values just stored. If the ID has no reset
	/// delegate, or no case at all, control falls through to sender.ActiveAgent.Reset(sender).
	/// Unlike TickAgent, no error is logged for an unknown ID.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 23 :
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				break;
			case 21 :
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 26 :
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				break;
			case 22 :
				if (ARFstop != null) { ARFstop(sender); activeID = -1; return; }
				break;
			case 27 :
				if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				break;
			case 20 :
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;
			case 9 :
				if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
				break;
			case 16 :
				if (ARFNewAction != null) { ARFNewAction(sender); activeID = -1; return; }
				break;
			case 19 :
				if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; }
				break;
			case 5 :
				if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
				break;
			case 25 :
				if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; }
				break;
			case 17 :
				if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
				break;
			case 18 :
				if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }
				break;
			case 4 :
				if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
				break;
			case 1 :
				if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
				break;
			case 10 :
				if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; }
				break;
			case 29 :
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				break;
			case 34 :
				if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
				break;
			case 41 :
				if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; }
				break;
			case 47 :
				if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
				break;
			case 42 :
				if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; }
				break;
			case 44 :
				if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
				break;
			case 39 :
				if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
				break;
			case 45 :
				if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; }
				break;
			case 46 :
				if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
				break;
			case 38 :
				if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
				break;
			case 40 :
				if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
				break;
			case 36 :
				if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
				break;
		}
		// This fallback serves both an empty reset slot and an unlisted ID, so the agent's Reset
		// receives the sender for either.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Stores the init delegate for the given ID, replacing any earlier one, and returns true. It
	/// returns false when the ID has no slot. Storing null empties the slot, and TickAgent then
	/// skips the init step for that ID.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 23 :
				AIFStop = init;
				return true;
			case 21 :
				AIFStartAnimation = init;
				return true;
			case 26 :
				AIFWait = init;
				return true;
			case 22 :
				AIFstop = init;
				return true;
			case 27 :
				AIFWalkRandomDir = init;
				return true;
			case 20 :
				AIFSeekTarget = init;
				return true;
			case 9 :
				AIFEvadeTarget = init;
				return true;
			case 16 :
				AIFNewAction = init;
				return true;
			case 19 :
				AIFSeekPlayer = init;
				return true;
			case 5 :
				AIFDieEffect = init;
				return true;
			case 25 :
				AIFTeleportToPlayer = init;
				return true;
			case 17 :
				AIFNotifyDeath = init;
				return true;
			case 18 :
				AIFPetLoseExperience = init;
				return true;
			case 4 :
				AIFDestroy = init;
				return true;
			case 1 :
				AIFAttack = init;
				return true;
			case 10 :
				AIFFacePlayer = init;
				return true;
			case 29 :
				DIFDuration = init;
				return true;
			case 34 :
				DIFIfRandom = init;
				return true;
			case 41 :
				DIFWhilePlayerInRange = init;
				return true;
			case 47 :
				DIFWhileTargetNotInRange = init;
				return true;
			case 42 :
				DIFWhilePlayerNotInRange = init;
				return true;
			case 44 :
				DIFWhileTargetInRange = init;
				return true;
			case 39 :
				DIFWhileNotCreative = init;
				return true;
			case 45 :
				DIFWhileTargetIsLoot = init;
				return true;
			case 46 :
				DIFWhileTargetIsMob = init;
				return true;
			case 38 :
				DIFWhileHealth = init;
				return true;
			case 40 :
				DIFWhileNotHealth = init;
				return true;
			case 36 :
				DIFWhileAlive = init;
				return true;
			default :
				return false;
		}
	}
	/// <summary>
	/// Stores the tick delegate for the given ID and reports whether the ID has a slot. With a null
	/// tick delegate, TickAgent hands the tick to sender.ActiveAgent instead.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 23 :
				ATFStop = tick;
				return true;
			case 21 :
				ATFStartAnimation = tick;
				return true;
			case 26 :
				ATFWait = tick;
				return true;
			case 22 :
				ATFstop = tick;
				return true;
			case 27 :
				ATFWalkRandomDir = tick;
				return true;
			case 20 :
				ATFSeekTarget = tick;
				return true;
			case 9 :
				ATFEvadeTarget = tick;
				return true;
			case 16 :
				ATFNewAction = tick;
				return true;
			case 19 :
				ATFSeekPlayer = tick;
				return true;
			case 5 :
				ATFDieEffect = tick;
				return true;
			case 25 :
				ATFTeleportToPlayer = tick;
				return true;
			case 17 :
				ATFNotifyDeath = tick;
				return true;
			case 18 :
				ATFPetLoseExperience = tick;
				return true;
			case 4 :
				ATFDestroy = tick;
				return true;
			case 1 :
				ATFAttack = tick;
				return true;
			case 10 :
				ATFFacePlayer = tick;
				return true;
			case 29 :
				DTFDuration = tick;
				return true;
			case 34 :
				DTFIfRandom = tick;
				return true;
			case 41 :
				DTFWhilePlayerInRange = tick;
				return true;
			case 47 :
				DTFWhileTargetNotInRange = tick;
				return true;
			case 42 :
				DTFWhilePlayerNotInRange = tick;
				return true;
			case 44 :
				DTFWhileTargetInRange = tick;
				return true;
			case 39 :
				DTFWhileNotCreative = tick;
				return true;
			case 45 :
				DTFWhileTargetIsLoot = tick;
				return true;
			case 46 :
				DTFWhileTargetIsMob = tick;
				return true;
			case 38 :
				DTFWhileHealth = tick;
				return true;
			case 40 :
				DTFWhileNotHealth = tick;
				return true;
			case 36 :
				DTFWhileAlive = tick;
				return true;
		}
		return false;
	}
	/// <summary>
	/// Stores the reset delegate for the given ID and reports whether the ID has a slot. With a
	/// null slot, ResetAgent falls back to sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 23 :
				ARFStop = reset;
				return true;
			case 21 :
				ARFStartAnimation = reset;
				return true;
			case 26 :
				ARFWait = reset;
				return true;
			case 22 :
				ARFstop = reset;
				return true;
			case 27 :
				ARFWalkRandomDir = reset;
				return true;
			case 20 :
				ARFSeekTarget = reset;
				return true;
			case 9 :
				ARFEvadeTarget = reset;
				return true;
			case 16 :
				ARFNewAction = reset;
				return true;
			case 19 :
				ARFSeekPlayer = reset;
				return true;
			case 5 :
				ARFDieEffect = reset;
				return true;
			case 25 :
				ARFTeleportToPlayer = reset;
				return true;
			case 17 :
				ARFNotifyDeath = reset;
				return true;
			case 18 :
				ARFPetLoseExperience = reset;
				return true;
			case 4 :
				ARFDestroy = reset;
				return true;
			case 1 :
				ARFAttack = reset;
				return true;
			case 10 :
				ARFFacePlayer = reset;
				return true;
			case 29 :
				DRFDuration = reset;
				return true;
			case 34 :
				DRFIfRandom = reset;
				return true;
			case 41 :
				DRFWhilePlayerInRange = reset;
				return true;
			case 47 :
				DRFWhileTargetNotInRange = reset;
				return true;
			case 42 :
				DRFWhilePlayerNotInRange = reset;
				return true;
			case 44 :
				DRFWhileTargetInRange = reset;
				return true;
			case 39 :
				DRFWhileNotCreative = reset;
				return true;
			case 45 :
				DRFWhileTargetIsLoot = reset;
				return true;
			case 46 :
				DRFWhileTargetIsMob = reset;
				return true;
			case 38 :
				DRFWhileHealth = reset;
				return true;
			case 40 :
				DRFWhileNotHealth = reset;
				return true;
			case 36 :
				DRFWhileAlive = reset;
				return true;
		}
		return false;
	}
	/// <summary>
	/// For a non-null target, passes each of the 28 IDs with its name to the three-argument
	/// overload: 16 names ending in Action and 12 ending in Decorator. A null target does nothing.
	/// The ID-to-name pairing here must match the IDs used in TickAgent, ResetAgent and the three
	/// Set...Forward switches.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
				ReflectForwards(target, 23, "StopAction");
				ReflectForwards(target, 21, "StartAnimationAction");
				ReflectForwards(target, 26, "WaitAction");
				// ID 22 is paired with a lower-case name, distinct from ID 23's StopAction above.
				// Keep both entries if either is edited.
				ReflectForwards(target, 22, "stopAction");
				ReflectForwards(target, 27, "WalkRandomDirAction");
				ReflectForwards(target, 20, "SeekTargetAction");
				ReflectForwards(target, 9, "EvadeTargetAction");
				ReflectForwards(target, 16, "NewActionAction");
				ReflectForwards(target, 19, "SeekPlayerAction");
				ReflectForwards(target, 5, "DieEffectAction");
				ReflectForwards(target, 25, "TeleportToPlayerAction");
				ReflectForwards(target, 17, "NotifyDeathAction");
				ReflectForwards(target, 18, "PetLoseExperienceAction");
				ReflectForwards(target, 4, "DestroyAction");
				ReflectForwards(target, 1, "AttackAction");
				ReflectForwards(target, 10, "FacePlayerAction");
				ReflectForwards(target, 29, "DurationDecorator");
				ReflectForwards(target, 34, "IfRandomDecorator");
				ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
				ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
				ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
				ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
				ReflectForwards(target, 39, "WhileNotCreativeDecorator");
				ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
				ReflectForwards(target, 46, "WhileTargetIsMobDecorator");
				ReflectForwards(target, 38, "WhileHealthDecorator");
				ReflectForwards(target, 40, "WhileNotHealthDecorator");
				ReflectForwards(target, 36, "WhileAliveDecorator");
		}
	}
	/// <summary>
	/// Hands every delegate slot, 84 in all (init, tick and reset for each of the 28 IDs), to
	/// Resources.ClearDelegate by reference together with target. Adding a new ID means adding its
	/// three lines here as well as in the Set...Forward switches, TickAgent, ResetAgent and
	/// ReflectForwards.
	/// </summary>
	public override void ResetForwards(object target) {
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFstop, target);
		Resources.ClearDelegate<TickForward>(ref ATFstop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFstop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFNewAction, target);
		Resources.ClearDelegate<TickForward>(ref ATFNewAction, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNewAction, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFTeleportToPlayer, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFPetLoseExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFPetLoseExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFPetLoseExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref ATFFacePlayer, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFacePlayer, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhilePlayerNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsLoot, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsLoot, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsLoot, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetIsMob, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
	}

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds the int form of whichever LastTickedAction or LastTickedDecorator setter ran last.
	/// Reset does not touch it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only between the start and end of Tick. resetRequest is raised by a Reset
	/// during that window and consumed either at the end of Tick or by the next Reset that runs in
	/// full.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// The init flag from the most recent TickAgent call, which TickInit exposes. It is separate
	/// from the per-node initN fields that supply it.
	/// </summary>
	private bool init;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFstop;
	private TickForward ATFstop;
	private ResetForward ARFstop;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFNewAction;
	private TickForward ATFNewAction;
	private ResetForward ARFNewAction;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFTeleportToPlayer;
	private TickForward ATFTeleportToPlayer;
	private ResetForward ARFTeleportToPlayer;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFPetLoseExperience;
	private TickForward ATFPetLoseExperience;
	private ResetForward ARFPetLoseExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFFacePlayer;
	private TickForward ATFFacePlayer;
	private ResetForward ARFFacePlayer;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	private TickForward DIFWhilePlayerInRange;
	private TickForward DTFWhilePlayerInRange;
	private ResetForward DRFWhilePlayerInRange;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhilePlayerNotInRange;
	private TickForward DTFWhilePlayerNotInRange;
	private ResetForward DRFWhilePlayerNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetIsLoot;
	private TickForward DTFWhileTargetIsLoot;
	private ResetForward DRFWhileTargetIsLoot;
	private TickForward DIFWhileTargetIsMob;
	private TickForward DTFWhileTargetIsMob;
	private ResetForward DRFWhileTargetIsMob;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	/// <summary>
	/// These subtrees are created with this object and kept for its lifetime. T11 backs both nodes
	/// 11 and 27, and T1 backs both 17 and 26. Each field is its own instance, so the two nodes
	/// sharing a class still keep separate progress.
	/// </summary>
	private BTBehaviourLibraryPetsT11 ref11 = new BTBehaviourLibraryPetsT11();
	private BTBehaviourLibraryPetsT1 ref17 = new BTBehaviourLibraryPetsT1();
	private BTBehaviourLibraryPetsT3 ref21 = new BTBehaviourLibraryPetsT3();
	private BTBehaviourLibraryPetsT7 ref23 = new BTBehaviourLibraryPetsT7();
	private BTBehaviourLibraryPetsT1 ref26 = new BTBehaviourLibraryPetsT1();
	private BTBehaviourLibraryPetsT11 ref27 = new BTBehaviourLibraryPetsT11();
	private BTBehaviourLibraryPetsT8 ref31 = new BTBehaviourLibraryPetsT8();
	private BTBehaviourLibraryPetsT10 ref32 = new BTBehaviourLibraryPetsT10();
	private BTBehaviourLibraryPetsT6 ref33 = new BTBehaviourLibraryPetsT6();
	/// <summary>
	/// Per-node state. idxN is the current child of sequence N and starts at 0. initN starts true
	/// so a leaf's first TickAgent call carries init. rstN starts false, so a Reset before any tick
	/// descends nowhere.
	/// </summary>
	private int idx0;
	private bool init1 = true;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool init3 = true;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool init5 = true;
	private bool rst4;
	private bool rst5;
	private int idx6;
	private bool init7 = true;
	private bool rst6;
	private bool rst7;
	private bool init8 = true;
	private bool rst8;
	private bool init9 = true;
	private bool rst9;
	private bool init10 = true;
	private bool rst10;
	private bool rst11;
	private bool init12 = true;
	private bool rst12;
	private int idx13;
	private bool init14 = true;
	private bool rst13;
	private bool rst14;
	private int idx15;
	private bool init16 = true;
	private bool rst15;
	private bool rst16;
	private bool rst17;
	private bool init18 = true;
	private bool rst18;
	private int idx19;
	private bool init20 = true;
	private bool rst19;
	private bool rst20;
	private bool rst21;
	private bool init22 = true;
	private bool rst22;
	private bool rst23;
	private int idx24;
	private bool init25 = true;
	private bool rst24;
	private bool rst25;
	private bool rst26;
	private bool rst27;
	private bool init28 = true;
	private int idx29;
	private bool rst28;
	private bool rst29;
	private bool init30 = true;
	private bool rst30;
	private bool rst31;
	private bool rst32;
	private bool rst33;
	private int idx34;
	private bool init35 = true;
	private bool rst34;
	private bool rst35;

	/// <summary>
	/// A sequence over Tick1 then Tick28 that advances one child per pass. Example: with idx0 at 0,
	/// Tick1 succeeds, idx0 becomes 1 and the pass returns Running. Next pass Tick28 succeeds, idx0
	/// reaches 2, Reset0 runs and Success is returned. A Failure from either child resets the
	/// sequence and fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		// Marking rst0 on entry lets Reset0 know this branch holds state worth clearing. Without
		// it, a reset from above would stop here.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0) {
			case 0 :
				result = Tick1(sender);
				break;
			case 1 :
				result = Tick28(sender);
				break;
			// Only reachable if idx0 is outside 0..1. The sequence then resets itself and reports
			// Success rather than ticking anything.
			default :
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				// The pre-increment both advances and tests. A finished sequence is reset before
				// returning, so the next entry starts again from its first child.
				if (++idx0 >= 2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset0(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// The rst0 guard makes repeated resets cheap and idempotent: a second call returns at once.
	/// The children are reset unconditionally because each has its own guard.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset28(sender);
		rst0 = false;
	}

	/// <summary>
	/// A decorator leaf with ID 41 and float parameter 20 wrapping Tick2. Its result decides what
	/// happens to the child. Success lets the child's own result through. Failure resets the node
	/// and reports Success, so the parent sequence moves on. Running ticks the child but keeps the
	/// node Running whatever the child does. init1 is passed to TickAgent so the init delegate only
	/// runs on the first call after a reset.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		// The same ID 41 appears in Tick5 and Tick30 with parameters 6 and 30. The delegates only
		// see the parameter and ActiveID, not which node called.
		BehaveResult result = sender.TickAgent(41, init1, sender, string.Empty, 20f);
		// Recorded after the decorator call, so LastTickedDecorator names this decorator even if
		// the child then ticks actions.
		sender.LastTickedDecorator = 41;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick2(sender)) {
					case BehaveResult.Success :
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset1(sender);
						return BehaveResult.Failure;
					default :
						// The node stays active, so the next pass calls TickAgent with init false
						// and skips the init delegate.
						init1 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset1(sender);
				// A failing decorator is reported upward as Success, not Failure. The enclosing
				// sequence therefore advances to its next child instead of aborting.
				return BehaveResult.Success;
			default :
				// While the decorator reports Running, the child still runs. If the child
				// finishes, only the child is reset, so it starts over on the next pass and the
				// decorator keeps control.
				switch (Tick2(sender)) {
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
	/// Restores init1 so the next entry calls the decorator's init delegate again. ResetAgent gets
	/// the same ID and parameter the tick used, so a reset delegate sees matching
	/// ActiveFloatParameter and ActiveStringParameter values.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(41, sender, string.Empty, 20f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// A sequence over Tick3 then Tick12, one child per pass. The outcome rules are the same as
	/// Tick0: Success on the second child completes it, and any Failure resets it and fails.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch (idx2) {
			case 0 :
				result = Tick3(sender);
				break;
			case 1 :
				result = Tick12(sender);
				break;
			default :
				Reset2(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx2 >= 2) {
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
	/// Clears idx2 and both children. Reset1 calls this after its own ResetAgent call, so the
	/// decorator is reset before its child.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset12(sender);
		rst2 = false;
	}

	/// <summary>
	/// A decorator with ID 47 and parameter 15 wrapping Tick4. The Success, Failure and Running
	/// rules are identical to Tick1.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(47, init3, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 47;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick4(sender)) {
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
				switch (Tick4(sender)) {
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
	/// The reset order is the decorator's ResetAgent first, then its child. Reset3 only runs the
	/// ResetAgent call if Tick3 has run since the last reset.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(47, sender, string.Empty, 15f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// A sequence over Tick5 then Tick10, advancing one child per pass like Tick0.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4) {
			case 0 :
				result = Tick5(sender);
				break;
			case 1 :
				result = Tick10(sender);
				break;
			default :
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx4 >= 2) {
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
	private void Reset4(Tree sender) {
		if (!rst4) {
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset10(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator ID 41 again, here with parameter 6, wrapping the chained sequence Tick6. Its init5
	/// and rst5 flags are separate from Tick1's, so both can be mid-run at once.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(41, init5, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 41;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick6(sender)) {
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
				switch (Tick6(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset6(sender);
						break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset5(Tree sender) {
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(41, sender, string.Empty, 6f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// A sequence over three action leaves that, unlike the other sequences, runs straight into the
	/// next child within the same pass. Example: idx6 at 0, Tick7 succeeds, idx6 becomes 1 and
	/// Tick6 re-enters to run Tick8. If Tick8 also succeeds, idx6 becomes 2 and Tick9 runs. The
	/// chain stops at the first Running or Failure, or after Tick9 succeeds.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result;
		switch (idx6) {
			case 0 :
				result = Tick7(sender);
				break;
			case 1 :
				result = Tick8(sender);
				break;
			case 2 :
				result = Tick9(sender);
				break;
			default :
				Reset6(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx6 >= 3) {
					Reset6(sender);
					return BehaveResult.Success;
				}
				// Here idx6 is 1 or 2, and both cases re-enter this method in the current pass.
				// The recursion depth is therefore at most three calls for this node.
				switch (idx6 - 1) {
					case 0:
						return Tick6(sender);
					case 1:
						return Tick6(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset6(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets all three action leaves. Only those that have been ticked since their last reset call
	/// ResetAgent, because of their rst guards.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6) {
			return;
		}
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst6 = false;
	}

	/// <summary>
	/// An action leaf for ID 23 with no parameters. LastTickedAction is recorded and init7 cleared
	/// for every outcome. On Success or Failure, Reset7 then sets init7 back to true, so the net
	/// effect is that only a Running leaf keeps init7 false for its next call.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		switch (sender.TickAgent(23, init7, sender, string.Empty, 0f)) {
			case BehaveResult.Success :
				sender.LastTickedAction = 23;
				// Clearing init7 just before Reset7 looks redundant, but Reset7 sets it back to
				// true, so the finished leaf's next entry calls the init delegate again.
				init7 = false;
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				sender.LastTickedAction = 23;
				init7 = false;
				Reset7(sender);
				return BehaveResult.Failure;
			default :
				sender.LastTickedAction = 23;
				init7 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restores init7 and passes ID 23 to ResetAgent, at most once per entry thanks to rst7.
	/// </summary>
	private void Reset7(Tree sender) {
		if (!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		rst7 = false;
	}

	/// <summary>
	/// An action leaf for ID 21 that passes the string parameter "idle". The delegate reads it
	/// through ActiveStringParameter during the call, and it is cleared when TickAgent returns.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		switch (sender.TickAgent(21, init8, sender, "idle", 0f)) {
			case BehaveResult.Success :
				sender.LastTickedAction = 21;
				init8 = false;
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				sender.LastTickedAction = 21;
				init8 = false;
				Reset8(sender);
				return BehaveResult.Failure;
			default :
				sender.LastTickedAction = 21;
				init8 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender) {
		if (!rst8) {
			return;
		}
		init8 = true;
		// The reset call gets the same string as the tick, so a reset delegate sees "idle" in
		// ActiveStringParameter while it runs.
		sender.ResetAgent(21, sender, "idle", 0f);
		rst8 = false;
	}

	/// <summary>
	/// An action leaf for ID 10 with no parameters, the last step of the chained sequence. Its
	/// success completes Tick6.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		switch (sender.TickAgent(10, init9, sender, string.Empty, 0f)) {
			case BehaveResult.Success :
				sender.LastTickedAction = 10;
				init9 = false;
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				sender.LastTickedAction = 10;
				init9 = false;
				Reset9(sender);
				return BehaveResult.Failure;
			default :
				sender.LastTickedAction = 10;
				init9 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset9(Tree sender) {
		if (!rst9) {
			return;
		}
		init9 = true;
		sender.ResetAgent(10, sender, string.Empty, 0f);
		rst9 = false;
	}

	/// <summary>
	/// A decorator with ID 42 and parameter 6 wrapping the subtree node Tick11. It pairs with the
	/// ID 41, parameter 6 decorator in Tick5 as the second step of the Tick4 sequence.
	/// </summary>
	private BehaveResult Tick10(Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(42, init10, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 42;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick11(sender)) {
					case BehaveResult.Success :
						Reset10(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset10(sender);
						return BehaveResult.Failure;
					default :
						init10 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset10(sender);
				return BehaveResult.Success;
			default :
				switch (Tick11(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset11(sender);
						break;
				}
				init10 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender) {
		if (!rst10) {
			return;
		}
		init10 = true;
		sender.ResetAgent(42, sender, string.Empty, 6f);
		Reset11(sender);
		rst10 = false;
	}

	/// <summary>
	/// Hands the pass to subtree ref11, passing this pass's sender together with the sender's
	/// ActiveAgent and ActiveData. A Running result is passed up without a reset, so the subtree
	/// resumes from its own state next pass. A finished subtree is reset before the result is
	/// returned.
	/// </summary>
	private BehaveResult Tick11(Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		switch (ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset11(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// ref11 is only reset if Tick11 ran since the last reset. Its Reset receives the sender's
	/// current agent and data, which are null outside a pass when the sender is this tree.
	/// </summary>
	private void Reset11(Tree sender) {
		if (!rst11) {
			return;
		}
		ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst11 = false;
	}

	/// <summary>
	/// A decorator with ID 44 and parameter 15 wrapping the sequence Tick13. It follows the ID 47,
	/// parameter 15 decorator of Tick3 in the Tick2 sequence.
	/// </summary>
	private BehaveResult Tick12(Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent(44, init12, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 44;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick13(sender)) {
					case BehaveResult.Success :
						Reset12(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset12(sender);
						return BehaveResult.Failure;
					default :
						init12 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset12(sender);
				return BehaveResult.Success;
			default :
				switch (Tick13(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset13(sender);
						break;
				}
				init12 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset12(Tree sender) {
		if (!rst12) {
			return;
		}
		init12 = true;
		sender.ResetAgent(44, sender, string.Empty, 15f);
		Reset13(sender);
		rst12 = false;
	}

	/// <summary>
	/// A sequence over Tick14 then Tick24, one child per pass. A failing child resets and fails it.
	/// </summary>
	private BehaveResult Tick13(Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result;
		switch (idx13) {
			case 0 :
				result = Tick14(sender);
				break;
			case 1 :
				result = Tick24(sender);
				break;
			default :
				Reset13(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx13 >= 2) {
					Reset13(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset13(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset13(Tree sender) {
		if (!rst13) {
			return;
		}
		idx13 = 0;
		Reset14(sender);
		Reset24(sender);
		rst13 = false;
	}

	/// <summary>
	/// A decorator with ID 39 and parameter 0 wrapping the sequence Tick15.
	/// </summary>
	private BehaveResult Tick14(Tree sender) {
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent(39, init14, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 39;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick15(sender)) {
					case BehaveResult.Success :
						Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset14(sender);
						return BehaveResult.Failure;
					default :
						init14 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset14(sender);
				return BehaveResult.Success;
			default :
				switch (Tick15(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset15(sender);
						break;
				}
				init14 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset14(Tree sender) {
		if (!rst14) {
			return;
		}
		init14 = true;
		sender.ResetAgent(39, sender, string.Empty, 0f);
		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// A sequence over the ID 45 node Tick16 and the ID 46 node Tick18, one child per pass.
	/// </summary>
	private BehaveResult Tick15(Tree sender) {
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result;
		switch (idx15) {
			case 0 :
				result = Tick16(sender);
				break;
			case 1 :
				result = Tick18(sender);
				break;
			default :
				Reset15(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx15 >= 2) {
					Reset15(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset15(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset15(Tree sender) {
		if (!rst15) {
			return;
		}
		idx15 = 0;
		Reset16(sender);
		Reset18(sender);
		rst15 = false;
	}

	/// <summary>
	/// A decorator with ID 45 wrapping subtree node Tick17. ID 45 is also used by Tick25 with
	/// separate state. During each TickAgent call, this tree's ActiveComponent reads 16 or 25,
	/// which tells the two callers apart.
	/// </summary>
	private BehaveResult Tick16(Tree sender) {
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent(45, init16, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 45;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick17(sender)) {
					case BehaveResult.Success :
						Reset16(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset16(sender);
						return BehaveResult.Failure;
					default :
						init16 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset16(sender);
				return BehaveResult.Success;
			default :
				switch (Tick17(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset17(sender);
						break;
				}
				init16 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset16(Tree sender) {
		if (!rst16) {
			return;
		}
		init16 = true;
		sender.ResetAgent(45, sender, string.Empty, 0f);
		Reset17(sender);
		rst16 = false;
	}

	/// <summary>
	/// Ticks subtree ref17, which shares its class with ref26 but not its state. Running is passed
	/// up as is; Success and Failure reset the subtree first.
	/// </summary>
	private BehaveResult Tick17(Tree sender) {
		rst17 = true;
		SetActiveComponent(17);
		switch (ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset17(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset17(Tree sender) {
		if (!rst17) {
			return;
		}
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}

	/// <summary>
	/// A decorator with ID 46 wrapping the sequence Tick19.
	/// </summary>
	private BehaveResult Tick18(Tree sender) {
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result = sender.TickAgent(46, init18, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 46;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick19(sender)) {
					case BehaveResult.Success :
						Reset18(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset18(sender);
						return BehaveResult.Failure;
					default :
						init18 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset18(sender);
				return BehaveResult.Success;
			default :
				switch (Tick19(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset19(sender);
						break;
				}
				init18 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset18(Tree sender) {
		if (!rst18) {
			return;
		}
		init18 = true;
		sender.ResetAgent(46, sender, string.Empty, 0f);
		Reset19(sender);
		rst18 = false;
	}

	/// <summary>
	/// A sequence over Tick20 and Tick22, one child per pass.
	/// </summary>
	private BehaveResult Tick19(Tree sender) {
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult result;
		switch (idx19) {
			case 0 :
				result = Tick20(sender);
				break;
			case 1 :
				result = Tick22(sender);
				break;
			default :
				Reset19(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx19 >= 2) {
					Reset19(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset19(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset19(Tree sender) {
		if (!rst19) {
			return;
		}
		idx19 = 0;
		Reset20(sender);
		Reset22(sender);
		rst19 = false;
	}

	/// <summary>
	/// A decorator with ID 38 and parameter 0.2 wrapping subtree node Tick21. Tick22 uses ID 40
	/// with the same parameter as the next step.
	/// </summary>
	private BehaveResult Tick20(Tree sender) {
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult result = sender.TickAgent(38, init20, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 38;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick21(sender)) {
					case BehaveResult.Success :
						Reset20(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset20(sender);
						return BehaveResult.Failure;
					default :
						init20 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset20(sender);
				return BehaveResult.Success;
			default :
				switch (Tick21(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset21(sender);
						break;
				}
				init20 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset20(Tree sender) {
		if (!rst20) {
			return;
		}
		init20 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.2f);
		Reset21(sender);
		rst20 = false;
	}

	/// <summary>
	/// Ticks subtree ref21 with the sender's agent and data, resetting it when it finishes.
	/// </summary>
	private BehaveResult Tick21(Tree sender) {
		rst21 = true;
		SetActiveComponent(21);
		switch (ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset21(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset21(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset21(Tree sender) {
		if (!rst21) {
			return;
		}
		ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst21 = false;
	}

	/// <summary>
	/// A decorator with ID 40 and parameter 0.2 wrapping subtree node Tick23. The
	/// Failure-to-Success mapping lets Tick19 complete even when this decorator fails.
	/// </summary>
	private BehaveResult Tick22(Tree sender) {
		rst22 = true;
		SetActiveComponent(22);
		BehaveResult result = sender.TickAgent(40, init22, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 40;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick23(sender)) {
					case BehaveResult.Success :
						Reset22(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset22(sender);
						return BehaveResult.Failure;
					default :
						init22 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset22(sender);
				return BehaveResult.Success;
			default :
				switch (Tick23(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset23(sender);
						break;
				}
				init22 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset22(Tree sender) {
		if (!rst22) {
			return;
		}
		init22 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.2f);
		Reset23(sender);
		rst22 = false;
	}

	/// <summary>
	/// Ticks subtree ref23, resetting it when it finishes.
	/// </summary>
	private BehaveResult Tick23(Tree sender) {
		rst23 = true;
		SetActiveComponent(23);
		switch (ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset23(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset23(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset23(Tree sender) {
		if (!rst23) {
			return;
		}
		ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst23 = false;
	}

	/// <summary>
	/// A sequence whose first child is the ID 45 node Tick25 and whose second child, Tick27, is a
	/// subtree with no decorator. That subtree runs whenever the sequence reaches it.
	/// </summary>
	private BehaveResult Tick24(Tree sender) {
		rst24 = true;
		SetActiveComponent(24);
		BehaveResult result;
		switch (idx24) {
			case 0 :
				result = Tick25(sender);
				break;
			case 1 :
				result = Tick27(sender);
				break;
			default :
				Reset24(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx24 >= 2) {
					Reset24(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset24(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset24(Tree sender) {
		if (!rst24) {
			return;
		}
		idx24 = 0;
		Reset25(sender);
		Reset27(sender);
		rst24 = false;
	}

	/// <summary>
	/// A decorator with ID 45 and parameter 0 wrapping subtree node Tick26. It has its own init25
	/// and rst25 flags, independent of the Tick16 node with the same ID.
	/// </summary>
	private BehaveResult Tick25(Tree sender) {
		rst25 = true;
		SetActiveComponent(25);
		BehaveResult result = sender.TickAgent(45, init25, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 45;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick26(sender)) {
					case BehaveResult.Success :
						Reset25(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset25(sender);
						return BehaveResult.Failure;
					default :
						init25 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset25(sender);
				return BehaveResult.Success;
			default :
				switch (Tick26(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset26(sender);
						break;
				}
				init25 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset25(Tree sender) {
		if (!rst25) {
			return;
		}
		init25 = true;
		sender.ResetAgent(45, sender, string.Empty, 0f);
		Reset26(sender);
		rst25 = false;
	}

	/// <summary>
	/// Ticks subtree ref26, resetting it when it finishes.
	/// </summary>
	private BehaveResult Tick26(Tree sender) {
		rst26 = true;
		SetActiveComponent(26);
		switch (ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset26(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset26(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset26(Tree sender) {
		if (!rst26) {
			return;
		}
		ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst26 = false;
	}

	/// <summary>
	/// Ticks subtree ref27 directly as the second step of Tick24. Its Success completes that
	/// sequence, and a Failure fails it.
	/// </summary>
	private BehaveResult Tick27(Tree sender) {
		rst27 = true;
		SetActiveComponent(27);
		switch (ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset27(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset27(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset27(Tree sender) {
		if (!rst27) {
			return;
		}
		ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst27 = false;
	}

	/// <summary>
	/// A decorator with ID 42 and parameter 20 wrapping the sequence Tick29, the second step of
	/// Tick0 after the ID 41, parameter 20 node Tick1.
	/// </summary>
	private BehaveResult Tick28(Tree sender) {
		rst28 = true;
		SetActiveComponent(28);
		BehaveResult result = sender.TickAgent(42, init28, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 42;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick29(sender)) {
					case BehaveResult.Success :
						Reset28(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset28(sender);
						return BehaveResult.Failure;
					default :
						init28 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset28(sender);
				return BehaveResult.Success;
			default :
				switch (Tick29(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset29(sender);
						break;
				}
				init28 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset28(Tree sender) {
		if (!rst28) {
			return;
		}
		init28 = true;
		sender.ResetAgent(42, sender, string.Empty, 20f);
		Reset29(sender);
		rst28 = false;
	}

	/// <summary>
	/// A sequence over Tick30 then the subtree node Tick32, one child per pass.
	/// </summary>
	private BehaveResult Tick29(Tree sender) {
		rst29 = true;
		SetActiveComponent(29);
		BehaveResult result;
		switch (idx29) {
			case 0 :
				result = Tick30(sender);
				break;
			case 1 :
				result = Tick32(sender);
				break;
			default :
				Reset29(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx29 >= 2) {
					Reset29(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset29(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset29(Tree sender) {
		if (!rst29) {
			return;
		}
		idx29 = 0;
		Reset30(sender);
		Reset32(sender);
		rst29 = false;
	}

	/// <summary>
	/// A decorator with ID 41 and parameter 30 wrapping subtree node Tick31. This is the third use
	/// of ID 41, each use with its own parameter and flags.
	/// </summary>
	private BehaveResult Tick30(Tree sender) {
		rst30 = true;
		SetActiveComponent(30);
		BehaveResult result = sender.TickAgent(41, init30, sender, string.Empty, 30f);
		sender.LastTickedDecorator = 41;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick31(sender)) {
					case BehaveResult.Success :
						Reset30(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset30(sender);
						return BehaveResult.Failure;
					default :
						init30 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset30(sender);
				return BehaveResult.Success;
			default :
				switch (Tick31(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						Reset31(sender);
						break;
				}
				init30 = false;
				return BehaveResult.Running;
		}
	}
	private void Reset30(Tree sender) {
		if (!rst30) {
			return;
		}
		init30 = true;
		sender.ResetAgent(41, sender, string.Empty, 30f);
		Reset31(sender);
		rst30 = false;
	}

	/// <summary>
	/// Ticks subtree ref31, resetting it when it finishes.
	/// </summary>
	private BehaveResult Tick31(Tree sender) {
		rst31 = true;
		SetActiveComponent(31);
		switch (ref31.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset31(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset31(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset31(Tree sender) {
		if (!rst31) {
			return;
		}
		ref31.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst31 = false;
	}

	/// <summary>
	/// Ticks subtree ref32 directly as the second step of Tick29, resetting it when it finishes.
	/// </summary>
	private BehaveResult Tick32(Tree sender) {
		rst32 = true;
		SetActiveComponent(32);
		switch (ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset32(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset32(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset32(Tree sender) {
		if (!rst32) {
			return;
		}
		ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst32 = false;
	}

	/// <summary>
	/// Ticks subtree ref33. The only caller is the root sequence Tick34, as its second step once
	/// Tick35 has succeeded.
	/// </summary>
	private BehaveResult Tick33(Tree sender) {
		rst33 = true;
		SetActiveComponent(33);
		switch (ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData)) {
			case BehaveResult.Success :
				Reset33(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure :
				Reset33(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	private void Reset33(Tree sender) {
		if (!rst33) {
			return;
		}
		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst33 = false;
	}

	/// <summary>
	/// The root sequence: Tick35 first, then Tick33. Example: Tick35 succeeds, idx34 becomes 1 and
	/// the pass returns Running. The next pass ticks ref33. When that succeeds, idx34 reaches 2,
	/// Reset34 clears the tree and Success is returned. The pass after that starts again at Tick35
	/// with the init flags restored.
	/// </summary>
	private BehaveResult Tick34(Tree sender) {
		rst34 = true;
		SetActiveComponent(34);
		BehaveResult result;
		switch (idx34) {
			case 0 :
				result = Tick35(sender);
				break;
			case 1 :
				result = Tick33(sender);
				break;
			default :
				Reset34(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success :
				if (++idx34 >= 2) {
					Reset34(sender);
					return BehaveResult.Success;
				}
				switch (idx34 - 1) {
					case 1:
						return Tick34(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure :
				Reset34(sender);
				return BehaveResult.Failure;
			default :
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// The root of every full reset. It clears idx34, then resets Tick35's branch, which reaches
	/// Reset0 and everything below, and the ref33 node. The rst guards stop it at the first node in
	/// each branch that has not been ticked.
	/// </summary>
	private void Reset34(Tree sender) {
		if (!rst34) {
			return;
		}
		idx34 = 0;
		Reset35(sender);
		Reset33(sender);
		rst34 = false;
	}

	/// <summary>
	/// A decorator with ID 36 and parameter 0 wrapping the whole Tick0 branch. When it fails, the
	/// branch is reset and Success is reported, so the root sequence moves on to ref33. While it is
	/// Running, Tick0 keeps running, and each time Tick0 finishes it is reset to start over.
	/// </summary>
	private BehaveResult Tick35(Tree sender) {
		rst35 = true;
		SetActiveComponent(35);
		BehaveResult result = sender.TickAgent(36, init35, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 36;
		switch (result) {
			case BehaveResult.Success :
				switch (Tick0(sender)) {
					case BehaveResult.Success :
						Reset35(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure :
						Reset35(sender);
						return BehaveResult.Failure;
					default :
						init35 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure :
				Reset35(sender);
				return BehaveResult.Success;
			default :
				switch (Tick0(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure :
						// Only the child branch is reset here. init35 still drops to false, so the
						// decorator's init delegate is not called again until Reset35 runs.
						Reset0(sender);
						break;
				}
				init35 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restores init35, asks ResetAgent to reset ID 36, then resets the whole Tick0 branch below
	/// it. Reset34 calls this first, before Reset33.
	/// </summary>
	private void Reset35(Tree sender) {
		if (!rst35) {
			return;
		}
		init35 = true;
		sender.ResetAgent(36, sender, string.Empty, 0f);
		Reset0(sender);
		rst35 = false;
	}

}
