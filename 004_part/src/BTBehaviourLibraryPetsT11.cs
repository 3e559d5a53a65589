/*
 * Runs a fixed behaviour tree named "ALIENDOG/Wander", one step per Tick call, and keeps each
 * node's progress in fields between calls. Tick enters Tick0, which picks one of two sequences.
 * Tick1 runs actions 23, 21 with "idle", then 26. Tick5 runs a choice between two action-21
 * animations, then decorator 29 wrapping action 27, then action 22. Each leaf goes back through
 * sender.TickAgent, which calls a forward delegate stored by ID or else the agent's own Tick. Each
 * TickN/ResetN pair shares its idx, init and rst fields, and a ResetN only does work after its
 * TickN has set its rst flag.
 */
using System;
using Behave.Runtime;

	public class BTBehaviourLibraryPetsT11 : Behave.Runtime.Tree
	{
		/// <summary>
		/// Index of the node most recently entered, written by SetActiveComponent; stays -1 until
		/// the first tick.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// ID of the action or decorator being dispatched by TickAgent or ResetAgent; both set it
		/// back to -1 before returning.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = System.String.Empty;
		private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		private float activeFloatParameter = 0;
		/// <summary>
		/// Agent and data given to Tick or Reset, held only for the length of that call so nodes
		/// can read them through ActiveAgent and ActiveData; null at other times.
		/// </summary>
		private IAgent activeAgent = null;
		private object activeData = null;
		#pragma warning disable 0219
		private Tree activeReferenceTree = null;
		#pragma warning restore 0219
		/// <summary>
		/// Taken from Resources.Time at the start of every Tick; -1 until the tree has ticked once.
		/// </summary>
		private float lastTickTime = -1;
		private int lastTicked = -1;
		private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		/// <summary>
		/// True only while Tick runs; Reset checks it and, while set, just raises resetRequest so
		/// the nodes are not reset halfway through a walk.
		/// </summary>
		private bool tickActive = false;
		private bool resetRequest = false;
		private bool init = false;
		/// <summary>
		/// Three forwards per leaf ID: the AIF/DIF one runs on the init tick, the ATF/DTF one on
		/// every tick, and the ARF/DRF one on reset; a null slot falls back to the agent.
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
		private TickForward AIFWalkRandomDir = null;
		private TickForward ATFWalkRandomDir = null;
		private ResetForward ARFWalkRandomDir = null;
		private TickForward AIFstop = null;
		private TickForward ATFstop = null;
		private ResetForward ARFstop = null;
		private TickForward DIFDuration = null;
		private TickForward DTFDuration = null;
		private ResetForward DRFDuration = null;
		/// <summary>
		/// idx0 and idx6 hold the chosen child of a priority node, while idx1 and idx5 hold the
		/// current position in a sequence.
		/// </summary>
		private int idx0;
		private int idx1;
		private int idx5;
		private int idx6;
		#pragma warning disable 0219
		/// <summary>
		/// Each rstN is set when TickN runs and cleared by ResetN, so resetting a node that has not
		/// run since its last reset does nothing and its children are not reset twice.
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
		#pragma warning restore 0219
		/// <summary>
		/// An initN of true means node N's next tick is a fresh start: priority nodes make a new
		/// choice, and leaves pass it to TickAgent as the init flag.
		/// </summary>
		private bool init0 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init6 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init9 = true;
		private bool init10 = true;
		private bool init11 = true;

		/// <summary>
		/// Core.Init runs before base.Init; with reflectAgent true, ReflectForwards is called with
		/// the agent itself as the target.
		/// </summary>
		internal BTBehaviourLibraryPetsT11(IAgent agent, bool reflectAgent)
		{
			Behave.Runtime.Core.Init();
			if (this.resetRequest) { };
			base.Init(agent);
			if (reflectAgent)
			{
				this.ReflectForwards(agent);
			}
		}

		internal BTBehaviourLibraryPetsT11(IAgent agent) : this(agent, true) {}

		/// <summary>
		/// This constructor calls neither base.Init nor ReflectForwards, so no agent and no
		/// forwards are set here.
		/// </summary>
		internal BTBehaviourLibraryPetsT11()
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
		/// Setting either LastTickedAction or LastTickedDecorator also writes lastTicked, so
		/// LastTicked reports whichever of the two was set last.
		/// </summary>
		public override int LastTickedAction { get { return (int)this.lastTickedAction; } set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)this.lastTickedDecorator; } set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }
		public override float LastTickTime { get { return this.lastTickTime; } }
		public override string Name { get { return "ALIENDOG/Wander"; } }
		public override string ToString()
		{
			return this.Name;
		}

		public override int ActiveComponent { get { return this.activeComponent; } }
		public override bool TickInit { get { return this.init; } }
		public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
		public override int DataSize { get { return 181; } }
		public override bool DebugAvailable { get { return false; } }
		public override byte[] AssetData { get { return null; } }
		public override bool Plugged { get { return true; } set { } }

		/// <summary>
		/// The switch has only a default case, so every component id clears activeReferenceTree.
		/// </summary>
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
		/// Order matters: tickActive is cleared before the resetRequest check, otherwise Reset
		/// would just defer itself again. Example: a forward calls Reset mid-tick, resetRequest
		/// becomes true, and once Tick0 returns, Reset runs with the same agent and data.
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
		/// Besides rewinding the nodes through Reset0, this clears the last ticked action, the last
		/// ticked decorator and the context back to Unknown; lastTicked and lastTickTime keep their
		/// values.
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
		/// The init forward runs only when init is true, and only a Failure from it stops the
		/// dispatch; any other result falls through to the tick forward in the same call. With no
		/// tick forward, sender.ActiveAgent.Tick does the step. The ID and parameters stay readable
		/// through ActiveID, ActiveStringParameter and ActiveFloatParameter during the call.
		/// Unknown IDs log an error and fail.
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
					if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStop != null) { result = this.ATFStop(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 21:
					if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender); }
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
				case 22:
					if (init && this.AIFstop != null && this.AIFstop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFstop != null) { result = this.ATFstop(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 29:
					if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.DTFDuration != null) { result = this.DTFDuration(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				default:
					Resources.LogError($"Tree evaluation error: Invalid ID: {id}");
					result = BehaveResult.Failure;
					break;
			}
			// The per-call values are cleared so that outside a dispatch, ActiveID reads -1 and
			// the parameters read empty and zero.
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
			return result;
		}

		/// <summary>
		/// If a reset forward exists, it runs instead of the agent's Reset, and only activeID is
		/// cleared before returning; the string and float parameters stay set until the next call
		/// overwrites them. IDs without a case here, or with a null forward, reach
		/// sender.ActiveAgent.Reset.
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
				case 26:
					if (this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return; }
					else { break; }
				case 27:
					if (this.ARFWalkRandomDir != null) { this.ARFWalkRandomDir(sender); this.activeID = -1; return; }
					else { break; }
				case 22:
					if (this.ARFstop != null) { this.ARFstop(sender); this.activeID = -1; return; }
					else { break; }
				case 29:
					if (this.DRFDuration != null) { this.DRFDuration(sender); this.activeID = -1; return; }
					else { break; }
			}
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
		}

		/// <summary>
		/// Returns false for IDs this tree does not use, so the caller can tell whether the
		/// delegate was stored; passing null empties the slot.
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
				case 26:
					this.AIFWait = init;
					break;
				case 27:
					this.AIFWalkRandomDir = init;
					break;
				case 22:
					this.AIFstop = init;
					break;
				case 29:
					this.DIFDuration = init;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same ID set as SetInitForward; the stored delegate takes the place of the
		/// agent's Tick for that leaf in TickAgent.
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
				case 26:
					this.ATFWait = tick;
					break;
				case 27:
					this.ATFWalkRandomDir = tick;
					break;
				case 22:
					this.ATFstop = tick;
					break;
				case 29:
					this.DTFDuration = tick;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// The stored delegate takes the place of sender.ActiveAgent.Reset for that ID in
		/// ResetAgent.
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
				case 26:
					this.ARFWait = reset;
					break;
				case 27:
					this.ARFWalkRandomDir = reset;
					break;
				case 22:
					this.ARFstop = reset;
					break;
				case 29:
					this.DRFDuration = reset;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Each leaf ID is paired with a name and passed to the base overload; a null target skips
		/// all six.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
				this.ReflectForwards(target, 23, "StopAction");
				this.ReflectForwards(target, 21, "StartAnimationAction");
				this.ReflectForwards(target, 26, "WaitAction");
				this.ReflectForwards(target, 27, "WalkRandomDirAction");
				this.ReflectForwards(target, 22, "stopAction");
				this.ReflectForwards(target, 29, "DurationDecorator");
			}
		}

		/// <summary>
		/// All eighteen forward fields are passed by ref to Resources.ClearDelegate together with
		/// target.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWalkRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWalkRandomDir, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWalkRandomDir, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFstop, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFstop, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFstop, target);
			Resources.ClearDelegate<TickForward>(ref this.DIFDuration, target);
			Resources.ClearDelegate<TickForward>(ref this.DTFDuration, target);
			Resources.ClearDelegate<ResetForward>(ref this.DRFDuration, target);
		}


		/// <summary>
		/// Priority node: SelectTopPriority is asked for a branch only while init0 is true, with
		/// PriorityOutput1 leading to Tick1 and PriorityOutput2 to Tick5. While the branch reports
		/// Running, init0 stays false, so later ticks resume that branch without a new choice.
		/// Unknown or any other value fails at once.
		/// </summary>
		private BehaveResult Tick0(Tree sender)
		{
			this.rst0 = true;
			this.SetActiveComponent(0);
			if (this.init0)
			{
				switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
				{
					case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: this.idx0 = 1; break;
					case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: this.idx0 = 5; break;
					case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
					default: return BehaveResult.Failure;
				}
			}
			// If idx0 is neither 1 nor 5, try1 stays Failure, so the node fails and resets.
			BehaveResult try1 = BehaveResult.Failure;
			switch (this.idx0)
			{
				case 1: try1 = this.Tick1(sender); break;
				case 5: try1 = this.Tick5(sender); break;
			}
			switch (try1)
			{
				case BehaveResult.Success:
					// Finishing either way resets the whole subtree, so the next tick makes a
					// fresh choice.
					this.Reset0(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					this.Reset0(sender);
					return BehaveResult.Failure;
				case BehaveResult.Running:
					this.init0 = false;
					return BehaveResult.Running;
				default:
					return BehaveResult.Failure;
			}
		}

		/// <summary>
		/// Both branches are reset, not only the chosen one; the rst guard of a branch that never
		/// ran makes its reset a no-op.
		/// </summary>
		private void Reset0(Tree sender)
		{
			if (rst0 == false) { return; }
			this.init0 = true;
			this.idx0 = 0;
			this.Reset1(sender);
			this.Reset5(sender);
			this.rst0 = false;
		}

		/// <summary>
		/// Sequence of Tick2, Tick3 and Tick4 indexed by idx1; a Running child returns Running
		/// without moving idx1, so the same child is ticked again next time.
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
				case 2: try2 = this.Tick4(sender); break;
				// An idx1 already past the last child counts as a finished sequence: reset and
				// succeed.
				default: this.Reset1(sender); return BehaveResult.Success;
			}
			switch (try2)
			{
				case BehaveResult.Success:
					this.idx1++;
					// Once idx1 reaches 3, all three children have succeeded, so the sequence
					// succeeds and rewinds.
					if (this.idx1 >= 3) { this.Reset1(sender); return BehaveResult.Success; }
					switch (this.idx1)
					{
						// Recursing lets the next child start in the same tick. Example: Stop
						// succeeds, idx1 becomes 1, and Tick1 runs Tick3 at once; if "idle" also
						// succeeds, idx1 becomes 2 and the wait starts in that tick too.
						case 0 + 1: return this.Tick1(sender);
						case 1 + 1: return this.Tick1(sender);
					}
					return BehaveResult.Running;
				case BehaveResult.Failure:
					// A failure of any child fails the sequence and rewinds it to the first child.
					this.Reset1(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		private void Reset1(Tree sender)
		{
			if (rst1 == false) { return; }
			this.idx1 = 0;
			this.Reset2(sender);
			this.Reset3(sender);
			this.Reset4(sender);
			this.rst1 = false;
		}

		/// <summary>
		/// Leaf for ID 23. The result comes from sender.TickAgent, and LastTickedAction is then
		/// recorded on sender. init2 stays true unless the leaf is Running, so a finished leaf gets
		/// an init call next time, while a running leaf does not.
		/// </summary>
		private BehaveResult Tick2(Tree sender)
		{
			this.rst2 = true;
			SetActiveComponent(2);
			BehaveResult result = sender.TickAgent(23, init2, sender, System.String.Empty, 0);
			sender.LastTickedAction = 23;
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
		/// The reset goes out for ID 23 with the same parameters used when ticking, so a reset
		/// forward sees the values it was ticked with.
		/// </summary>
		private void Reset2(Tree sender)
		{
			if (rst2 == false) { return; }
			this.init2 = true;
			sender.ResetAgent(23, sender, System.String.Empty, 0);
			rst2 = false;
		}

		private BehaveResult Tick3(Tree sender)
		{
			this.rst3 = true;
			SetActiveComponent(3);
			BehaveResult result = sender.TickAgent(21, init3, sender, @"idle", 0);
			sender.LastTickedAction = 21;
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
			sender.ResetAgent(21, sender, @"idle", 0);
			rst3 = false;
		}

		private BehaveResult Tick4(Tree sender)
		{
			this.rst4 = true;
			SetActiveComponent(4);
			// Same leaf pattern for ID 26, with float parameter 1; Reset4 passes the same value.
			BehaveResult result = sender.TickAgent(26, init4, sender, System.String.Empty, 1);
			sender.LastTickedAction = 26;
			this.init4 = result != BehaveResult.Running;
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

		private void Reset4(Tree sender)
		{
			if (rst4 == false) { return; }
			this.init4 = true;
			sender.ResetAgent(26, sender, System.String.Empty, 1);
			rst4 = false;
		}

		/// <summary>
		/// Sequence over Tick6, Tick9 and Tick11. Unlike Tick1, a child's success only advances
		/// idx5 and returns Running, so the next child starts on the following tick; three
		/// successes take at least three Tick calls.
		/// </summary>
		private BehaveResult Tick5(Tree sender)
		{
			this.rst5 = true;
			this.SetActiveComponent(5);
			BehaveResult try6;
			switch (this.idx5)
			{
				case 0: try6 = this.Tick6(sender); break;
				case 1: try6 = this.Tick9(sender); break;
				case 2: try6 = this.Tick11(sender); break;
				default: this.Reset5(sender); return BehaveResult.Success;
			}
			switch (try6)
			{
				case BehaveResult.Success:
					this.idx5++;
					if (this.idx5 >= 3) { this.Reset5(sender); return BehaveResult.Success; }
					return BehaveResult.Running;
				case BehaveResult.Failure:
					this.Reset5(sender);
					return BehaveResult.Failure;
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// The rst guards inside Reset6, Reset9 and Reset11 skip any child that has not run.
		/// </summary>
		private void Reset5(Tree sender)
		{
			if (rst5 == false) { return; }
			this.idx5 = 0;
			this.Reset6(sender);
			this.Reset9(sender);
			this.Reset11(sender);
			this.rst5 = false;
		}

		/// <summary>
		/// Priority node with the same shape as Tick0, choosing between two ID-21 leaves that
		/// differ only in their string parameter: "run4leg" in Tick7 and "run2leg" in Tick8.
		/// </summary>
		private BehaveResult Tick6(Tree sender)
		{
			this.rst6 = true;
			this.SetActiveComponent(6);
			if (this.init6)
			{
				switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
				{
					case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: this.idx6 = 7; break;
					case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: this.idx6 = 8; break;
					case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
					default: return BehaveResult.Failure;
				}
			}
			BehaveResult try7 = BehaveResult.Failure;
			// An idx6 other than 7 or 8 leaves try7 as Failure, so the node fails and resets.
			switch (this.idx6)
			{
				case 7: try7 = this.Tick7(sender); break;
				case 8: try7 = this.Tick8(sender); break;
			}
			switch (try7)
			{
				case BehaveResult.Success:
					this.Reset6(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					this.Reset6(sender);
					return BehaveResult.Failure;
				case BehaveResult.Running:
					this.init6 = false;
					return BehaveResult.Running;
				default:
					return BehaveResult.Failure;
			}
		}

		private void Reset6(Tree sender)
		{
			if (rst6 == false) { return; }
			this.init6 = true;
			this.idx6 = 0;
			this.Reset7(sender);
			this.Reset8(sender);
			this.rst6 = false;
		}

		private BehaveResult Tick7(Tree sender)
		{
			this.rst7 = true;
			SetActiveComponent(7);
			BehaveResult result = sender.TickAgent(21, init7, sender, @"run4leg", 0);
			sender.LastTickedAction = 21;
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
			sender.ResetAgent(21, sender, @"run4leg", 0);
			rst7 = false;
		}

		private BehaveResult Tick8(Tree sender)
		{
			this.rst8 = true;
			SetActiveComponent(8);
			BehaveResult result = sender.TickAgent(21, init8, sender, @"run2leg", 0);
			sender.LastTickedAction = 21;
			this.init8 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		private void Reset8(Tree sender)
		{
			if (rst8 == false) { return; }
			this.init8 = true;
			sender.ResetAgent(21, sender, @"run2leg", 0);
			rst8 = false;
		}

		/// <summary>
		/// Decorator node: ID 29 is ticked first with float parameter 1.5, and its result decides
		/// what happens to the child Tick10.
		/// </summary>
		private BehaveResult Tick9(Tree sender)
		{
			this.rst9 = true;
			SetActiveComponent(9);
			BehaveResult result = sender.TickAgent(29, init9, sender, System.String.Empty, 1.5f);
			sender.LastTickedDecorator = 29;
			switch (result)
			{
				case BehaveResult.Success:
					// The decorator passes: the child's result goes up. While the child runs,
					// init9 turns false so the decorator gets no init call on the next tick.
					switch (this.Tick10(sender))
					{
						case BehaveResult.Success: this.Reset9(sender); return BehaveResult.Success;
						case BehaveResult.Failure: this.Reset9(sender); return BehaveResult.Failure;
						default: this.init9 = false; return BehaveResult.Running;
					}
				// A decorator Failure is reported to the parent as Success, so the Tick5 sequence
				// moves on without running the child.
				case BehaveResult.Failure:
					this.Reset9(sender);
					return BehaveResult.Success;
				default:
					// While the decorator itself reports Running, the child keeps ticking and is
					// reset each time it finishes, so it starts again. The node reports Running
					// until the decorator returns Success or Failure.
					switch (this.Tick10(sender))
					{
						case BehaveResult.Success: this.Reset10(sender); break;
						case BehaveResult.Failure: this.Reset10(sender); break;
					}
					this.init9 = false;
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets the decorator first, then the child through Reset10.
		/// </summary>
		private void Reset9(Tree sender)
		{
			if (rst9 == false) { return; }
			this.init9 = true;
			sender.ResetAgent(29, sender, System.String.Empty, 1.5f);
			this.Reset10(sender);
			this.rst9 = false;
		}

		private BehaveResult Tick10(Tree sender)
		{
			this.rst10 = true;
			SetActiveComponent(10);
			// Leaf for ID 27 with float parameter 1, the child of the decorator in Tick9.
			BehaveResult result = sender.TickAgent(27, init10, sender, System.String.Empty, 1);
			sender.LastTickedAction = 27;
			this.init10 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset10(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		private void Reset10(Tree sender)
		{
			if (rst10 == false) { return; }
			this.init10 = true;
			sender.ResetAgent(27, sender, System.String.Empty, 1);
			rst10 = false;
		}

		private BehaveResult Tick11(Tree sender)
		{
			this.rst11 = true;
			SetActiveComponent(11);
			// Leaf for ID 22, the last step of the Tick5 sequence; its success makes idx5 reach 3.
			BehaveResult result = sender.TickAgent(22, init11, sender, System.String.Empty, 0);
			sender.LastTickedAction = 22;
			this.init11 = result != BehaveResult.Running;
			if (result == BehaveResult.Success)
			{
				Reset11(sender);
				return BehaveResult.Success;
			}
			else if (result == BehaveResult.Failure)
			{
				Reset11(sender);
				return BehaveResult.Failure;
			}
			else
			{
				return BehaveResult.Running;
			}
		}

		private void Reset11(Tree sender)
		{
			if (rst11 == false) { return; }
			this.init11 = true;
			sender.ResetAgent(22, sender, System.String.Empty, 0);
			rst11 = false;
		}
	}
