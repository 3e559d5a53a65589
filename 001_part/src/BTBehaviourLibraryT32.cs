/*
 * Runs a fixed behaviour tree for one agent and answers the runtime's calls that tick or reset
 * individual actions and decorators by numeric id. Tick sets the agent and data, then walks a
 * chain of TickN/ResetN pairs: sequences step through two children by an index, decorators call
 * sender.TickAgent with an id and then tick their child, and leaf nodes tick nested library trees
 * held in the refN fields. TickAgent and ResetAgent route each id to a handler in a fixed order: a
 * forward delegate installed by SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards; then the typed method on a BABehaviourLibrary_BehaviourImpl agent; then the
 * agent's generic Tick or Reset. A Reset that arrives while a tick is in progress is only
 * recorded, and it runs after that tick returns.
 */
using Behave.Runtime;

/// <summary>
/// All progress through the tree (sequence indexes, decorator init flags, reset guards, nested tree
/// instances) lives in instance fields, so one instance tracks a single run; ticking it for two
/// agents in turn would mix their progress.
/// </summary>
public class BTBehaviourLibraryT32 : Tree {

#region Private Variables

	/// <summary>
	/// activeFloatParameter, together with activeID and activeStringParameter, holds the arguments
	/// of the TickAgent or ResetAgent call in progress so a handler can read them back through the
	/// Active* properties; both methods put them back to -1, empty and 0 when they finish, except
	/// on the early forward return in ResetAgent.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Set only for the length of a Tick or Reset pass and set back to null afterwards; nested
	/// trees are ticked with sender.ActiveAgent and sender.ActiveData, so they see these values
	/// when this tree is its own sender.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;

	/// <summary>
	/// The nested tree of the node being ticked, chosen by SetActiveComponent; null while a
	/// decorator or sequence node is active.
	/// </summary>
	private Tree activeReferenceTree;

	/// <summary>
	/// Taken from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was assigned most recently; Reset does not clear it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 is running; Reset reads it to decide whether to run now or set
	/// resetRequest and wait until Tick has finished.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// The init flag of the latest TickAgent call, exposed through TickInit; it is not cleared
	/// after the call.
	/// </summary>
	private bool init;

	/// <summary>
	/// Three delegate fields per handler, twenty handlers in all: an init, a tick and a reset
	/// forward. Each is set by the SetInitForward, SetTickForward or SetResetForward case with the
	/// matching id, and when non-null TickAgent and ResetAgent call it in place of the agent's own
	/// methods.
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
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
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
	/// -1 until the first node runs; afterwards it keeps the number of the last node passed to
	/// SetActiveComponent, because nothing sets it back.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Only changed through the ActiveContext setter, which casts any int without a range check;
	/// Reset returns it to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// idxN is the child position of sequence node N: 0 runs the first child, 1 the second, and any
	/// other value makes the node succeed at once; ResetN sets it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN becomes true whenever TickN runs and false after ResetN; ResetN returns at once while
	/// it is false, so only nodes ticked since their last reset pass reset calls on to agents and
	/// nested trees.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// initN is handed to TickAgent as the init flag of decorator node N; it is true until that
	/// decorator has returned Running once, and ResetN makes it true again, so the handler's init
	/// step runs again on the next tick after a reset.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool init5 = true;
	private bool rst5;
	/// <summary>
	/// Nested trees used as leaf nodes 6, 10, 12, 13 and 14; 6 and 13 are separate instances of the
	/// same class, so each keeps its own progress.
	/// </summary>
	private BTBehaviourLibraryT37 ref6 = new BTBehaviourLibraryT37();
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool init9 = true;
	private bool rst9;
	private BTBehaviourLibraryT33 ref10 = new BTBehaviourLibraryT33();
	private bool rst10;
	private bool init11 = true;
	private bool rst11;
	private BTBehaviourLibraryT35 ref12 = new BTBehaviourLibraryT35();
	private bool rst12;
	private BTBehaviourLibraryT37 ref13 = new BTBehaviourLibraryT37();
	private bool rst13;
	private BTBehaviourLibraryT34 ref14 = new BTBehaviourLibraryT34();
	private bool rst14;

#endregion

#region Constructors

	/// <summary>
	/// Only runs Core.Init; unlike the agent constructors it does not call base.Init and does not
	/// reflect forwards.
	/// </summary>
	internal BTBehaviourLibraryT32() {
		Core.Init();

	}

	/// <summary>
	/// The assignments repeat the field initializers, so a new instance starts with no active node,
	/// Unknown context and last ticked values, all decorator init flags true and fresh nested
	/// trees. Core.Init and base.Init(agent) follow, and forwards are reflected from the agent only
	/// when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT32(IAgent agent, bool reflectAgent) {
		// Component Initialization
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		ref6 = new BTBehaviourLibraryT37();
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryT33();
		init11 = true;
		ref12 = new BTBehaviourLibraryT35();
		ref13 = new BTBehaviourLibraryT37();
		ref14 = new BTBehaviourLibraryT34();

		Core.Init();

		base.Init(agent);

		// Forward Reflection
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// A general agent has its forward delegates looked up by reflection.
	/// </summary>
	internal BTBehaviourLibraryT32(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// A BABehaviourLibrary_BehaviourImpl agent skips reflection; with no forwards installed,
	/// TickAgent and ResetAgent reach its typed Init/Tick/Reset methods through the type checks
	/// instead.
	/// </summary>
	internal BTBehaviourLibraryT32(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {
	}

#endregion

#region Interface

	/// <summary>
	/// Tells the runtime that action ids of this tree are values of BLBehaviourLibrary.ActionType.
	/// </summary>
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override bool TickActive {
		get {
			return tickActive;
		}
	}

	/// <summary>
	/// The stored value is the enum, so a value read back is the int that was written, cast twice.
	/// </summary>
	public override int ActiveContext {
		get {
			return (int)activeContext;
		}
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 5f;
		}
	}

	public override int ActiveID {
		get {
			return activeID;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTicked {
		get {
			return lastTicked;
		}
	}

	/// <summary>
	/// Setting it also copies the value into lastTicked, which LastTicked then reports.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Like LastTickedAction, it overwrites lastTicked; every decorator node sets it on the sender
	/// right after its TickAgent call.
	/// </summary>
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}

	/// <summary>
	/// The same constant is returned by ToString.
	/// </summary>
	public override string Name {
		get {
			return "MOB/SkeletonsBehaviour";
		}
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override bool TickInit {
		get {
			return init;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override int DataSize {
		get {
			return 554;
		}
	}

	public override bool DebugAvailable {
		get {
			return false;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	/// <summary>
	/// Always reports true; the setter ignores the value.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// Records the node being ticked and exposes its nested tree for nodes 6, 10, 12, 13 and 14;
	/// every other node clears ActiveReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;

		switch (id) {

			case 6:
				activeReferenceTree = ref6;
			break;
			case 10:
				activeReferenceTree = ref10;
			break;
			case 12:
				activeReferenceTree = ref12;
			break;
			case 13:
				activeReferenceTree = ref13;
			break;
			case 14:
				activeReferenceTree = ref14;
			break;
			default:
				activeReferenceTree = null;
				break;
			}
	}

	/// <summary>
	/// Entry point for one pass over the tree. The agent and data are set only for the pass, and
	/// tickActive marks the span during which a Reset call is deferred. Tick0 receives sender
	/// rather than this, so the TickAgent and ResetAgent calls of all decorator nodes go to the
	/// sender tree.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;

		activeAgent = agent;
		activeData = data;

		lastTickTime = Resources.Time;

		BehaveResult treeResult = Tick0(sender);

		activeData = null;
		activeAgent = null;

		tickActive = false;

		// A Reset that arrived during the pass (for example from a handler) runs here, after
		// tickActive is false, so node state is not cleared while Tick0 is still using it.
		if (resetRequest) {
			Reset(agent, sender, data);
		}

		return treeResult;
	}

	/// <summary>
	/// Clears every node that was ticked since its last reset, starting from Reset0, then returns
	/// the last ticked action, decorator and context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called during a tick, it only records the request; Tick runs the full reset once the
		// pass ends.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		// Cleared before the work so that a request recorded earlier is not run a second time.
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
	/// Runs one action or decorator by id for the caller and returns its result. The id and
	/// parameters are stored first so handlers can read them through ActiveID,
	/// ActiveStringParameter and ActiveFloatParameter.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {

		BehaveResult valueReturned = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

	// Each known id uses the same three steps: init when the init flag is true, then tick, with
	// each step preferring the forward delegate, then the typed method of a
	// BABehaviourLibrary_BehaviourImpl agent, and for the tick step finally the agent's generic
	// Tick.
	switch (id) {

	case 24:

		// An init step that returns Failure ends the call with Failure and the tick step is
		// skipped; an installed init forward replaces the typed Init method, which then is not
		// called.
		if (init) {
			if (AIFSeekTarget != null) {
				if (AIFSeekTarget(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		// The tick forward's result is returned unchanged, whatever the init step returned.
		if (ATFSeekTarget != null) {
			valueReturned = ATFSeekTarget(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
			break;
		}

		// Reached only when there is no tick forward and the agent is not a
		// BABehaviourLibrary_BehaviourImpl; with no init forward such an agent gets no init step
		// at all.
		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 26:

		if (init) {
			if (AIFSpawnChild != null) {
				if (AIFSpawnChild(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSpawnChildAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFSpawnChild != null) {
			valueReturned = ATFSpawnChild(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSpawnChildAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 27:

		if (init) {
			if (AIFStartAnimation != null) {
				if (AIFStartAnimation(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFStartAnimation != null) {
			valueReturned = ATFStartAnimation(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 29:

		if (init) {
			if (AIFStop != null) {
				if (AIFStop(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFStop != null) {
			valueReturned = ATFStop(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 33:

		if (init) {
			if (AIFWait != null) {
				if (AIFWait(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFWait != null) {
			valueReturned = ATFWait(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 34:

		if (init) {
			if (AIFWalkRandomDir != null) {
				if (AIFWalkRandomDir(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFWalkRandomDir != null) {
			valueReturned = ATFWalkRandomDir(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	// Duration is a decorator id but goes through the same steps as the action ids, calling the
	// decorator Init/Tick methods of the agent.
	case 36:

		if (init) {
			if (DIFDuration != null) {
				if (DIFDuration(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFDuration != null) {
			valueReturned = DTFDuration(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 6:

		if (init) {
			if (AIFAttackWizard != null) {
				if (AIFAttackWizard(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackWizardAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFAttackWizard != null) {
			valueReturned = ATFAttackWizard(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackWizardAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 3:

		if (init) {
			if (AIFAttack != null) {
				if (AIFAttack(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFAttack != null) {
			valueReturned = ATFAttack(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 12:

		if (init) {
			if (AIFEvadeTarget != null) {
				if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFEvadeTarget != null) {
			valueReturned = ATFEvadeTarget(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 8:

		if (init) {
			if (AIFDieEffect != null) {
				if (AIFDieEffect(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFDieEffect != null) {
			valueReturned = ATFDieEffect(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 1:

		if (init) {
			if (AIFAdjustExperience != null) {
				if (AIFAdjustExperience(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFAdjustExperience != null) {
			valueReturned = ATFAdjustExperience(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 7:

		if (init) {
			if (AIFDestroy != null) {
				if (AIFDestroy(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFDestroy != null) {
			valueReturned = ATFDestroy(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	// Ids 42, 47, 58, 54, 45 and 48 are the decorators that this tree's own decorator nodes pass
	// to TickAgent.
	case 42:

		if (init) {
			if (DIFWhileAlive != null) {
				if (DIFWhileAlive(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFWhileAlive != null) {
			valueReturned = DTFWhileAlive(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 45:

		if (init) {
			if (DIFWhileHealth != null) {
				if (DIFWhileHealth(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFWhileHealth != null) {
			valueReturned = DTFWhileHealth(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 48:

		if (init) {
			if (DIFWhileNotHealth != null) {
				if (DIFWhileNotHealth(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFWhileNotHealth != null) {
			valueReturned = DTFWhileNotHealth(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 47:

		if (init) {
			if (DIFWhileNotCreative != null) {
				if (DIFWhileNotCreative(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFWhileNotCreative != null) {
			valueReturned = DTFWhileNotCreative(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 19:

		if (init) {
			if (AIFNotifyDeath != null) {
				if (AIFNotifyDeath(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (ATFNotifyDeath != null) {
			valueReturned = ATFNotifyDeath(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 58:

		if (init) {
			if (DIFWhileTargetNotInRange != null) {
				if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFWhileTargetNotInRange != null) {
			valueReturned = DTFWhileTargetNotInRange(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;


	case 54:

		if (init) {
			if (DIFWhileTargetInRange != null) {
				if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
					valueReturned = BehaveResult.Failure;
					break;
				}
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure) {
				valueReturned = BehaveResult.Failure;
				break;
			}
		}

		if (DTFWhileTargetInRange != null) {
			valueReturned = DTFWhileTargetInRange(sender);
			break;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			valueReturned = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
			break;
		}

		valueReturned = sender.ActiveAgent.Tick(sender);
		break;

	// An id with no case is logged and fails; no agent method is called.
	default:
		Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		valueReturned = BehaveResult.Failure;
		break;

	}

		// Runs after every case, including failures and the default, so the Active* properties
		// only describe a call while it is in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return valueReturned;
	}

	/// <summary>
	/// Resets one action or decorator by id. With a reset forward installed, only the forward runs
	/// and the method returns right away, skipping the generic agent reset below and leaving the
	/// string and float parameters set.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

	switch (id) {

	case 24:

		if (ARFSeekTarget != null) {
			ARFSeekTarget(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
		}

		// Without a forward, control falls out of the switch, so a
		// BABehaviourLibrary_BehaviourImpl agent gets both its typed reset method and the generic
		// Reset below.
		break;

	case 26:

		if (ARFSpawnChild != null) {
			ARFSpawnChild(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSpawnChildAction(sender);
		}

		break;

	case 27:

		if (ARFStartAnimation != null) {
			ARFStartAnimation(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
		}

		break;

	case 29:

		if (ARFStop != null) {
			ARFStop(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
		}

		break;

	case 33:

		if (ARFWait != null) {
			ARFWait(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
		}

		break;

	case 34:

		if (ARFWalkRandomDir != null) {
			ARFWalkRandomDir(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
		}

		break;

	case 36:

		if (DRFDuration != null) {
			DRFDuration(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
		}

		break;

	case 6:

		if (ARFAttackWizard != null) {
			ARFAttackWizard(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackWizardAction(sender);
		}

		break;

	case 3:

		if (ARFAttack != null) {
			ARFAttack(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
		}

		break;

	case 12:

		if (ARFEvadeTarget != null) {
			ARFEvadeTarget(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
		}

		break;

	case 8:

		if (ARFDieEffect != null) {
			ARFDieEffect(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
		}

		break;

	case 1:

		if (ARFAdjustExperience != null) {
			ARFAdjustExperience(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
		}

		break;

	case 7:

		if (ARFDestroy != null) {
			ARFDestroy(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
		}

		break;

	case 42:

		if (DRFWhileAlive != null) {
			DRFWhileAlive(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
		}

		break;

	case 45:

		if (DRFWhileHealth != null) {
			DRFWhileHealth(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
		}

		break;

	case 48:

		if (DRFWhileNotHealth != null) {
			DRFWhileNotHealth(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
		}

		break;

	case 47:

		if (DRFWhileNotCreative != null) {
			DRFWhileNotCreative(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
		}

		break;

	case 19:

		if (ARFNotifyDeath != null) {
			ARFNotifyDeath(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
		}

		break;

	case 58:

		if (DRFWhileTargetNotInRange != null) {
			DRFWhileTargetNotInRange(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
		}

		break;

	case 54:

		if (DRFWhileTargetInRange != null) {
			DRFWhileTargetInRange(sender);
			activeID = -1;
			return;
		}

		else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
			((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
		}

		break;
	}

		// Runs for every id without a reset forward, including ids with no case, since this switch
		// has no default.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Installs or replaces the init forward for an id; passing null removes it. Returns false and
	/// stores nothing for an id with no case.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {

		case 6:
			AIFAttackWizard = init;
		break;

		case 3:
			AIFAttack = init;
		break;

		case 12:
			AIFEvadeTarget = init;
		break;

		case 8:
			AIFDieEffect = init;
		break;

		case 1:
			AIFAdjustExperience = init;
		break;

		case 7:
			AIFDestroy = init;
		break;

		case 42:
			DIFWhileAlive = init;
		break;

		case 45:
			DIFWhileHealth = init;
		break;

		case 48:
			DIFWhileNotHealth = init;
		break;

		case 47:
			DIFWhileNotCreative = init;
		break;

		case 19:
			AIFNotifyDeath = init;
		break;

		case 58:
			DIFWhileTargetNotInRange = init;
		break;

		case 54:
			DIFWhileTargetInRange = init;
		break;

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

		case 24:
			AIFSeekTarget = init;
		break;

		case 36:
			DIFDuration = init;
		break;

		// An unknown id is reported to the caller only through the false return.
		default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, storing the delegate that replaces the tick step in
	/// TickAgent.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {

		case 6:
			ATFAttackWizard = tick;
		break;

		case 3:
			ATFAttack = tick;
		break;

		case 12:
			ATFEvadeTarget = tick;
		break;

		case 8:
			ATFDieEffect = tick;
		break;

		case 1:
			ATFAdjustExperience = tick;
		break;

		case 7:
			ATFDestroy = tick;
		break;

		case 42:
			DTFWhileAlive = tick;
		break;

		case 45:
			DTFWhileHealth = tick;
		break;

		case 48:
			DTFWhileNotHealth = tick;
		break;

		case 47:
			DTFWhileNotCreative = tick;
		break;

		case 19:
			ATFNotifyDeath = tick;
		break;

		case 58:
			DTFWhileTargetNotInRange = tick;
		break;

		case 54:
			DTFWhileTargetInRange = tick;
		break;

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

		case 24:
			ATFSeekTarget = tick;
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
	/// Same id table again, for the delegate that ResetAgent calls in place of the agent's reset
	/// methods.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {

		case 6:
			ARFAttackWizard = reset;
		break;

		case 3:
			ARFAttack = reset;
		break;

		case 12:
			ARFEvadeTarget = reset;
		break;

		case 8:
			ARFDieEffect = reset;
		break;

		case 1:
			ARFAdjustExperience = reset;
		break;

		case 7:
			ARFDestroy = reset;
		break;

		case 42:
			DRFWhileAlive = reset;
		break;

		case 45:
			DRFWhileHealth = reset;
		break;

		case 48:
			DRFWhileNotHealth = reset;
		break;

		case 47:
			DRFWhileNotCreative = reset;
		break;

		case 19:
			ARFNotifyDeath = reset;
		break;

		case 58:
			DRFWhileTargetNotInRange = reset;
		break;

		case 54:
			DRFWhileTargetInRange = reset;
		break;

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

		case 24:
			ARFSeekTarget = reset;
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
	/// Asks the base class, once for each of the twenty handler ids, to reflect forwards from
	/// target under the listed name; a null target installs nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 34, "WalkRandomDirAction");
			ReflectForwards(target, 26, "SpawnChildAction");
			ReflectForwards(target, 6, "AttackWizardAction");
			ReflectForwards(target, 24, "SeekTargetAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 12, "EvadeTargetAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 7, "DestroyAction");
			ReflectForwards(target, 36, "DurationDecorator");
			ReflectForwards(target, 42, "WhileAliveDecorator");
			ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 45, "WhileHealthDecorator");
			ReflectForwards(target, 48, "WhileNotHealthDecorator");
			ReflectForwards(target, 47, "WhileNotCreativeDecorator");
		}

	}

	/// <summary>
	/// Passes each of the sixty forward fields by reference to Resources.ClearDelegate with target,
	/// so every forward slot is handled whatever it holds.
	/// </summary>
	public override void ResetForwards(object target) {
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
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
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

#endregion

#region Component Subtrees

	/// <summary>
	/// Root sequence: node 1, the decorator subtree under id 42, then nested tree node 14. A child
	/// failure resets the whole sequence and fails it; a running child keeps idx0 so the same child
	/// is ticked on the next pass.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		// Marked before any child runs so that a Reset0 from inside this pass, or a later one,
		// does its work.
		rst0 = true;

		// Called before the children so that ActiveComponent is this node while the switch runs;
		// children overwrite it as they run.
		SetActiveComponent(0);

		switch (idx0) {
			case 0:
				switch (Tick1(sender)) {
					case BehaveResult.Success:
					Reset1(sender);
					idx0++;
					// After the first child succeeds the sequence returns Running instead of going
					// on, so the second child starts on the next pass. Example: pass 1, Tick1
					// succeeds and idx0 becomes 1; pass 2, Tick14 succeeds, idx0 becomes 2, and
					// Reset0 puts it back to 0 as the root returns Success.
					if (idx0 < 2) {
						return BehaveResult.Running;
					}
					// Resetting on completion means the next Tick starts the tree again from the
					// first child.
					Reset0(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset0(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			case 1:
				switch (Tick14(sender)) {
					case BehaveResult.Success:
					Reset14(sender);
					idx0++;
					if (idx0 < 2) {
						return Tick0(sender);
					}
					Reset0(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset0(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			// idx0 only reaches 2 inside the branches above, where Reset0 returns it to 0, so this
			// branch ends any other index with Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Resets in child order and clears rst0 last; since each child reset checks its own rst flag,
	/// children that never ran are not touched.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) return;

		idx0 = 0;

		Reset1(sender);
		Reset14(sender);

		rst0 = false;
	}

	/// <summary>
	/// Decorator node over id 42 with node 2 as its child. The decorator's result decides what
	/// happens: Running lets the child run, Failure ends the node, any other result still ticks the
	/// child but keeps the node Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;

		SetActiveComponent(1);

		// init1 makes the first call after a reset carry init=true, so the handler's init step
		// runs once per activation.
		BehaveResult result = sender.TickAgent(42, init1, sender, string.Empty, 0);
		// Set after the call on the sender, so LastTicked there reports this decorator even after
		// the handler itself changed it.
		sender.LastTickedDecorator = 42;

		switch (result) {
			// The child's Success or Failure becomes this node's result and resets the decorator;
			// a still running child clears init1 so later calls skip the init step.
			case BehaveResult.Running:
				switch (Tick2(sender)) {
					case BehaveResult.Success:
					Reset1(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset1(sender);
					return BehaveResult.Failure;
					default: init1 = false; return BehaveResult.Running;
				}
			// A decorator Failure resets the node and reports Success, so the root sequence moves
			// on to its second child instead of failing.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
			// For any other decorator result the child is ticked once and reset if it finished,
			// yet the node stays Running; it ends only later through the Running or Failure
			// branch.
			default:
				switch (Tick2(sender)) {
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
	/// Restores init1, passes a reset for id 42 to the sender, then resets the child sequence; the
	/// rst1 guard keeps this from reaching the agent when node 1 has not run since its last reset.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) return;
		init1 = true;

		sender.ResetAgent(42, sender, string.Empty, 0);
		Reset2(sender);

		rst1 = false;
	}

	/// <summary>
	/// Sequence under decorator 42: decorator node 3, then nested tree node 13, with the same
	/// stepping rules as Tick0; each child success returns Running so the next child starts on the
	/// following pass.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;

		SetActiveComponent(2);

		switch (idx2) {
			case 0:
				switch (Tick3(sender)) {
					case BehaveResult.Success:
					Reset3(sender);
					idx2++;
					if (idx2 < 2) {
						return BehaveResult.Running;
					}
					Reset2(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset2(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			case 1:
				switch (Tick13(sender)) {
					case BehaveResult.Success:
					Reset13(sender);
					idx2++;
					if (idx2 < 2) {
						return BehaveResult.Running;
					}
					Reset2(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset2(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
	}

	private void Reset2(Tree sender) {
		if (!rst2) return;

		idx2 = 0;

		Reset3(sender);
		Reset13(sender);

		rst2 = false;
	}

	/// <summary>
	/// Decorator node over id 47 wrapping sequence node 4; its branches follow the same rules as
	/// Tick1, so a Failure from 47 ends the node with Success and lets Tick2 move on to node 13.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;

		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent(47, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = 47;

		switch (result) {
			case BehaveResult.Running:
				switch (Tick4(sender)) {
					case BehaveResult.Success:
					Reset3(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset3(sender);
					return BehaveResult.Failure;
					default: init3 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				switch (Tick4(sender)) {
					case BehaveResult.Success:
					Reset4(sender);
					break;
					case BehaveResult.Failure:
					Reset4(sender);
					break;
				}

				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Same reset order as Reset1: init flag, agent reset for id 47, then the child sequence.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!rst3) return;
		init3 = true;

		sender.ResetAgent(47, sender, string.Empty, 0);
		Reset4(sender);

		rst3 = false;
	}

	/// <summary>
	/// Sequence under decorator 47: decorator node 5 (id 58), then decorator node 7 (id 54), with
	/// the same stepping rules as Tick0.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;

		SetActiveComponent(4);

		switch (idx4) {
			case 0:
				switch (Tick5(sender)) {
					case BehaveResult.Success:
					Reset5(sender);
					idx4++;
					if (idx4 < 2) {
						return BehaveResult.Running;
					}
					Reset4(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset4(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			case 1:
				switch (Tick7(sender)) {
					case BehaveResult.Success:
					Reset7(sender);
					idx4++;
					if (idx4 < 2) {
						return BehaveResult.Running;
					}
					Reset4(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset4(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
	}

	private void Reset4(Tree sender) {
		if (!rst4) return;

		idx4 = 0;

		Reset5(sender);
		Reset7(sender);

		rst4 = false;
	}

	/// <summary>
	/// Decorator node over id 58 wrapping nested tree node 6; it works like Tick1.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;

		SetActiveComponent(5);

		// 8f reaches the handler as ActiveFloatParameter; the same value is passed to the reset
		// call in Reset5 and also to decorator 54 in Tick7.
		BehaveResult result = sender.TickAgent(58, init5, sender, string.Empty, 8f);
		sender.LastTickedDecorator = 58;

		switch (result) {
			case BehaveResult.Running:
				switch (Tick6(sender)) {
					case BehaveResult.Success:
					Reset5(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset5(sender);
					return BehaveResult.Failure;
					default: init5 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
			default:
				switch (Tick6(sender)) {
					case BehaveResult.Success:
					Reset6(sender);
					break;
					case BehaveResult.Failure:
					Reset6(sender);
					break;
				}

				init5 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset5(Tree sender) {
		if (!rst5) return;
		init5 = true;

		sender.ResetAgent(58, sender, string.Empty, 8f);
		Reset6(sender);

		rst5 = false;
	}

	/// <summary>
	/// Leaf node that runs nested tree ref6 with the sender's current agent and data, resetting it
	/// as soon as it finishes so a later activation starts from its beginning.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;

		SetActiveComponent(6);

		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result) {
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
	/// Passes the reset to the nested tree only if node 6 has run since its last reset.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6) return;

		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst6 = false;
	}

	/// <summary>
	/// Decorator node over id 54 wrapping sequence node 8; it works like Tick1, with 8f as float
	/// parameter.
	/// </summary>
	private BehaveResult Tick7(Tree sender) {
		rst7 = true;

		SetActiveComponent(7);

		BehaveResult result = sender.TickAgent(54, init7, sender, string.Empty, 8f);
		sender.LastTickedDecorator = 54;

		switch (result) {
			case BehaveResult.Running:
				switch (Tick8(sender)) {
					case BehaveResult.Success:
					Reset7(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset7(sender);
					return BehaveResult.Failure;
					default: init7 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			default:
				switch (Tick8(sender)) {
					case BehaveResult.Success:
					Reset8(sender);
					break;
					case BehaveResult.Failure:
					Reset8(sender);
					break;
				}

				init7 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset7(Tree sender) {
		if (!rst7) return;
		init7 = true;

		sender.ResetAgent(54, sender, string.Empty, 8f);
		Reset8(sender);

		rst7 = false;
	}

	/// <summary>
	/// Sequence under decorator 54: decorator node 9 (id 45), then decorator node 11 (id 48), with
	/// the same stepping rules as Tick0.
	/// </summary>
	private BehaveResult Tick8(Tree sender) {
		rst8 = true;

		SetActiveComponent(8);

		switch (idx8) {
			case 0:
				switch (Tick9(sender)) {
					case BehaveResult.Success:
					Reset9(sender);
					idx8++;
					if (idx8 < 2) {
						return BehaveResult.Running;
					}
					Reset8(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset8(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			case 1:
				switch (Tick11(sender)) {
					case BehaveResult.Success:
					Reset11(sender);
					idx8++;
					if (idx8 < 2) {
						return BehaveResult.Running;
					}
					Reset8(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset8(sender);
					return BehaveResult.Failure;
					default: return BehaveResult.Running;
				}
			default:
				Reset8(sender);
				return BehaveResult.Success;
		}
	}

	private void Reset8(Tree sender) {
		if (!rst8) return;

		idx8 = 0;

		Reset9(sender);
		Reset11(sender);

		rst8 = false;
	}

	/// <summary>
	/// Decorator node over id 45 with 0.1f as float parameter, wrapping nested tree node 10; it
	/// works like Tick1.
	/// </summary>
	private BehaveResult Tick9(Tree sender) {
		rst9 = true;

		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent(45, init9, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 45;

		switch (result) {
			case BehaveResult.Running:
				switch (Tick10(sender)) {
					case BehaveResult.Success:
					Reset9(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset9(sender);
					return BehaveResult.Failure;
					default: init9 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
			default:
				switch (Tick10(sender)) {
					case BehaveResult.Success:
					Reset10(sender);
					break;
					case BehaveResult.Failure:
					Reset10(sender);
					break;
				}

				init9 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset9(Tree sender) {
		if (!rst9) return;
		init9 = true;

		sender.ResetAgent(45, sender, string.Empty, 0.1f);
		Reset10(sender);

		rst9 = false;
	}

	/// <summary>
	/// Leaf node for nested tree ref10, handled like Tick6.
	/// </summary>
	private BehaveResult Tick10(Tree sender) {
		rst10 = true;

		SetActiveComponent(10);

		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result) {
			case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
			case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}

	private void Reset10(Tree sender) {
		if (!rst10) return;

		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst10 = false;
	}

	/// <summary>
	/// Decorator node over id 48 with 0.1f as float parameter, wrapping nested tree node 12; it
	/// works like Tick1.
	/// </summary>
	private BehaveResult Tick11(Tree sender) {
		rst11 = true;

		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent(48, init11, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 48;

		switch (result) {
			case BehaveResult.Running:
				switch (Tick12(sender)) {
					case BehaveResult.Success:
					Reset11(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure:
					Reset11(sender);
					return BehaveResult.Failure;
					default: init11 = false; return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
			default:
				switch (Tick12(sender)) {
					case BehaveResult.Success:
					Reset12(sender);
					break;
					case BehaveResult.Failure:
					Reset12(sender);
					break;
				}

				init11 = false;
				return BehaveResult.Running;
		}
	}

	private void Reset11(Tree sender) {
		if (!rst11) return;
		init11 = true;

		sender.ResetAgent(48, sender, string.Empty, 0.1f);
		Reset12(sender);

		rst11 = false;
	}

	/// <summary>
	/// Leaf node for nested tree ref12, handled like Tick6.
	/// </summary>
	private BehaveResult Tick12(Tree sender) {
		rst12 = true;

		SetActiveComponent(12);

		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result) {
			case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
			case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}

	private void Reset12(Tree sender) {
		if (!rst12) return;

		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst12 = false;
	}

	/// <summary>
	/// Leaf node for nested tree ref13, the second child of sequence node 2; a separate instance
	/// from ref6, so its progress is kept apart.
	/// </summary>
	private BehaveResult Tick13(Tree sender) {
		rst13 = true;

		SetActiveComponent(13);

		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result) {
			case BehaveResult.Success:
			Reset13(sender);
			return BehaveResult.Success;
			case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}

	private void Reset13(Tree sender) {
		if (!rst13) return;

		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst13 = false;
	}

	/// <summary>
	/// Leaf node for nested tree ref14, the second child of the root sequence; its Success
	/// completes the whole tree.
	/// </summary>
	private BehaveResult Tick14(Tree sender) {
		rst14 = true;

		SetActiveComponent(14);

		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result) {
			case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
			case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
			default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Last link of the reset chain from Reset0; passes the reset to ref14 only if node 14 ran
	/// since its last reset.
	/// </summary>
	private void Reset14(Tree sender) {
		if (!rst14) return;

		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);

		rst14 = false;
	}

#endregion
}
