/*
 * Runs a fixed behaviour tree for an agent. Tick enters a root sequence of three guarded branches.
 * Each node method TickN either calls sender.TickAgent with a numeric id and parameters or ticks
 * one of the nested trees ref9 and ref18, and TickAgent resolves the id to bound init, tick and
 * reset delegates or falls back to the agent's own Tick and Reset. Per-node progress is kept in
 * fields: idx fields hold each sequence's position, init fields say whether a node is entered
 * fresh, and rst fields mark nodes touched since their last reset, so each ResetN only undoes what
 * ran. Delegates are bound by SetInitForward, SetTickForward and SetResetForward, or by
 * ReflectForwards name lookup on a target, and are handed to Resources.ClearDelegate by
 * ResetForwards. A Reset asked for while a tick is running is held in resetRequest and carried out
 * when Tick returns.
 */
using System;
using Behave.Runtime;

	/// <summary>
	/// Reports itself as FLYING/PlayerInRange. While a tick or reset is under way, it exposes its
	/// current node, id, parameters, agent and data through the Tree overrides, so delegates
	/// reached through the sender can read them.
	/// </summary>
	public class BTBehaviourLibraryPetsT44 : Behave.Runtime.Tree
	{
		/// <summary>
		/// Number of the node method last entered (0 to 22), written by SetActiveComponent. It is
		/// -1 until the first tick and is not cleared afterwards.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Id of the TickAgent or ResetAgent call in progress. It is set back to -1 when that call
		/// ends, so it is only meaningful while a bound delegate or the agent's fallback runs.
		/// </summary>
		private int activeID = -1;
		/// <summary>
		/// String parameter of the TickAgent or ResetAgent call in progress, for example Idle for
		/// node 6 or Fly for node 15. TickAgent empties it on return.
		/// </summary>
		private string activeStringParameter = System.String.Empty;
		/// <summary>
		/// Settable as an int through ActiveContext, which casts it to the enum. Reset puts it back
		/// to Unknown.
		/// </summary>
		private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		/// <summary>
		/// Float parameter of the call in progress: 6 for ids 41 and 42, 0.2 for id 34, and 0 for
		/// the other nodes.
		/// </summary>
		private float activeFloatParameter = 0;
		/// <summary>
		/// Agent and data of the running Tick or Reset. Both are set only for the length of that
		/// call and are null otherwise.
		/// </summary>
		private IAgent activeAgent = null;
		private object activeData = null;
		#pragma warning disable 0219
		/// <summary>
		/// Nested tree of the node last entered: ref9 for node 9, ref18 for node 18, and null for
		/// every other node.
		/// </summary>
		private Tree activeReferenceTree = null;
		#pragma warning restore 0219
		/// <summary>
		/// Resources.Time read at the start of the most recent Tick, or -1 before any tick.
		/// </summary>
		private float lastTickTime = -1;
		/// <summary>
		/// Last action or decorator id. It is written only by the LastTickedAction and
		/// LastTickedDecorator setters, which the leaf and decorator nodes call on sender after
		/// each TickAgent.
		/// </summary>
		private int lastTicked = -1;
		private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		/// <summary>
		/// True only while Tick is inside Tick0. Reset checks it and defers itself instead of
		/// tearing down node state in the middle of the walk.
		/// </summary>
		private bool tickActive = false;
		/// <summary>
		/// Set by a Reset call made during a tick. Tick runs the deferred Reset once Tick0 has
		/// returned, and Reset clears the flag.
		/// </summary>
		private bool resetRequest = false;
		/// <summary>
		/// Init flag of the TickAgent call in progress, exposed as TickInit.
		/// </summary>
		private bool init = false;
		/// <summary>
		/// Each id used by TickAgent has three slots. The IF delegate runs on entry and can veto
		/// with Failure, the TF delegate replaces the agent's Tick, and the RF delegate replaces
		/// the agent's Reset. A-prefixed slots belong to ids that ReflectForwards looks up under
		/// names ending in Action, and D-prefixed slots to names ending in Decorator. A null slot
		/// means the agent handles that step.
		/// </summary>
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
		private TickForward DIFIfNotFlying = null;
		private TickForward DTFIfNotFlying = null;
		private ResetForward DRFIfNotFlying = null;
		private TickForward DIFWhilePlayerInRange = null;
		private TickForward DTFWhilePlayerInRange = null;
		private ResetForward DRFWhilePlayerInRange = null;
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
		/// <summary>
		/// Nested trees ticked by nodes 9 and 18. They are built with the parameterless
		/// constructor, which skips base.Init and ReflectForwards; agent, sender and data reach
		/// them on each Tick call instead.
		/// </summary>
		private BTBehaviourLibraryPetsT41 ref9 = new BTBehaviourLibraryPetsT41();
		private BTBehaviourLibraryPetsT42 ref18 = new BTBehaviourLibraryPetsT42();
		/// <summary>
		/// Current child position of the sequences in Tick0, Tick2, Tick4, Tick11, Tick13 and
		/// Tick20. Each advances only when a child succeeds and is set back to 0 by the matching
		/// ResetN.
		/// </summary>
		private int idx0;
		private int idx2;
		private int idx4;
		private int idx11;
		private int idx13;
		private int idx20;
		#pragma warning disable 0219
		/// <summary>
		/// Each rstN is set on entry to TickN and cleared at the end of ResetN. A ResetN whose flag
		/// is false returns at once, so a reset cascade never calls ResetAgent or a nested Reset
		/// for a node that has not run since its last reset.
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
		#pragma warning restore 0219
		/// <summary>
		/// Init flag handed to TickAgent for each decorator and action node. It is true until the
		/// node returns Running, so an entry delegate runs only on the first tick of a run, and the
		/// node's reset sets it back to true.
		/// </summary>
		private bool init1 = true;
		private bool init3 = true;
		private bool init5 = true;
		private bool init6 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init10 = true;
		private bool init12 = true;
		private bool init14 = true;
		private bool init15 = true;
		private bool init16 = true;
		private bool init17 = true;
		private bool init19 = true;
		private bool init21 = true;
		private bool init22 = true;

		/// <summary>
		/// Calls Core.Init and base.Init with the agent. Unless reflectAgent is false, it then
		/// binds delegates by looking up methods on the agent through ReflectForwards.
		/// </summary>
		internal BTBehaviourLibraryPetsT44(IAgent agent, bool reflectAgent)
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
		/// Same as the two-argument constructor with reflection on.
		/// </summary>
		internal BTBehaviourLibraryPetsT44(IAgent agent) : this(agent, true) {}

		/// <summary>
		/// Form used for the nested trees ref9 and ref18. Only Core.Init runs here, so no agent is
		/// bound and every delegate slot stays null until set.
		/// </summary>
		internal BTBehaviourLibraryPetsT44()
		{
			Behave.Runtime.Core.Init();
		}

		public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
		public override bool TickActive { get { return this.tickActive; } }
		public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
		public override float Frequency { get { return 3f; } }
		public override int ActiveID { get { return this.activeID; } }
		public override string ActiveStringParameter { get { return this.activeStringParameter; } }
		public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
		public override IAgent ActiveAgent { get { return this.activeAgent; } }
		public override object ActiveData { get { return this.activeData; } }
		public override int LastTicked { get { return this.lastTicked; } }
		/// <summary>
		/// Both setters store the enum value and also copy the id into lastTicked. LastTicked
		/// therefore holds whichever of action or decorator was set most recently; for example,
		/// node 3 writes 41 and node 5 then writes 23 in the same tick.
		/// </summary>
		public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
		public override float LastTickTime { get { return this.lastTickTime; } }
		public override string Name { get { return "FLYING/PlayerInRange"; } }
		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Values read by the runtime. ActiveComponent and ActiveReferenceTree follow
		/// SetActiveComponent, TickInit follows the last TickAgent call, and the fixed values below
		/// describe this tree type.
		/// </summary>
		public override int ActiveComponent { get { return this.activeComponent; } }
		public override bool TickInit { get { return this.init; } }
		public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
		public override int DataSize { get { return 433; } }
		public override bool DebugAvailable { get { return false; } }
		public override byte[] AssetData { get { return null; } }
		/// <summary>
		/// Plugged always reads true, and assignments to it are ignored.
		/// </summary>
		public override bool Plugged { get { return true; } set { } }

		/// <summary>
		/// Records the node being entered and picks its nested tree. For example,
		/// SetActiveComponent(9) exposes ref9 as ActiveReferenceTree, and the next call with any
		/// other id sets it back to null.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			this.activeComponent = id;
			switch (id)
			{
				case 9:
					this.activeReferenceTree = this.ref9;
					break;
				case 18:
					this.activeReferenceTree = this.ref18;
					break;
				default:
					this.activeReferenceTree = null;
					break;
			}
		}

		/// <summary>
		/// Entry point. It publishes agent and data while Tick0 runs so nodes can pass
		/// sender.ActiveAgent and sender.ActiveData down, clears them afterwards, and returns the
		/// root sequence's Success, Failure or Running.
		/// </summary>
		public override BehaveResult Tick(IAgent agent, Tree sender, object data)
		{
			this.tickActive = true;
			this.activeAgent = agent;
			this.activeData = data;
			this.lastTickTime = Resources.Time;
			BehaveResult result = this.Tick0(sender);
			this.activeData = null;
			this.activeAgent = null;
			this.tickActive = false;
			// Any Reset requested during Tick0 was postponed. It runs now that tickActive is
			// false, with the same agent, sender and data.
			if (this.resetRequest) { this.Reset(agent, sender, data); };
			return result;
		}

		/// <summary>
		/// Undoes every node that has run, starting from Reset0, with agent and data published
		/// during the cascade. It then clears the last ticked ids and the context.
		/// </summary>
		public override void Reset(IAgent agent, Tree sender, object data)
		{
			// Called during a tick, for example from a delegate, it only records the request; Tick
			// performs it after Tick0 returns.
			if (this.tickActive) { this.resetRequest = true; return; }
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
		/// Runs the behaviour bound to id for the current node. When init is true and an entry
		/// delegate is bound, a Failure from that delegate ends the call with Failure. Any other
		/// result falls through to the tick delegate in the same call, or to
		/// sender.ActiveAgent.Tick when no tick delegate is bound. Id, init flag and parameters are
		/// stored first so the delegate can read them through ActiveID, TickInit,
		/// ActiveStringParameter and ActiveFloatParameter.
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
				case 23:
					// Example for id 23. On the first tick, with AIFStop returning Success and
					// ATFStop null, the agent's Tick(sender) decides the result. On later ticks
					// init is false, so AIFStop is skipped.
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
				case 32:
					if (init && this.DIFIfNotFlying != null && this.DIFIfNotFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfNotFlying != null) { result = this.DTFIfNotFlying(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 41:
					if (init && this.DIFWhilePlayerInRange != null && this.DIFWhilePlayerInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFWhilePlayerInRange != null) { result = this.DTFWhilePlayerInRange(sender); }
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
				// Any id outside the listed set logs an error and fails.
				default:
					Resources.LogError($"Tree evaluation error: Invalid ID: {id}");
					result = BehaveResult.Failure;
					break;
			}
			// Clears the per-call values so that, outside a call, the properties show id -1, an
			// empty string and 0.
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
			return result;
		}

		/// <summary>
		/// Runs the reset delegate for id when one is bound, sets activeID back to -1 and returns.
		/// Otherwise, and for any id not listed (the switch has no default), it falls through to
		/// sender.ActiveAgent.Reset(sender) below.
		/// </summary>
		public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
		{
			this.activeID = id;
			this.activeStringParameter = stringParameter;
			this.activeFloatParameter = floatParameter;
			switch (id)
			{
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
				case 32:
					if (this.DRFIfNotFlying != null) { this.DRFIfNotFlying(sender); this.activeID = -1; return; }
					else { break; }
				case 41:
					if (this.DRFWhilePlayerInRange != null) { this.DRFWhilePlayerInRange(sender); this.activeID = -1; return; }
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
			}
			// Fallback reached when no reset delegate is bound for id.
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
		}

		/// <summary>
		/// Stores the entry delegate for a known id and returns true. For any id this tree does not
		/// dispatch it stores nothing and returns false. Passing null empties the slot, so
		/// TickAgent skips the entry check for that id.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init)
		{
			switch (id)
			{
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
				case 32:
					this.DIFIfNotFlying = init;
					break;
				case 41:
					this.DIFWhilePlayerInRange = init;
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
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the tick delegate for a known id and returns true, or returns false for an
		/// unknown id. A null value makes TickAgent fall back to the agent's Tick.
		/// </summary>
		public override bool SetTickForward(int id, TickForward tick)
		{
			switch (id)
			{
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
				case 32:
					this.DTFIfNotFlying = tick;
					break;
				case 41:
					this.DTFWhilePlayerInRange = tick;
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
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the reset delegate for a known id and returns true, or returns false for an
		/// unknown id. A null value makes ResetAgent fall back to the agent's Reset.
		/// </summary>
		public override bool SetResetForward(int id, ResetForward reset)
		{
			switch (id)
			{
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
				case 32:
					this.DRFIfNotFlying = reset;
					break;
				case 41:
					this.DRFWhilePlayerInRange = reset;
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
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// For each of the 17 ids, hands target, the id and a lookup name to the base
		/// ReflectForwards overload. A null target binds nothing.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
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
				this.ReflectForwards(target, 32, "IfNotFlyingDecorator");
				this.ReflectForwards(target, 41, "WhilePlayerInRangeDecorator");
				this.ReflectForwards(target, 42, "WhilePlayerNotInRangeDecorator");
				this.ReflectForwards(target, 29, "DurationDecorator");
				this.ReflectForwards(target, 30, "IfFlyingDecorator");
				this.ReflectForwards(target, 31, "IfGroundedDecorator");
				this.ReflectForwards(target, 34, "IfRandomDecorator");
			}
		}

		/// <summary>
		/// Passes every one of the 51 delegate fields, by reference and together with target, to
		/// Resources.ClearDelegate.
		/// </summary>
		public override void ResetForwards(object target)
		{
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
			Resources.ClearDelegate<TickForward>(ref this.DIFIfNotFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfNotFlying, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfNotFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFWhilePlayerInRange, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFWhilePlayerInRange, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFWhilePlayerInRange, target);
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
		}


		/// <summary>
		/// Root sequence over node 1, node 10 and node 19. A child's Success advances idx0 but
		/// returns Running, so each branch starts on a later tick. Trace: tick 1, node 1 succeeds,
		/// idx0 becomes 1, Running; tick 2, node 10 succeeds, idx0 becomes 2, Running; tick 3, node
		/// 19 succeeds, idx0 becomes 3, Reset0, Success. A Failure from any child resets the whole
		/// sequence and fails.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{
			this.rst0 = true;
			this.SetActiveComponent(0);
			BehaveResult try1;
			switch (this.idx0)
			{
				case 0: try1 = this.Tick1(sender); break;
				case 1: try1 = this.Tick10(sender); break;
				case 2: try1 = this.Tick19(sender); break;
				// An index outside 0 to 2 restarts the sequence and counts as finished.
				default: this.Reset0(sender); return BehaveResult.Success;
			}
			switch (try1)
			{
				case BehaveResult.Success:
					this.idx0++;
					if (this.idx0 >= 3) { this.Reset0(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset0(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Clears idx0 and resets the three branches in order. Each branch returns at once if it
		/// has not run since its last reset.
		/// </summary>
		private void Reset0(Tree sender)
		{
			if (rst0 == false) { return; }
			this.idx0 = 0;
			this.Reset1(sender);
			this.Reset10(sender);
			this.Reset19(sender);
			this.rst0 = false;
		}

		/// <summary>
		/// Decorator id 32 around the sequence in node 2. If the decorator succeeds, the child
		/// decides the result. If it fails, the branch is skipped and reported as Success, so Tick0
		/// moves on. If it is Running, the child is ticked, but the node stays Running even when
		/// the child finishes.
		/// </summary>
		private BehaveResult Tick1(Tree sender)
		{
			this.rst1 = true;
			SetActiveComponent(1);
			BehaveResult result = sender.TickAgent(32, init1, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 32;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick2(sender))
					{
						case BehaveResult.Success: this.Reset1(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset1(sender); return BehaveResult.Failure;
						// Clearing init1 keeps the decorator's entry delegate from running again
						// until Reset1 restores the flag.
						default: this.init1 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					// Failure is turned into Success, so a false guard skips this branch instead
					// of aborting the root sequence.
					this.Reset1(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick2(sender))
					{
						// A finished child is reset so it starts over on the next tick while the
						// decorator keeps running.
						case BehaveResult.Success: this.Reset2(sender); break;
						case BehaveResult.Failure: this.Reset2(sender); break;
					}
					this.init1 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init1, undoes the decorator through ResetAgent(32), then resets the child
		/// sequence.
		/// </summary>
		private void Reset1(Tree sender)
		{
			if (rst1 == false) { return; }
			this.init1 = true;
			sender.ResetAgent(32, sender, System.String.Empty, 0);
			this.Reset2(sender);
			this.rst1 = false;
		}

		/// <summary>
		/// Two-step sequence: node 3, then node 8. As in Tick0, a Success moves on by only one step
		/// and returns Running.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
		{
			this.rst2 = true;
			this.SetActiveComponent(2);
			BehaveResult try3;
			switch (this.idx2)
			{
				case 0: try3 = this.Tick3(sender); break;
				case 1: try3 = this.Tick8(sender); break;
				// An index past 1 restarts the sequence and reports Success.
				default: this.Reset2(sender); return BehaveResult.Success;
			}
			switch (try3)
			{
				case BehaveResult.Success:
					this.idx2++;
					if (this.idx2 >= 2) { this.Reset2(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset2(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		private void Reset2(Tree sender)
		{
			if (rst2 == false) { return; }
			this.idx2 = 0;
			this.Reset3(sender);
			this.Reset8(sender);
			this.rst2 = false;
		}

		/// <summary>
		/// Decorator id 41 with float parameter 6 around node 4. It handles Success, Failure and
		/// Running the same way as Tick1.
		/// </summary>
		private BehaveResult Tick3(Tree sender)
		{
			this.rst3 = true;
			SetActiveComponent(3);
			BehaveResult result = sender.TickAgent(41, init3, sender, System.String.Empty, 6);
			sender.LastTickedDecorator = 41;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick4(sender))
					{
						case BehaveResult.Success: this.Reset3(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset3(sender); return BehaveResult.Failure;
						default: this.init3 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset3(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick4(sender))
					{
						case BehaveResult.Success: this.Reset4(sender); break;
						case BehaveResult.Failure: this.Reset4(sender); break;
					}
					this.init3 = false;
					return BehaveResult.Running;
			}
		}

		private void Reset3(Tree sender)
		{
			if (rst3 == false) { return; }
			this.init3 = true;
			// The reset passes the same string and float parameters as the tick, so a reset
			// delegate sees the values the tick used.
			sender.ResetAgent(41, sender, System.String.Empty, 6);
			this.Reset4(sender);
			this.rst3 = false;
		}

		/// <summary>
		/// Three-step sequence that chains within one tick: after a child succeeds, the method
		/// calls itself for the next child. Trace: node 5 succeeds, idx4 becomes 1; node 6
		/// succeeds, idx4 becomes 2; node 7 succeeds, idx4 becomes 3; Reset4 and Success, all in
		/// one call. If node 6 returns Running instead, the next tick resumes at node 6 with init6
		/// false.
		/// </summary>
		private BehaveResult Tick4(Tree sender)
		{
			this.rst4 = true;
			this.SetActiveComponent(4);
			BehaveResult try5;
			switch (this.idx4)
			{
				case 0: try5 = this.Tick5(sender); break;
				case 1: try5 = this.Tick6(sender); break;
				case 2: try5 = this.Tick7(sender); break;
				default: this.Reset4(sender); return BehaveResult.Success;
			}
			switch (try5)
			{
				case BehaveResult.Success:
					this.idx4++;
					if (this.idx4 >= 3) { this.Reset4(sender); return BehaveResult.Success; }
					// The recursion is bounded. idx4 only grows, and once it reaches 3 the call
					// returns before this switch.
					switch (this.idx4)
					{
						case 0 + 1: return this.Tick4(sender);
						case 1 + 1: return this.Tick4(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset4(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Clears idx4 and resets the three leaves. Only leaves that ran since their last reset
		/// call ResetAgent.
		/// </summary>
		private void Reset4(Tree sender)
		{
			if (rst4 == false) { return; }
			this.idx4 = 0;
			this.Reset5(sender);
			this.Reset6(sender);
			this.Reset7(sender);
			this.rst4 = false;
		}

		/// <summary>
		/// Action leaf for id 23. init5 follows the last result: it stays false while Running, so
		/// the entry delegate runs only on the first tick. Success or Failure resets the leaf
		/// before the result is passed up.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{
			this.rst5 = true;
			SetActiveComponent(5);
			BehaveResult result = sender.TickAgent(23, init5, sender, System.String.Empty, 0);
			sender.LastTickedAction = 23;
			this.init5 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset5(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init5 and calls ResetAgent for id 23, but only if this leaf ran since its last
		/// reset.
		/// </summary>
		private void Reset5(Tree sender)
		{
			if (rst5 == false) { return; }
			this.init5 = true;
			sender.ResetAgent(23, sender, System.String.Empty, 0);
			rst5 = false;
		}

		/// <summary>
		/// Action leaf for id 21, passing the string parameter Idle.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{
			this.rst6 = true;
			SetActiveComponent(6);
			BehaveResult result = sender.TickAgent(21, init6, sender, @"Idle", 0);
			sender.LastTickedAction = 21;
			this.init6 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// The reset repeats Idle as the string parameter, matching the tick.
		/// </summary>
		private void Reset6(Tree sender)
		{
			if (rst6 == false) { return; }
			this.init6 = true;
			sender.ResetAgent(21, sender, @"Idle", 0);
			rst6 = false;
		}

		/// <summary>
		/// Action leaf for id 10, the last step of node 4's sequence. A Success here completes node
		/// 4.
		/// </summary>
		private BehaveResult Tick7(Tree sender)
		{
			this.rst7 = true;
			SetActiveComponent(7);
			BehaveResult result = sender.TickAgent(10, init7, sender, System.String.Empty, 0);
			sender.LastTickedAction = 10;
			this.init7 = result != BehaveResult.Running;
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

		private void Reset7(Tree sender)
		{
			if (rst7 == false) { return; }
			this.init7 = true;
			sender.ResetAgent(10, sender, System.String.Empty, 0);
			rst7 = false;
		}

		/// <summary>
		/// Decorator id 42 with float parameter 6 around the nested tree in node 9. It handles
		/// results the same way as Tick1.
		/// </summary>
		private BehaveResult Tick8(Tree sender)
		{
			this.rst8 = true;
			SetActiveComponent(8);
			BehaveResult result = sender.TickAgent(42, init8, sender, System.String.Empty, 6);
			sender.LastTickedDecorator = 42;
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

		private void Reset8(Tree sender)
		{
			if (rst8 == false) { return; }
			this.init8 = true;
			sender.ResetAgent(42, sender, System.String.Empty, 6);
			this.Reset9(sender);
			this.rst8 = false;
		}

		/// <summary>
		/// Ticks ref9 with the agent and data of the running tick and the same sender. Success or
		/// Failure resets ref9, while Running leaves its state for the next tick.
		/// </summary>
		private BehaveResult Tick9(Tree sender)
		{
			this.rst9 = true;
			SetActiveComponent(9);
			BehaveResult result = this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset9(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref9 with the sender's current agent and data, but only if node 9 ran since its
		/// last reset.
		/// </summary>
		private void Reset9(Tree sender)
		{
			if (rst9 == false) { return; }
			this.ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst9 = false;
		}

		/// <summary>
		/// Second branch of the root: decorator id 30 around the sequence in node 11. A decorator
		/// Failure reports Success, so Tick0 moves on to node 19.
		/// </summary>
		private BehaveResult Tick10(Tree sender)
		{
			this.rst10 = true;
			SetActiveComponent(10);
			BehaveResult result = sender.TickAgent(30, init10, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 30;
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
		/// Restores init10, undoes the decorator through ResetAgent(30), then resets node 11.
		/// </summary>
		private void Reset10(Tree sender)
		{
			if (rst10 == false) { return; }
			this.init10 = true;
			sender.ResetAgent(30, sender, System.String.Empty, 0);
			this.Reset11(sender);
			this.rst10 = false;
		}

		/// <summary>
		/// Sequence of node 12, then node 17, one step per tick like Tick2.
		/// </summary>
		private BehaveResult Tick11(Tree sender)
		{
			this.rst11 = true;
			this.SetActiveComponent(11);
			BehaveResult try12;
			switch (this.idx11)
			{
				case 0: try12 = this.Tick12(sender); break;
				case 1: try12 = this.Tick17(sender); break;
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
		/// Clears idx11 and resets both children.
		/// </summary>
		private void Reset11(Tree sender)
		{
			if (rst11 == false) { return; }
			this.idx11 = 0;
			this.Reset12(sender);
			this.Reset17(sender);
			this.rst11 = false;
		}

		/// <summary>
		/// Decorator id 41 with float parameter 6 around node 13. It mirrors node 3 in the first
		/// branch.
		/// </summary>
		private BehaveResult Tick12(Tree sender)
		{
			this.rst12 = true;
			SetActiveComponent(12);
			BehaveResult result = sender.TickAgent(41, init12, sender, System.String.Empty, 6);
			sender.LastTickedDecorator = 41;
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
		/// Undoes decorator 41 with the same parameters the tick used, then resets node 13.
		/// </summary>
		private void Reset12(Tree sender)
		{
			if (rst12 == false) { return; }
			this.init12 = true;
			sender.ResetAgent(41, sender, System.String.Empty, 6);
			this.Reset13(sender);
			this.rst12 = false;
		}

		/// <summary>
		/// Chaining sequence like node 4. Actions 23, 21 (with Fly) and 10 can all finish within a
		/// single tick. A Running child is resumed on the next tick, and a Failure resets the
		/// sequence.
		/// </summary>
		private BehaveResult Tick13(Tree sender)
		{
			this.rst13 = true;
			this.SetActiveComponent(13);
			BehaveResult try14;
			switch (this.idx13)
			{
				case 0: try14 = this.Tick14(sender); break;
				case 1: try14 = this.Tick15(sender); break;
				case 2: try14 = this.Tick16(sender); break;
				default: this.Reset13(sender); return BehaveResult.Success;
			}
			switch (try14)
			{
				case BehaveResult.Success:
					this.idx13++;
					if (this.idx13 >= 3) { this.Reset13(sender); return BehaveResult.Success; }
					switch (this.idx13)
					{
						case 0 + 1: return this.Tick13(sender);
						case 1 + 1: return this.Tick13(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset13(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Clears idx13 and resets the three leaves of this sequence.
		/// </summary>
		private void Reset13(Tree sender)
		{
			if (rst13 == false) { return; }
			this.idx13 = 0;
			this.Reset14(sender);
			this.Reset15(sender);
			this.Reset16(sender);
			this.rst13 = false;
		}

		/// <summary>
		/// Action leaf for id 23, the first step of node 13. It has its own init14 flag, separate
		/// from node 5.
		/// </summary>
		private BehaveResult Tick14(Tree sender)
		{
			this.rst14 = true;
			SetActiveComponent(14);
			BehaveResult result = sender.TickAgent(23, init14, sender, System.String.Empty, 0);
			sender.LastTickedAction = 23;
			this.init14 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset14(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset14(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init14 and calls ResetAgent for id 23 if this leaf ran.
		/// </summary>
		private void Reset14(Tree sender)
		{
			if (rst14 == false) { return; }
			this.init14 = true;
			sender.ResetAgent(23, sender, System.String.Empty, 0);
			rst14 = false;
		}

		/// <summary>
		/// Action leaf for id 21, passing the string parameter Fly.
		/// </summary>
		private BehaveResult Tick15(Tree sender)
		{
			this.rst15 = true;
			SetActiveComponent(15);
			BehaveResult result = sender.TickAgent(21, init15, sender, @"Fly", 0);
			sender.LastTickedAction = 21;
			this.init15 = result != BehaveResult.Running;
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
		/// The reset repeats Fly as the string parameter.
		/// </summary>
		private void Reset15(Tree sender)
		{
			if (rst15 == false) { return; }
			this.init15 = true;
			sender.ResetAgent(21, sender, @"Fly", 0);
			rst15 = false;
		}

		/// <summary>
		/// Action leaf for id 10, the last step of node 13.
		/// </summary>
		private BehaveResult Tick16(Tree sender)
		{
			this.rst16 = true;
			SetActiveComponent(16);
			BehaveResult result = sender.TickAgent(10, init16, sender, System.String.Empty, 0);
			sender.LastTickedAction = 10;
			this.init16 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset16(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset16(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init16 and calls ResetAgent for id 10 if this leaf ran.
		/// </summary>
		private void Reset16(Tree sender)
		{
			if (rst16 == false) { return; }
			this.init16 = true;
			sender.ResetAgent(10, sender, System.String.Empty, 0);
			rst16 = false;
		}

		/// <summary>
		/// Decorator id 42 with float parameter 6 around ref18. It mirrors node 8 in the first
		/// branch.
		/// </summary>
		private BehaveResult Tick17(Tree sender)
		{
			this.rst17 = true;
			SetActiveComponent(17);
			BehaveResult result = sender.TickAgent(42, init17, sender, System.String.Empty, 6);
			sender.LastTickedDecorator = 42;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick18(sender))
					{
						case BehaveResult.Success: this.Reset17(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset17(sender); return BehaveResult.Failure;
						default: this.init17 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset17(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick18(sender))
					{
						case BehaveResult.Success: this.Reset18(sender); break;
						case BehaveResult.Failure: this.Reset18(sender); break;
					}
					this.init17 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Undoes decorator 42, then resets ref18 through Reset18.
		/// </summary>
		private void Reset17(Tree sender)
		{
			if (rst17 == false) { return; }
			this.init17 = true;
			sender.ResetAgent(42, sender, System.String.Empty, 6);
			this.Reset18(sender);
			this.rst17 = false;
		}

		/// <summary>
		/// Ticks ref18 with the agent, sender and data of the running tick. A finished result
		/// resets it, while Running keeps its state.
		/// </summary>
		private BehaveResult Tick18(Tree sender)
		{
			this.rst18 = true;
			SetActiveComponent(18);
			BehaveResult result = this.ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset18(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset18(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets ref18 only if node 18 ran since its last reset.
		/// </summary>
		private void Reset18(Tree sender)
		{
			if (rst18 == false) { return; }
			this.ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst18 = false;
		}

		/// <summary>
		/// Third branch: decorator id 34 with float parameter 0.2 around node 20. As elsewhere, a
		/// decorator Failure is reported as Success, so the root sequence can still complete.
		/// </summary>
		private BehaveResult Tick19(Tree sender)
		{
			this.rst19 = true;
			SetActiveComponent(19);
			BehaveResult result = sender.TickAgent(34, init19, sender, System.String.Empty, 0.2f);
			sender.LastTickedDecorator = 34;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick20(sender))
					{
						case BehaveResult.Success: this.Reset19(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset19(sender); return BehaveResult.Failure;
						default: this.init19 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset19(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick20(sender))
					{
						case BehaveResult.Success: this.Reset20(sender); break;
						case BehaveResult.Failure: this.Reset20(sender); break;
					}
					this.init19 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init19, undoes decorator 34 with the same 0.2 parameter, then resets node 20.
		/// </summary>
		private void Reset19(Tree sender)
		{
			if (rst19 == false) { return; }
			this.init19 = true;
			sender.ResetAgent(34, sender, System.String.Empty, 0.2f);
			this.Reset20(sender);
			this.rst19 = false;
		}

		/// <summary>
		/// Two-step chaining sequence: id 14, then id 11. After node 21 succeeds, idx20 is 1 and
		/// the method calls itself, running node 22 in the same tick. After node 22 succeeds, idx20
		/// reaches 2, and the sequence resets and reports Success.
		/// </summary>
		private BehaveResult Tick20(Tree sender)
		{
			this.rst20 = true;
			this.SetActiveComponent(20);
			BehaveResult try21;
			switch (this.idx20)
			{
				case 0: try21 = this.Tick21(sender); break;
				case 1: try21 = this.Tick22(sender); break;
				default: this.Reset20(sender); return BehaveResult.Success;
			}
			switch (try21)
			{
				case BehaveResult.Success:
					this.idx20++;
					if (this.idx20 >= 2) { this.Reset20(sender); return BehaveResult.Success; }
					switch (this.idx20)
					{
						case 0 + 1: return this.Tick20(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset20(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Clears idx20 and resets both action leaves.
		/// </summary>
		private void Reset20(Tree sender)
		{
			if (rst20 == false) { return; }
			this.idx20 = 0;
			this.Reset21(sender);
			this.Reset22(sender);
			this.rst20 = false;
		}

		/// <summary>
		/// Action leaf for id 14. While it returns Running, node 22 is not reached.
		/// </summary>
		private BehaveResult Tick21(Tree sender)
		{
			this.rst21 = true;
			SetActiveComponent(21);
			BehaveResult result = sender.TickAgent(14, init21, sender, System.String.Empty, 0);
			sender.LastTickedAction = 14;
			this.init21 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset21(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset21(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init21 and calls ResetAgent for id 14 if this leaf ran.
		/// </summary>
		private void Reset21(Tree sender)
		{
			if (rst21 == false) { return; }
			this.init21 = true;
			sender.ResetAgent(14, sender, System.String.Empty, 0);
			rst21 = false;
		}

		/// <summary>
		/// Action leaf for id 11, the final step of the whole tree. Its Success lets Tick0 finish
		/// with Success.
		/// </summary>
		private BehaveResult Tick22(Tree sender)
		{
			this.rst22 = true;
			SetActiveComponent(22);
			BehaveResult result = sender.TickAgent(11, init22, sender, System.String.Empty, 0);
			sender.LastTickedAction = 11;
			this.init22 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset22(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset22(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Restores init22 and calls ResetAgent for id 11 if this leaf ran.
		/// </summary>
		private void Reset22(Tree sender)
		{
			if (rst22 == false) { return; }
			this.init22 = true;
			sender.ResetAgent(11, sender, System.String.Empty, 0);
			rst22 = false;
		}
	}
