/*
 * Runs a fixed behaviour tree for one agent: a two-step root sequence whose first step is
 * decorator 26 over subtree ref2, and whose second is decorator 23 over an inner two-step sequence
 * of decorator 19 over ref6 and decorator 22 over ref8. Tick stores the agent and data in fields,
 * then walks down through the numbered TickN methods. Each decorator check goes back out through
 * sender.TickAgent, which maps the numeric id to a delegate installed by the Set*Forward methods
 * or ReflectForwards, or falls back to the agent's own Tick. ResetN methods undo only nodes whose
 * rstN flag shows they ran since their last reset, and a Reset requested during a tick waits until
 * Tick unwinds. Sequence positions (idx0, idx4) and first-tick flags (init1, init3, init5, init7)
 * persist between ticks, so a Running result resumes at the same node on the next Tick.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Agressive: wanders while the target is out of range; in range it chases while its health holds, else evades.
/// </summary>
public class BTBehaviourLibraryWildAngryT0 : Behave.Runtime.Tree
{
	/// <summary>
	/// Full setup: Core.Init, then base Init with the agent, then, only when reflectAgent is true,
	/// passes the agent to ReflectForwards; pass false to install forwards later through the
	/// Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT0(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT0(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Runs only Core.Init, with no base Init and no forward binding; the subtree fields below are
	/// created through parameterless constructors in the same way.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT0()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// Number (0 to 8) of the node most recently entered by a TickN method, set through
		/// SetActiveComponent; it is -1 until the first tick and is not cleared afterwards.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Leaf or decorator id being dispatched by TickAgent or ResetAgent; set back to -1 when
		/// either returns.
		/// </summary>
		private int activeID = -1;
		/// <summary>
		/// Parameters of the node being dispatched, readable by forwards through
		/// ActiveStringParameter and ActiveFloatParameter during the call; TickAgent puts these
		/// defaults back before it returns.
		/// </summary>
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		/// <summary>
		/// Set from Behave.Runtime.Resources.Time at the start of each Tick.
		/// </summary>
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// True only while Tick is running Tick0; Reset checks it to defer itself.
		/// </summary>
		private bool tickActive;
		/// <summary>
		/// Set by a Reset call that arrives while tickActive is true; Tick carries out that reset
		/// once Tick0 has returned.
		/// </summary>
		private bool resetRequest;
		/// <summary>
		/// The init flag of the current TickAgent call, exposed as TickInit; it keeps its last
		/// value after the call.
		/// </summary>
		private bool init;
		/// <summary>
		/// Only written by the ActiveContext setter, and set back to Unknown by every Reset that is
		/// not deferred.
		/// </summary>
		private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		/// <summary>
		/// Three delegates per id: the init forward (AIF/DIF) runs when TickAgent gets init true,
		/// the tick forward (ATF/DTF) on each tick, the reset forward (ARF/DRF) from ResetAgent; A
		/// fields belong to the seven action ids, D fields to the five decorator ids, and a null
		/// one makes the call fall back to the agent.
		/// </summary>
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFWait;
		private Behave.Runtime.TickForward ATFWait;
		private Behave.Runtime.ResetForward ARFWait;
		private Behave.Runtime.TickForward AIFWalkRandomDir;
		private Behave.Runtime.TickForward ATFWalkRandomDir;
		private Behave.Runtime.ResetForward ARFWalkRandomDir;
		private Behave.Runtime.TickForward AIFSeekTarget;
		private Behave.Runtime.TickForward ATFSeekTarget;
		private Behave.Runtime.ResetForward ARFSeekTarget;
		private Behave.Runtime.TickForward AIFAttack;
		private Behave.Runtime.TickForward ATFAttack;
		private Behave.Runtime.ResetForward ARFAttack;
		private Behave.Runtime.TickForward AIFEvadeTarget;
		private Behave.Runtime.TickForward ATFEvadeTarget;
		private Behave.Runtime.ResetForward ARFEvadeTarget;
		private Behave.Runtime.TickForward DIFDuration;
		private Behave.Runtime.TickForward DTFDuration;
		private Behave.Runtime.ResetForward DRFDuration;
		private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
		private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
		private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
		private Behave.Runtime.TickForward DIFWhileTargetInRange;
		private Behave.Runtime.TickForward DTFWhileTargetInRange;
		private Behave.Runtime.ResetForward DRFWhileTargetInRange;
		private Behave.Runtime.TickForward DIFWhileHealth;
		private Behave.Runtime.TickForward DTFWhileHealth;
		private Behave.Runtime.ResetForward DRFWhileHealth;
		private Behave.Runtime.TickForward DIFWhileNotHealth;
		private Behave.Runtime.TickForward DTFWhileNotHealth;
		private Behave.Runtime.ResetForward DRFWhileNotHealth;
		/// <summary>
		/// initN stays true until node N has returned Running once and ResetN sets it back to true;
		/// it is passed as TickAgent's init argument, so a decorator's init forward fires only on
		/// that node's first tick after a reset.
		/// </summary>
		private bool init1 = true;
		/// <summary>
		/// Subtree instances owned by this tree for components 2, 6 and 8; each keeps its own state
		/// across ticks and is reset through Reset2, Reset6 and Reset8.
		/// </summary>
		private BTBehaviourLibraryWildAngryT5 ref2 = new BTBehaviourLibraryWildAngryT5();
		private bool init3 = true;
		private bool init5 = true;
		private BTBehaviourLibraryWildAngryT2 ref6 = new BTBehaviourLibraryWildAngryT2();
		private bool init7 = true;
		private BTBehaviourLibraryWildAngryT4 ref8 = new BTBehaviourLibraryWildAngryT4();
	#endregion

	#region public overrides

	#region properties
		public override System.Type LibraryActions
		{
			get { return typeof(BLBehaviourLibraryWildAngry.ActionType); }
		}
		public override bool TickActive { get { return tickActive; } }
		/// <summary>
		/// Stores any int as the context enum without a range check.
		/// </summary>
		public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
		public override float Frequency { get { return 5.0f; } }
		public override int ActiveID { get { return activeID; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Both setters also write lastTicked, so LastTicked returns whichever of action or
		/// decorator was set last; the decorator TickN methods set LastTickedDecorator on sender
		/// after each check.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "WILD/BearAgressive"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 324; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Always reports true; assignments are ignored.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Called at the start of every TickN; components 2, 6 and 8 are the subtree calls, so
		/// ActiveReferenceTree points at the matching subtree while inside one and is null for
		/// sequence and decorator components.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			switch(id) { 
				case 2: activeReferenceTree = ref2;break;
				case 6: activeReferenceTree = ref6;break;
				case 8: activeReferenceTree = ref8;break;
				default: activeReferenceTree = null; break;
			}
		}

		/// <summary>
		/// Entry point for one evaluation pass. agent and data are held in fields only while Tick0
		/// runs, so anything reading ActiveAgent or ActiveData from this tree sees them only during
		/// the pass; afterwards both are null again.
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
			// A Reset raised during the pass was only recorded; it runs here, after tickActive is
			// false, so Reset0 never clears nodes that are still on the Tick0 call stack.
			if(resetRequest == true) Reset(agent, sender, data);
			return result;
		}

		/// <summary>
		/// Clears all node state through Reset0 and puts lastTickedAction, lastTickedDecorator and
		/// activeContext back to Unknown; called during a tick it only records the request.
		/// </summary>
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if(tickActive)
			{
				resetRequest = true;
				return;
			}
			// The pending request is being carried out now, so the flag is cleared before the
			// work.
			resetRequest = false;
			// Agent and data are exposed during Reset0 so that ResetAgent fallbacks and subtree
			// resets that read sender.ActiveAgent get a value when this tree is the sender.
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null;
			activeAgent = null;
			lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		}

		/// <summary>
		/// Dispatches one leaf or decorator by id. With init true the init forward runs first, and
		/// its Failure ends the call with Failure; any other init result does not end the call, and
		/// the tick forward then runs in the same call, or sender.ActiveAgent.Tick(sender) when
		/// none is set. An unknown id logs an error and returns Failure.
		/// </summary>
		public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
			activeID = id;
			// The parameter shadows the field, hence this.init; forwards read the value through
			// TickInit.
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				// Example for id 11: init true, AIFStop returns Success, ATFStop null, so the
				// result comes from sender.ActiveAgent.Tick(sender); with init false AIFStop is
				// not called at all.
				case 11: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 10: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 13: if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 14: if(init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 8: if(init == true && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 2: if(init == true && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 5: if(init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 16: if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 26: if(init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 23: if(init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 19: if(init == true && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileHealth != null) result = DTFWhileHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 22: if(init == true && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			// Only the id and the two parameters are cleared; the init field keeps its value.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// Resets one leaf or decorator by id: a set reset forward is called and the method returns
		/// at once without touching the agent; with no forward, or for any id not listed,
		/// sender.ActiveAgent.Reset(sender) runs instead.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				// The early return clears activeID only; the string and float parameters keep the
				// values set above until the next dispatch overwrites them.
				case 11: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 10: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 13: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
				case 14: if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
				case 8: if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
				case 2: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
				case 5: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
				case 16: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
				case 26: if(DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
				case 23: if(DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
				case 19: if(DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
				case 22: if(DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Stores the init forward for an id, replacing any earlier one; returns false and stores
		/// nothing for ids outside the twelve listed.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 11: AIFStop = init; break;
				case 10: AIFStartAnimation = init; break;
				case 13: AIFWait = init; break;
				case 14: AIFWalkRandomDir = init; break;
				case 8: AIFSeekTarget = init; break;
				case 2: AIFAttack = init; break;
				case 5: AIFEvadeTarget = init; break;
				case 16: DIFDuration = init; break;
				case 26: DIFWhileTargetNotInRange = init; break;
				case 23: DIFWhileTargetInRange = init; break;
				case 19: DIFWhileHealth = init; break;
				case 22: DIFWhileNotHealth = init; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id table as SetInitForward, for the per-tick forwards.
		/// </summary>
		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 11: ATFStop = tick; break;
				case 10: ATFStartAnimation = tick; break;
				case 13: ATFWait = tick; break;
				case 14: ATFWalkRandomDir = tick; break;
				case 8: ATFSeekTarget = tick; break;
				case 2: ATFAttack = tick; break;
				case 5: ATFEvadeTarget = tick; break;
				case 16: DTFDuration = tick; break;
				case 26: DTFWhileTargetNotInRange = tick; break;
				case 23: DTFWhileTargetInRange = tick; break;
				case 19: DTFWhileHealth = tick; break;
				case 22: DTFWhileNotHealth = tick; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id table as SetInitForward, for the reset forwards.
		/// </summary>
		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 11: ARFStop = reset; break;
				case 10: ARFStartAnimation = reset; break;
				case 13: ARFWait = reset; break;
				case 14: ARFWalkRandomDir = reset; break;
				case 8: ARFSeekTarget = reset; break;
				case 2: ARFAttack = reset; break;
				case 5: ARFEvadeTarget = reset; break;
				case 16: DRFDuration = reset; break;
				case 26: DRFWhileTargetNotInRange = reset; break;
				case 23: DRFWhileTargetInRange = reset; break;
				case 19: DRFWhileHealth = reset; break;
				case 22: DRFWhileNotHealth = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Calls the three-argument ReflectForwards overload with a name for each of the twelve
		/// ids; a null target is ignored. These ids must match the cases in TickAgent, ResetAgent
		/// and the Set*Forward methods.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 13, "WaitAction");
			ReflectForwards(target, 14, "WalkRandomDirAction");
			ReflectForwards(target, 8, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 16, "DurationDecorator");
			ReflectForwards(target, 26, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 23, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 19, "WhileHealthDecorator");
			ReflectForwards(target, 22, "WhileNotHealthDecorator");
		}

		/// <summary>
		/// Passes every one of the 36 forward fields by reference to Resources.ClearDelegate
		/// together with target, so that call can replace each field.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// Position in the root sequence: 0 runs Tick1, 1 runs Tick3; it moves forward only on child
	/// Success and returns to 0 in Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN records that node N has been ticked since its last reset; ResetN does its work only
	/// while it is set, so resetting a branch that never ran makes no ResetAgent or subtree Reset
	/// calls.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	/// <summary>
	/// Position in the inner sequence under decorator 23: 0 runs Tick5, 1 runs Tick7.
	/// </summary>
	private int idx4;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	/// <summary>
	/// Root sequence; at most one child is ticked per call. Example: on the first Tick, Tick1
	/// returns Success, idx0 becomes 1 and Running is returned; the second Tick runs Tick3, and
	/// when that returns Success idx0 becomes 2, Reset0 runs and the tree reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick3(sender); break;
			// An idx0 past the last child counts as a finished sequence: state is reset and
			// Success returned.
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
			// Any child Failure fails the whole sequence and rewinds it, so the next Tick starts
			// again at Tick1.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Reset1 and Reset3 each check their own flags, so only branches that ran are touched.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset3(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator 26 with float 10.0 guarding subtree ref2. On decorator Success the child is ticked
	/// and its Success or Failure is passed up after this branch is reset; on decorator Failure the
	/// branch ends with Success; on any other result the child is still ticked, but the branch
	/// keeps returning Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(26, init1, sender, string.Empty, 10.0f);
		// Written after the check on sender rather than on this tree, which also sets sender's
		// LastTicked to 26.
		sender.LastTickedDecorator = 26;
		switch(_result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				// Cleared only on a Running result, so the next tick of this decorator gets init
				// false; Reset1 sets it back to true.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;

			// Decorator failure is mapped to Success, not Failure. Example: if decorator 26
			// reports Failure on the first Tick, Tick1 returns Success, idx0 becomes 1 and the
			// next Tick evaluates decorator 23.
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;

			// Running decorator: when the child finishes, only Reset2 is called, so the decorator
			// is not reset, its init flag stays false, and the child starts over on the next Tick.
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
	/// Sets init1 back, resets decorator 26 through ResetAgent on sender, then resets the child
	/// subtree.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			init1 = true;
			sender.ResetAgent(26, sender, string.Empty, 10.0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Ticks subtree ref2 with sender's agent and data and passes sender on rather than this tree;
	/// Success or Failure resets the subtree at once, Running leaves its state for the next Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2 = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result2)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded like every ResetN, so after Tick2 has reset a finished subtree, the Reset2 call
	/// inside Reset1 does nothing.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst2 = false;
		}
	}

	/// <summary>
	/// Same pattern as Tick1, with decorator 23 and float 10.0 guarding the inner sequence Tick4; a
	/// decorator Failure here makes Tick3 return Success, which takes the root sequence to its end.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(23, init3, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 23;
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
			sender.ResetAgent(23, sender, string.Empty, 10.0f);
			Reset4(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Inner sequence, run like Tick0 over Tick5 and Tick7 with idx4. A child Failure makes it
	/// return Failure, and if decorator 23 reported Success on that tick, Tick3 resets its branch
	/// and the root fails too.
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
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result4)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4 >= 2)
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

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset7(sender);
			rst4 = false;
		}
	}

	/// <summary>
	/// Decorator 19 with float 0.2 over subtree ref6, in the same pattern as Tick1; its Failure
	/// yields Success, so the inner sequence moves to decorator 22 on the next Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5 = sender.TickAgent(19, init5, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 19;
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

			// Example: decorator 19 reports Failure, Tick5 returns Success, idx4 becomes 1 and
			// Tick4 returns Running.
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
			sender.ResetAgent(19, sender, string.Empty, 0.2f);
			Reset6(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// Subtree ref6 tick, handled like Tick2.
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

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6)
		{
			ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst6 = false;
		}
	}

	/// <summary>
	/// Decorator 22 with float 0.2 over subtree ref8, the last child of the inner sequence. Its
	/// Success, including a decorator Failure mapped to Success, finishes Tick4, and if decorator
	/// 23 reported Success on that tick, Tick3 returns Success as well.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult _result7 = sender.TickAgent(22, init7, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 22;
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

	/// <summary>
	/// Sets init7 back, resets decorator 22 through ResetAgent on sender, then resets subtree ref8.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7)
		{
			init7 = true;
			sender.ResetAgent(22, sender, string.Empty, 0.2f);
			Reset8(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// Subtree ref8 tick, handled like Tick2.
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

	/// <summary>
	/// Reached from Tick8 when the subtree finishes, from Tick7 while decorator 22 is still
	/// running, and from Reset7.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(rst8)
		{
			ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst8 = false;
		}
	}
}
