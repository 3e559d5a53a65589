/*
 * Runs a fixed behaviour tree named "FLYING/DragonBehaviour" on the Behave runtime. Each call to
 * Tick advances one path through the tree, and each node keeps its progress in fields between
 * calls. Tick stores the agent and data, walks the node methods from Tick0 downward, and clears
 * them again. Leaf actions and decorators are dispatched by numeric id through sender.TickAgent
 * and sender.ResetAgent, which call a bound init, tick or reset forward delegate, or fall back to
 * the agent itself when the slot is empty. Reference nodes hand control to the nested tree
 * instances held in the ref fields. Reset clears progress from the root down, and is deferred to
 * the end of Tick when it is requested during a tick.
 */
using System;
using Behave.Runtime;

	public class BTBehaviourLibraryPetsT28 : Behave.Runtime.Tree
	{
		/// <summary>
		/// Node number of the node most recently entered, written by SetActiveComponent. It stays
		/// -1 until the first tick, and neither Tick nor Reset sets it back afterwards.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Id of the action or decorator that TickAgent or ResetAgent is dispatching. It is -1
		/// whenever no dispatch is in progress, because both methods restore it on every return
		/// path, including ResetAgent's early return after a reset forward.
		/// </summary>
		private int activeID = -1;
		/// <summary>
		/// String parameter of the dispatch in progress, for example "false" for action 8 at node
		/// 1. TickAgent puts it back to empty on return, so it only carries a value while a forward
		/// or the agent is running.
		/// </summary>
		private string activeStringParameter = System.String.Empty;
		/// <summary>
		/// Context value exposed as an int through ActiveContext. Reset returns it to Unknown.
		/// </summary>
		private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		/// <summary>
		/// Float parameter of the dispatch in progress, for example 25 for decorator 41 at node 4,
		/// 20 for decorator 47 at node 6, or 30 for decorator 41 at node 30. It is zeroed again
		/// when TickAgent returns.
		/// </summary>
		private float activeFloatParameter = 0;
		/// <summary>
		/// Agent passed to Tick or Reset. It is set only for the span of one of those calls and is
		/// null otherwise, so reading ActiveAgent between ticks yields null.
		/// </summary>
		private IAgent activeAgent = null;
		/// <summary>
		/// Data object passed to Tick or Reset. Like activeAgent, it is set on entry and cleared
		/// before the call returns.
		/// </summary>
		private object activeData = null;
		#pragma warning disable 0219
		/// <summary>
		/// Nested tree entered by the current node, chosen in SetActiveComponent. It is null
		/// whenever the current node is not one of the reference nodes.
		/// </summary>
		private Tree activeReferenceTree = null;
		#pragma warning restore 0219
		/// <summary>
		/// Value of Resources.Time when the last Tick started, exposed as LastTickTime. It is -1
		/// before the first tick.
		/// </summary>
		private float lastTickTime = -1;
		/// <summary>
		/// Id written by whichever of the LastTickedAction or LastTickedDecorator setters ran last,
		/// so this one field holds either an action id or a decorator id.
		/// </summary>
		private int lastTicked = -1;
		/// <summary>
		/// The last action id and decorator id recorded through the setters. Reset sets both back
		/// to Unknown, but leaves lastTicked as it was.
		/// </summary>
		private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		/// <summary>
		/// True only while Tick is running. Reset checks it so that a reset issued from inside a
		/// forward is deferred, and does not clear node state while Tick0 and its callees are still
		/// on the stack.
		/// </summary>
		private bool tickActive = false;
		/// <summary>
		/// Set by a Reset that arrives while tickActive is true. Tick checks it after the walk has
		/// finished and performs the deferred Reset then. Reset clears it before cascading, so each
		/// request is carried out once.
		/// </summary>
		private bool resetRequest = false;
		/// <summary>
		/// Init flag of the dispatch in progress, exposed through TickInit. TickAgent overwrites it
		/// on every call and does not clear it afterwards, so between dispatches it still holds the
		/// last value passed in.
		/// </summary>
		private bool init = false;
		/// <summary>
		/// Action forwards come in triples per action: an AIF init forward, an ATF tick forward and
		/// an ARF reset forward. TickAgent runs the init forward only when the node's init flag is
		/// true, uses the tick forward for the result, and ResetAgent calls the reset forward. All
		/// slots start null, and an empty slot makes the dispatch fall back to the agent's own Tick
		/// or Reset.
		/// </summary>
		private TickForward AIFEnableBreath = null;
		private TickForward ATFEnableBreath = null;
		private ResetForward ARFEnableBreath = null;
		private TickForward AIFStop = null;
		private TickForward ATFStop = null;
		private ResetForward ARFStop = null;
		private TickForward AIFStartAnimation = null;
		private TickForward ATFStartAnimation = null;
		private ResetForward ARFStartAnimation = null;
		private TickForward AIFFacePlayer = null;
		private TickForward ATFFacePlayer = null;
		private ResetForward ARFFacePlayer = null;
		private TickForward AIFWait = null;
		private TickForward ATFWait = null;
		private ResetForward ARFWait = null;
		private TickForward AIFWalkRandomDir = null;
		private TickForward ATFWalkRandomDir = null;
		private ResetForward ARFWalkRandomDir = null;
		private TickForward AIFFlyRandomDir = null;
		private TickForward ATFFlyRandomDir = null;
		private ResetForward ARFFlyRandomDir = null;
		private TickForward AIFFlyRandomDirHorisontal = null;
		private TickForward ATFFlyRandomDirHorisontal = null;
		private ResetForward ARFFlyRandomDirHorisontal = null;
		private TickForward AIFStopFlying = null;
		private TickForward ATFStopFlying = null;
		private ResetForward ARFStopFlying = null;
		private TickForward AIFJump = null;
		private TickForward ATFJump = null;
		private ResetForward ARFJump = null;
		private TickForward AIFFly = null;
		private TickForward ATFFly = null;
		private ResetForward ARFFly = null;
		private TickForward AIFSeekTarget = null;
		private TickForward ATFSeekTarget = null;
		private ResetForward ARFSeekTarget = null;
		private TickForward AIFDragonSeekTarget = null;
		private TickForward ATFDragonSeekTarget = null;
		private ResetForward ARFDragonSeekTarget = null;
		private TickForward AIFEvadeTarget = null;
		private TickForward ATFEvadeTarget = null;
		private ResetForward ARFEvadeTarget = null;
		private TickForward AIFAttack = null;
		private TickForward ATFAttack = null;
		private ResetForward ARFAttack = null;
		private TickForward AIFDragonSeekPlayer = null;
		private TickForward ATFDragonSeekPlayer = null;
		private ResetForward ARFDragonSeekPlayer = null;
		private TickForward AIFSeekPlayer = null;
		private TickForward ATFSeekPlayer = null;
		private ResetForward ARFSeekPlayer = null;
		private TickForward AIFTeleportToPlayer = null;
		private TickForward ATFTeleportToPlayer = null;
		private ResetForward ARFTeleportToPlayer = null;
		private TickForward AIFDieEffect = null;
		private TickForward ATFDieEffect = null;
		private ResetForward ARFDieEffect = null;
		private TickForward AIFNotifyDeath = null;
		private TickForward ATFNotifyDeath = null;
		private ResetForward ARFNotifyDeath = null;
		private TickForward AIFPetLoseExperience = null;
		private TickForward ATFPetLoseExperience = null;
		private ResetForward ARFPetLoseExperience = null;
		private TickForward AIFDestroy = null;
		private TickForward ATFDestroy = null;
		private ResetForward ARFDestroy = null;
		/// <summary>
		/// Decorator forwards follow the same triple pattern with DIF, DTF and DRF slots. They are
		/// filled by the same Set*Forward methods, keyed by decorator id instead of action id.
		/// </summary>
		private TickForward DIFWhileAlive = null;
		private TickForward DTFWhileAlive = null;
		private ResetForward DRFWhileAlive = null;
		private TickForward DIFWhilePlayerInRange = null;
		private TickForward DTFWhilePlayerInRange = null;
		private ResetForward DRFWhilePlayerInRange = null;
		private TickForward DIFWhileTargetNotInRange = null;
		private TickForward DTFWhileTargetNotInRange = null;
		private ResetForward DRFWhileTargetNotInRange = null;
		private TickForward DIFIfNotFlying = null;
		private TickForward DTFIfNotFlying = null;
		private ResetForward DRFIfNotFlying = null;
		private TickForward DIFWhilePlayerNotInRange = null;
		private TickForward DTFWhilePlayerNotInRange = null;
		private ResetForward DRFWhilePlayerNotInRange = null;
		private TickForward DIFDuration = null;
		private TickForward DTFDuration = null;
		private ResetForward DRFDuration = null;
		private TickForward DIFIfFlying = null;
		private TickForward DTFIfFlying = null;
		private ResetForward DRFIfFlying = null;
		private TickForward DIFIfGrounded = null;
		private TickForward DTFIfGrounded = null;
		private ResetForward DRFIfGrounded = null;
		private TickForward DIFIfRandom = null;
		private TickForward DTFIfRandom = null;
		private ResetForward DRFIfRandom = null;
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
		private TickForward DIFIfTargetHigh = null;
		private TickForward DTFIfTargetHigh = null;
		private ResetForward DRFIfTargetHigh = null;
		private TickForward DIFWhileHealth = null;
		private TickForward DTFWhileHealth = null;
		private ResetForward DRFWhileHealth = null;
		private TickForward DIFWhileNotHealth = null;
		private TickForward DTFWhileNotHealth = null;
		private ResetForward DRFWhileNotHealth = null;
		private TickForward DIFIfPlayerHigh = null;
		private TickForward DTFIfPlayerHigh = null;
		private ResetForward DRFIfPlayerHigh = null;
		/// <summary>
		/// Nested tree instances, one per reference node, named by the node number that ticks them:
		/// ref7 is ticked by Tick7, ref15 by Tick15, and so on. Some fields share a type (ref7 and
		/// ref27, ref15 and ref24, ref17 and ref26), but each is its own instance and keeps its own
		/// progress.
		/// </summary>
		private BTBehaviourLibraryPetsT44 ref7 = new BTBehaviourLibraryPetsT44();
		private BTBehaviourLibraryPetsT32 ref15 = new BTBehaviourLibraryPetsT32();
		private BTBehaviourLibraryPetsT33 ref17 = new BTBehaviourLibraryPetsT33();
		private BTBehaviourLibraryPetsT43 ref19 = new BTBehaviourLibraryPetsT43();
		private BTBehaviourLibraryPetsT32 ref24 = new BTBehaviourLibraryPetsT32();
		private BTBehaviourLibraryPetsT33 ref26 = new BTBehaviourLibraryPetsT33();
		private BTBehaviourLibraryPetsT44 ref27 = new BTBehaviourLibraryPetsT44();
		private BTBehaviourLibraryPetsT37 ref33 = new BTBehaviourLibraryPetsT37();
		private BTBehaviourLibraryPetsT38 ref35 = new BTBehaviourLibraryPetsT38();
		private BTBehaviourLibraryPetsT45 ref36 = new BTBehaviourLibraryPetsT45();
		private BTBehaviourLibraryPetsT34 ref37 = new BTBehaviourLibraryPetsT34();
		/// <summary>
		/// Child index of each sequence node, named by node number, for example idx0 for Tick0 and
		/// idx3 for Tick3. It counts how many children have finished with Success, and the matching
		/// Reset method sets it back to 0.
		/// </summary>
		private int idx0;
		private int idx3;
		private int idx5;
		private int idx9;
		private int idx11;
		private int idx13;
		private int idx20;
		private int idx22;
		private int idx29;
		private int idx31;
		#pragma warning disable 0219
		/// <summary>
		/// One flag per node, named by node number. A node's Tick method sets its flag on entry,
		/// and its Reset method clears it. Every Reset method returns at once while its flag is
		/// false, so a reset only walks into nodes that were entered since their last reset.
		/// </summary>
		private bool rst0;
		private bool rst1;
		private bool rst2;
		private bool rst3;
		private bool rst4;
		private bool rst5;
		private bool rst6;
		private bool rst7;
		private bool rst8;
		private bool rst9;
		private bool rst10;
		private bool rst11;
		private bool rst12;
		private bool rst13;
		private bool rst14;
		private bool rst15;
		private bool rst16;
		private bool rst17;
		private bool rst18;
		private bool rst19;
		private bool rst20;
		private bool rst21;
		private bool rst22;
		private bool rst23;
		private bool rst24;
		private bool rst25;
		private bool rst26;
		private bool rst27;
		private bool rst28;
		private bool rst29;
		private bool rst30;
		private bool rst31;
		private bool rst32;
		private bool rst33;
		private bool rst34;
		private bool rst35;
		private bool rst36;
		private bool rst37;
		#pragma warning restore 0219
		/// <summary>
		/// Init flags for the action and decorator nodes, passed as TickAgent's init argument. They
		/// start true and become false while the node stays in progress. Completion or a reset sets
		/// them true again, so the init forward runs once per fresh run of that node, not on every
		/// tick.
		/// </summary>
		private bool init1 = true;
		private bool init2 = true;
		private bool init4 = true;
		private bool init6 = true;
		private bool init8 = true;
		private bool init10 = true;
		private bool init12 = true;
		private bool init14 = true;
		private bool init16 = true;
		private bool init18 = true;
		private bool init21 = true;
		private bool init23 = true;
		private bool init25 = true;
		private bool init28 = true;
		private bool init30 = true;
		private bool init32 = true;
		private bool init34 = true;

		/// <summary>
		/// Builds a tree bound to an agent. Core.Init runs first and base.Init records the agent.
		/// When reflectAgent is true, the agent object is passed to ReflectForwards, which calls
		/// the base ReflectForwards overload once for every action and decorator id.
		/// </summary>
		internal BTBehaviourLibraryPetsT28(IAgent agent, bool reflectAgent)
		{
			Behave.Runtime.Core.Init();
			if (this.resetRequest) { };
			base.Init(agent);
			if (reflectAgent)
			{
				this.ReflectForwards(agent);
			}
		}

		/// <summary>
		/// Shorthand for the two-argument constructor with reflectAgent set to true, so forwards
		/// are always reflected from the agent.
		/// </summary>
		internal BTBehaviourLibraryPetsT28(IAgent agent) : this(agent, true) {}

		/// <summary>
		/// Builds a tree with only Core.Init. No agent is recorded and every forward slot stays
		/// null until it is filled through the Set*Forward methods or ReflectForwards, so until
		/// then all ids fall back to the agent's own Tick and Reset.
		/// </summary>
		internal BTBehaviourLibraryPetsT28()
		{
			Behave.Runtime.Core.Init();
		}

		/// <summary>
		/// Reports the enum type that the action ids belong to.
		/// </summary>
		public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
		public override bool TickActive { get { return this.tickActive; } }
		/// <summary>
		/// Exposes the context enum as an int. The setter casts without any range check, so any int
		/// value is stored.
		/// </summary>
		public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
		/// <summary>
		/// A constant 3 reported to the runtime. Nothing in this class reads it.
		/// </summary>
		public override float Frequency { get { return 3f; } }
		public override int ActiveID { get { return this.activeID; } }
		public override string ActiveStringParameter { get { return this.activeStringParameter; } }
		public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
		public override IAgent ActiveAgent { get { return this.activeAgent; } }
		public override object ActiveData { get { return this.activeData; } }
		public override int LastTicked { get { return this.lastTicked; } }
		/// <summary>
		/// Each of these two setters also copies the id into lastTicked, and LastTicked reports
		/// that field. For example, node 1 sets 8 and node 2 then sets decorator 36 in the same
		/// tick, so LastTicked reads 36 afterwards.
		/// </summary>
		public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
		public override float LastTickTime { get { return this.lastTickTime; } }
		/// <summary>
		/// Fixed tree name. ToString returns the same string, so logs that print the tree show this
		/// name.
		/// </summary>
		public override string Name { get { return "FLYING/DragonBehaviour"; } }
		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// DataSize is a fixed 1166, DebugAvailable is false and AssetData is null, so no asset
		/// bytes are provided. Plugged always reads true and ignores writes.
		/// </summary>
		public override int ActiveComponent { get { return this.activeComponent; } }
		public override bool TickInit { get { return this.init; } }
		public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
		public override int DataSize { get { return 1166; } }
		public override bool DebugAvailable { get { return false; } }
		public override byte[] AssetData { get { return null; } }
		public override bool Plugged { get { return true; } set { } }

		/// <summary>
		/// Records the node being entered. For the eleven reference nodes (7, 15, 17, 19, 24, 26,
		/// 27, 33, 35, 36, 37), it also points activeReferenceTree at the nested tree that node
		/// ticks. Any other number, such as 0 or 4, sets it to null, so the field never points at a
		/// subtree the current node does not own.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			this.activeComponent = id;
			switch (id)
			{
				case 7:
					this.activeReferenceTree = this.ref7;
					break;
				case 15:
					this.activeReferenceTree = this.ref15;
					break;
				case 17:
					this.activeReferenceTree = this.ref17;
					break;
				case 19:
					this.activeReferenceTree = this.ref19;
					break;
				case 24:
					this.activeReferenceTree = this.ref24;
					break;
				case 26:
					this.activeReferenceTree = this.ref26;
					break;
				case 27:
					this.activeReferenceTree = this.ref27;
					break;
				case 33:
					this.activeReferenceTree = this.ref33;
					break;
				case 35:
					this.activeReferenceTree = this.ref35;
					break;
				case 36:
					this.activeReferenceTree = this.ref36;
					break;
				case 37:
					this.activeReferenceTree = this.ref37;
					break;
				default:
					this.activeReferenceTree = null;
					break;
			}
		}

		/// <summary>
		/// Entry point for one tick. The agent and data are stored so that nodes can read them back
		/// through the sender, Tick0 walks the tree, and both are cleared afterwards. tickActive
		/// brackets the walk so that a Reset called from inside a forward only sets resetRequest.
		/// The deferred Reset runs after tickActive is false; otherwise it would just defer itself
		/// again. The result returned is the one computed before that reset.
		/// </summary>
		public override BehaveResult Tick(IAgent agent, Tree sender, object data)
		{
			this.tickActive = true;
			this.activeAgent = agent;
			this.activeData = data;
			// Timestamp of this tick, readable through LastTickTime.
			this.lastTickTime = Resources.Time;
			BehaveResult result = this.Tick0(sender);
			this.activeData = null;
			this.activeAgent = null;
			this.tickActive = false;
			if (this.resetRequest) { this.Reset(agent, sender, data); };
			return result;
		}

		/// <summary>
		/// Clears all node progress. If called during Tick, it only records the request and
		/// returns, and Tick calls Reset again once the walk is over. Otherwise the agent and data
		/// are exposed for the reset forwards, Reset0 cascades down into the nodes whose rst flags
		/// are set, and the last-ticked ids and the context return to Unknown.
		/// </summary>
		public override void Reset(IAgent agent, Tree sender, object data)
		{
			if (this.tickActive) { this.resetRequest = true; return; }
			// Consumed here, before the cascade, so the same request is not carried out twice.
			this.resetRequest = false;
			this.activeAgent = agent;
			this.activeData = data;
			this.Reset0(sender);
			this.activeData = null;
			this.activeAgent = null;
			this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
			this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
			this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		}

		/// <summary>
		/// Dispatches one action or decorator by id. The id and parameters are stored first so that
		/// a forward can read them through ActiveID, ActiveStringParameter and
		/// ActiveFloatParameter, and they are cleared after the switch. In each case, when init is
		/// true and an init forward exists, it runs first; only a Failure from it is kept, and that
		/// skips the tick step. Any other init result is dropped, and the tick forward's result is
		/// returned, or sender.ActiveAgent.Tick(sender) when no tick forward is bound.
		/// </summary>
		public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
		{
			BehaveResult result = BehaveResult.Success;
			this.activeID = id;
			this.init = init;
			this.activeStringParameter = stringParameter;
			this.activeFloatParameter = floatParameter;
			switch (id)
			{
				// Example: node 1 calls this with id 8, init true and string "false". If
				// AIFEnableBreath returns Running and ATFEnableBreath is null, the result comes
				// from sender.ActiveAgent.Tick(sender), not from the init forward.
				case 8:
					if (init && this.AIFEnableBreath != null && this.AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFEnableBreath != null) { result = this.ATFEnableBreath(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 23:
					if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStop != null) { result = this.ATFStop(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 21:
					if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 10:
					if (init && this.AIFFacePlayer != null && this.AIFFacePlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFFacePlayer != null) { result = this.ATFFacePlayer(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 26:
					if (init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFWait != null) { result = this.ATFWait(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 27:
					if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFWalkRandomDir != null) { result = this.ATFWalkRandomDir(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 12:
					if (init && this.AIFFlyRandomDir != null && this.AIFFlyRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFFlyRandomDir != null) { result = this.ATFFlyRandomDir(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 13:
					if (init && this.AIFFlyRandomDirHorisontal != null && this.AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFFlyRandomDirHorisontal != null) { result = this.ATFFlyRandomDirHorisontal(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 24:
					if (init && this.AIFStopFlying != null && this.AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStopFlying != null) { result = this.ATFStopFlying(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 14:
					if (init && this.AIFJump != null && this.AIFJump(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFJump != null) { result = this.ATFJump(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 11:
					if (init && this.AIFFly != null && this.AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFFly != null) { result = this.ATFFly(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 20:
					if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFSeekTarget != null) { result = this.ATFSeekTarget(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 7:
					if (init && this.AIFDragonSeekTarget != null && this.AIFDragonSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFDragonSeekTarget != null) { result = this.ATFDragonSeekTarget(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 9:
					if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFEvadeTarget != null) { result = this.ATFEvadeTarget(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 1:
					if (init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFAttack != null) { result = this.ATFAttack(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 6:
					if (init && this.AIFDragonSeekPlayer != null && this.AIFDragonSeekPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFDragonSeekPlayer != null) { result = this.ATFDragonSeekPlayer(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 19:
					if (init && this.AIFSeekPlayer != null && this.AIFSeekPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFSeekPlayer != null) { result = this.ATFSeekPlayer(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 25:
					if (init && this.AIFTeleportToPlayer != null && this.AIFTeleportToPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFTeleportToPlayer != null) { result = this.ATFTeleportToPlayer(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 5:
					if (init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFDieEffect != null) { result = this.ATFDieEffect(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 17:
					if (init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFNotifyDeath != null) { result = this.ATFNotifyDeath(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 18:
					if (init && this.AIFPetLoseExperience != null && this.AIFPetLoseExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFPetLoseExperience != null) { result = this.ATFPetLoseExperience(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 4:
					if (init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFDestroy != null) { result = this.ATFDestroy(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				// Decorator ids start here. They use the same init, tick and fallback steps as the
				// actions, reading the DIF and DTF slots.
				case 36:
					if (init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileAlive != null) { result = this.DTFWhileAlive(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 41:
					if (init && this.DIFWhilePlayerInRange != null && this.DIFWhilePlayerInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhilePlayerInRange != null) { result = this.DTFWhilePlayerInRange(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 47:
					if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileTargetNotInRange != null) { result = this.DTFWhileTargetNotInRange(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 32:
					if (init && this.DIFIfNotFlying != null && this.DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfNotFlying != null) { result = this.DTFIfNotFlying(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 42:
					if (init && this.DIFWhilePlayerNotInRange != null && this.DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhilePlayerNotInRange != null) { result = this.DTFWhilePlayerNotInRange(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 29:
					if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFDuration != null) { result = this.DTFDuration(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 30:
					if (init && this.DIFIfFlying != null && this.DIFIfFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfFlying != null) { result = this.DTFIfFlying(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 31:
					if (init && this.DIFIfGrounded != null && this.DIFIfGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfGrounded != null) { result = this.DTFIfGrounded(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 34:
					if (init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfRandom != null) { result = this.DTFIfRandom(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 44:
					if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileTargetInRange != null) { result = this.DTFWhileTargetInRange(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 39:
					if (init && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileNotCreative != null) { result = this.DTFWhileNotCreative(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 45:
					if (init && this.DIFWhileTargetIsLoot != null && this.DIFWhileTargetIsLoot(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileTargetIsLoot != null) { result = this.DTFWhileTargetIsLoot(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 46:
					if (init && this.DIFWhileTargetIsMob != null && this.DIFWhileTargetIsMob(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileTargetIsMob != null) { result = this.DTFWhileTargetIsMob(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 35:
					if (init && this.DIFIfTargetHigh != null && this.DIFIfTargetHigh(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfTargetHigh != null) { result = this.DTFIfTargetHigh(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 38:
					if (init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileHealth != null) { result = this.DTFWhileHealth(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 40:
					if (init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhileNotHealth != null) { result = this.DTFWhileNotHealth(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 33:
					if (init && this.DIFIfPlayerHigh != null && this.DIFIfPlayerHigh(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfPlayerHigh != null) { result = this.DTFIfPlayerHigh(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				// Ids with no case, such as 2 or 3, are logged and return Failure. No forward or
				// agent call is made for them.
				default:
					Resources.LogError($"Tree evaluation error: Invalid ID: {id}");
					result = BehaveResult.Failure;
					break;
			}
			// Restored on every path, including the failing default, so ActiveID reads -1 outside
			// a dispatch. The init field keeps whatever value this call passed in.
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
			return result;
		}

		/// <summary>
		/// Resets one action or decorator by id. A bound reset forward replaces the agent call
		/// entirely; the method then sets ActiveID back to -1 and returns early. Without a bound
		/// forward, and also for ids with no case, control drops to
		/// sender.ActiveAgent.Reset(sender). Unlike TickAgent, an unknown id is not logged here.
		/// </summary>
		public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
		{
			this.activeID = id;
			this.activeStringParameter = stringParameter;
			this.activeFloatParameter = floatParameter;
			switch (id)
			{
				case 8:
					if (this.ARFEnableBreath != null) { this.ARFEnableBreath(sender); this.activeID = -1; return; }
					else { break; }
				case 23:
					if (this.ARFStop != null) { this.ARFStop(sender); this.activeID = -1; return; }
					else { break; }
				case 21:
					if (this.ARFStartAnimation != null) { this.ARFStartAnimation(sender); this.activeID = -1; return; }
					else { break; }
				case 10:
					if (this.ARFFacePlayer != null) { this.ARFFacePlayer(sender); this.activeID = -1; return; }
					else { break; }
				case 26:
					if (this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return; }
					else { break; }
				case 27:
					if (this.ARFWalkRandomDir != null) { this.ARFWalkRandomDir(sender); this.activeID = -1; return; }
					else { break; }
				case 12:
					if (this.ARFFlyRandomDir != null) { this.ARFFlyRandomDir(sender); this.activeID = -1; return; }
					else { break; }
				case 13:
					if (this.ARFFlyRandomDirHorisontal != null) { this.ARFFlyRandomDirHorisontal(sender); this.activeID = -1; return; }
					else { break; }
				case 24:
					if (this.ARFStopFlying != null) { this.ARFStopFlying(sender); this.activeID = -1; return; }
					else { break; }
				case 14:
					if (this.ARFJump != null) { this.ARFJump(sender); this.activeID = -1; return; }
					else { break; }
				case 11:
					if (this.ARFFly != null) { this.ARFFly(sender); this.activeID = -1; return; }
					else { break; }
				case 20:
					if (this.ARFSeekTarget != null) { this.ARFSeekTarget(sender); this.activeID = -1; return; }
					else { break; }
				case 7:
					if (this.ARFDragonSeekTarget != null) { this.ARFDragonSeekTarget(sender); this.activeID = -1; return; }
					else { break; }
				case 9:
					if (this.ARFEvadeTarget != null) { this.ARFEvadeTarget(sender); this.activeID = -1; return; }
					else { break; }
				case 1:
					if (this.ARFAttack != null) { this.ARFAttack(sender); this.activeID = -1; return; }
					else { break; }
				case 6:
					if (this.ARFDragonSeekPlayer != null) { this.ARFDragonSeekPlayer(sender); this.activeID = -1; return; }
					else { break; }
				case 19:
					if (this.ARFSeekPlayer != null) { this.ARFSeekPlayer(sender); this.activeID = -1; return; }
					else { break; }
				case 25:
					if (this.ARFTeleportToPlayer != null) { this.ARFTeleportToPlayer(sender); this.activeID = -1; return; }
					else { break; }
				case 5:
					if (this.ARFDieEffect != null) { this.ARFDieEffect(sender); this.activeID = -1; return; }
					else { break; }
				case 17:
					if (this.ARFNotifyDeath != null) { this.ARFNotifyDeath(sender); this.activeID = -1; return; }
					else { break; }
				case 18:
					if (this.ARFPetLoseExperience != null) { this.ARFPetLoseExperience(sender); this.activeID = -1; return; }
					else { break; }
				case 4:
					if (this.ARFDestroy != null) { this.ARFDestroy(sender); this.activeID = -1; return; }
					else { break; }
				case 36:
					if (this.DRFWhileAlive != null) { this.DRFWhileAlive(sender); this.activeID = -1; return; }
					else { break; }
				case 41:
					if (this.DRFWhilePlayerInRange != null) { this.DRFWhilePlayerInRange(sender); this.activeID = -1; return; }
					else { break; }
				case 47:
					if (this.DRFWhileTargetNotInRange != null) { this.DRFWhileTargetNotInRange(sender); this.activeID = -1; return; }
					else { break; }
				case 32:
					if (this.DRFIfNotFlying != null) { this.DRFIfNotFlying(sender); this.activeID = -1; return; }
					else { break; }
				case 42:
					if (this.DRFWhilePlayerNotInRange != null) { this.DRFWhilePlayerNotInRange(sender); this.activeID = -1; return; }
					else { break; }
				case 29:
					if (this.DRFDuration != null) { this.DRFDuration(sender); this.activeID = -1; return; }
					else { break; }
				case 30:
					if (this.DRFIfFlying != null) { this.DRFIfFlying(sender); this.activeID = -1; return; }
					else { break; }
				case 31:
					if (this.DRFIfGrounded != null) { this.DRFIfGrounded(sender); this.activeID = -1; return; }
					else { break; }
				case 34:
					if (this.DRFIfRandom != null) { this.DRFIfRandom(sender); this.activeID = -1; return; }
					else { break; }
				case 44:
					if (this.DRFWhileTargetInRange != null) { this.DRFWhileTargetInRange(sender); this.activeID = -1; return; }
					else { break; }
				case 39:
					if (this.DRFWhileNotCreative != null) { this.DRFWhileNotCreative(sender); this.activeID = -1; return; }
					else { break; }
				case 45:
					if (this.DRFWhileTargetIsLoot != null) { this.DRFWhileTargetIsLoot(sender); this.activeID = -1; return; }
					else { break; }
				case 46:
					if (this.DRFWhileTargetIsMob != null) { this.DRFWhileTargetIsMob(sender); this.activeID = -1; return; }
					else { break; }
				case 35:
					if (this.DRFIfTargetHigh != null) { this.DRFIfTargetHigh(sender); this.activeID = -1; return; }
					else { break; }
				case 38:
					if (this.DRFWhileHealth != null) { this.DRFWhileHealth(sender); this.activeID = -1; return; }
					else { break; }
				case 40:
					if (this.DRFWhileNotHealth != null) { this.DRFWhileNotHealth(sender); this.activeID = -1; return; }
					else { break; }
				case 33:
					if (this.DRFIfPlayerHigh != null) { this.DRFIfPlayerHigh(sender); this.activeID = -1; return; }
					else { break; }
			}
			// Reached when the id has no bound reset forward or no case at all, so the agent
			// performs the reset itself.
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
		}

		/// <summary>
		/// Stores an init forward in the slot for id. Passing null empties the slot, after which
		/// TickAgent skips the init step for that id. Returns false and stores nothing when id has
		/// no slot, for example 2.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init)
		{
			switch (id)
			{
				case 8:
					this.AIFEnableBreath = init;
					break;
				case 23:
					this.AIFStop = init;
					break;
				case 21:
					this.AIFStartAnimation = init;
					break;
				case 10:
					this.AIFFacePlayer = init;
					break;
				case 26:
					this.AIFWait = init;
					break;
				case 27:
					this.AIFWalkRandomDir = init;
					break;
				case 12:
					this.AIFFlyRandomDir = init;
					break;
				case 13:
					this.AIFFlyRandomDirHorisontal = init;
					break;
				case 24:
					this.AIFStopFlying = init;
					break;
				case 14:
					this.AIFJump = init;
					break;
				case 11:
					this.AIFFly = init;
					break;
				case 20:
					this.AIFSeekTarget = init;
					break;
				case 7:
					this.AIFDragonSeekTarget = init;
					break;
				case 9:
					this.AIFEvadeTarget = init;
					break;
				case 1:
					this.AIFAttack = init;
					break;
				case 6:
					this.AIFDragonSeekPlayer = init;
					break;
				case 19:
					this.AIFSeekPlayer = init;
					break;
				case 25:
					this.AIFTeleportToPlayer = init;
					break;
				case 5:
					this.AIFDieEffect = init;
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
				case 36:
					this.DIFWhileAlive = init;
					break;
				case 41:
					this.DIFWhilePlayerInRange = init;
					break;
				case 47:
					this.DIFWhileTargetNotInRange = init;
					break;
				case 32:
					this.DIFIfNotFlying = init;
					break;
				case 42:
					this.DIFWhilePlayerNotInRange = init;
					break;
				case 29:
					this.DIFDuration = init;
					break;
				case 30:
					this.DIFIfFlying = init;
					break;
				case 31:
					this.DIFIfGrounded = init;
					break;
				case 34:
					this.DIFIfRandom = init;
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
				case 35:
					this.DIFIfTargetHigh = init;
					break;
				case 38:
					this.DIFWhileHealth = init;
					break;
				case 40:
					this.DIFWhileNotHealth = init;
					break;
				case 33:
					this.DIFIfPlayerHigh = init;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the tick forward for id; this is the forward whose result TickAgent returns. A
		/// null clears the slot so that the agent's own Tick is used again. Ids without a slot
		/// return false and change nothing.
		/// </summary>
		public override bool SetTickForward(int id, TickForward tick)
		{
			switch (id)
			{
				case 8:
					this.ATFEnableBreath = tick;
					break;
				case 23:
					this.ATFStop = tick;
					break;
				case 21:
					this.ATFStartAnimation = tick;
					break;
				case 10:
					this.ATFFacePlayer = tick;
					break;
				case 26:
					this.ATFWait = tick;
					break;
				case 27:
					this.ATFWalkRandomDir = tick;
					break;
				case 12:
					this.ATFFlyRandomDir = tick;
					break;
				case 13:
					this.ATFFlyRandomDirHorisontal = tick;
					break;
				case 24:
					this.ATFStopFlying = tick;
					break;
				case 14:
					this.ATFJump = tick;
					break;
				case 11:
					this.ATFFly = tick;
					break;
				case 20:
					this.ATFSeekTarget = tick;
					break;
				case 7:
					this.ATFDragonSeekTarget = tick;
					break;
				case 9:
					this.ATFEvadeTarget = tick;
					break;
				case 1:
					this.ATFAttack = tick;
					break;
				case 6:
					this.ATFDragonSeekPlayer = tick;
					break;
				case 19:
					this.ATFSeekPlayer = tick;
					break;
				case 25:
					this.ATFTeleportToPlayer = tick;
					break;
				case 5:
					this.ATFDieEffect = tick;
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
				case 36:
					this.DTFWhileAlive = tick;
					break;
				case 41:
					this.DTFWhilePlayerInRange = tick;
					break;
				case 47:
					this.DTFWhileTargetNotInRange = tick;
					break;
				case 32:
					this.DTFIfNotFlying = tick;
					break;
				case 42:
					this.DTFWhilePlayerNotInRange = tick;
					break;
				case 29:
					this.DTFDuration = tick;
					break;
				case 30:
					this.DTFIfFlying = tick;
					break;
				case 31:
					this.DTFIfGrounded = tick;
					break;
				case 34:
					this.DTFIfRandom = tick;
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
				case 35:
					this.DTFIfTargetHigh = tick;
					break;
				case 38:
					this.DTFWhileHealth = tick;
					break;
				case 40:
					this.DTFWhileNotHealth = tick;
					break;
				case 33:
					this.DTFIfPlayerHigh = tick;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the reset forward that ResetAgent calls for id. While the slot is empty, the
		/// agent's Reset is called instead. Ids without a slot return false.
		/// </summary>
		public override bool SetResetForward(int id, ResetForward reset)
		{
			switch (id)
			{
				case 8:
					this.ARFEnableBreath = reset;
					break;
				case 23:
					this.ARFStop = reset;
					break;
				case 21:
					this.ARFStartAnimation = reset;
					break;
				case 10:
					this.ARFFacePlayer = reset;
					break;
				case 26:
					this.ARFWait = reset;
					break;
				case 27:
					this.ARFWalkRandomDir = reset;
					break;
				case 12:
					this.ARFFlyRandomDir = reset;
					break;
				case 13:
					this.ARFFlyRandomDirHorisontal = reset;
					break;
				case 24:
					this.ARFStopFlying = reset;
					break;
				case 14:
					this.ARFJump = reset;
					break;
				case 11:
					this.ARFFly = reset;
					break;
				case 20:
					this.ARFSeekTarget = reset;
					break;
				case 7:
					this.ARFDragonSeekTarget = reset;
					break;
				case 9:
					this.ARFEvadeTarget = reset;
					break;
				case 1:
					this.ARFAttack = reset;
					break;
				case 6:
					this.ARFDragonSeekPlayer = reset;
					break;
				case 19:
					this.ARFSeekPlayer = reset;
					break;
				case 25:
					this.ARFTeleportToPlayer = reset;
					break;
				case 5:
					this.ARFDieEffect = reset;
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
				case 36:
					this.DRFWhileAlive = reset;
					break;
				case 41:
					this.DRFWhilePlayerInRange = reset;
					break;
				case 47:
					this.DRFWhileTargetNotInRange = reset;
					break;
				case 32:
					this.DRFIfNotFlying = reset;
					break;
				case 42:
					this.DRFWhilePlayerNotInRange = reset;
					break;
				case 29:
					this.DRFDuration = reset;
					break;
				case 30:
					this.DRFIfFlying = reset;
					break;
				case 31:
					this.DRFIfGrounded = reset;
					break;
				case 34:
					this.DRFIfRandom = reset;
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
				case 35:
					this.DRFIfTargetHigh = reset;
					break;
				case 38:
					this.DRFWhileHealth = reset;
					break;
				case 40:
					this.DRFWhileNotHealth = reset;
					break;
				case 33:
					this.DRFIfPlayerHigh = reset;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Calls the base per-id overload for each of the 22 action ids and 17 decorator ids,
		/// pairing each id with its name plus an Action or Decorator suffix. A null target does
		/// nothing, so existing forwards stay in place.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
				this.ReflectForwards(target, 8, "EnableBreathAction");
				this.ReflectForwards(target, 23, "StopAction");
				this.ReflectForwards(target, 21, "StartAnimationAction");
				this.ReflectForwards(target, 10, "FacePlayerAction");
				this.ReflectForwards(target, 26, "WaitAction");
				this.ReflectForwards(target, 27, "WalkRandomDirAction");
				this.ReflectForwards(target, 12, "FlyRandomDirAction");
				this.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
				this.ReflectForwards(target, 24, "StopFlyingAction");
				this.ReflectForwards(target, 14, "JumpAction");
				this.ReflectForwards(target, 11, "FlyAction");
				this.ReflectForwards(target, 20, "SeekTargetAction");
				this.ReflectForwards(target, 7, "DragonSeekTargetAction");
				this.ReflectForwards(target, 9, "EvadeTargetAction");
				this.ReflectForwards(target, 1, "AttackAction");
				this.ReflectForwards(target, 6, "DragonSeekPlayerAction");
				this.ReflectForwards(target, 19, "SeekPlayerAction");
				this.ReflectForwards(target, 25, "TeleportToPlayerAction");
				this.ReflectForwards(target, 5, "DieEffectAction");
				this.ReflectForwards(target, 17, "NotifyDeathAction");
				this.ReflectForwards(target, 18, "PetLoseExperienceAction");
				this.ReflectForwards(target, 4, "DestroyAction");
				this.ReflectForwards(target, 36, "WhileAliveDecorator");
				this.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
				this.ReflectForwards(target, 47, "WhileTargetNotInRangeDecorator");
				this.ReflectForwards(target, 32, "IfNotFlyingDecorator");
				this.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
				this.ReflectForwards(target, 29, "DurationDecorator");
				this.ReflectForwards(target, 30, "IfFlyingDecorator");
				this.ReflectForwards(target, 31, "IfGroundedDecorator");
				this.ReflectForwards(target, 34, "IfRandomDecorator");
				this.ReflectForwards(target, 44, "WhileTargetInRangeDecorator");
				this.ReflectForwards(target, 39, "WhileNotCreativeDecorator");
				this.ReflectForwards(target, 45, "WhileTargetIsLootDecorator");
				this.ReflectForwards(target, 46, "WhileTargetIsMobDecorator");
				this.ReflectForwards(target, 35, "IfTargetHighDecorator");
				this.ReflectForwards(target, 38, "WhileHealthDecorator");
				this.ReflectForwards(target, 40, "WhileNotHealthDecorator");
				this.ReflectForwards(target, 33, "IfPlayerHighDecorator");
			}
		}

		/// <summary>
		/// Hands every forward slot, all 39 triples, to Resources.ClearDelegate by ref together
		/// with target, so the helper can replace the stored delegate in place. Slots are visited
		/// in the same triple order as their declarations.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Resources.ClearDelegate<TickForward>(ref this.AIFEnableBreath, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFEnableBreath, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFEnableBreath, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFFacePlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFFacePlayer, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFFacePlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFFlyRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFFlyRandomDir, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFFlyRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStopFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStopFlying, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStopFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFJump, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFJump, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFJump, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFFly, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFFly, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFFly, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFSeekTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFSeekTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFSeekTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFDragonSeekTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFDragonSeekTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFDragonSeekTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFDragonSeekPlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFDragonSeekPlayer, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFDragonSeekPlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFSeekPlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFSeekPlayer, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFSeekPlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFTeleportToPlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFTeleportToPlayer, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFTeleportToPlayer, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFDieEffect, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFDieEffect, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFDieEffect, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFNotifyDeath, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFNotifyDeath, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFNotifyDeath, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFPetLoseExperience, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFPetLoseExperience, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFPetLoseExperience, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFDestroy, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFDestroy, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFDestroy, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileAlive, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileAlive, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileAlive, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhilePlayerInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhilePlayerInRange, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhilePlayerInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetNotInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetNotInRange, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetNotInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfNotFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfNotFlying, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfNotFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhilePlayerNotInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhilePlayerNotInRange, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhilePlayerNotInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfFlying, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfGrounded, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfGrounded, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfGrounded, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfRandom, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfRandom, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfRandom, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetInRange, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileNotCreative, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileNotCreative, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileNotCreative, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetIsLoot, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetIsLoot, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetIsLoot, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileTargetIsMob, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileTargetIsMob, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileTargetIsMob, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfTargetHigh, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfTargetHigh, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfTargetHigh, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileHealth, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileHealth, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileHealth, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhileNotHealth, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhileNotHealth, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhileNotHealth, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfPlayerHigh, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfPlayerHigh, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfPlayerHigh, target);
		}


		/// <summary>
		/// Root sequence over node 1 (action 8), node 2 (decorator 36) and node 37 (reference to
		/// ref37), resuming at idx0. A child's Success advances idx0. After node 1 succeeds, the
		/// method calls itself so node 2 runs in the same tick; after node 2 succeeds, it returns
		/// Running and node 37 waits for the next tick. Any Failure resets the whole sequence and
		/// fails, and Running passes straight up.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{
			this.rst0 = true;
			this.SetActiveComponent(0);
			BehaveResult try1;
			switch (this.idx0)
			{
				case 0: try1 = this.Tick1(sender); break;
				case 1: try1 = this.Tick2(sender); break;
				case 2: try1 = this.Tick37(sender); break;
				// An idx0 past the last child counts as a finished sequence: the sequence is reset
				// and Success is reported.
				default: this.Reset0(sender); return BehaveResult.Success;
			}
			switch (try1)
			{
				case BehaveResult.Success:
					this.idx0++;
					// Trace: node 37 succeeding moves idx0 from 2 to 3, which ends the sequence,
					// sets idx0 back to 0 through Reset0, and returns Success for the whole tree.
					if (this.idx0 >= 3) { this.Reset0(sender); return BehaveResult.Success; }
					switch (this.idx0)
					{
						// Only the step from node 1 to node 2 is taken within the same call, and 0
						// + 1 is that index. Any other advance returns Running below.
						case 0 + 1: return this.Tick0(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset0(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets the root sequence: idx0 goes back to 0, then each child reset runs, and each
		/// returns at once unless its own node ran. rst0 keeps this from repeating work when both
		/// Tick0's completion and a public Reset reach it.
		/// </summary>
		private void Reset0(Tree sender)
		{
			if (rst0 == false) { return; }
			this.idx0 = 0;
			this.Reset1(sender);
			this.Reset2(sender);
			this.Reset37(sender);
			this.rst0 = false;
		}

		/// <summary>
		/// Leaf node for action 8, with string parameter "false" and float 0. The init flag passed
		/// to TickAgent is recomputed from the result. It stays false only while the action reports
		/// Running, so the next tick continues the action rather than starting it again.
		/// </summary>
		private BehaveResult Tick1(Tree sender)
		{
			this.rst1 = true;
			SetActiveComponent(1);
			BehaveResult result = sender.TickAgent(8, init1, sender, @"false", 0);
			// Recorded through the sender, so the sender's LastTickedAction and LastTicked both
			// report 8 after this node runs.
			sender.LastTickedAction = 8;
			this.init1 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Calls ResetAgent for id 8 with the same parameters the tick used, and sets init1 back to
		/// true. It is skipped when node 1 has not run since its last reset.
		/// </summary>
		private void Reset1(Tree sender)
		{
			if (rst1 == false) { return; }
			this.init1 = true;
			sender.ResetAgent(8, sender, @"false", 0);
			rst1 = false;
		}

		/// <summary>
		/// Decorator node for id 36, wrapping the sequence at node 3. On Success, the child runs
		/// and its result is passed up. On Failure, the child is skipped and the decorator reports
		/// Success, so the root sequence moves on to node 37. While the decorator reports Running,
		/// the child runs as well; a child that finishes is reset on its own so it starts over next
		/// tick while the decorator keeps running.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
		{
			this.rst2 = true;
			SetActiveComponent(2);
			BehaveResult result = sender.TickAgent(36, init2, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 36;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick3(sender))
					{
						case BehaveResult.Success: this.Reset2(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset2(sender); return BehaveResult.Failure;
						// init2 becomes false so the next TickAgent call for id 36 does not run
						// its init forward again.
						default: this.init2 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset2(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick3(sender))
					{
						// Only the child is reset here. The decorator keeps its false init flag
						// and stays Running.
						case BehaveResult.Success: this.Reset3(sender); break;
						case BehaveResult.Failure: this.Reset3(sender); break;
					}
					this.init2 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 36 through ResetAgent first, then the sequence under node 3 through
		/// Reset3.
		/// </summary>
		private void Reset2(Tree sender)
		{
			if (rst2 == false) { return; }
			this.init2 = true;
			sender.ResetAgent(36, sender, System.String.Empty, 0);
			this.Reset3(sender);
			this.rst2 = false;
		}

		/// <summary>
		/// Two-child sequence under decorator 36: node 4 (decorator 41, float 25), then node 28
		/// (decorator 42, float 25). Unlike the root, a Success from node 4 returns Running, so
		/// node 28 is first ticked on the following tick. Example: decorator 41 fails, node 4
		/// reports Success, idx3 becomes 1, Running is returned, and the next tick enters node 28.
		/// </summary>
		private BehaveResult Tick3(Tree sender)
		{
			this.rst3 = true;
			this.SetActiveComponent(3);
			BehaveResult try4;
			switch (this.idx3)
			{
				case 0: try4 = this.Tick4(sender); break;
				case 1: try4 = this.Tick28(sender); break;
				default: this.Reset3(sender); return BehaveResult.Success;
			}
			switch (try4)
			{
				case BehaveResult.Success:
					this.idx3++;
					if (this.idx3 >= 2) { this.Reset3(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset3(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx3 to 0 and resets both branches. A branch that was not yet entered returns
		/// immediately because its rst flag is false.
		/// </summary>
		private void Reset3(Tree sender)
		{
			if (rst3 == false) { return; }
			this.idx3 = 0;
			this.Reset4(sender);
			this.Reset28(sender);
			this.rst3 = false;
		}

		/// <summary>
		/// Decorator 41 with float parameter 25, which TickAgent exposes as ActiveFloatParameter
		/// during the call. It wraps sequence node 5 and uses the same Success, Failure and Running
		/// mapping as node 2.
		/// </summary>
		private BehaveResult Tick4(Tree sender)
		{
			this.rst4 = true;
			SetActiveComponent(4);
			BehaveResult result = sender.TickAgent(41, init4, sender, System.String.Empty, 25);
			sender.LastTickedDecorator = 41;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick5(sender))
					{
						case BehaveResult.Success: this.Reset4(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset4(sender); return BehaveResult.Failure;
						default: this.init4 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset4(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick5(sender))
					{
						case BehaveResult.Success: this.Reset5(sender); break;
						case BehaveResult.Failure: this.Reset5(sender); break;
					}
					this.init4 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Passes 25 again, so the reset dispatch sees the same parameter the tick did.
		/// </summary>
		private void Reset4(Tree sender)
		{
			if (rst4 == false) { return; }
			this.init4 = true;
			sender.ResetAgent(41, sender, System.String.Empty, 25);
			this.Reset5(sender);
			this.rst4 = false;
		}

		/// <summary>
		/// Sequence of node 6 (decorator 47, float 20) and node 8 (decorator 44, float 20). It
		/// takes one child per tick, and its position lives in idx5.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{
			this.rst5 = true;
			this.SetActiveComponent(5);
			BehaveResult try6;
			switch (this.idx5)
			{
				case 0: try6 = this.Tick6(sender); break;
				case 1: try6 = this.Tick8(sender); break;
				default: this.Reset5(sender); return BehaveResult.Success;
			}
			switch (try6)
			{
				case BehaveResult.Success:
					this.idx5++;
					if (this.idx5 >= 2) { this.Reset5(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset5(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx5 back to 0 and resets nodes 6 and 8. Each returns early unless it ran.
		/// </summary>
		private void Reset5(Tree sender)
		{
			if (rst5 == false) { return; }
			this.idx5 = 0;
			this.Reset6(sender);
			this.Reset8(sender);
			this.rst5 = false;
		}

		/// <summary>
		/// Decorator 47 with float 20, over reference node 7. A Failure from decorator 47 counts as
		/// Success for sequence node 5, which then moves on to node 8.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{
			this.rst6 = true;
			SetActiveComponent(6);
			BehaveResult result = sender.TickAgent(47, init6, sender, System.String.Empty, 20);
			sender.LastTickedDecorator = 47;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick7(sender))
					{
						case BehaveResult.Success: this.Reset6(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset6(sender); return BehaveResult.Failure;
						default: this.init6 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset6(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick7(sender))
					{
						case BehaveResult.Success: this.Reset7(sender); break;
						case BehaveResult.Failure: this.Reset7(sender); break;
					}
					this.init6 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 47 with float 20 first, then ref7 through Reset7.
		/// </summary>
		private void Reset6(Tree sender)
		{
			if (rst6 == false) { return; }
			this.init6 = true;
			sender.ResetAgent(47, sender, System.String.Empty, 20);
			this.Reset7(sender);
			this.rst6 = false;
		}

		/// <summary>
		/// Reference node: ticks ref7 with the sender's current agent and data, and passes the
		/// sender on unchanged. A finished result resets ref7 before it is passed up, while Running
		/// leaves ref7's progress in place for the next tick.
		/// </summary>
		private BehaveResult Tick7(Tree sender)
		{
			this.rst7 = true;
			SetActiveComponent(7);
			BehaveResult result = this.ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset7(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref7 only if node 7 ran since its last reset, passing along the sender's agent
		/// and data.
		/// </summary>
		private void Reset7(Tree sender)
		{
			if (rst7 == false) { return; }
			this.ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst7 = false;
		}

		/// <summary>
		/// Decorator 44 with float 20 over sequence node 9, using the same result mapping as the
		/// other decorators.
		/// </summary>
		private BehaveResult Tick8(Tree sender)
		{
			this.rst8 = true;
			SetActiveComponent(8);
			BehaveResult result = sender.TickAgent(44, init8, sender, System.String.Empty, 20);
			sender.LastTickedDecorator = 44;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick9(sender))
					{
						case BehaveResult.Success: this.Reset8(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset8(sender); return BehaveResult.Failure;
						default: this.init8 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset8(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick9(sender))
					{
						case BehaveResult.Success: this.Reset9(sender); break;
						case BehaveResult.Failure: this.Reset9(sender); break;
					}
					this.init8 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 44 with float 20, then sequence node 9 and everything under it that has
		/// run.
		/// </summary>
		private void Reset8(Tree sender)
		{
			if (rst8 == false) { return; }
			this.init8 = true;
			sender.ResetAgent(44, sender, System.String.Empty, 20);
			this.Reset9(sender);
			this.rst8 = false;
		}

		/// <summary>
		/// Sequence of node 10 (decorator 39) and node 20 (a further sequence), tracked by idx9.
		/// Node 20 is first entered on the tick after node 10 succeeds.
		/// </summary>
		private BehaveResult Tick9(Tree sender)
		{
			this.rst9 = true;
			this.SetActiveComponent(9);
			BehaveResult try10;
			switch (this.idx9)
			{
				case 0: try10 = this.Tick10(sender); break;
				case 1: try10 = this.Tick20(sender); break;
				default: this.Reset9(sender); return BehaveResult.Success;
			}
			switch (try10)
			{
				case BehaveResult.Success:
					this.idx9++;
					if (this.idx9 >= 2) { this.Reset9(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset9(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx9 back to 0 and resets nodes 10 and 20.
		/// </summary>
		private void Reset9(Tree sender)
		{
			if (rst9 == false) { return; }
			this.idx9 = 0;
			this.Reset10(sender);
			this.Reset20(sender);
			this.rst9 = false;
		}

		/// <summary>
		/// Decorator 39 with float 0 over sequence node 11. Its Failure lets sequence node 9
		/// advance to node 20 without running anything under node 11.
		/// </summary>
		private BehaveResult Tick10(Tree sender)
		{
			this.rst10 = true;
			SetActiveComponent(10);
			BehaveResult result = sender.TickAgent(39, init10, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 39;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick11(sender))
					{
						case BehaveResult.Success: this.Reset10(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset10(sender); return BehaveResult.Failure;
						default: this.init10 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset10(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick11(sender))
					{
						case BehaveResult.Success: this.Reset11(sender); break;
						case BehaveResult.Failure: this.Reset11(sender); break;
					}
					this.init10 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 39 and then sequence node 11.
		/// </summary>
		private void Reset10(Tree sender)
		{
			if (rst10 == false) { return; }
			this.init10 = true;
			sender.ResetAgent(39, sender, System.String.Empty, 0);
			this.Reset11(sender);
			this.rst10 = false;
		}

		/// <summary>
		/// Sequence of node 12 (decorator 45) and node 18 (decorator 46), stepping one child per
		/// tick through idx11.
		/// </summary>
		private BehaveResult Tick11(Tree sender)
		{
			this.rst11 = true;
			this.SetActiveComponent(11);
			BehaveResult try12;
			switch (this.idx11)
			{
				case 0: try12 = this.Tick12(sender); break;
				case 1: try12 = this.Tick18(sender); break;
				default: this.Reset11(sender); return BehaveResult.Success;
			}
			switch (try12)
			{
				case BehaveResult.Success:
					this.idx11++;
					if (this.idx11 >= 2) { this.Reset11(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset11(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx11 back to 0 and resets nodes 12 and 18.
		/// </summary>
		private void Reset11(Tree sender)
		{
			if (rst11 == false) { return; }
			this.idx11 = 0;
			this.Reset12(sender);
			this.Reset18(sender);
			this.rst11 = false;
		}

		/// <summary>
		/// Decorator 45 over sequence node 13. Node 21 also uses id 45, but each node keeps its own
		/// init and rst flags (init12 here, init21 there), so the two do not share progress in this
		/// class.
		/// </summary>
		private BehaveResult Tick12(Tree sender)
		{
			this.rst12 = true;
			SetActiveComponent(12);
			BehaveResult result = sender.TickAgent(45, init12, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 45;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick13(sender))
					{
						case BehaveResult.Success: this.Reset12(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset12(sender); return BehaveResult.Failure;
						default: this.init12 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset12(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick13(sender))
					{
						case BehaveResult.Success: this.Reset13(sender); break;
						case BehaveResult.Failure: this.Reset13(sender); break;
					}
					this.init12 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 45 for this node and then sequence node 13.
		/// </summary>
		private void Reset12(Tree sender)
		{
			if (rst12 == false) { return; }
			this.init12 = true;
			sender.ResetAgent(45, sender, System.String.Empty, 0);
			this.Reset13(sender);
			this.rst12 = false;
		}

		/// <summary>
		/// Sequence of node 14 (decorator 32 over ref15) and node 16 (decorator 30 over ref17).
		/// </summary>
		private BehaveResult Tick13(Tree sender)
		{
			this.rst13 = true;
			this.SetActiveComponent(13);
			BehaveResult try14;
			switch (this.idx13)
			{
				case 0: try14 = this.Tick14(sender); break;
				case 1: try14 = this.Tick16(sender); break;
				default: this.Reset13(sender); return BehaveResult.Success;
			}
			switch (try14)
			{
				case BehaveResult.Success:
					this.idx13++;
					if (this.idx13 >= 2) { this.Reset13(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset13(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx13 back to 0 and resets nodes 14 and 16.
		/// </summary>
		private void Reset13(Tree sender)
		{
			if (rst13 == false) { return; }
			this.idx13 = 0;
			this.Reset14(sender);
			this.Reset16(sender);
			this.rst13 = false;
		}

		/// <summary>
		/// Decorator 32 over reference node 15. Id 32 also guards nodes 23 and 32, each with its
		/// own flags.
		/// </summary>
		private BehaveResult Tick14(Tree sender)
		{
			this.rst14 = true;
			SetActiveComponent(14);
			BehaveResult result = sender.TickAgent(32, init14, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 32;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick15(sender))
					{
						case BehaveResult.Success: this.Reset14(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset14(sender); return BehaveResult.Failure;
						default: this.init14 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset14(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick15(sender))
					{
						case BehaveResult.Success: this.Reset15(sender); break;
						case BehaveResult.Failure: this.Reset15(sender); break;
					}
					this.init14 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 32 for this node and then ref15 through Reset15.
		/// </summary>
		private void Reset14(Tree sender)
		{
			if (rst14 == false) { return; }
			this.init14 = true;
			sender.ResetAgent(32, sender, System.String.Empty, 0);
			this.Reset15(sender);
			this.rst14 = false;
		}

		/// <summary>
		/// Reference node ticking ref15, following the same pattern as Tick7.
		/// </summary>
		private BehaveResult Tick15(Tree sender)
		{
			this.rst15 = true;
			SetActiveComponent(15);
			BehaveResult result = this.ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset15(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset15(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref15 if node 15 ran.
		/// </summary>
		private void Reset15(Tree sender)
		{
			if (rst15 == false) { return; }
			this.ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst15 = false;
		}

		/// <summary>
		/// Decorator 30 over reference node 17. Because a failing decorator reports Success,
		/// sequence node 13 finishes with Success over two ticks when decorators 32 and 30 both
		/// fail, and neither nested tree runs.
		/// </summary>
		private BehaveResult Tick16(Tree sender)
		{
			this.rst16 = true;
			SetActiveComponent(16);
			BehaveResult result = sender.TickAgent(30, init16, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 30;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick17(sender))
					{
						case BehaveResult.Success: this.Reset16(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset16(sender); return BehaveResult.Failure;
						default: this.init16 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset16(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick17(sender))
					{
						case BehaveResult.Success: this.Reset17(sender); break;
						case BehaveResult.Failure: this.Reset17(sender); break;
					}
					this.init16 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 30 for this node and then ref17.
		/// </summary>
		private void Reset16(Tree sender)
		{
			if (rst16 == false) { return; }
			this.init16 = true;
			sender.ResetAgent(30, sender, System.String.Empty, 0);
			this.Reset17(sender);
			this.rst16 = false;
		}

		/// <summary>
		/// Reference node ticking ref17. A Running result keeps node 16's decorator waiting with
		/// init16 false.
		/// </summary>
		private BehaveResult Tick17(Tree sender)
		{
			this.rst17 = true;
			SetActiveComponent(17);
			BehaveResult result = this.ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset17(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset17(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref17 if node 17 ran.
		/// </summary>
		private void Reset17(Tree sender)
		{
			if (rst17 == false) { return; }
			this.ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst17 = false;
		}

		/// <summary>
		/// Decorator 46 over reference node 19, and the second child of sequence node 11.
		/// </summary>
		private BehaveResult Tick18(Tree sender)
		{
			this.rst18 = true;
			SetActiveComponent(18);
			BehaveResult result = sender.TickAgent(46, init18, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 46;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick19(sender))
					{
						case BehaveResult.Success: this.Reset18(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset18(sender); return BehaveResult.Failure;
						default: this.init18 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset18(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick19(sender))
					{
						case BehaveResult.Success: this.Reset19(sender); break;
						case BehaveResult.Failure: this.Reset19(sender); break;
					}
					this.init18 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 46 and then ref19.
		/// </summary>
		private void Reset18(Tree sender)
		{
			if (rst18 == false) { return; }
			this.init18 = true;
			sender.ResetAgent(46, sender, System.String.Empty, 0);
			this.Reset19(sender);
			this.rst18 = false;
		}

		/// <summary>
		/// Reference node ticking ref19.
		/// </summary>
		private BehaveResult Tick19(Tree sender)
		{
			this.rst19 = true;
			SetActiveComponent(19);
			BehaveResult result = this.ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset19(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset19(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref19 if node 19 ran.
		/// </summary>
		private void Reset19(Tree sender)
		{
			if (rst19 == false) { return; }
			this.ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst19 = false;
		}

		/// <summary>
		/// Sequence of node 21 (decorator 45) and node 27 (reference to ref27), entered after node
		/// 10 has reported Success.
		/// </summary>
		private BehaveResult Tick20(Tree sender)
		{
			this.rst20 = true;
			this.SetActiveComponent(20);
			BehaveResult try21;
			switch (this.idx20)
			{
				case 0: try21 = this.Tick21(sender); break;
				case 1: try21 = this.Tick27(sender); break;
				default: this.Reset20(sender); return BehaveResult.Success;
			}
			switch (try21)
			{
				case BehaveResult.Success:
					this.idx20++;
					if (this.idx20 >= 2) { this.Reset20(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset20(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx20 back to 0 and resets nodes 21 and 27.
		/// </summary>
		private void Reset20(Tree sender)
		{
			if (rst20 == false) { return; }
			this.idx20 = 0;
			this.Reset21(sender);
			this.Reset27(sender);
			this.rst20 = false;
		}

		/// <summary>
		/// Decorator 45 over sequence node 22. It mirrors node 12 but keeps its own state in init21
		/// and rst21.
		/// </summary>
		private BehaveResult Tick21(Tree sender)
		{
			this.rst21 = true;
			SetActiveComponent(21);
			BehaveResult result = sender.TickAgent(45, init21, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 45;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick22(sender))
					{
						case BehaveResult.Success: this.Reset21(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset21(sender); return BehaveResult.Failure;
						default: this.init21 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset21(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick22(sender))
					{
						case BehaveResult.Success: this.Reset22(sender); break;
						case BehaveResult.Failure: this.Reset22(sender); break;
					}
					this.init21 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 45 for this node and then sequence node 22.
		/// </summary>
		private void Reset21(Tree sender)
		{
			if (rst21 == false) { return; }
			this.init21 = true;
			sender.ResetAgent(45, sender, System.String.Empty, 0);
			this.Reset22(sender);
			this.rst21 = false;
		}

		/// <summary>
		/// Sequence of node 23 (decorator 32 over ref24) and node 25 (decorator 30 over ref26). It
		/// has the same shape as node 13, but ticks separate nested instances.
		/// </summary>
		private BehaveResult Tick22(Tree sender)
		{
			this.rst22 = true;
			this.SetActiveComponent(22);
			BehaveResult try23;
			switch (this.idx22)
			{
				case 0: try23 = this.Tick23(sender); break;
				case 1: try23 = this.Tick25(sender); break;
				default: this.Reset22(sender); return BehaveResult.Success;
			}
			switch (try23)
			{
				case BehaveResult.Success:
					this.idx22++;
					if (this.idx22 >= 2) { this.Reset22(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset22(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx22 back to 0 and resets nodes 23 and 25.
		/// </summary>
		private void Reset22(Tree sender)
		{
			if (rst22 == false) { return; }
			this.idx22 = 0;
			this.Reset23(sender);
			this.Reset25(sender);
			this.rst22 = false;
		}

		/// <summary>
		/// Decorator 32 over reference node 24.
		/// </summary>
		private BehaveResult Tick23(Tree sender)
		{
			this.rst23 = true;
			SetActiveComponent(23);
			BehaveResult result = sender.TickAgent(32, init23, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 32;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick24(sender))
					{
						case BehaveResult.Success: this.Reset23(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset23(sender); return BehaveResult.Failure;
						default: this.init23 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset23(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick24(sender))
					{
						case BehaveResult.Success: this.Reset24(sender); break;
						case BehaveResult.Failure: this.Reset24(sender); break;
					}
					this.init23 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 32 for this node and then ref24.
		/// </summary>
		private void Reset23(Tree sender)
		{
			if (rst23 == false) { return; }
			this.init23 = true;
			sender.ResetAgent(32, sender, System.String.Empty, 0);
			this.Reset24(sender);
			this.rst23 = false;
		}

		/// <summary>
		/// Reference node ticking ref24, an instance of the same type as ref15 but with its own
		/// progress.
		/// </summary>
		private BehaveResult Tick24(Tree sender)
		{
			this.rst24 = true;
			SetActiveComponent(24);
			BehaveResult result = this.ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset24(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset24(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref24 if node 24 ran.
		/// </summary>
		private void Reset24(Tree sender)
		{
			if (rst24 == false) { return; }
			this.ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst24 = false;
		}

		/// <summary>
		/// Decorator 30 over reference node 26.
		/// </summary>
		private BehaveResult Tick25(Tree sender)
		{
			this.rst25 = true;
			SetActiveComponent(25);
			BehaveResult result = sender.TickAgent(30, init25, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 30;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick26(sender))
					{
						case BehaveResult.Success: this.Reset25(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset25(sender); return BehaveResult.Failure;
						default: this.init25 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset25(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick26(sender))
					{
						case BehaveResult.Success: this.Reset26(sender); break;
						case BehaveResult.Failure: this.Reset26(sender); break;
					}
					this.init25 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 30 for this node and then ref26.
		/// </summary>
		private void Reset25(Tree sender)
		{
			if (rst25 == false) { return; }
			this.init25 = true;
			sender.ResetAgent(30, sender, System.String.Empty, 0);
			this.Reset26(sender);
			this.rst25 = false;
		}

		/// <summary>
		/// Reference node ticking ref26, the same type as ref17 but a separate instance.
		/// </summary>
		private BehaveResult Tick26(Tree sender)
		{
			this.rst26 = true;
			SetActiveComponent(26);
			BehaveResult result = this.ref26.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset26(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset26(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref26 if node 26 ran.
		/// </summary>
		private void Reset26(Tree sender)
		{
			if (rst26 == false) { return; }
			this.ref26.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst26 = false;
		}

		/// <summary>
		/// Reference node ticking ref27, the same type as ref7. It is the second child of sequence
		/// node 20, so its Success completes node 20.
		/// </summary>
		private BehaveResult Tick27(Tree sender)
		{
			this.rst27 = true;
			SetActiveComponent(27);
			BehaveResult result = this.ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset27(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset27(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref27 if node 27 ran.
		/// </summary>
		private void Reset27(Tree sender)
		{
			if (rst27 == false) { return; }
			this.ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst27 = false;
		}

		/// <summary>
		/// Decorator 42 with float 25 over sequence node 29. It is the second branch of node 3,
		/// entered the tick after node 4 finishes with Success.
		/// </summary>
		private BehaveResult Tick28(Tree sender)
		{
			this.rst28 = true;
			SetActiveComponent(28);
			BehaveResult result = sender.TickAgent(42, init28, sender, System.String.Empty, 25);
			sender.LastTickedDecorator = 42;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick29(sender))
					{
						case BehaveResult.Success: this.Reset28(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset28(sender); return BehaveResult.Failure;
						default: this.init28 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset28(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick29(sender))
					{
						case BehaveResult.Success: this.Reset29(sender); break;
						case BehaveResult.Failure: this.Reset29(sender); break;
					}
					this.init28 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 42 with float 25, then sequence node 29.
		/// </summary>
		private void Reset28(Tree sender)
		{
			if (rst28 == false) { return; }
			this.init28 = true;
			sender.ResetAgent(42, sender, System.String.Empty, 25);
			this.Reset29(sender);
			this.rst28 = false;
		}

		/// <summary>
		/// Sequence of node 30 (decorator 41, float 30) and node 36 (reference to ref36).
		/// </summary>
		private BehaveResult Tick29(Tree sender)
		{
			this.rst29 = true;
			this.SetActiveComponent(29);
			BehaveResult try30;
			switch (this.idx29)
			{
				case 0: try30 = this.Tick30(sender); break;
				case 1: try30 = this.Tick36(sender); break;
				default: this.Reset29(sender); return BehaveResult.Success;
			}
			switch (try30)
			{
				case BehaveResult.Success:
					this.idx29++;
					if (this.idx29 >= 2) { this.Reset29(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset29(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx29 back to 0 and resets nodes 30 and 36.
		/// </summary>
		private void Reset29(Tree sender)
		{
			if (rst29 == false) { return; }
			this.idx29 = 0;
			this.Reset30(sender);
			this.Reset36(sender);
			this.rst29 = false;
		}

		/// <summary>
		/// Decorator 41 again, this time with float 30 instead of node 4's 25. The id is the same,
		/// so the same forward slots serve both calls, which differ in the float parameter passed.
		/// </summary>
		private BehaveResult Tick30(Tree sender)
		{
			this.rst30 = true;
			SetActiveComponent(30);
			BehaveResult result = sender.TickAgent(41, init30, sender, System.String.Empty, 30);
			sender.LastTickedDecorator = 41;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick31(sender))
					{
						case BehaveResult.Success: this.Reset30(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset30(sender); return BehaveResult.Failure;
						default: this.init30 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset30(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick31(sender))
					{
						case BehaveResult.Success: this.Reset31(sender); break;
						case BehaveResult.Failure: this.Reset31(sender); break;
					}
					this.init30 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets with float 30, matching this node's tick.
		/// </summary>
		private void Reset30(Tree sender)
		{
			if (rst30 == false) { return; }
			this.init30 = true;
			sender.ResetAgent(41, sender, System.String.Empty, 30);
			this.Reset31(sender);
			this.rst30 = false;
		}

		/// <summary>
		/// Sequence of node 32 (decorator 32 over ref33) and node 34 (decorator 30 over ref35).
		/// </summary>
		private BehaveResult Tick31(Tree sender)
		{
			this.rst31 = true;
			this.SetActiveComponent(31);
			BehaveResult try32;
			switch (this.idx31)
			{
				case 0: try32 = this.Tick32(sender); break;
				case 1: try32 = this.Tick34(sender); break;
				default: this.Reset31(sender); return BehaveResult.Success;
			}
			switch (try32)
			{
				case BehaveResult.Success:
					this.idx31++;
					if (this.idx31 >= 2) { this.Reset31(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset31(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Sets idx31 back to 0 and resets nodes 32 and 34.
		/// </summary>
		private void Reset31(Tree sender)
		{
			if (rst31 == false) { return; }
			this.idx31 = 0;
			this.Reset32(sender);
			this.Reset34(sender);
			this.rst31 = false;
		}

		/// <summary>
		/// Decorator 32. Here the node number and the decorator id happen to match, but the idx,
		/// init and rst fields are named by node number, so init32 belongs to this node alone and
		/// not to every use of id 32.
		/// </summary>
		private BehaveResult Tick32(Tree sender)
		{
			this.rst32 = true;
			SetActiveComponent(32);
			BehaveResult result = sender.TickAgent(32, init32, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 32;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick33(sender))
					{
						case BehaveResult.Success: this.Reset32(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset32(sender); return BehaveResult.Failure;
						default: this.init32 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset32(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick33(sender))
					{
						case BehaveResult.Success: this.Reset33(sender); break;
						case BehaveResult.Failure: this.Reset33(sender); break;
					}
					this.init32 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 32 for this node and then ref33.
		/// </summary>
		private void Reset32(Tree sender)
		{
			if (rst32 == false) { return; }
			this.init32 = true;
			sender.ResetAgent(32, sender, System.String.Empty, 0);
			this.Reset33(sender);
			this.rst32 = false;
		}

		/// <summary>
		/// Reference node ticking ref33.
		/// </summary>
		private BehaveResult Tick33(Tree sender)
		{
			this.rst33 = true;
			SetActiveComponent(33);
			BehaveResult result = this.ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset33(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset33(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref33 if node 33 ran.
		/// </summary>
		private void Reset33(Tree sender)
		{
			if (rst33 == false) { return; }
			this.ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst33 = false;
		}

		/// <summary>
		/// Decorator 30 over reference node 35, and the second child of sequence node 31.
		/// </summary>
		private BehaveResult Tick34(Tree sender)
		{
			this.rst34 = true;
			SetActiveComponent(34);
			BehaveResult result = sender.TickAgent(30, init34, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 30;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick35(sender))
					{
						case BehaveResult.Success: this.Reset34(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset34(sender); return BehaveResult.Failure;
						default: this.init34 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset34(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick35(sender))
					{
						case BehaveResult.Success: this.Reset35(sender); break;
						case BehaveResult.Failure: this.Reset35(sender); break;
					}
					this.init34 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets decorator 30 for this node and then ref35.
		/// </summary>
		private void Reset34(Tree sender)
		{
			if (rst34 == false) { return; }
			this.init34 = true;
			sender.ResetAgent(30, sender, System.String.Empty, 0);
			this.Reset35(sender);
			this.rst34 = false;
		}

		/// <summary>
		/// Reference node ticking ref35.
		/// </summary>
		private BehaveResult Tick35(Tree sender)
		{
			this.rst35 = true;
			SetActiveComponent(35);
			BehaveResult result = this.ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset35(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset35(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref35 if node 35 ran.
		/// </summary>
		private void Reset35(Tree sender)
		{
			if (rst35 == false) { return; }
			this.ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst35 = false;
		}

		/// <summary>
		/// Reference node ticking ref36. It is the last child of sequence node 29, entered the tick
		/// after node 30 reports Success.
		/// </summary>
		private BehaveResult Tick36(Tree sender)
		{
			this.rst36 = true;
			SetActiveComponent(36);
			BehaveResult result = this.ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset36(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset36(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref36 if node 36 ran.
		/// </summary>
		private void Reset36(Tree sender)
		{
			if (rst36 == false) { return; }
			this.ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst36 = false;
		}

		/// <summary>
		/// Final child of the root sequence, ticking ref37. It is reached only after node 2 has
		/// reported Success, which includes the case where decorator 36 fails. Its Success
		/// completes the root, and Tick0 then resets the whole tree.
		/// </summary>
		private BehaveResult Tick37(Tree sender)
		{
			this.rst37 = true;
			SetActiveComponent(37);
			BehaveResult result = this.ref37.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset37(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset37(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Called both from Tick37 on completion and from Reset0. When node 37 succeeds, the first
		/// call clears rst37, so the second call in the same tick returns immediately.
		/// </summary>
		private void Reset37(Tree sender)
		{
			if (rst37 == false) { return; }
			this.ref37.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst37 = false;
		}
	}
