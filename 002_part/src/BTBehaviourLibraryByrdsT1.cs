/*
 * Runs a fixed behaviour tree as a Behave.Runtime.Tree. Tick enters Tick0, and each numbered
 * TickN/ResetN pair below is one node. A node is either a sequence stepping an idx counter, a
 * decorator or action leaf that calls TickAgent on the sender, or a nested tree held in a ref
 * field. TickAgent and ResetAgent map each leaf id to an init, tick and reset delegate registered
 * through the Set*Forward methods or ReflectForwards, and fall back to the sender's active agent
 * when none is set. Per-call context is set before a call and cleared after it, so the Active*
 * properties only hold values during a tick, and a Reset requested mid-tick is deferred until Tick
 * finishes.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryByrdsT1 : Behave.Runtime.Tree
{
	/// <summary>
	/// Full setup: Core.Init, then base.Init with the agent, then, when reflectAgent is true, the
	/// name lookups listed in ReflectForwards are run against the agent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT1(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Shorthand that always runs ReflectForwards on the agent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT1(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Only runs Core.Init and binds no agent, unlike the other constructors. The nested trees in
	/// ref6, ref8, ref15 and ref16 are built with parameterless constructors of their own classes
	/// and take their agent and data from the sender on each tick.
	/// </summary>
	internal BTBehaviourLibraryByrdsT1()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// Node index last entered by a TickN method through SetActiveComponent; -1 until the first
		/// tick, and not cleared when a tick ends.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Leaf id of the TickAgent or ResetAgent call in progress, -1 otherwise.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		/// <summary>
		/// Agent and data passed into Tick or Reset; both are nulled again before those methods
		/// return, so nested trees that read them through sender see them only while a call is
		/// under way.
		/// </summary>
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		private bool tickActive;
		/// <summary>
		/// Set by Reset when it is called during a tick; Tick checks it after Tick0 returns and
		/// then runs the postponed reset.
		/// </summary>
		private bool resetRequest;
		/// <summary>
		/// Copy of the init argument of the latest TickAgent call, exposed as TickInit; unlike
		/// activeID it is not cleared after the call.
		/// </summary>
		private bool init;
		private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		/// <summary>
		/// Three delegates per leaf id: AIF/DIF are init forwards run only when TickAgent gets init
		/// true, ATF/DTF are tick forwards, ARF/DRF are reset forwards. The A fields serve ids 1 to
		/// 11 and the D fields ids 14 to 21; any left null falls back to the sender's active agent.
		/// </summary>
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.TickForward AIFWait;
		private Behave.Runtime.TickForward ATFWait;
		private Behave.Runtime.ResetForward ARFWait;
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFStopFlying;
		private Behave.Runtime.TickForward ATFStopFlying;
		private Behave.Runtime.ResetForward ARFStopFlying;
		private Behave.Runtime.TickForward AIFFlyRandomDir;
		private Behave.Runtime.TickForward ATFFlyRandomDir;
		private Behave.Runtime.ResetForward ARFFlyRandomDir;
		private Behave.Runtime.TickForward AIFEvadeTarget;
		private Behave.Runtime.TickForward ATFEvadeTarget;
		private Behave.Runtime.ResetForward ARFEvadeTarget;
		private Behave.Runtime.TickForward AIFDieEffect;
		private Behave.Runtime.TickForward ATFDieEffect;
		private Behave.Runtime.ResetForward ARFDieEffect;
		private Behave.Runtime.TickForward AIFNotifyDeath;
		private Behave.Runtime.TickForward ATFNotifyDeath;
		private Behave.Runtime.ResetForward ARFNotifyDeath;
		private Behave.Runtime.TickForward AIFAdjustExperience;
		private Behave.Runtime.TickForward ATFAdjustExperience;
		private Behave.Runtime.ResetForward ARFAdjustExperience;
		private Behave.Runtime.TickForward AIFDestroy;
		private Behave.Runtime.TickForward ATFDestroy;
		private Behave.Runtime.ResetForward ARFDestroy;
		private Behave.Runtime.TickForward AIFFly;
		private Behave.Runtime.TickForward ATFFly;
		private Behave.Runtime.ResetForward ARFFly;
		private Behave.Runtime.TickForward DIFDuration;
		private Behave.Runtime.TickForward DTFDuration;
		private Behave.Runtime.ResetForward DRFDuration;
		private Behave.Runtime.TickForward DIFIfGrounded;
		private Behave.Runtime.TickForward DTFIfGrounded;
		private Behave.Runtime.ResetForward DRFIfGrounded;
		private Behave.Runtime.TickForward DIFWhileAlive;
		private Behave.Runtime.TickForward DTFWhileAlive;
		private Behave.Runtime.ResetForward DRFWhileAlive;
		private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
		private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
		private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
		private Behave.Runtime.TickForward DIFIfNotFlying;
		private Behave.Runtime.TickForward DTFIfNotFlying;
		private Behave.Runtime.ResetForward DRFIfNotFlying;
		private Behave.Runtime.TickForward DIFIfFlying;
		private Behave.Runtime.TickForward DTFIfFlying;
		private Behave.Runtime.ResetForward DRFIfFlying;
		private Behave.Runtime.TickForward DIFIfRandom;
		private Behave.Runtime.TickForward DTFIfRandom;
		private Behave.Runtime.ResetForward DRFIfRandom;
		private Behave.Runtime.TickForward DIFWhileTargetInRange;
		private Behave.Runtime.TickForward DTFWhileTargetInRange;
		private Behave.Runtime.ResetForward DRFWhileTargetInRange;
		/// <summary>
		/// Each initN flag holds the init argument its leaf passes to TickAgent; it starts true,
		/// becomes false once the node returns Running, and is set true again by the node's reset.
		/// </summary>
		private bool init1 = true;
		private bool init3 = true;
		private bool init5 = true;
		/// <summary>
		/// Nested tree instances ticked as the single nodes 6, 8, 15 and 16; each keeps its own
		/// state across ticks of this tree.
		/// </summary>
		private BTBehaviourLibraryByrdsT3 ref6 = new BTBehaviourLibraryByrdsT3();
		private bool init7 = true;
		private BTBehaviourLibraryByrdsT4 ref8 = new BTBehaviourLibraryByrdsT4();
		private bool init9 = true;
		private bool init10 = true;
		private bool init11 = true;
		private bool init13 = true;
		private bool init14 = true;
		private BTBehaviourLibraryByrdsT2 ref15 = new BTBehaviourLibraryByrdsT2();
		private BTBehaviourLibraryByrdsT0 ref16 = new BTBehaviourLibraryByrdsT0();
	#endregion

	#region public overrides

	#region properties
		public override System.Type LibraryActions
		{
			get { return typeof(BLBehaviourLibraryByrds.ActionType); }
		}
		public override bool TickActive { get { return tickActive; } }
		/// <summary>
		/// Stored as the library's context enum; Reset sets it back to Unknown.
		/// </summary>
		public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryByrds.ContextType)value; } }
		public override float Frequency { get { return 10.0f; } }
		public override int ActiveID { get { return activeID; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Both setters also copy the id into lastTicked, so LastTicked holds whichever of an
		/// action or decorator was set most recently; the TickN nodes call these on sender right
		/// after each TickAgent.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "FLYING/EagleBehaviour"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		/// <summary>
		/// Constant reported to the runtime and not read anywhere in this class.
		/// </summary>
		public override int DataSize { get { return 371; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		/// <summary>
		/// No embedded asset bytes are provided, matching DebugAvailable being false.
		/// </summary>
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Always reports plugged; the setter ignores the value.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Records the node being entered and, for the four nodes that wrap a nested tree, points
		/// ActiveReferenceTree at that instance; every other id clears it, so entering node 7 right
		/// after node 6 sets it back to null.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			switch(id) { 
				case 6: activeReferenceTree = ref6;break;
				case 8: activeReferenceTree = ref8;break;
				case 15: activeReferenceTree = ref15;break;
				case 16: activeReferenceTree = ref16;break;
				default: activeReferenceTree = null; break;
			}
		}

		/// <summary>
		/// One evaluation: publishes agent and data, stamps lastTickTime from Resources.Time,
		/// advances the root sequence by one step and clears the per-tick fields again.
		/// </summary>
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			tickActive = true;
			activeAgent = agent;
			activeData = data;
			lastTickTime = Behave.Runtime.Resources.Time;
			Behave.Runtime.BehaveResult result = Tick0(sender);
			activeData = null;
			activeAgent = null;
			tickActive = false;
			// Runs after tickActive is cleared so Reset does not defer itself a second time; the
			// deferred reset uses the agent and data of this Tick call.
			if(resetRequest == true) Reset(agent, sender, data);
			return result;
		}

		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			// During a tick the reset is only recorded and Tick performs it afterwards.
			if(tickActive)
			{
				resetRequest = true;
				return;
			}
			// Cleared before the cascade so a reset that has been carried out is not repeated
			// after the next Tick.
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			// Cascades down through every node whose rst flag shows it ran since its last reset;
			// untouched nodes are skipped.
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			// Only these markers and the context go back to Unknown; lastTicked, activeComponent
			// and lastTickTime keep their values.
			lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
		}

		/// <summary>
		/// Dispatches a leaf call by node id. With init true an init forward runs first, and a
		/// Failure from it becomes the result without calling the tick forward; any other init
		/// result falls through to the tick forward, and with no tick forward the sender's active
		/// agent ticks instead. For example, id 5 with init true, AIFFly returning Success and
		/// ATFFly returning Running gives Running.
		/// </summary>
		public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
			activeID = id;
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				// All 19 cases share this shape; only the id and the three delegate fields differ.
				case 9: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 11: if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 8: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 10: if(init == true && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStopFlying != null) result = ATFStopFlying(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 6: if(init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 4: if(init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 3: if(init == true && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 7: if(init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 1: if(init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 2: if(init == true && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 5: if(init == true && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFFly != null) result = ATFFly(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 14: if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 16: if(init == true && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFIfGrounded != null) result = DTFIfGrounded(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 19: if(init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 21: if(init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 17: if(init == true && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFIfNotFlying != null) result = DTFIfNotFlying(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 15: if(init == true && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFIfFlying != null) result = DTFIfFlying(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 18: if(init == true && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 20: if(init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
				// Ids outside the 19 leaf ids log an error and count as Failure rather than a
				// silent Success.
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			// Per-call context is cleared so ActiveID and the parameters only hold values inside a
			// leaf call.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// Runs the registered reset forward for the id and returns early; ids without one, and ids
		/// not listed at all, fall through to the sender's active agent Reset.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 9: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 11: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
				case 8: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 10: if(ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } break;
				case 6: if(ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
				case 4: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
				case 3: if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
				case 7: if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
				case 1: if(ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
				case 2: if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
				case 5: if(ARFFly != null) { ARFFly(sender); activeID = -1; return; } break;
				case 14: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
				case 16: if(DRFIfGrounded != null) { DRFIfGrounded(sender); activeID = -1; return; } break;
				case 19: if(DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
				case 21: if(DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
				case 17: if(DRFIfNotFlying != null) { DRFIfNotFlying(sender); activeID = -1; return; } break;
				case 15: if(DRFIfFlying != null) { DRFIfFlying(sender); activeID = -1; return; } break;
				case 18: if(DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; } break;
				case 20: if(DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
			}
			// Fallback used when no reset forward is registered for the id.
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Registers or replaces the init forward for a leaf id; passing null removes it, after
		/// which TickAgent skips the init step. Returns false for any id that is not one of the 19
		/// leaf ids and leaves all fields unchanged.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 9: AIFStop = init; break;
				case 11: AIFWait = init; break;
				case 8: AIFStartAnimation = init; break;
				case 10: AIFStopFlying = init; break;
				case 6: AIFFlyRandomDir = init; break;
				case 4: AIFEvadeTarget = init; break;
				case 3: AIFDieEffect = init; break;
				case 7: AIFNotifyDeath = init; break;
				case 1: AIFAdjustExperience = init; break;
				case 2: AIFDestroy = init; break;
				case 5: AIFFly = init; break;
				case 14: DIFDuration = init; break;
				case 16: DIFIfGrounded = init; break;
				case 19: DIFWhileAlive = init; break;
				case 21: DIFWhileTargetNotInRange = init; break;
				case 17: DIFIfNotFlying = init; break;
				case 15: DIFIfFlying = init; break;
				case 18: DIFIfRandom = init; break;
				case 20: DIFWhileTargetInRange = init; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id mapping for tick forwards; with a null tick forward TickAgent ticks the sender's
		/// active agent instead.
		/// </summary>
		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 9: ATFStop = tick; break;
				case 11: ATFWait = tick; break;
				case 8: ATFStartAnimation = tick; break;
				case 10: ATFStopFlying = tick; break;
				case 6: ATFFlyRandomDir = tick; break;
				case 4: ATFEvadeTarget = tick; break;
				case 3: ATFDieEffect = tick; break;
				case 7: ATFNotifyDeath = tick; break;
				case 1: ATFAdjustExperience = tick; break;
				case 2: ATFDestroy = tick; break;
				case 5: ATFFly = tick; break;
				case 14: DTFDuration = tick; break;
				case 16: DTFIfGrounded = tick; break;
				case 19: DTFWhileAlive = tick; break;
				case 21: DTFWhileTargetNotInRange = tick; break;
				case 17: DTFIfNotFlying = tick; break;
				case 15: DTFIfFlying = tick; break;
				case 18: DTFIfRandom = tick; break;
				case 20: DTFWhileTargetInRange = tick; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id mapping for reset forwards, which ResetAgent uses.
		/// </summary>
		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 9: ARFStop = reset; break;
				case 11: ARFWait = reset; break;
				case 8: ARFStartAnimation = reset; break;
				case 10: ARFStopFlying = reset; break;
				case 6: ARFFlyRandomDir = reset; break;
				case 4: ARFEvadeTarget = reset; break;
				case 3: ARFDieEffect = reset; break;
				case 7: ARFNotifyDeath = reset; break;
				case 1: ARFAdjustExperience = reset; break;
				case 2: ARFDestroy = reset; break;
				case 5: ARFFly = reset; break;
				case 14: DRFDuration = reset; break;
				case 16: DRFIfGrounded = reset; break;
				case 19: DRFWhileAlive = reset; break;
				case 21: DRFWhileTargetNotInRange = reset; break;
				case 17: DRFIfNotFlying = reset; break;
				case 15: DRFIfFlying = reset; break;
				case 18: DRFIfRandom = reset; break;
				case 20: DRFWhileTargetInRange = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Returns at once for a null target; otherwise calls the three-argument overload once per
		/// leaf id with the name string paired with it. This id to name pairing must stay in step
		/// with the switch cases above.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 9, "StopAction");
			ReflectForwards(target, 11, "WaitAction");
			ReflectForwards(target, 8, "StartAnimationAction");
			ReflectForwards(target, 10, "StopFlyingAction");
			ReflectForwards(target, 6, "FlyRandomDirAction");
			ReflectForwards(target, 4, "EvadeTargetAction");
			ReflectForwards(target, 3, "DieEffectAction");
			ReflectForwards(target, 7, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 2, "DestroyAction");
			ReflectForwards(target, 5, "FlyAction");
			ReflectForwards(target, 14, "DurationDecorator");
			ReflectForwards(target, 16, "IfGroundedDecorator");
			ReflectForwards(target, 19, "WhileAliveDecorator");
			ReflectForwards(target, 21, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 17, "IfNotFlyingDecorator");
			ReflectForwards(target, 15, "IfFlyingDecorator");
			ReflectForwards(target, 18, "IfRandomDecorator");
			ReflectForwards(target, 20, "WhileTargetInRangeDecorator");
		}

		/// <summary>
		/// Passes each of the 57 forward fields by reference, together with target, to
		/// Resources.ClearDelegate, three per leaf id; a new leaf id needs its three fields added
		/// here as well as in every switch.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// idxN is the position of the running child in sequence node N, and rstN marks that node N has
	/// ticked since its last reset, so ResetN only does work, including ResetAgent calls, for nodes
	/// that actually ran.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool rst1 = false;
	private int idx2;
	private bool rst2 = false;
	private bool rst3 = false;
	private int idx4;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	private int idx12;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;
	private bool rst15 = false;
	private bool rst16 = false;
	/// <summary>
	/// Root sequence: node 1, then nested tree 16. Each call advances at most one child, and a
	/// child's Success returns Running until the last child succeeds. For example, on tick one
	/// Tick1 succeeds, idx0 becomes 1 and the result is Running; on tick two Tick16 succeeds, idx0
	/// becomes 2, Reset0 runs and the result is Success. A Failure from either child resets and
	/// fails the whole sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick16(sender); break;
			// An idx0 past the last child resets the sequence and counts as Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Restarts the sequence at its first child and resets both children; the rst0 guard makes
	/// repeated calls do nothing and keeps them from reaching the agent twice.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset16(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator node for leaf id 19 wrapping sequence node 2. Decorator Success ticks the child
	/// and passes on its finished result. Decorator Failure resets the node and returns Success, so
	/// the root moves on to node 16. Any other result still ticks the child, restarts it when it
	/// finishes, and keeps reporting Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(19, init1, sender, string.Empty, 0.0f);
		// Recorded on sender, not this, so when this tree runs nested, the calling tree's
		// last-ticked markers are the ones updated.
		sender.LastTickedDecorator = 19;
		switch(_result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				// Child still running: later ticks pass init false, so the decorator's init
				// forward does not run again until a reset.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;

			// Decorator itself running: a finished child is reset so it starts over on the next
			// tick, and the node stays Running whatever the child's outcome.
			default:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset2(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset2(sender); break;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with the same parameters it was ticked with, then
	/// resets its child.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			init1 = true;
			sender.ResetAgent(19, sender, string.Empty, 0.0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Sequence node: decorator node 3, then decorator node 11, advanced one child per call as in
	/// Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2;
		switch(idx2)
		{
			case 0: _result2 = Tick3(sender); break;
			case 1: _result2 = Tick11(sender); break;
			default: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result2)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx2++;
				if(idx2 >= 2)
				{
					Reset2(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			// A failing step fails and resets the whole sequence, so the next tick starts again at
			// node 3.
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset11(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Decorator for leaf id 21 around the three-step sequence node 4, with the same Success,
	/// Failure and Running handling as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The 10.0f is the float parameter that TickAgent exposes as ActiveFloatParameter during
		// this call; Reset3 passes the same value.
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(21, init3, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 21;
		switch(_result3)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;

			// Decorator Failure becomes Success for the parent; because this node is the first
			// step of node 2, node 11 runs next.
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset4(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset4(sender); break;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(rst3)
		{
			init3 = true;
			sender.ResetAgent(21, sender, string.Empty, 10.0f);
			Reset4(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Three-child sequence of nodes 5, 7 and 9 that needs at least three ticks to succeed: idx4
	/// goes from 0 to 1 (Running), from 1 to 2 (Running), then from 2 to 3, which resets the
	/// sequence and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult _result4;
		switch(idx4)
		{
			case 0: _result4 = Tick5(sender); break;
			case 1: _result4 = Tick7(sender); break;
			case 2: _result4 = Tick9(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result4)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4 >= 3)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets all three children and relies on each child's rst flag to skip the ones never
	/// reached.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset7(sender);
			Reset9(sender);
			rst4 = false;
		}
	}

	/// <summary>
	/// Decorator for leaf id 17 guarding nested tree node 6; if the decorator fails, the node
	/// reports Success and the sequence goes on to node 7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5 = sender.TickAgent(17, init5, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 17;
		switch(_result5)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				switch(Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset6(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset6(sender); break;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5)
		{
			init5 = true;
			sender.ResetAgent(17, sender, string.Empty, 0.0f);
			Reset6(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// Ticks the nested tree with the sender's current agent and data, so sender must be inside its
	/// own Tick for those to be set; a finished result resets the nested tree before it is passed
	/// up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult _result6 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result6)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Also passes sender's agent and data; when reached from this tree's Reset, those are set only
	/// for the length of that call.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6)
		{
			ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst6 = false;
		}
	}

	/// <summary>
	/// Decorator for leaf id 15 guarding nested tree node 8; node 14 uses the same leaf id 15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult _result7 = sender.TickAgent(15, init7, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 15;
		switch(_result7)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset8(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset8(sender); break;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7)
		{
			init7 = true;
			sender.ResetAgent(15, sender, string.Empty, 0.0f);
			Reset8(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// Same handling as Tick6, applied to the nested tree in ref8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult _result8 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result8)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(rst8)
		{
			ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst8 = false;
		}
	}

	/// <summary>
	/// Decorator for leaf id 18 with float parameter 0.1, around the action at node 10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult _result9 = sender.TickAgent(18, init9, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = 18;
		switch(_result9)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick10(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset9(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				switch(Tick10(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset10(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset10(sender); break;
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(rst9)
		{
			init9 = true;
			sender.ResetAgent(18, sender, string.Empty, 0.1f);
			Reset10(sender);
			rst9 = false;
		}
	}

	/// <summary>
	/// Action leaf for id 5. Once the action finishes, init10 becomes true again so its next start
	/// runs the init forward; while the action is Running, init10 stays false. Success and Failure
	/// both reset the leaf, which calls ResetAgent for id 5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult _result10 = sender.TickAgent(5, init10, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init10 = _result10 != Behave.Runtime.BehaveResult.Running;
		if(_result10 == Behave.Runtime.BehaveResult.Success)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result10 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Only a leaf that ticked since its last reset reaches ResetAgent.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(rst10)
		{
			init10 = true;
			sender.ResetAgent(5, sender, string.Empty, 0.0f);
			rst10 = false;
		}
	}

	/// <summary>
	/// Decorator for leaf id 20 with float parameter 10 around sequence node 12; it is the second
	/// step of node 2 and is reached only after node 3 reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult _result11 = sender.TickAgent(20, init11, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 20;
		switch(_result11)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset11(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset11(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				switch(Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset12(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset12(sender); break;
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(rst11)
		{
			init11 = true;
			sender.ResetAgent(20, sender, string.Empty, 10.0f);
			Reset12(sender);
			rst11 = false;
		}
	}

	/// <summary>
	/// Sequence of action node 13, then decorator node 14.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult _result12;
		switch(idx12)
		{
			case 0: _result12 = Tick13(sender); break;
			case 1: _result12 = Tick14(sender); break;
			default: Reset12(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result12)
		{
			case Behave.Runtime.BehaveResult.Success:
				// A success of node 13 moves on to node 14 on the next tick, not in the same call.
				idx12++;
				if(idx12 >= 2)
				{
					Reset12(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(rst12)
		{
			idx12 = 0;
			Reset13(sender);
			Reset14(sender);
			rst12 = false;
		}
	}

	/// <summary>
	/// Second action leaf with id 5, using its own init13 flag, so the two uses of id 5 keep
	/// separate init state even though they share one set of forwards.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult _result13 = sender.TickAgent(5, init13, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init13 = _result13 != Behave.Runtime.BehaveResult.Running;
		if(_result13 == Behave.Runtime.BehaveResult.Success)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result13 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(rst13)
		{
			init13 = true;
			sender.ResetAgent(5, sender, string.Empty, 0.0f);
			rst13 = false;
		}
	}

	/// <summary>
	/// Decorator for leaf id 15 around nested tree node 15: the same leaf id as node 7, but with
	/// separate init14 and rst14 state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult _result14 = sender.TickAgent(15, init14, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 15;
		switch(_result14)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick15(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset14(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset14(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init14 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;

			default:
				switch(Tick15(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset15(sender); break;
					case Behave.Runtime.BehaveResult.Failure: Reset15(sender); break;
				}
				init14 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset14(Behave.Runtime.Tree sender)
	{
		if(rst14)
		{
			init14 = true;
			sender.ResetAgent(15, sender, string.Empty, 0.0f);
			Reset15(sender);
			rst14 = false;
		}
	}

	/// <summary>
	/// Nested tree node 15, handled the same way as Tick6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult _result15 = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result15)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset15(Behave.Runtime.Tree sender)
	{
		if(rst15)
		{
			ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst15 = false;
		}
	}

	/// <summary>
	/// Second step of the root sequence, reached after node 1 reports Success, including when its
	/// decorator failed.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult _result16 = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result16)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets nested tree 16 only if it ran since the last reset.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if(rst16)
		{
			ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst16 = false;
		}
	}

}
