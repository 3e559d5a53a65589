/*
 * Runs a seven-step sequence for the tree named "CAT/Death", in this order: actions 23, 5, 21 with
 * string "death", 17, 18, 26 with float 5, and 4. Tick enters Tick0, which ticks the child at idx0
 * and then chains through each following child in the same call while the children succeed. A
 * Failure resets the sequence and fails it, skipping the remaining actions. Running pauses the
 * sequence at the current child until the next Tick. Every child goes through sender.TickAgent and
 * sender.ResetAgent, which call the forwards registered for that id or fall back to the sender's
 * active agent. A Reset requested during a tick runs after the tick.
 */
using System;
using Behave.Runtime;

	public class BTBehaviourLibraryPetsT14 : Behave.Runtime.Tree
	{
		/// <summary>
		/// Index of the node being ticked: 0 for the sequence, 1 to 7 for its children in order.
		/// </summary>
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
		/// Each action has three fields in the same order (init, tick, reset forward), filled
		/// through SetInitForward, SetTickForward, SetResetForward or ReflectForwards. The fields
		/// are cleared through ResetForwards.
		/// </summary>
		private TickForward AIFStop = null;
		private TickForward ATFStop = null;
		private ResetForward ARFStop = null;
		private TickForward AIFDieEffect = null;
		private TickForward ATFDieEffect = null;
		private ResetForward ARFDieEffect = null;
		private TickForward AIFStartAnimation = null;
		private TickForward ATFStartAnimation = null;
		private ResetForward ARFStartAnimation = null;
		private TickForward AIFNotifyDeath = null;
		private TickForward ATFNotifyDeath = null;
		private ResetForward ARFNotifyDeath = null;
		private TickForward AIFPetLoseExperience = null;
		private TickForward ATFPetLoseExperience = null;
		private ResetForward ARFPetLoseExperience = null;
		private TickForward AIFWait = null;
		private TickForward ATFWait = null;
		private ResetForward ARFWait = null;
		private TickForward AIFDestroy = null;
		private TickForward ATFDestroy = null;
		private ResetForward ARFDestroy = null;
		/// <summary>
		/// Index of the next child, 0 to 6. It keeps its value between Tick calls, so a Running
		/// action is ticked again instead of restarting the sequence.
		/// </summary>
		private int idx0;
		#pragma warning disable 0219
		/// <summary>
		/// rst0 marks the sequence, and rst1 to rst7 mark the children, as ticked since their last
		/// reset. The Reset methods return early when their flag is false.
		/// </summary>
		private bool rst0;
		private bool rst1;
		private bool rst2;
		private bool rst3;
		private bool rst4;
		private bool rst5;
		private bool rst6;
		private bool rst7;
		#pragma warning restore 0219
		/// <summary>
		/// init1 to init7 start true. Each becomes false while its action returns Running and is
		/// set back to true on completion or reset.
		/// </summary>
		private bool init1 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init5 = true;
		private bool init6 = true;
		private bool init7 = true;

		/// <summary>
		/// Binds the tree to the agent through base.Init and, when reflectAgent is true, wires the
		/// seven actions' forwards from that agent.
		/// </summary>
		internal BTBehaviourLibraryPetsT14(IAgent agent, bool reflectAgent)
		{
			Behave.Runtime.Core.Init();
			if (this.resetRequest) { };
			base.Init(agent);
			if (reflectAgent)
			{
				this.ReflectForwards(agent);
			}
		}

		internal BTBehaviourLibraryPetsT14(IAgent agent) : this(agent, true) {}

		internal BTBehaviourLibraryPetsT14()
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
		public override string Name { get { return "CAT/Death"; } }
		public override string ToString()
		{
			return this.Name;
		}

		public override int ActiveComponent { get { return this.activeComponent; } }
		public override bool TickInit { get { return this.init; } }
		public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }
		public override int DataSize { get { return 116; } }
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
		/// Tick0's result is kept before the deferred reset runs, so a reset requested by an action
		/// during this tick does not change what is returned.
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
		/// Called during a tick, this only records the request, so idx0 and the flags do not change
		/// under the recursing Tick0.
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
		/// Each of the seven ids follows the same pattern. When init is true and an init forward
		/// exists, its Failure makes the result Failure. Any other init result continues to the
		/// tick forward, or to sender.ActiveAgent.Tick when no tick forward is set. Example: Tick6
		/// calls id 26 with float 5. While it returns Running, later calls pass init false, so
		/// AIFWait is not invoked again.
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
				case 5:
					if (init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFDieEffect != null) { result = this.ATFDieEffect(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 21:
					if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender); }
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
				case 26:
					if (init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFWait != null) { result = this.ATFWait(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				case 4:
					if (init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }
					else if (this.ATFDestroy != null) { result = this.ATFDestroy(sender); }
					else { result = sender.ActiveAgent.Tick(sender); }
					break;
				// Any id other than the seven listed is logged and yields Failure.
				default:
					Resources.LogError($"Tree evaluation error: Invalid ID: {id}");
					result = BehaveResult.Failure;
					break;
			}
			// After these clears, ActiveID and the parameter properties are only meaningful while
			// a dispatch runs.
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
			return result;
		}

		/// <summary>
		/// For a known id with a registered reset forward, the forward runs and the method returns
		/// immediately. Every other case calls sender.ActiveAgent.Reset(sender).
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
				case 5:
					if (this.ARFDieEffect != null) { this.ARFDieEffect(sender); this.activeID = -1; return; }
					else { break; }
				case 21:
					if (this.ARFStartAnimation != null) { this.ARFStartAnimation(sender); this.activeID = -1; return; }
					else { break; }
				case 17:
					if (this.ARFNotifyDeath != null) { this.ARFNotifyDeath(sender); this.activeID = -1; return; }
					else { break; }
				case 18:
					if (this.ARFPetLoseExperience != null) { this.ARFPetLoseExperience(sender); this.activeID = -1; return; }
					else { break; }
				case 26:
					if (this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return; }
					else { break; }
				case 4:
					if (this.ARFDestroy != null) { this.ARFDestroy(sender); this.activeID = -1; return; }
					else { break; }
			}
			sender.ActiveAgent.Reset(sender);
			this.activeID = -1;
			this.activeStringParameter = System.String.Empty;
			this.activeFloatParameter = 0;
		}

		/// <summary>
		/// Returns true only for the seven ids used by this tree. Other ids store nothing.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init)
		{
			switch (id)
			{
				case 23:
					this.AIFStop = init;
					break;
				case 5:
					this.AIFDieEffect = init;
					break;
				case 21:
					this.AIFStartAnimation = init;
					break;
				case 17:
					this.AIFNotifyDeath = init;
					break;
				case 18:
					this.AIFPetLoseExperience = init;
					break;
				case 26:
					this.AIFWait = init;
					break;
				case 4:
					this.AIFDestroy = init;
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
				case 23:
					this.ATFStop = tick;
					break;
				case 5:
					this.ATFDieEffect = tick;
					break;
				case 21:
					this.ATFStartAnimation = tick;
					break;
				case 17:
					this.ATFNotifyDeath = tick;
					break;
				case 18:
					this.ATFPetLoseExperience = tick;
					break;
				case 26:
					this.ATFWait = tick;
					break;
				case 4:
					this.ATFDestroy = tick;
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
				case 23:
					this.ARFStop = reset;
					break;
				case 5:
					this.ARFDieEffect = reset;
					break;
				case 21:
					this.ARFStartAnimation = reset;
					break;
				case 17:
					this.ARFNotifyDeath = reset;
					break;
				case 18:
					this.ARFPetLoseExperience = reset;
					break;
				case 26:
					this.ARFWait = reset;
					break;
				case 4:
					this.ARFDestroy = reset;
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Skipped for a null target. Otherwise each of the seven ids is passed to the base
		/// overload with its name string.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
				this.ReflectForwards(target, 23, "StopAction");
				this.ReflectForwards(target, 5, "DieEffectAction");
				this.ReflectForwards(target, 21, "StartAnimationAction");
				this.ReflectForwards(target, 17, "NotifyDeathAction");
				this.ReflectForwards(target, 18, "PetLoseExperienceAction");
				this.ReflectForwards(target, 26, "WaitAction");
				this.ReflectForwards(target, 4, "DestroyAction");
			}
		}

		/// <summary>
		/// Passes all twenty-one forward fields by reference, each with target, to
		/// Resources.ClearDelegate.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Resources.ClearDelegate<TickForward>(ref this.AIFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStop, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStop, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFDieEffect, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFDieEffect, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFDieEffect, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFStartAnimation, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFStartAnimation, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFNotifyDeath, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFNotifyDeath, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFNotifyDeath, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFPetLoseExperience, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFPetLoseExperience, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFPetLoseExperience, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFWait, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFWait, target);
			Resources.ClearDelegate<TickForward>(ref this.AIFDestroy, target);
			Resources.ClearDelegate<TickForward>(ref this.ATFDestroy, target);
			Resources.ClearDelegate<ResetForward>(ref this.ARFDestroy, target);
		}


		/// <summary>
		/// Example: actions 23, 5 and 21 succeed, so idx0 goes 1, 2, 3 through three recursive
		/// calls within one Tick. Action 17 then returns Running, so Running is returned and idx0
		/// stays 3. On the next Tick the sequence starts at Tick4 without repeating earlier
		/// actions.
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
				case 2: try1 = this.Tick3(sender); break;
				case 3: try1 = this.Tick4(sender); break;
				case 4: try1 = this.Tick5(sender); break;
				case 5: try1 = this.Tick6(sender); break;
				case 6: try1 = this.Tick7(sender); break;
				// An idx0 of 7 or more is treated as a finished sequence.
				default: this.Reset0(sender); return BehaveResult.Success;
			}
			switch (try1)
			{
				case BehaveResult.Success:
					this.idx0++;
					// The seventh Success finishes the sequence. Reset0 sets idx0 back to 0 so the
					// next Tick starts again at action 23.
					if (this.idx0 >= 7) { this.Reset0(sender); return BehaveResult.Success; }
					// idx0 is between 1 and 6 here, so this switch always recurses into Tick0 for
					// the next child.
					switch (this.idx0)
					{
						case 0 + 1: return this.Tick0(sender);
						case 1 + 1: return this.Tick0(sender);
						case 2 + 1: return this.Tick0(sender);
						case 3 + 1: return this.Tick0(sender);
						case 4 + 1: return this.Tick0(sender);
						case 5 + 1: return this.Tick0(sender);
					}
					return BehaveResult.Running;
				// A Failure at any position resets all children ticked so far and skips the
				// actions after it.
				case BehaveResult.Failure:
					this.Reset0(sender);
					return BehaveResult.Failure;
				// A Running result returns without touching idx0 or the child's rst flag, so the
				// paused child keeps its state for the next Tick.
				default:
					return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Resets the children in sequence order. A child that was never ticked since its last
		/// reset is skipped through its own rst flag.
		/// </summary>
		private void Reset0(Tree sender)
		{
			if (rst0 == false) { return; }
			this.idx0 = 0;
			this.Reset1(sender);
			this.Reset2(sender);
			this.Reset3(sender);
			this.Reset4(sender);
			this.Reset5(sender);
			this.Reset6(sender);
			this.Reset7(sender);
			this.rst0 = false;
		}

		private BehaveResult Tick1(Tree sender)
		{
			this.rst1 = true;
			SetActiveComponent(1);
			// First step: action 23 with an empty string and float 0.
			BehaveResult result = sender.TickAgent(23, init1, sender, System.String.Empty, 0);
			sender.LastTickedAction = 23;
			// Setting this flag to false on Running means the next tick of action 23 skips its
			// init forward.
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
			sender.ResetAgent(23, sender, System.String.Empty, 0);
			rst1 = false;
		}

		private BehaveResult Tick2(Tree sender)
		{
			this.rst2 = true;
			SetActiveComponent(2);
			// Action 5 runs only after action 23 has succeeded.
			BehaveResult result = sender.TickAgent(5, init2, sender, System.String.Empty, 0);
			sender.LastTickedAction = 5;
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

		private void Reset2(Tree sender)
		{
			if (rst2 == false) { return; }
			this.init2 = true;
			sender.ResetAgent(5, sender, System.String.Empty, 0);
			rst2 = false;
		}

		private BehaveResult Tick3(Tree sender)
		{
			this.rst3 = true;
			SetActiveComponent(3);
			// Action 21 receives the string "death". The same string is passed again on reset.
			BehaveResult result = sender.TickAgent(21, init3, sender, @"death", 0);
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
			// Repeats Tick3's string so the reset forward or agent sees the same parameter as the
			// tick.
			sender.ResetAgent(21, sender, @"death", 0);
			rst3 = false;
		}

		private BehaveResult Tick4(Tree sender)
		{
			this.rst4 = true;
			SetActiveComponent(4);
			// Action 17 runs only after the first three actions have succeeded.
			BehaveResult result = sender.TickAgent(17, init4, sender, System.String.Empty, 0);
			sender.LastTickedAction = 17;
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
			sender.ResetAgent(17, sender, System.String.Empty, 0);
			rst4 = false;
		}

		private BehaveResult Tick5(Tree sender)
		{
			this.rst5 = true;
			SetActiveComponent(5);
			// Action 18 runs only if the previous four actions succeeded. A Failure here still
			// resets actions 23 through 17.
			BehaveResult result = sender.TickAgent(18, init5, sender, System.String.Empty, 0);
			sender.LastTickedAction = 18;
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

		private void Reset5(Tree sender)
		{
			if (rst5 == false) { return; }
			this.init5 = true;
			sender.ResetAgent(18, sender, System.String.Empty, 0);
			rst5 = false;
		}

		private BehaveResult Tick6(Tree sender)
		{
			this.rst6 = true;
			SetActiveComponent(6);
			// Action 26 receives float parameter 5, which can be read through ActiveFloatParameter
			// while TickAgent runs.
			BehaveResult result = sender.TickAgent(26, init6, sender, System.String.Empty, 5);
			sender.LastTickedAction = 26;
			// While action 26 keeps returning Running, Tick0 returns Running each time and idx0
			// stays at 5.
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

		private void Reset6(Tree sender)
		{
			if (rst6 == false) { return; }
			this.init6 = true;
			// Uses the same float 5 as the tick, so a reset forward or agent sees the same
			// parameter.
			sender.ResetAgent(26, sender, System.String.Empty, 5);
			rst6 = false;
		}

		private BehaveResult Tick7(Tree sender)
		{
			this.rst7 = true;
			SetActiveComponent(7);
			// Last step: action 4. Its Success completes the whole sequence, and Tick0 then resets
			// all seven children.
			BehaveResult result = sender.TickAgent(4, init7, sender, System.String.Empty, 0);
			sender.LastTickedAction = 4;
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
			// Called by Tick7 on completion, or by Reset0 if action 4 was still running when the
			// sequence was reset.
			sender.ResetAgent(4, sender, System.String.Empty, 0);
			rst7 = false;
		}
	}
