/*
 * Runs a two-step sequence for the tree named "SPIDER/SpiderEvadeEnemy": action 21 with string
 * parameter "walk", then action 9 with float parameter 1. Tick enters Tick0, which dispatches on
 * idx0 to Tick1 or Tick2. Each of those calls sender.TickAgent, which routes to a forward delegate
 * bound by ReflectForwards or Set*Forward, or else to the agent. idx0, the initN flags and the
 * rstN flags carry progress between ticks. A Reset arriving during a Tick is deferred until the
 * tick ends.
 */
using System;
using Behave.Runtime;

	public class BTBehaviourLibraryPetsT109 : Behave.Runtime.Tree
	{
		private int activeComponent = -1;
		private int activeID = -1;
		private string activeStringParameter = System.String.Empty;
		private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		private float activeFloatParameter = 0;
		private IAgent activeAgent = null;
		private object activeData = null;
		#pragma warning disable 0219
		private Tree activeReferenceTree = null;
		#pragma warning restore 0219
		private float lastTickTime = -1;
		private int lastTicked = -1;
		private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		private bool tickActive = false;
		private bool resetRequest = false;
		private bool init = false;
		/// <summary>
		/// Per action: an init delegate run on the first tick, which can veto with Failure; a tick
		/// delegate replacing the agent's Tick; and a reset delegate replacing the agent's Reset. A
		/// null field falls back to the agent.
		/// </summary>
		private TickForward AIFStartAnimation = null;
		private TickForward ATFStartAnimation = null;
		private ResetForward ARFStartAnimation = null;
		private TickForward AIFEvadeTarget = null;
		private TickForward ATFEvadeTarget = null;
		private ResetForward ARFEvadeTarget = null;
		/// <summary>
		/// Position in the sequence: 0 is the "walk" step and 1 is action 9. It is reset to 0 when
		/// the sequence finishes or fails.
		/// </summary>
		private int idx0;
		#pragma warning disable 0219
		private bool rst0;
		private bool rst1;
		private bool rst2;
		#pragma warning restore 0219
		private bool init1 = true;
		private bool init2 = true;

		/// <summary>
		/// When reflectAgent is true, binds the agent's "StartAnimationAction" and
		/// "EvadeTargetAction" methods as forwards after initialising the base tree.
		/// </summary>
		internal BTBehaviourLibraryPetsT109(IAgent agent, bool reflectAgent)
		{
			Behave.Runtime.Core.Init();
			if (this.resetRequest) { };
			base.Init(agent);
			if (reflectAgent)
			{
				this.ReflectForwards(agent);
			}
		}

		internal BTBehaviourLibraryPetsT109(IAgent agent) : this(agent, true) {}

		internal BTBehaviourLibraryPetsT109()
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
		public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
		public override float LastTickTime { get { return this.lastTickTime; } }
		public override string Name { get { return "SPIDER/SpiderEvadeEnemy"; } }
		public override string ToString()
		{
			return this.Name;
		}

		public override int ActiveComponent { get { return this.activeComponent; } }
		public override bool TickInit { get { return this.init; } }
		public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
		public override int DataSize { get { return 50; } }
		public override bool DebugAvailable { get { return false; } }
		public override byte[] AssetData { get { return null; } }
		public override bool Plugged { get { return true; } set { } }

		private void SetActiveComponent(int id)
		{
			this.activeComponent = id;
			switch (id)
			{
				default:
					this.activeReferenceTree = null;
					break;
			}
		}

		/// <summary>
		/// Publishes agent and data only for the duration of Tick0, then performs any Reset
		/// requested while the traversal was running.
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

		public override void Reset(IAgent agent, Tree sender, object data)
		{
			// A Reset during a Tick only sets resetRequest; Tick carries it out once tickActive is
			// false.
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
		/// Dispatches action 21 or 9. With init true, a bound init delegate that returns Failure
		/// fails the call without ticking; otherwise the tick delegate runs if bound, else the
		/// agent's Tick. Any other id is logged and fails.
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
				case 9:
					if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFEvadeTarget != null) { result = this.ATFEvadeTarget(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				default:
					Resources.LogError($"Tree evaluation error: Invalid ID: {id}");
					result = BehaveResult.Failure;
					break;
			}
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
			return result;
		}

		/// <summary>
		/// A bound reset delegate for 21 or 9 handles the reset and returns early; otherwise, and
		/// for any other id, the agent's Reset is called.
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
				case 9:
					if (this.ARFEvadeTarget != null) { this.ARFEvadeTarget(sender); this.activeID = -1; return; }
					else { break; }
			}
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
		}

		public override bool SetInitForward(int id, TickForward init)
		{
			switch (id)
			{
				case 21:
					this.AIFStartAnimation = init;
					break;
				case 9:
					this.AIFEvadeTarget = init;
					break;
				default:
					return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, TickForward tick)
		{
			switch (id)
			{
				case 21:
					this.ATFStartAnimation = tick;
					break;
				case 9:
					this.ATFEvadeTarget = tick;
					break;
				default:
					return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, ResetForward reset)
		{
			switch (id)
			{
				case 21:
					this.ARFStartAnimation = reset;
					break;
				case 9:
					this.ARFEvadeTarget = reset;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Binds forwards for ids 21 and 9 from the target by method name; a null target binds
		/// nothing.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
				this.ReflectForwards(target, 21, "StartAnimationAction");
				this.ReflectForwards(target, 9, "EvadeTargetAction");
			}
		}

		public override void ResetForwards(object target)
		{
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFEvadeTarget, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFEvadeTarget, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFEvadeTarget, target);
		}


		/// <summary>
		/// Sequence root. Trace: on the first tick, if Tick1 succeeds, idx0 becomes 1 and the
		/// recursion ticks Tick2 in the same call; if Tick2 succeeds, idx0 becomes 2 and the
		/// sequence resets and succeeds. A Running child leaves idx0 in place and the sequence
		/// resumes there on the next tick.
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
				default: this.Reset0(sender); return BehaveResult.Success;
			}
			switch (try1)
			{
				case BehaveResult.Success:
					this.idx0++;
					// Both children have passed; Reset0 returns idx0 to 0 so that the next tick
					// starts again from the "walk" step.
					if (this.idx0 >= 2) { this.Reset0(sender); return BehaveResult.Success; }
					switch (this.idx0)
					{
						case 0 + 1: return this.Tick0(sender);
					}
					// Not reachable with two children, because idx0 is then either 1 (handled
					// above) or at least 2 (handled by the completion check).
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset0(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Rewinds idx0 and both children, but only if the root has been ticked since its last
		/// reset.
		/// </summary>
		private void Reset0(Tree sender)
		{
			if (rst0 == false) { return; }
			this.idx0 = 0;
			this.Reset1(sender);
			this.Reset2(sender);
			this.rst0 = false;
		}

		private BehaveResult Tick1(Tree sender)
		{
			this.rst1 = true;
			SetActiveComponent(1);
			// The action sees "walk" through ActiveStringParameter during the call. Running clears
			// init1 so that later ticks of the same run do not repeat the init step.
			BehaveResult result = sender.TickAgent(21, init1, sender, @"walk", 0);
			sender.LastTickedAction = 21;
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

		private void Reset1(Tree sender)
		{
			if (rst1 == false) { return; }
			this.init1 = true;
			sender.ResetAgent(21, sender, @"walk", 0);
			rst1 = false;
		}

		private BehaveResult Tick2(Tree sender)
		{
			this.rst2 = true;
			SetActiveComponent(2);
			// Action 9 sees ActiveFloatParameter equal to 1 during the call; Reset2 resends the
			// same parameters.
			BehaveResult result = sender.TickAgent(9, init2, sender, System.String.Empty, 1);
			sender.LastTickedAction = 9;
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
		/// Sends ResetAgent for action 9 only if Tick2 has run since its last reset, then marks the
		/// node as reset.
		/// </summary>
		private void Reset2(Tree sender)
		{
			if (rst2 == false) { return; }
			this.init2 = true;
			sender.ResetAgent(9, sender, System.String.Empty, 1);
			rst2 = false;
		}
	}
