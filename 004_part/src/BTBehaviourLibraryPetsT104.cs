/*
 * Runs one fixed behaviour tree as a hand-unrolled state machine: every node is a private
 * TickN/ResetN pair, and the public Tick enters at Tick0 and walks down through sequences,
 * decorators, leaf actions and nested subtree instances. Leaf actions and decorator conditions are
 * not evaluated here; a node calls sender.TickAgent or sender.ResetAgent with a numeric id, and
 * TickAgent routes that id to a delegate installed through SetInitForward, SetTickForward,
 * SetResetForward or ReflectForwards, falling back to the agent's own Tick or Reset. Progress
 * between calls lives in the idxN child cursors, the initN first-tick flags and the rstN dirty
 * flags, so a node that returned Running resumes where it stopped on the next Tick. The Active…
 * and LastTicked… properties expose the node and parameters currently being evaluated to those
 * delegates while they run, and a public Reset requested in the middle of a tick is deferred until
 * Tick unwinds.
 */
using System;
using Behave.Runtime;


public class BTBehaviourLibraryPetsT104 : Tree
{
	/// <summary>
	/// Float argument of the id currently inside TickAgent or ResetAgent; TickAgent sets it back to
	/// 0 before returning, so a forward delegate has to read ActiveFloatParameter during its own
	/// call.
	/// </summary>
	private float			activeFloatParameter;
	/// <summary>
	/// Agent and data handed to the public Tick or Reset; both are set on entry and set back to
	/// null on exit, so outside a call ActiveAgent and ActiveData read as null.
	/// </summary>
	private IAgent			activeAgent;
	private object			activeData;
	/// <summary>
	/// Subtree instance belonging to the node last passed to SetActiveComponent, or null when that
	/// node is not a subtree node.
	/// </summary>
	private Tree			activeReferenceTree;
	/// <summary>
	/// Resources.Time captured at the start of the most recent Tick; Reset does not touch it.
	/// </summary>
	private float			lastTickTime;
	private int				lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to decide whether to run at once or to
	/// defer through resetRequest.
	/// </summary>
	private bool			tickActive;
	/// <summary>
	/// Set by a Reset that arrives while tickActive is true; Tick checks it after Tick0 returns and
	/// performs the deferred reset then.
	/// </summary>
	private bool			resetRequest;
	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed through TickInit; TickAgent
	/// does not clear it when it returns, so it keeps the last value between calls.
	/// </summary>
	private bool			init;

	/// <summary>
	/// Starts at -1; each TickN writes N here on entry and nothing restores it when a child
	/// returns, so after a pass it holds the last node entered, not the root.
	/// </summary>
	private int				activeComponent					= -1;
	/// <summary>
	/// -1 whenever no TickAgent or ResetAgent call is in progress; inside one it holds the id being
	/// dispatched.
	/// </summary>
	private int				activeID						= -1;
	private string			activeStringParameter			= string.Empty;
	/// <summary>
	/// Reset puts activeContext, lastTickedAction and lastTickedDecorator back to these Unknown
	/// values.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType	activeContext					= BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType	lastTickedAction				= BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType	lastTickedDecorator				= BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Three delegate slots for each of the 27 ids that TickAgent knows: the AIF/DIF fields are
	/// filled by SetInitForward, the ATF/DTF fields by SetTickForward and the ARF/DRF fields by
	/// SetResetForward; a null slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFstop = null;
	private TickForward ATFstop = null;
	private ResetForward ARFstop = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	private TickForward AIFSeekTarget = null;
	private TickForward ATFSeekTarget = null;
	private ResetForward ARFSeekTarget = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFSeekPlayer = null;
	private TickForward ATFSeekPlayer = null;
	private ResetForward ARFSeekPlayer = null;
	private TickForward AIFDieEffect = null;
	private TickForward ATFDieEffect = null;
	private ResetForward ARFDieEffect = null;
	private TickForward AIFTeleportToPlayer = null;
	private TickForward ATFTeleportToPlayer = null;
	private ResetForward ARFTeleportToPlayer = null;
	private TickForward AIFNotifyDeath = null;
	private TickForward ATFNotifyDeath = null;
	private ResetForward ARFNotifyDeath = null;
	private TickForward AIFPetLoseExperience = null;
	private TickForward ATFPetLoseExperience = null;
	private ResetForward ARFPetLoseExperience = null;
	private TickForward AIFDestroy = null;
	private TickForward ATFDestroy = null;
	private ResetForward ARFDestroy = null;
	private TickForward AIFAttack = null;
	private TickForward ATFAttack = null;
	private ResetForward ARFAttack = null;
	private TickForward AIFFacePlayer = null;
	private TickForward ATFFacePlayer = null;
	private ResetForward ARFFacePlayer = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;
	private TickForward DIFWhilePlayerInRange = null;
	private TickForward DTFWhilePlayerInRange = null;
	private ResetForward DRFWhilePlayerInRange = null;
	private TickForward DIFWhileTargetNotInRange = null;
	private TickForward DTFWhileTargetNotInRange = null;
	private ResetForward DRFWhileTargetNotInRange = null;
	private TickForward DIFWhilePlayerNotInRange = null;
	private TickForward DTFWhilePlayerNotInRange = null;
	private ResetForward DRFWhilePlayerNotInRange = null;
	private TickForward DIFWhileTargetInRange = null;
	private TickForward DTFWhileTargetInRange = null;
	private ResetForward DRFWhileTargetInRange = null;
	private TickForward DIFWhileNotCreative = null;
	private TickForward DTFWhileNotCreative = null;
	private ResetForward DRFWhileNotCreative = null;
	private TickForward DIFWhileTargetIsLoot = null;
	private TickForward DTFWhileTargetIsLoot = null;
	private ResetForward DRFWhileTargetIsLoot = null;
	private TickForward DIFWhileTargetIsMob = null;
	private TickForward DTFWhileTargetIsMob = null;
	private ResetForward DRFWhileTargetIsMob = null;
	private TickForward DIFWhileHealth = null;
	private TickForward DTFWhileHealth = null;
	private ResetForward DRFWhileHealth = null;
	private TickForward DIFWhileNotHealth = null;
	private TickForward DTFWhileNotHealth = null;
	private ResetForward DRFWhileNotHealth = null;
	private TickForward DIFWhileAlive = null;
	private TickForward DTFWhileAlive = null;
	private ResetForward DRFWhileAlive = null;
	/// <summary>
	/// initN belongs to the decorator or action node N and is passed as the init argument of
	/// TickAgent; it is true until that node first returns Running and the node's ResetN sets it
	/// back to true, so the init forward runs once per activation.
	/// </summary>
	private bool			init2							= true;
	private bool			init4							= true;
	private bool			init6							= true;
	private bool			init8							= true;
	private bool			init9							= true;
	private bool			init10							= true;
	private bool			init11							= true;
	/// <summary>
	/// Each sequence node N keeps idxN, the index of the child to tick next, and every node keeps
	/// rstN, set on entry to TickN and cleared by ResetN, so a reset cascade skips nodes that were
	/// not entered since their last reset.
	/// </summary>
	private int				idx0							= 0;
	private bool			rst0							= false;
	private int				idx1							= 0;
	private bool			rst1							= false;
	/// <summary>
	/// Each subtree node owns its own instance, created with the parameterless constructor; ref12
	/// and ref28 share a type but not state, and the same holds for ref18 and ref27.
	/// </summary>
	private BTBehaviourLibraryPetsT112	ref12						= new BTBehaviourLibraryPetsT112();
	private bool			rst2							= false;
	private bool			init13							= true;
	private bool			init15							= true;
	private bool			init17							= true;
	private BTBehaviourLibraryPetsT107	ref18						= new BTBehaviourLibraryPetsT107();
	private int				idx3							= 0;
	private bool			rst3							= false;
	private bool			rst4							= false;
	private bool			init19							= true;
	private bool			init21							= true;
	private BTBehaviourLibraryPetsT105	ref22						= new BTBehaviourLibraryPetsT105();
	private int				idx5							= 0;
	private bool			rst5							= false;
	private bool			rst6							= false;
	private bool			init23							= true;
	private BTBehaviourLibraryPetsT109	ref24						= new BTBehaviourLibraryPetsT109();
	private int				idx7							= 0;
	private bool			rst7							= false;
	private bool			rst8							= false;
	private bool			rst9							= false;
	private bool			rst10							= false;
	private bool			rst11							= false;
	private bool			rst12							= false;
	private bool			rst13							= false;
	private int				idx14							= 0;
	private bool			rst14							= false;
	private bool			init26							= true;
	private BTBehaviourLibraryPetsT107	ref27						= new BTBehaviourLibraryPetsT107();
	private bool			rst15							= false;
	private int				idx16							= 0;
	private bool			rst16							= false;
	private bool			rst17							= false;
	private bool			rst18							= false;
	private BTBehaviourLibraryPetsT112	ref28						= new BTBehaviourLibraryPetsT112();
	private bool			rst19							= false;
	private int				idx20							= 0;
	private bool			rst20							= false;
	private bool			init29							= true;
	private bool			init31							= true;
	private BTBehaviourLibraryPetsT110	ref32						= new BTBehaviourLibraryPetsT110();
	private BTBehaviourLibraryPetsT113	ref33						= new BTBehaviourLibraryPetsT113();
	private bool			rst21							= false;
	private bool			rst22							= false;
	private int				idx25							= 0;
	private bool			rst25							= false;
	private bool			rst26							= false;
	private bool			rst27							= false;
	private bool			rst28							= false;
	private bool			rst29							= false;
	private int				idx30							= 0;
	private bool			rst30							= false;
	private bool			rst31							= false;
	private bool			rst32							= false;
	private bool			rst33							= false;
	private BTBehaviourLibraryPetsT108	ref34						= new BTBehaviourLibraryPetsT108();
	private bool			rst34							= false;
	private bool			init35							= true;
	private bool			rst23							= false;
	private bool			rst24							= false;
	private bool			rst35							= false;
	/// <summary>
	/// Core.Init runs before base.Init binds the agent; with reflectAgent true the one-argument
	/// ReflectForwards is called on the agent, which does nothing when agent is null.
	/// </summary>
	internal BTBehaviourLibraryPetsT104(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent == true) {
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT104(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only Core.Init runs here; base.Init is not called and no forwards are reflected, so any
	/// delegates have to be installed later through the Set…Forward or ReflectForwards methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT104()
	{
		Core.Init();
	}

	/*----------
	 * Tree Properties
	 */

	public override Type LibraryActions
	{
		// Gives callers the enum type whose values label the action ids of this library.
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override bool TickActive
	{
		get {
			return this.tickActive;
		}
	}

	/// <summary>
	/// The setter casts the int without range checking, since a C# enum cast accepts any int; Reset
	/// puts the value back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get {
			return (int)this.activeContext;
		}
		set {
			this.activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		// Returns the fixed value 3 for every instance; nothing in this class reads it.
		get {
			return 3f;
		}
	}

	public override int ActiveComponent
	{
		get {
			return this.activeComponent;
		}
	}

	public override int ActiveID
	{
		get {
			return this.activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get {
			return this.activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get {
			return this.activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get {
			return this.activeAgent;
		}
	}

	public override object ActiveData
	{
		get {
			return this.activeData;
		}
	}

	public override int LastTicked
	{
		get {
			return this.lastTicked;
		}
	}

	/// <summary>
	/// The setter also writes lastTicked, and so does the LastTickedDecorator setter, so LastTicked
	/// reports whichever of the two was assigned most recently; for example, after Tick8 sets
	/// action 23 and Tick9 then sets action 21, LastTicked reads 21.
	/// </summary>
	public override int LastTickedAction
	{
		get {
			return (int)this.lastTickedAction;
		}
		set {
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get {
			return (int)this.lastTickedDecorator;
		}
		set {
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get {
			return this.lastTickTime;
		}
	}

	public override string Name
	{
		get {
			return "SPIDER/SpiderBehaviour";
		}
	}

	/// <summary>
	/// Reports the init flag of the latest TickAgent call, letting a forward delegate tell the
	/// first tick of a node apart from a continued one.
	/// </summary>
	public override bool TickInit
	{
		get {
			return this.init;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get {
			return this.activeReferenceTree;
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int DataSize
	{
		// A fixed size figure reported to the base class; it is the same for every instance.
		get {
			return 938;
		}
	}

	/// <summary>
	/// Records the node number and, for the nine node numbers that tick a nested tree, points
	/// ActiveReferenceTree at that node's instance; for example id 12 selects ref12, while id 13, a
	/// decorator node, sets it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch (id) {
		case 12:
			this.activeReferenceTree = this.ref12;
			break;
		case 18:
			this.activeReferenceTree = this.ref18;
			break;
		case 22:
			this.activeReferenceTree = this.ref22;
			break;
		case 24:
			this.activeReferenceTree = this.ref24;
			break;
		case 27:
			this.activeReferenceTree = this.ref27;
			break;
		case 28:
			this.activeReferenceTree = this.ref28;
			break;
		case 32:
			this.activeReferenceTree = this.ref32;
			break;
		case 33:
			this.activeReferenceTree = this.ref33;
			break;
		case 34:
			this.activeReferenceTree = this.ref34;
			break;
		default:
			this.activeReferenceTree = null;
			break;
		}
	}

	public override bool DebugAvailable
	{
		get {
			return false;
		}
	}

	public override byte[] AssetData
	{
		get {
			return null;
		}
	}

	/// <summary>
	/// Always reports true; assignments to the setter have no effect.
	/// </summary>
	public override bool Plugged
	{
		get {
			return true;
		}
		set {}
	}

	/*----------
	 * Tree evaluation
	 */

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Publishes the agent, data and time before evaluation so delegates reached through
		// TickAgent can read them via ActiveAgent, ActiveData and LastTickTime.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		// Every tick starts at the root node; the saved idxN, initN and rstN fields make the walk
		// resume inside whichever nodes returned Running last time.
		var result = Tick0(sender);
		// Context is cleared and tickActive dropped before any deferred reset, so the Reset call
		// below runs in full rather than deferring itself again.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A Reset that arrived during Tick0, for example from a forward delegate, is carried out
		// here with the same agent and data that were passed to this Tick.
		if (this.resetRequest) {
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// When called during a tick it only records the request and returns; otherwise it clears the
	/// request, unwinds every entered node through Reset0 and restores the Unknown defaults.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (this.tickActive == true) {
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset0 cascades down through the whole tree, but each ResetN returns at once when its
		// rstN flag is false, so only nodes entered since their last reset call ResetAgent or
		// reset a subtree.
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// These are direct field writes, not the property setters, so lastTicked keeps its
		// previous value.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator id: it publishes id, init and the two parameters, runs
	/// the init forward if init is true, then the tick forward, or falls back to the agent's own
	/// Tick, and finally clears the published values.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Every known id overwrites this default, and the default branch sets Failure, so Success
		// is never returned without a delegate or the agent producing it.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 23:
			// Example for id 23: with init true and an init forward that returns Failure, the
			// result is Failure and the tick forward is not called; if the init forward returns
			// Success or Running, evaluation goes on to the tick forward.
			if (init == true && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFStop != null) {
				result = this.ATFStop(sender);
				break;
			}
			// With no tick forward installed the sender's ActiveAgent ticks the node itself;
			// sender must not be null here, since the cast leaves a null sender as null.
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 21:
			if (init == true && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFStartAnimation != null) {
				result = this.ATFStartAnimation(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 26:
			if (init == true && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFWait != null) {
				result = this.ATFWait(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 22:
			if (init == true && this.AIFstop != null && this.AIFstop(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFstop != null) {
				result = this.ATFstop(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 27:
			if (init == true && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFWalkRandomDir != null) {
				result = this.ATFWalkRandomDir(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 20:
			if (init == true && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFSeekTarget != null) {
				result = this.ATFSeekTarget(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		// Ids 9, 19 and 20 follow the same pattern as the others; the ids this class's own nodes
		// pass are 10, 21 and 23 for actions and 36, 38 to 42 and 44 to 47 for decorators, while
		// the other ids are reached when another caller passes them.
		case 9:
			if (init == true && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFEvadeTarget != null) {
				result = this.ATFEvadeTarget(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 19:
			if (init == true && this.AIFSeekPlayer != null && this.AIFSeekPlayer(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFSeekPlayer != null) {
				result = this.ATFSeekPlayer(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 5:
			if (init == true && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFDieEffect != null) {
				result = this.ATFDieEffect(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 25:
			if (init == true && this.AIFTeleportToPlayer != null && this.AIFTeleportToPlayer(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFTeleportToPlayer != null) {
				result = this.ATFTeleportToPlayer(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 17:
			if (init == true && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFNotifyDeath != null) {
				result = this.ATFNotifyDeath(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 18:
			if (init == true && this.AIFPetLoseExperience != null && this.AIFPetLoseExperience(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFPetLoseExperience != null) {
				result = this.ATFPetLoseExperience(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 4:
			if (init == true && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFDestroy != null) {
				result = this.ATFDestroy(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 1:
			if (init == true && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFAttack != null) {
				result = this.ATFAttack(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 10:
			if (init == true && this.AIFFacePlayer != null && this.AIFFacePlayer(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.ATFFacePlayer != null) {
				result = this.ATFFacePlayer(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 29:
			if (init == true && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFDuration != null) {
				result = this.DTFDuration(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 34:
			if (init == true && this.DIFIfRandom != null && this.DIFIfRandom(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFIfRandom != null) {
				result = this.DTFIfRandom(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 41:
			if (init == true && this.DIFWhilePlayerInRange != null && this.DIFWhilePlayerInRange(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhilePlayerInRange != null) {
				result = this.DTFWhilePlayerInRange(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 47:
			if (init == true && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileTargetNotInRange != null) {
				result = this.DTFWhileTargetNotInRange(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 42:
			if (init == true && this.DIFWhilePlayerNotInRange != null && this.DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhilePlayerNotInRange != null) {
				result = this.DTFWhilePlayerNotInRange(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 44:
			if (init == true && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileTargetInRange != null) {
				result = this.DTFWhileTargetInRange(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 39:
			if (init == true && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileNotCreative != null) {
				result = this.DTFWhileNotCreative(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 45:
			if (init == true && this.DIFWhileTargetIsLoot != null && this.DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileTargetIsLoot != null) {
				result = this.DTFWhileTargetIsLoot(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 46:
			if (init == true && this.DIFWhileTargetIsMob != null && this.DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileTargetIsMob != null) {
				result = this.DTFWhileTargetIsMob(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 38:
			if (init == true && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileHealth != null) {
				result = this.DTFWhileHealth(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 40:
			if (init == true && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileNotHealth != null) {
				result = this.DTFWhileNotHealth(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		case 36:
			if (init == true && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
			if (this.DTFWhileAlive != null) {
				result = this.DTFWhileAlive(sender);
				break;
			}
			result = (sender as Tree).ActiveAgent.Tick(sender);
			break;
		// An id outside the 27 handled above is logged through Resources.LogError and reported as
		// Failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Runs on every path through the switch because each case ends in break; the init field
		// set earlier is left as it is.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Routes a reset by id: when a reset forward is installed for a known id it runs and the
	/// method returns early; otherwise, including any unknown id, control falls through to the
	/// sender's ActiveAgent.Reset without logging anything, unlike TickAgent's default branch.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 23:
			if (this.ARFStop != null) {
				this.ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 21:
			if (this.ARFStartAnimation != null) {
				this.ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if (this.ARFWait != null) {
				this.ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 22:
			if (this.ARFstop != null) {
				this.ARFstop(sender);
				activeID = -1;
				return;
			}
			break;
		case 27:
			if (this.ARFWalkRandomDir != null) {
				this.ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (this.ARFSeekTarget != null) {
				this.ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if (this.ARFEvadeTarget != null) {
				this.ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if (this.ARFSeekPlayer != null) {
				this.ARFSeekPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 5:
			if (this.ARFDieEffect != null) {
				this.ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if (this.ARFTeleportToPlayer != null) {
				this.ARFTeleportToPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if (this.ARFNotifyDeath != null) {
				this.ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if (this.ARFPetLoseExperience != null) {
				this.ARFPetLoseExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case 4:
			if (this.ARFDestroy != null) {
				this.ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 1:
			if (this.ARFAttack != null) {
				this.ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 10:
			if (this.ARFFacePlayer != null) {
				this.ARFFacePlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if (this.DRFDuration != null) {
				this.DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if (this.DRFIfRandom != null) {
				this.DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		case 41:
			if (this.DRFWhilePlayerInRange != null) {
				this.DRFWhilePlayerInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 47:
			if (this.DRFWhileTargetNotInRange != null) {
				this.DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 42:
			if (this.DRFWhilePlayerNotInRange != null) {
				this.DRFWhilePlayerNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 44:
			if (this.DRFWhileTargetInRange != null) {
				this.DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 39:
			if (this.DRFWhileNotCreative != null) {
				this.DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			break;
		case 45:
			if (this.DRFWhileTargetIsLoot != null) {
				this.DRFWhileTargetIsLoot(sender);
				activeID = -1;
				return;
			}
			break;
		case 46:
			if (this.DRFWhileTargetIsMob != null) {
				this.DRFWhileTargetIsMob(sender);
				activeID = -1;
				return;
			}
			break;
		case 38:
			if (this.DRFWhileHealth != null) {
				this.DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 40:
			if (this.DRFWhileNotHealth != null) {
				this.DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 36:
			if (this.DRFWhileAlive != null) {
				this.DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		}
		(sender as Tree).ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate in the init slot for the id and returns true, or returns false for an id
	/// with no slot; passing null empties the slot, after which TickAgent skips the init step for
	/// that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id) {
		case 23:
			this.AIFStop = init;
			break;
		case 21:
			this.AIFStartAnimation = init;
			break;
		case 26:
			this.AIFWait = init;
			break;
		case 22:
			this.AIFstop = init;
			break;
		case 27:
			this.AIFWalkRandomDir = init;
			break;
		case 20:
			this.AIFSeekTarget = init;
			break;
		case 9:
			this.AIFEvadeTarget = init;
			break;
		case 19:
			this.AIFSeekPlayer = init;
			break;
		case 5:
			this.AIFDieEffect = init;
			break;
		case 25:
			this.AIFTeleportToPlayer = init;
			break;
		case 17:
			this.AIFNotifyDeath = init;
			break;
		case 18:
			this.AIFPetLoseExperience = init;
			break;
		case 4:
			this.AIFDestroy = init;
			break;
		case 1:
			this.AIFAttack = init;
			break;
		case 10:
			this.AIFFacePlayer = init;
			break;
		case 29:
			this.DIFDuration = init;
			break;
		case 34:
			this.DIFIfRandom = init;
			break;
		case 41:
			this.DIFWhilePlayerInRange = init;
			break;
		case 47:
			this.DIFWhileTargetNotInRange = init;
			break;
		case 42:
			this.DIFWhilePlayerNotInRange = init;
			break;
		case 44:
			this.DIFWhileTargetInRange = init;
			break;
		case 39:
			this.DIFWhileNotCreative = init;
			break;
		case 45:
			this.DIFWhileTargetIsLoot = init;
			break;
		case 46:
			this.DIFWhileTargetIsMob = init;
			break;
		case 38:
			this.DIFWhileHealth = init;
			break;
		case 40:
			this.DIFWhileNotHealth = init;
			break;
		case 36:
			this.DIFWhileAlive = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id-to-slot mapping as SetInitForward, but for the tick slot; an empty tick slot makes
	/// TickAgent fall back to ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id) {
		case 23:
			this.ATFStop = tick;
			break;
		case 21:
			this.ATFStartAnimation = tick;
			break;
		case 26:
			this.ATFWait = tick;
			break;
		case 22:
			this.ATFstop = tick;
			break;
		case 27:
			this.ATFWalkRandomDir = tick;
			break;
		case 20:
			this.ATFSeekTarget = tick;
			break;
		case 9:
			this.ATFEvadeTarget = tick;
			break;
		case 19:
			this.ATFSeekPlayer = tick;
			break;
		case 5:
			this.ATFDieEffect = tick;
			break;
		case 25:
			this.ATFTeleportToPlayer = tick;
			break;
		case 17:
			this.ATFNotifyDeath = tick;
			break;
		case 18:
			this.ATFPetLoseExperience = tick;
			break;
		case 4:
			this.ATFDestroy = tick;
			break;
		case 1:
			this.ATFAttack = tick;
			break;
		case 10:
			this.ATFFacePlayer = tick;
			break;
		case 29:
			this.DTFDuration = tick;
			break;
		case 34:
			this.DTFIfRandom = tick;
			break;
		case 41:
			this.DTFWhilePlayerInRange = tick;
			break;
		case 47:
			this.DTFWhileTargetNotInRange = tick;
			break;
		case 42:
			this.DTFWhilePlayerNotInRange = tick;
			break;
		case 44:
			this.DTFWhileTargetInRange = tick;
			break;
		case 39:
			this.DTFWhileNotCreative = tick;
			break;
		case 45:
			this.DTFWhileTargetIsLoot = tick;
			break;
		case 46:
			this.DTFWhileTargetIsMob = tick;
			break;
		case 38:
			this.DTFWhileHealth = tick;
			break;
		case 40:
			this.DTFWhileNotHealth = tick;
			break;
		case 36:
			this.DTFWhileAlive = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id-to-slot mapping for the reset slot; an empty reset slot makes ResetAgent fall back
	/// to ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
		case 23:
			this.ARFStop = reset;
			break;
		case 21:
			this.ARFStartAnimation = reset;
			break;
		case 26:
			this.ARFWait = reset;
			break;
		case 22:
			this.ARFstop = reset;
			break;
		case 27:
			this.ARFWalkRandomDir = reset;
			break;
		case 20:
			this.ARFSeekTarget = reset;
			break;
		case 9:
			this.ARFEvadeTarget = reset;
			break;
		case 19:
			this.ARFSeekPlayer = reset;
			break;
		case 5:
			this.ARFDieEffect = reset;
			break;
		case 25:
			this.ARFTeleportToPlayer = reset;
			break;
		case 17:
			this.ARFNotifyDeath = reset;
			break;
		case 18:
			this.ARFPetLoseExperience = reset;
			break;
		case 4:
			this.ARFDestroy = reset;
			break;
		case 1:
			this.ARFAttack = reset;
			break;
		case 10:
			this.ARFFacePlayer = reset;
			break;
		case 29:
			this.DRFDuration = reset;
			break;
		case 34:
			this.DRFIfRandom = reset;
			break;
		case 41:
			this.DRFWhilePlayerInRange = reset;
			break;
		case 47:
			this.DRFWhileTargetNotInRange = reset;
			break;
		case 42:
			this.DRFWhilePlayerNotInRange = reset;
			break;
		case 44:
			this.DRFWhileTargetInRange = reset;
			break;
		case 39:
			this.DRFWhileNotCreative = reset;
			break;
		case 45:
			this.DRFWhileTargetIsLoot = reset;
			break;
		case 46:
			this.DRFWhileTargetIsMob = reset;
			break;
		case 38:
			this.DRFWhileHealth = reset;
			break;
		case 40:
			this.DRFWhileNotHealth = reset;
			break;
		case 36:
			this.DRFWhileAlive = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// A null target does nothing; otherwise each of the 27 ids is passed, paired with a name, to
	/// the three-argument ReflectForwards of the base class, one call per id.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null) {
			this.ReflectForwards(target, 23, "StopAction");
			this.ReflectForwards(target, 21, "StartAnimationAction");
			this.ReflectForwards(target, 26, "WaitAction");
			this.ReflectForwards(target, 22, "stopAction");
			this.ReflectForwards(target, 27, "WalkRandomDirAction");
			this.ReflectForwards(target, 20, "SeekTargetAction");
			this.ReflectForwards(target, 9, "EvadeTargetAction");
			this.ReflectForwards(target, 19, "SeekPlayerAction");
			this.ReflectForwards(target, 5, "DieEffectAction");
			this.ReflectForwards(target, 25, "TeleportToPlayerAction");
			this.ReflectForwards(target, 17, "NotifyDeathAction");
			this.ReflectForwards(target, 18, "PetLoseExperienceAction");
			this.ReflectForwards(target, 4, "DestroyAction");
			this.ReflectForwards(target, 1, "AttackAction");
			this.ReflectForwards(target, 10, "FacePlayerAction");
			this.ReflectForwards(target, 29, "DurationDecorator");
			this.ReflectForwards(target, 34, "IfRandomDecorator");
			this.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
			this.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
			this.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
			this.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
			this.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
			this.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
			this.ReflectForwards(target, 46, "WhileTargetIsMobDecorator");
			this.ReflectForwards(target, 38, "WhileHealthDecorator");
			this.ReflectForwards(target, 40, "WhileNotHealthDecorator");
			this.ReflectForwards(target, 36, "WhileAliveDecorator");
		}
	}

	/// <summary>
	/// Hands each of the 81 delegate slots, three per id, to Resources.ClearDelegate together with
	/// target, in the same id order as the field declarations.
	/// </summary>
	public override void ResetForwards(object target)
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

	/// <summary>
	/// Root sequence with two children: the decorator node 35, which wraps the main body, and the
	/// subtree node 34; it returns Running between children and Failure as soon as either child
	/// fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
		case 0:
			result = Tick35(sender);
			break;
		case 1:
			result = Tick34(sender);
			break;
		// idx0 only takes the values 0 and 1 here, because reaching 2 resets it to 0; any other
		// value is treated as a finished sequence.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			// Example: Tick35 returns Success, idx0 becomes 1, and the call returns Running, so
			// Tick34 runs on the next Tick; when Tick34 then succeeds, idx0 reaches 2 and the
			// sequence resets and reports Success.
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 - 1 == 1) { return Tick0(sender); }
			return BehaveResult.Running;
		// A failing child aborts the sequence: Reset0 rewinds idx0 to 0 and resets both children,
		// so the next Tick starts again from Tick35.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets children in declaration order, 35 then 34, and clears rst0 last, so a second call
	/// before the next Tick0 does nothing.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0 == false) { return; }
		idx0 = 0;
		Reset35(sender);
		Reset34(sender);
		rst0 = false;
	}

	/// <summary>
	/// Body under the root decorator: a two-child sequence of decorator node 2 and then decorator
	/// node 29, each child costing at least one Tick because a success returns Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
		case 0:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick29(sender);
			break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset1(Tree sender)
	{
		if (rst1 == false) { return; }
		idx1 = 0;
		Reset2(sender);
		Reset29(sender);
		rst1 = false;
	}

	/// <summary>
	/// Decorator node 2 asks id 41 (bound by ReflectForwards to WhilePlayerInRangeDecorator) with
	/// float parameter 20 and, depending on the answer, ticks the sequence node 3.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// The float argument 20 reaches the delegate through ActiveFloatParameter; the same id 41
		// is also used by nodes 6 and 31 with 6 and 30, and each node keeps its own init flag.
		var decoratorResult = sender.TickAgent(41, this.init2, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 41;
		switch (decoratorResult)
		{
		// On decorator Success the child's result is passed straight up; a child still Running
		// keeps init2 false so the decorator's init forward is not run again on the next Tick.
		case BehaveResult.Success:
			switch (Tick3(sender))
			{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				this.init2 = false;
				return BehaveResult.Running;
			}
		// A decorator Failure skips the child entirely and reports Success, so the enclosing
		// sequence moves on to its next child instead of aborting.
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Success;
		// Any other decorator result, such as Running, keeps the decorator active: the child is
		// ticked anyway and, if it finishes, only the child is reset so it starts over on the next
		// Tick while this node keeps returning Running.
		default:
			switch (Tick3(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset3(sender);
				break;
			}
			this.init2 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Calls ResetAgent with the same id and float parameter used for ticking, so the reset
	/// delegate sees matching ActiveID and ActiveFloatParameter, then resets the child.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (rst2 == false) { return; }
		this.init2 = true;
		sender.ResetAgent(41, sender, string.Empty, 20f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Sequence of decorator node 4 then decorator node 13; a failure of either rewinds idx3 to 0
	/// and fails the sequence.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result;
		switch (idx3)
		{
		case 0:
			result = Tick4(sender);
			break;
		case 1:
			result = Tick13(sender);
			break;
		default:
			Reset3(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx3++;
			if (idx3 >= 2)
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset3(Tree sender)
	{
		if (rst3 == false) { return; }
		idx3 = 0;
		Reset4(sender);
		Reset13(sender);
		rst3 = false;
	}

	/// <summary>
	/// Decorator node 4 uses id 47 (WhileTargetNotInRangeDecorator in ReflectForwards) with float
	/// 15 and wraps sequence node 5.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		var decoratorResult = sender.TickAgent(47, this.init4, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 47;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick5(sender))
			{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				this.init4 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Success;
		default:
			switch (Tick5(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset5(sender);
				break;
			}
			this.init4 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resetting node 4 also resets the whole subtree under sequence node 5 through Reset5, which
	/// in turn reaches nodes 6 to 12.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (rst4 == false) { return; }
		this.init4 = true;
		sender.ResetAgent(47, sender, string.Empty, 15f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Sequence of decorator node 6 then decorator node 11; both decorators read float parameter 6.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch (idx5)
		{
		case 0:
			result = Tick6(sender);
			break;
		case 1:
			result = Tick11(sender);
			break;
		default:
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx5++;
			if (idx5 >= 2)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset5(Tree sender)
	{
		if (rst5 == false) { return; }
		idx5 = 0;
		Reset6(sender);
		Reset11(sender);
		rst5 = false;
	}

	/// <summary>
	/// Decorator node 6 uses id 41 with float 6, a different parameter from node 2's 20, and wraps
	/// the three-step sequence node 7.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		var decoratorResult = sender.TickAgent(41, this.init6, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 41;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick7(sender))
			{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				this.init6 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Success;
		default:
			switch (Tick7(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset7(sender);
				break;
			}
			this.init6 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset6(Tree sender)
	{
		if (rst6 == false) { return; }
		this.init6 = true;
		sender.ResetAgent(41, sender, string.Empty, 6f);
		Reset7(sender);
		rst6 = false;
	}

	/// <summary>
	/// Unlike the other sequences, this one does not wait a Tick between children: a child's
	/// Success immediately re-enters Tick7, so the three actions can all finish in one Tick.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		switch (idx7)
		{
		case 0:
			result = Tick8(sender);
			break;
		case 1:
			result = Tick9(sender);
			break;
		case 2:
			result = Tick10(sender);
			break;
		default:
			Reset7(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx7++;
			if (idx7 >= 3)
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			// Worked trace: Tick8 succeeds, idx7 becomes 1 and the first check holds, so Tick7
			// recurses into Tick9; Tick9 succeeds, idx7 becomes 2 and the second check holds, so
			// Tick7 recurses into Tick10; Tick10 succeeds, idx7 becomes 3, and the sequence resets
			// and returns Success.
			if (idx7 - 1 == 0) { return Tick7(sender); }
			if (idx7 - 1 == 1) { return Tick7(sender); }
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset7(Tree sender)
	{
		if (rst7 == false) { return; }
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		rst7 = false;
	}

	/// <summary>
	/// Leaf node 8 ticks action id 23 (StopAction in ReflectForwards) with no string parameter and
	/// float 0, and records 23 as the sender's last ticked action.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		var result = sender.TickAgent(23, this.init8, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		// init8 stays false only while the action is Running, so the init forward runs again on
		// the first Tick after the action finishes or is reset.
		this.init8 = (result != BehaveResult.Running);
		switch (result) {
		case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (rst8 == false) { return; }
		this.init8 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		rst8 = false;
	}

	/// <summary>
	/// Leaf node 9 ticks action id 21 (StartAnimationAction in ReflectForwards) and passes the
	/// string "idle", which the delegate reads through ActiveStringParameter.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		var result = sender.TickAgent(21, this.init9, sender, "idle", 0f);
		sender.LastTickedAction = 21;
		this.init9 = (result != BehaveResult.Running);
		switch (result) {
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if (rst9 == false) { return; }
		this.init9 = true;
		// The reset uses the same "idle" parameter as the tick, so the reset delegate sees the
		// same ActiveStringParameter.
		sender.ResetAgent(21, sender, "idle", 0f);
		rst9 = false;
	}

	/// <summary>
	/// Leaf node 10 ticks action id 10 (FacePlayerAction in ReflectForwards), the last step of
	/// sequence node 7.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		var result = sender.TickAgent(10, this.init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 10;
		this.init10 = (result != BehaveResult.Running);
		switch (result) {
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset10(Tree sender)
	{
		if (rst10 == false) { return; }
		this.init10 = true;
		sender.ResetAgent(10, sender, string.Empty, 0f);
		rst10 = false;
	}

	/// <summary>
	/// Decorator node 11 uses id 42 (WhilePlayerNotInRangeDecorator in ReflectForwards) with float
	/// 6 and wraps the subtree node 12.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		var decoratorResult = sender.TickAgent(42, this.init11, sender, string.Empty, 6f);
		sender.LastTickedDecorator = 42;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick12(sender))
			{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			default:
				this.init11 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Success;
		default:
			switch (Tick12(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset12(sender);
				break;
			}
			this.init11 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset11(Tree sender)
	{
		if (rst11 == false) { return; }
		this.init11 = true;
		sender.ResetAgent(42, sender, string.Empty, 6f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Runs the nested tree ref12 with the sender's current agent and data; that tree keeps its own
	/// state between calls, and Success or Failure resets it so the next activation starts fresh.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		var result = this.ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst12 so the nested tree is reset only when node 12 has been entered since its
	/// last reset.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if (rst12 == false) { return; }
		this.ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Decorator node 13 uses id 44 (WhileTargetInRangeDecorator in ReflectForwards) with float 15
	/// and wraps sequence node 14.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		var decoratorResult = sender.TickAgent(44, this.init13, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 44;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			default:
				this.init13 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Success;
		default:
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset14(sender);
				break;
			}
			this.init13 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset13(Tree sender)
	{
		if (rst13 == false) { return; }
		this.init13 = true;
		sender.ResetAgent(44, sender, string.Empty, 15f);
		Reset14(sender);
		rst13 = false;
	}

	/// <summary>
	/// Sequence of decorator node 15 then sequence node 25; after node 15 succeeds, node 25 starts
	/// on the following Tick.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result;
		switch (idx14)
		{
		case 0:
			result = Tick15(sender);
			break;
		case 1:
			result = Tick25(sender);
			break;
		default:
			Reset14(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx14++;
			if (idx14 >= 2)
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

	private void Reset14(Tree sender)
	{
		if (rst14 == false) { return; }
		idx14 = 0;
		Reset15(sender);
		Reset25(sender);
		rst14 = false;
	}

	/// <summary>
	/// Decorator node 15 uses id 39 (WhileNotCreativeDecorator in ReflectForwards) with float 0;
	/// when it fails, the sequence node 14 still moves on to node 25, because a failed decorator
	/// reports Success.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		var decoratorResult = sender.TickAgent(39, this.init15, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 39;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick16(sender))
			{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			default:
				this.init15 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset15(sender);
			return BehaveResult.Success;
		default:
			switch (Tick16(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset16(sender);
				break;
			}
			this.init15 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset15(Tree sender)
	{
		if (rst15 == false) { return; }
		this.init15 = true;
		sender.ResetAgent(39, sender, string.Empty, 0f);
		Reset16(sender);
		rst15 = false;
	}

	/// <summary>
	/// Sequence of decorator node 17 then decorator node 19; a Failure from the decorator condition
	/// of either one does not stop it, since those decorators turn that into Success.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result;
		switch (idx16)
		{
		case 0:
			result = Tick17(sender);
			break;
		case 1:
			result = Tick19(sender);
			break;
		default:
			Reset16(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx16++;
			if (idx16 >= 2)
			{
				Reset16(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset16(Tree sender)
	{
		if (rst16 == false) { return; }
		idx16 = 0;
		Reset17(sender);
		Reset19(sender);
		rst16 = false;
	}

	/// <summary>
	/// Decorator node 17 uses id 45 (WhileTargetIsLootDecorator in ReflectForwards) and wraps the
	/// subtree ref18; id 45 is also used by node 26, which wraps ref27.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		var decoratorResult = sender.TickAgent(45, this.init17, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 45;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick18(sender))
			{
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			default:
				this.init17 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Success;
		default:
			switch (Tick18(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset18(sender);
				break;
			}
			this.init17 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset17(Tree sender)
	{
		if (rst17 == false) { return; }
		this.init17 = true;
		sender.ResetAgent(45, sender, string.Empty, 0f);
		Reset18(sender);
		rst17 = false;
	}

	/// <summary>
	/// Ticks the nested tree ref18 under decorator node 17; ref27 has the same type but is a
	/// separate instance, so the two never share progress.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		var result = this.ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset18(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset18(Tree sender)
	{
		if (rst18 == false) { return; }
		this.ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}

	/// <summary>
	/// Decorator node 19 uses id 46 (WhileTargetIsMobDecorator in ReflectForwards) and wraps
	/// sequence node 20.
	/// </summary>
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		var decoratorResult = sender.TickAgent(46, this.init19, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 46;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick20(sender))
			{
			case BehaveResult.Success:
				Reset19(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset19(sender);
				return BehaveResult.Failure;
			default:
				this.init19 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset19(sender);
			return BehaveResult.Success;
		default:
			switch (Tick20(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset20(sender);
				break;
			}
			this.init19 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset19(Tree sender)
	{
		if (rst19 == false) { return; }
		this.init19 = true;
		sender.ResetAgent(46, sender, string.Empty, 0f);
		Reset20(sender);
		rst19 = false;
	}

	/// <summary>
	/// Sequence of decorator nodes 21 and 23, which both pass float 0.2 to their decorators and
	/// each wrap a different nested tree.
	/// </summary>
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		BehaveResult result;
		switch (idx20)
		{
		case 0:
			result = Tick21(sender);
			break;
		case 1:
			result = Tick23(sender);
			break;
		default:
			Reset20(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx20++;
			if (idx20 >= 2)
			{
				Reset20(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset20(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset20(Tree sender)
	{
		if (rst20 == false) { return; }
		idx20 = 0;
		Reset21(sender);
		Reset23(sender);
		rst20 = false;
	}

	/// <summary>
	/// Decorator node 21 uses id 38 (WhileHealthDecorator in ReflectForwards) with float 0.2 and
	/// wraps the subtree ref22.
	/// </summary>
	private BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		var decoratorResult = sender.TickAgent(38, this.init21, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 38;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick22(sender))
			{
			case BehaveResult.Success:
				Reset21(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset21(sender);
				return BehaveResult.Failure;
			default:
				this.init21 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset21(sender);
			return BehaveResult.Success;
		default:
			switch (Tick22(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset22(sender);
				break;
			}
			this.init21 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset21(Tree sender)
	{
		if (rst21 == false) { return; }
		this.init21 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.2f);
		Reset22(sender);
		rst21 = false;
	}

	/// <summary>
	/// Ticks ref22 with the sender's agent and data; a Running result is passed up unchanged, so
	/// the enclosing decorator keeps this node active on the next Tick.
	/// </summary>
	private BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		var result = this.ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset22(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset22(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset22(Tree sender)
	{
		if (rst22 == false) { return; }
		this.ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst22 = false;
	}

	/// <summary>
	/// Decorator node 23 uses id 40 (WhileNotHealthDecorator in ReflectForwards) with the same
	/// float 0.2 as node 21 and wraps the subtree ref24.
	/// </summary>
	private BehaveResult Tick23(Tree sender)
	{
		rst23 = true;
		SetActiveComponent(23);
		var decoratorResult = sender.TickAgent(40, this.init23, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 40;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick24(sender))
			{
			case BehaveResult.Success:
				Reset23(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset23(sender);
				return BehaveResult.Failure;
			default:
				this.init23 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset23(sender);
			return BehaveResult.Success;
		default:
			switch (Tick24(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset24(sender);
				break;
			}
			this.init23 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset23(Tree sender)
	{
		if (rst23 == false) { return; }
		this.init23 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.2f);
		Reset24(sender);
		rst23 = false;
	}

	/// <summary>
	/// Ticks ref24; as with every subtree node, only Success or Failure triggers a reset of the
	/// nested tree.
	/// </summary>
	private BehaveResult Tick24(Tree sender)
	{
		rst24 = true;
		SetActiveComponent(24);
		var result = this.ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset24(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset24(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset24(Tree sender)
	{
		if (rst24 == false) { return; }
		this.ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst24 = false;
	}

	/// <summary>
	/// Sequence of decorator node 26, which wraps ref27, then the subtree node 28, which ref28 runs
	/// without a decorator.
	/// </summary>
	private BehaveResult Tick25(Tree sender)
	{
		rst25 = true;
		SetActiveComponent(25);
		BehaveResult result;
		switch (idx25)
		{
		case 0:
			result = Tick26(sender);
			break;
		case 1:
			result = Tick28(sender);
			break;
		default:
			Reset25(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx25++;
			if (idx25 >= 2)
			{
				Reset25(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset25(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset25(Tree sender)
	{
		if (rst25 == false) { return; }
		idx25 = 0;
		Reset26(sender);
		Reset28(sender);
		rst25 = false;
	}

	/// <summary>
	/// Decorator node 26 uses the same id 45 as node 17 but its own flags init26 and rst26, so the
	/// two uses of that decorator do not share first-tick state.
	/// </summary>
	private BehaveResult Tick26(Tree sender)
	{
		rst26 = true;
		SetActiveComponent(26);
		var decoratorResult = sender.TickAgent(45, this.init26, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 45;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick27(sender))
			{
			case BehaveResult.Success:
				Reset26(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset26(sender);
				return BehaveResult.Failure;
			default:
				this.init26 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset26(sender);
			return BehaveResult.Success;
		default:
			switch (Tick27(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset27(sender);
				break;
			}
			this.init26 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset26(Tree sender)
	{
		if (rst26 == false) { return; }
		this.init26 = true;
		sender.ResetAgent(45, sender, string.Empty, 0f);
		Reset27(sender);
		rst26 = false;
	}

	private BehaveResult Tick27(Tree sender)
	{
		rst27 = true;
		SetActiveComponent(27);
		var result = this.ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset27(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset27(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset27(Tree sender)
	{
		if (rst27 == false) { return; }
		this.ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst27 = false;
	}

	/// <summary>
	/// Ticks ref28, of the same type as ref12 but a separate instance; this is the second step of
	/// sequence node 25 and has no decorator in front of it.
	/// </summary>
	private BehaveResult Tick28(Tree sender)
	{
		rst28 = true;
		SetActiveComponent(28);
		var result = this.ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset28(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset28(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset28(Tree sender)
	{
		if (rst28 == false) { return; }
		this.ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst28 = false;
	}

	/// <summary>
	/// Decorator node 29, the second child of sequence node 1, uses id 42 with float 20 and wraps
	/// sequence node 30.
	/// </summary>
	private BehaveResult Tick29(Tree sender)
	{
		rst29 = true;
		SetActiveComponent(29);
		var decoratorResult = sender.TickAgent(42, this.init29, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 42;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick30(sender))
			{
			case BehaveResult.Success:
				Reset29(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset29(sender);
				return BehaveResult.Failure;
			default:
				this.init29 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset29(sender);
			return BehaveResult.Success;
		default:
			switch (Tick30(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset30(sender);
				break;
			}
			this.init29 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset29(Tree sender)
	{
		if (rst29 == false) { return; }
		this.init29 = true;
		sender.ResetAgent(42, sender, string.Empty, 20f);
		Reset30(sender);
		rst29 = false;
	}

	/// <summary>
	/// Sequence of decorator node 31 then the subtree node 33.
	/// </summary>
	private BehaveResult Tick30(Tree sender)
	{
		rst30 = true;
		SetActiveComponent(30);
		BehaveResult result;
		switch (idx30)
		{
		case 0:
			result = Tick31(sender);
			break;
		case 1:
			result = Tick33(sender);
			break;
		default:
			Reset30(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			idx30++;
			if (idx30 >= 2)
			{
				Reset30(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset30(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset30(Tree sender)
	{
		if (rst30 == false) { return; }
		idx30 = 0;
		Reset31(sender);
		Reset33(sender);
		rst30 = false;
	}

	/// <summary>
	/// Decorator node 31 uses id 41 with float 30, the largest of the three parameters this class
	/// passes to id 41, and wraps the subtree ref32.
	/// </summary>
	private BehaveResult Tick31(Tree sender)
	{
		rst31 = true;
		SetActiveComponent(31);
		var decoratorResult = sender.TickAgent(41, this.init31, sender, string.Empty, 30f);
		sender.LastTickedDecorator = 41;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick32(sender))
			{
			case BehaveResult.Success:
				Reset31(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset31(sender);
				return BehaveResult.Failure;
			default:
				this.init31 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset31(sender);
			return BehaveResult.Success;
		default:
			switch (Tick32(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset32(sender);
				break;
			}
			this.init31 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset31(Tree sender)
	{
		if (rst31 == false) { return; }
		this.init31 = true;
		sender.ResetAgent(41, sender, string.Empty, 30f);
		Reset32(sender);
		rst31 = false;
	}

	/// <summary>
	/// Ticks ref32 with the sender's agent and data.
	/// </summary>
	private BehaveResult Tick32(Tree sender)
	{
		rst32 = true;
		SetActiveComponent(32);
		var result = this.ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset32(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset32(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset32(Tree sender)
	{
		if (rst32 == false) { return; }
		this.ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst32 = false;
	}

	/// <summary>
	/// Ticks ref33, the last step of sequence node 30.
	/// </summary>
	private BehaveResult Tick33(Tree sender)
	{
		rst33 = true;
		SetActiveComponent(33);
		var result = this.ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset33(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset33(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset33(Tree sender)
	{
		if (rst33 == false) { return; }
		this.ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst33 = false;
	}

	/// <summary>
	/// Ticks ref34, the second child of the root sequence, reached only after decorator node 35 has
	/// reported Success.
	/// </summary>
	private BehaveResult Tick34(Tree sender)
	{
		rst34 = true;
		SetActiveComponent(34);
		var result = this.ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result) {
		case BehaveResult.Success:
			Reset34(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset34(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset34(Tree sender)
	{
		if (rst34 == false) { return; }
		this.ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst34 = false;
	}

	/// <summary>
	/// Decorator node 35 uses id 36 (WhileAliveDecorator in ReflectForwards) with float 0 and wraps
	/// the whole body in node 1; it is the first child of the root sequence.
	/// </summary>
	private BehaveResult Tick35(Tree sender)
	{
		rst35 = true;
		SetActiveComponent(35);
		var decoratorResult = sender.TickAgent(36, this.init35, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 36;
		switch (decoratorResult)
		{
		case BehaveResult.Success:
			switch (Tick1(sender))
			{
			case BehaveResult.Success:
				Reset35(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset35(sender);
				return BehaveResult.Failure;
			default:
				this.init35 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset35(sender);
			return BehaveResult.Success;
		// While id 36 reports Running, the body is repeated: when Tick1 finishes, Reset1 rewinds
		// it so the next Tick starts again at node 2, and the root sequence stays on this child.
		default:
			switch (Tick1(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset1(sender);
				break;
			}
			this.init35 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets id 36 through ResetAgent and then the entire body beneath node 1, restoring init35 so
	/// the next activation runs the decorator's init forward again.
	/// </summary>
	private void Reset35(Tree sender)
	{
		if (rst35 == false) { return; }
		this.init35 = true;
		sender.ResetAgent(36, sender, string.Empty, 0f);
		Reset1(sender);
		rst35 = false;
	}

}
