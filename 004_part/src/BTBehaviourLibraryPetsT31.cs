/*
 * Runs a fixed behaviour tree for the Behave runtime as a three-step sequence: first action 21
 * with string "Fly", then action 20 with float 12, then a nested BTBehaviourLibraryPetsT27 tree,
 * and finally decorator 31 guarding action 24. Tick and Reset are the public entry points. They
 * publish the agent and data, walk the private Tick0–Tick6 and Reset0–Reset6 methods, and then
 * clear them again. Every leaf reaches its behaviour through sender.TickAgent and
 * sender.ResetAgent, which map an id to delegates set by SetInitForward, SetTickForward,
 * SetResetForward or ReflectForwards, and fall back to the active agent otherwise. Progress
 * between ticks lives in the idx, rst and init fields, so one instance holds the state of one
 * ongoing evaluation.
 */
using System;
using Behave.Runtime;

	public class BTBehaviourLibraryPetsT31 : Behave.Runtime.Tree
	{
		/// <summary>
		/// Index of the node most recently entered by a TickN method; SetActiveComponent keeps this
		/// and activeReferenceTree in step.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Id being dispatched by TickAgent or ResetAgent, returned to -1 once that call finishes.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = System.String.Empty;
		private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		private float activeFloatParameter = 0;
		/// <summary>
		/// activeAgent and activeData are non-null only while Tick or Reset is running, and both
		/// are cleared before those methods return.
		/// </summary>
		private IAgent activeAgent = null;
		private object activeData = null;
		#pragma warning disable 0219
		private Tree activeReferenceTree = null;
		#pragma warning restore 0219
		/// <summary>
		/// Set from Resources.Time at the start of every Tick; -1 until the first tick.
		/// </summary>
		private float lastTickTime = -1;
		/// <summary>
		/// Holds whichever id was assigned most recently through the LastTickedAction or
		/// LastTickedDecorator setters.
		/// </summary>
		private int lastTicked = -1;
		private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		/// <summary>
		/// While tickActive is true, Reset only raises resetRequest, and Tick carries out that
		/// deferred reset after its pass ends.
		/// </summary>
		private bool tickActive = false;
		private bool resetRequest = false;
		/// <summary>
		/// Copy of the init argument of the latest TickAgent call, exposed through TickInit.
		/// </summary>
		private bool init = false;
		/// <summary>
		/// Each id has three forward fields. TickAgent calls the AIF/DIF one when init is true and
		/// the ATF/DTF one on every tick, and ResetAgent calls the ARF/DRF one. A null field makes
		/// the call fall back to sender.ActiveAgent.
		/// </summary>
		private TickForward AIFStartAnimation = null;
		private TickForward ATFStartAnimation = null;
		private ResetForward ARFStartAnimation = null;
		private TickForward AIFSeekTarget = null;
		private TickForward ATFSeekTarget = null;
		private ResetForward ARFSeekTarget = null;
		private TickForward AIFStop = null;
		private TickForward ATFStop = null;
		private ResetForward ARFStop = null;
		private TickForward AIFWait = null;
		private TickForward ATFWait = null;
		private ResetForward ARFWait = null;
		private TickForward AIFEnableBreath = null;
		private TickForward ATFEnableBreath = null;
		private ResetForward ARFEnableBreath = null;
		private TickForward AIFAttack = null;
		private TickForward ATFAttack = null;
		private ResetForward ARFAttack = null;
		private TickForward AIFEvadeTarget = null;
		private TickForward ATFEvadeTarget = null;
		private ResetForward ARFEvadeTarget = null;
		private TickForward AIFFlyRandomDir = null;
		private TickForward ATFFlyRandomDir = null;
		private ResetForward ARFFlyRandomDir = null;
		private TickForward AIFFlyRandomDirHorisontal = null;
		private TickForward ATFFlyRandomDirHorisontal = null;
		private ResetForward ARFFlyRandomDirHorisontal = null;
		private TickForward AIFStopFlying = null;
		private TickForward ATFStopFlying = null;
		private ResetForward ARFStopFlying = null;
		private TickForward DIFIfRandom = null;
		private TickForward DTFIfRandom = null;
		private ResetForward DRFIfRandom = null;
		private TickForward DIFDuration = null;
		private TickForward DTFDuration = null;
		private ResetForward DRFDuration = null;
		private TickForward DIFIfGrounded = null;
		private TickForward DTFIfGrounded = null;
		private ResetForward DRFIfGrounded = null;
		/// <summary>
		/// Nested tree run as component 4. It is created together with this instance and keeps its
		/// own state across ticks until Reset4 resets it.
		/// </summary>
		private BTBehaviourLibraryPetsT27 ref4 = new BTBehaviourLibraryPetsT27();
		/// <summary>
		/// idx0 and idx1 are the child positions of the outer three-step sequence and the inner
		/// two-step sequence; each goes back to 0 when its sequence is reset.
		/// </summary>
		private int idx0;
		private int idx1;
		#pragma warning disable 0219
		/// <summary>
		/// rstN is set whenever component N is ticked and cleared by ResetN, so a reset only
		/// reaches nodes that have run since their last reset.
		/// </summary>
		private bool rst0;
		private bool rst1;
		private bool rst2;
		private bool rst3;
		private bool rst4;
		private bool rst5;
		private bool rst6;
		#pragma warning restore 0219
		/// <summary>
		/// initN is true when the next TickAgent call for that leaf counts as a fresh start. It
		/// drops to false while the leaf reports Running and returns to true on completion or
		/// reset.
		/// </summary>
		private bool init2 = true;
		private bool init3 = true;
		private bool init5 = true;
		private bool init6 = true;

		/// <summary>
		/// Initialises the runtime core and binds the agent through base.Init. When reflectAgent is
		/// true, ReflectForwards then installs forwards looked up on the agent.
		/// </summary>
		internal BTBehaviourLibraryPetsT31(IAgent agent, bool reflectAgent)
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
		/// Same as the two-argument form with reflection switched on.
		/// </summary>
		internal BTBehaviourLibraryPetsT31(IAgent agent) : this(agent, true) {}

		/// <summary>
		/// Only initialises the runtime core. No agent is bound and no forwards are set, so leaves
		/// fall back to whatever sender.ActiveAgent is at tick time.
		/// </summary>
		internal BTBehaviourLibraryPetsT31()
		{
			Behave.Runtime.Core.Init();
		}

		public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
		public override bool TickActive { get { return this.tickActive; } }
		public override int ActiveContext { get { return (int)this.activeContext; } set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
		/// <summary>
		/// Frequency is fixed at 3f and DataSize at 161; no code in this class reads either value.
		/// </summary>
		public override float Frequency { get { return 3f; } }
		public override int ActiveID { get { return this.activeID; } }
		public override string ActiveStringParameter { get { return this.activeStringParameter; } }
		public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
		public override IAgent ActiveAgent { get { return this.activeAgent; } }
		public override object ActiveData { get { return this.activeData; } }
		public override int LastTicked { get { return this.lastTicked; } }
		/// <summary>
		/// The setters also copy the id into lastTicked, so LastTicked reports whichever kind was
		/// set last.
		/// </summary>
		public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
		public override float LastTickTime { get { return this.lastTickTime; } }
		public override string Name { get { return "FLYING/DragonChaseEnemyFly"; } }
		public override string ToString()
		{
			return this.Name;
		}

		public override int ActiveComponent { get { return this.activeComponent; } }
		public override bool TickInit { get { return this.init; } }
		public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
		public override int DataSize { get { return 161; } }
		public override bool DebugAvailable { get { return false; } }
		public override byte[] AssetData { get { return null; } }
		/// <summary>
		/// Plugged always reads true, and its setter discards the value.
		/// </summary>
		public override bool Plugged { get { return true; } set { } }

		/// <summary>
		/// Only component 4, the nested tree, has a reference tree, so ActiveReferenceTree is null
		/// while any other component is active.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			this.activeComponent = id;
			switch (id)
			{
				case 4:
					this.activeReferenceTree = this.ref4;
					break;
				default:
					this.activeReferenceTree = null;
					break;
			}
		}

		/// <summary>
		/// Publishes agent and data for a single pass through Tick0 and clears them afterwards. Any
		/// Reset asked for by a handler during that pass runs here, after tickActive is false, so
		/// the tree is never rewound from inside its own evaluation.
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
			if (this.resetRequest) { this.Reset(agent, sender, data); };
			return result;
		}

		/// <summary>
		/// During a tick this only flags resetRequest. Otherwise it resets every started node
		/// through Reset0 with agent and data published, then forgets the last action, decorator
		/// and context.
		/// </summary>
		public override void Reset(IAgent agent, Tree sender, object data)
		{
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
		/// Dispatches leaf id to its forwards. With init true and an init forward set, a Failure
		/// from that forward ends the call with Failure. Any other result falls through the else-if
		/// chain and is discarded, and the tick forward, or sender.ActiveAgent.Tick without one,
		/// supplies the result. Example: id 20, init true, init forward returns Success, no tick
		/// forward, so the result is sender.ActiveAgent.Tick(sender).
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
				case 21:
					if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 20:
					if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFSeekTarget != null) { result = this.ATFSeekTarget(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 23:
					if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStop != null) { result = this.ATFStop(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 26:
					if (init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFWait != null) { result = this.ATFWait(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 8:
					if (init && this.AIFEnableBreath != null && this.AIFEnableBreath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFEnableBreath != null) { result = this.ATFEnableBreath(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 1:
					if (init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFAttack != null) { result = this.ATFAttack(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 9:
					if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFEvadeTarget != null) { result = this.ATFEvadeTarget(sender); }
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
				case 34:
					if (init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfRandom != null) { result = this.DTFIfRandom(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 29:
					if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFDuration != null) { result = this.DTFDuration(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 31:
					if (init && this.DIFIfGrounded != null && this.DIFIfGrounded(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFIfGrounded != null) { result = this.DTFIfGrounded(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				// An id that is not in this tree logs an error and yields Failure instead of
				// throwing.
				default:
					Resources.LogError($"Tree evaluation error: Invalid ID: {id}");
					result = BehaveResult.Failure;
					break;
			}
			// Because the parameters are cleared after every dispatch, handlers can read ActiveID,
			// ActiveStringParameter and ActiveFloatParameter only during their own call.
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
			return result;
		}

		/// <summary>
		/// Runs the reset forward for id when one is set and returns straight away. Ids with no
		/// reset forward, and ids this tree does not know, fall through to
		/// sender.ActiveAgent.Reset(sender). The callers pass the same parameters as the matching
		/// TickN, so a handler sees identical values on tick and on reset.
		/// </summary>
		public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
		{
			this.activeID = id;
			this.activeStringParameter = stringParameter;
			this.activeFloatParameter = floatParameter;
			switch (id)
			{
				case 21:
					if (this.ARFStartAnimation != null) { this.ARFStartAnimation(sender); this.activeID = -1; return; }
					else { break; }
				case 20:
					if (this.ARFSeekTarget != null) { this.ARFSeekTarget(sender); this.activeID = -1; return; }
					else { break; }
				case 23:
					if (this.ARFStop != null) { this.ARFStop(sender); this.activeID = -1; return; }
					else { break; }
				case 26:
					if (this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return; }
					else { break; }
				case 8:
					if (this.ARFEnableBreath != null) { this.ARFEnableBreath(sender); this.activeID = -1; return; }
					else { break; }
				case 1:
					if (this.ARFAttack != null) { this.ARFAttack(sender); this.activeID = -1; return; }
					else { break; }
				case 9:
					if (this.ARFEvadeTarget != null) { this.ARFEvadeTarget(sender); this.activeID = -1; return; }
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
				case 34:
					if (this.DRFIfRandom != null) { this.DRFIfRandom(sender); this.activeID = -1; return; }
					else { break; }
				case 29:
					if (this.DRFDuration != null) { this.DRFDuration(sender); this.activeID = -1; return; }
					else { break; }
				case 31:
					if (this.DRFIfGrounded != null) { this.DRFIfGrounded(sender); this.activeID = -1; return; }
					else { break; }
			}
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
		}

		/// <summary>
		/// Stores the delegate under one of the 13 ids this tree uses and returns true; any other
		/// id changes nothing and returns false. Passing null clears the slot, so TickAgent falls
		/// back to the agent.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init)
		{
			switch (id)
			{
				case 21:
					this.AIFStartAnimation = init;
					break;
				case 20:
					this.AIFSeekTarget = init;
					break;
				case 23:
					this.AIFStop = init;
					break;
				case 26:
					this.AIFWait = init;
					break;
				case 8:
					this.AIFEnableBreath = init;
					break;
				case 1:
					this.AIFAttack = init;
					break;
				case 9:
					this.AIFEvadeTarget = init;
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
				case 34:
					this.DIFIfRandom = init;
					break;
				case 29:
					this.DIFDuration = init;
					break;
				case 31:
					this.DIFIfGrounded = init;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Same id table as SetInitForward, filling the slot TickAgent calls on every tick.
		/// </summary>
		public override bool SetTickForward(int id, TickForward tick)
		{
			switch (id)
			{
				case 21:
					this.ATFStartAnimation = tick;
					break;
				case 20:
					this.ATFSeekTarget = tick;
					break;
				case 23:
					this.ATFStop = tick;
					break;
				case 26:
					this.ATFWait = tick;
					break;
				case 8:
					this.ATFEnableBreath = tick;
					break;
				case 1:
					this.ATFAttack = tick;
					break;
				case 9:
					this.ATFEvadeTarget = tick;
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
				case 34:
					this.DTFIfRandom = tick;
					break;
				case 29:
					this.DTFDuration = tick;
					break;
				case 31:
					this.DTFIfGrounded = tick;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Same id table again, filling the slot that ResetAgent checks before falling back to the
		/// agent.
		/// </summary>
		public override bool SetResetForward(int id, ResetForward reset)
		{
			switch (id)
			{
				case 21:
					this.ARFStartAnimation = reset;
					break;
				case 20:
					this.ARFSeekTarget = reset;
					break;
				case 23:
					this.ARFStop = reset;
					break;
				case 26:
					this.ARFWait = reset;
					break;
				case 8:
					this.ARFEnableBreath = reset;
					break;
				case 1:
					this.ARFAttack = reset;
					break;
				case 9:
					this.ARFEvadeTarget = reset;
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
				case 34:
					this.DRFIfRandom = reset;
					break;
				case 29:
					this.DRFDuration = reset;
					break;
				case 31:
					this.DRFIfGrounded = reset;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Passes each of the 13 ids with its action or decorator name to the base ReflectForwards
		/// overload; a null target does nothing.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
				this.ReflectForwards(target, 21, "StartAnimationAction");
				this.ReflectForwards(target, 20, "SeekTargetAction");
				this.ReflectForwards(target, 23, "StopAction");
				this.ReflectForwards(target, 26, "WaitAction");
				this.ReflectForwards(target, 8, "EnableBreathAction");
				this.ReflectForwards(target, 1, "AttackAction");
				this.ReflectForwards(target, 9, "EvadeTargetAction");
				this.ReflectForwards(target, 12, "FlyRandomDirAction");
				this.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
				this.ReflectForwards(target, 24, "StopFlyingAction");
				this.ReflectForwards(target, 34, "IfRandomDecorator");
				this.ReflectForwards(target, 29, "DurationDecorator");
				this.ReflectForwards(target, 31, "IfGroundedDecorator");
			}
		}

		/// <summary>
		/// Hands each of the 39 forward fields by reference, together with target, to
		/// Resources.ClearDelegate, so that helper can replace the stored delegate in place.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFSeekTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFSeekTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFSeekTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFEnableBreath, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFEnableBreath, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFEnableBreath, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFAttack, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFAttack, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFAttack, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFFlyRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFFlyRandomDir, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFFlyRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFFlyRandomDirHorisontal, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStopFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStopFlying, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStopFlying, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfRandom, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfRandom, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfRandom, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFIfGrounded, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFIfGrounded, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFIfGrounded, target);
		}


		/// <summary>
		/// Outer sequence over components 1, 4 and 5, indexed by idx0. Unlike Tick1, it moves on at
		/// most one child per tick: a child Success advances idx0 and returns Running. Example:
		/// Tick1 succeeds (idx0 0→1, Running), ref4 succeeds (1→2, Running), Tick5 succeeds (2→3,
		/// reset, Success). A Failure from any child resets the sequence and fails it.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{
			this.rst0 = true;
			this.SetActiveComponent(0);
			BehaveResult try1;
			switch (this.idx0)
			{
				case 0: try1 = this.Tick1(sender); break;
				case 1: try1 = this.Tick4(sender); break;
				case 2: try1 = this.Tick5(sender); break;
				// An index past the last child resets the sequence and reports Success.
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
		/// Guarded by rst0, so nothing happens if the tree has not ticked since the last reset.
		/// Otherwise idx0 is rewound and all three children are reset, each under its own guard.
		/// </summary>
		private void Reset0(Tree sender)
		{
			if (rst0 == false) { return; }
			this.idx0 = 0;
			this.Reset1(sender);
			this.Reset4(sender);
			this.Reset5(sender);
			this.rst0 = false;
		}

		/// <summary>
		/// Inner two-step sequence. When the first child succeeds, the recursive call starts the
		/// second child in the same tick. Example: action 21 succeeds and idx1 becomes 1, so Tick1
		/// runs action 20 at once. If that returns Running, Tick1 returns Running and the next tick
		/// resumes at action 20.
		/// </summary>
		private BehaveResult Tick1(Tree sender)
		{
			this.rst1 = true;
			this.SetActiveComponent(1);
			BehaveResult try2;
			switch (this.idx1)
			{
				case 0: try2 = this.Tick2(sender); break;
				case 1: try2 = this.Tick3(sender); break;
				default: this.Reset1(sender); return BehaveResult.Success;
			}
			switch (try2)
			{
				case BehaveResult.Success:
					this.idx1++;
					if (this.idx1 >= 2) { this.Reset1(sender); return BehaveResult.Success; }
					switch (this.idx1)
					{
						// The recursion goes one level at most, because after the second child
						// idx1 is 2 and the method returns before reaching this switch.
						case 0 + 1: return this.Tick1(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset1(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Rewinds idx1 and resets both leaves, but only if this sequence ran since its last reset.
		/// </summary>
		private void Reset1(Tree sender)
		{
			if (rst1 == false) { return; }
			this.idx1 = 0;
			this.Reset2(sender);
			this.Reset3(sender);
			this.rst1 = false;
		}

		/// <summary>
		/// Leaf for action 21 with string parameter "Fly". init2 stays false only while the action
		/// reports Running, so the init forward runs again on the first tick after each completion
		/// or reset.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
		{
			this.rst2 = true;
			SetActiveComponent(2);
			BehaveResult result = sender.TickAgent(21, init2, sender, @"Fly", 0);
			sender.LastTickedAction = 21;
			this.init2 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset2(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Re-arms init2 and calls ResetAgent with the same id and parameters the tick used.
		/// </summary>
		private void Reset2(Tree sender)
		{
			if (rst2 == false) { return; }
			this.init2 = true;
			sender.ResetAgent(21, sender, @"Fly", 0);
			rst2 = false;
		}

		/// <summary>
		/// Leaf for action 20 with float parameter 12, following the same init and reset pattern as
		/// Tick2.
		/// </summary>
		private BehaveResult Tick3(Tree sender)
		{
			this.rst3 = true;
			SetActiveComponent(3);
			BehaveResult result = sender.TickAgent(20, init3, sender, System.String.Empty, 12);
			sender.LastTickedAction = 20;
			this.init3 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset3(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		private void Reset3(Tree sender)
		{
			if (rst3 == false) { return; }
			this.init3 = true;
			sender.ResetAgent(20, sender, System.String.Empty, 12);
			rst3 = false;
		}

		/// <summary>
		/// Runs the nested tree as component 4 with the sender's current agent and data. Success or
		/// Failure resets ref4 before the result is passed up, and Running keeps its state for the
		/// next tick.
		/// </summary>
		private BehaveResult Tick4(Tree sender)
		{
			this.rst4 = true;
			SetActiveComponent(4);
			BehaveResult result = this.ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
			if (result == BehaveResult.Success)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets the nested tree with the sender's agent and data, only if it was ticked since its
		/// last reset.
		/// </summary>
		private void Reset4(Tree sender)
		{
			if (rst4 == false) { return; }
			this.ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst4 = false;
		}

		/// <summary>
		/// Decorator 31 guarding action 24. Decorator Success ticks the child and passes up the
		/// child's result. Decorator Failure skips the child and reports Success, so this node
		/// never fails the outer sequence on that path. Decorator Running also ticks the child and
		/// resets it if it completes, but still reports Running.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{
			this.rst5 = true;
			SetActiveComponent(5);
			BehaveResult result = sender.TickAgent(31, init5, sender, System.String.Empty, 0);
			sender.LastTickedDecorator = 31;
			switch (result)
			{
				case BehaveResult.Success:
					switch (this.Tick6(sender))
					{
						case BehaveResult.Success: this.Reset5(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset5(sender); return BehaveResult.Failure;
						// The decorator is asked again next tick with init5 false, so its init
						// forward does not rerun while the child is still going.
						default: this.init5 = false; return BehaveResult.Running;
					}
				case BehaveResult.Failure:
					this.Reset5(sender);
					return BehaveResult.Success;
				default:
					switch (this.Tick6(sender))
					{
						case BehaveResult.Success: this.Reset6(sender); break;
						case BehaveResult.Failure: this.Reset6(sender); break;
					}
					this.init5 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Re-arms the decorator and resets it through ResetAgent before resetting its child.
		/// </summary>
		private void Reset5(Tree sender)
		{
			if (rst5 == false) { return; }
			this.init5 = true;
			sender.ResetAgent(31, sender, System.String.Empty, 0);
			this.Reset6(sender);
			this.rst5 = false;
		}

		/// <summary>
		/// Leaf for action 24 under the decorator, using the same init pattern as Tick2.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{
			this.rst6 = true;
			SetActiveComponent(6);
			BehaveResult result = sender.TickAgent(24, init6, sender, System.String.Empty, 0);
			sender.LastTickedAction = 24;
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
		/// Re-arms init6 and resets action 24 with the parameters its tick used.
		/// </summary>
		private void Reset6(Tree sender)
		{
			if (rst6 == false) { return; }
			this.init6 = true;
			sender.ResetAgent(24, sender, System.String.Empty, 0);
			rst6 = false;
		}
	}
