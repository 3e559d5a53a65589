/*
 * Runs a larger behaviour tree that is mostly decorators around sequences; five of its leaves are
 * whole sub-trees (ref6, ref10, ref12, ref13, ref14) ticked in place. Tick0 runs decorator 17
 * around an inner sequence, then ref14. Inside, decorator 21 wraps a sequence of decorator 26
 * around ref6 and decorator 23 around a second sequence; that second sequence holds decorator 19
 * around ref10 and decorator 22 around ref12. ref13 follows decorator 21. Node progress lives in
 * the idx, init and rst fields, so Running resumes where it stopped, and ResetN restores them,
 * calling Reset on a sub-tree where needed. TickAgent and ResetAgent dispatch eighteen ids to
 * bound delegates or to the sender's agent.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Behaviour: while alive and not creative it wanders until the target comes in range, then chases or evades by health; dies at the end.
/// </summary>
public class BTBehaviourLibraryWildAngryT12 : Behave.Runtime.Tree
{
	/// <summary>
	/// Core.Init runs before base.Init. When reflectAgent is true, the agent is passed to
	/// ReflectForwards, which pairs each of the eighteen ids with a name on that object.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT12(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument form with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT12(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Runs neither base.Init nor ReflectForwards, so no agent and no forwards are bound by this
	/// constructor.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT12()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// activeComponent holds the node last entered; activeID holds the id being dispatched and
		/// is -1 outside TickAgent and ResetAgent.
		/// </summary>
		private int activeComponent = -1;
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		/// <summary>
		/// Non-null only while Tick or Reset is executing.
		/// </summary>
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		/// <summary>
		/// tickActive marks that Tick0 is on the stack. A Reset in that window only sets
		/// resetRequest, which Tick acts on after the walk.
		/// </summary>
		private bool tickActive;
		private bool resetRequest;
		private bool init;
		private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		/// <summary>
		/// Three delegates per id: the AIF/DIF delegate runs when TickAgent gets init true, the
		/// ATF/DTF delegate runs on every tick, and the ARF/DRF delegate runs on reset. When one is
		/// null, the sender's agent Tick or Reset is used instead.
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
		private Behave.Runtime.TickForward DIFDuration;
		private Behave.Runtime.TickForward DTFDuration;
		private Behave.Runtime.ResetForward DRFDuration;
		private Behave.Runtime.TickForward DIFWhileAlive;
		private Behave.Runtime.TickForward DTFWhileAlive;
		private Behave.Runtime.ResetForward DRFWhileAlive;
		private Behave.Runtime.TickForward DIFWhileNotCreative;
		private Behave.Runtime.TickForward DTFWhileNotCreative;
		private Behave.Runtime.ResetForward DRFWhileNotCreative;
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
		/// True while the matching decorator node has not ticked since its last reset, so its next
		/// TickAgent call gets init true.
		/// </summary>
		private bool init1 = true;
		private bool init3 = true;
		private bool init5 = true;
		/// <summary>
		/// Sub-tree instance created along with this tree and reused on every Tick; its internal
		/// progress persists between ticks until Reset6 calls its Reset.
		/// </summary>
		private BTBehaviourLibraryWildAngryT17 ref6 = new BTBehaviourLibraryWildAngryT17();
		private bool init7 = true;
		private bool init9 = true;
		/// <summary>
		/// Sub-tree run by Tick10 under decorator 19.
		/// </summary>
		private BTBehaviourLibraryWildAngryT13 ref10 = new BTBehaviourLibraryWildAngryT13();
		private bool init11 = true;
		/// <summary>
		/// Sub-tree run by Tick12 under decorator 22.
		/// </summary>
		private BTBehaviourLibraryWildAngryT15 ref12 = new BTBehaviourLibraryWildAngryT15();
		/// <summary>
		/// Sub-tree run by Tick13 after decorator 21's branch succeeds.
		/// </summary>
		private BTBehaviourLibraryWildAngryT16 ref13 = new BTBehaviourLibraryWildAngryT16();
		/// <summary>
		/// Sub-tree run by Tick14 after decorator 17's branch succeeds.
		/// </summary>
		private BTBehaviourLibraryWildAngryT14 ref14 = new BTBehaviourLibraryWildAngryT14();
	#endregion

	#region public overrides

	#region properties
		public override System.Type LibraryActions
		{
			get { return typeof(BLBehaviourLibraryWildAngry.ActionType); }
		}
		public override bool TickActive { get { return tickActive; } }
		public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
		public override float Frequency { get { return 5.0f; } }
		public override int ActiveID { get { return activeID; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Also copies the value into lastTicked, so LastTicked holds whichever of action or
		/// decorator was set last.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "WILD/PantherBehaviour"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 526; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Always reports true; the setter ignores the value.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Components 6, 10, 12, 13 and 14 are the sub-tree nodes, so ActiveReferenceTree names the
		/// sub-tree being run. Every other component clears it.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			switch(id) { 
				case 6: activeReferenceTree = ref6;break;
				case 10: activeReferenceTree = ref10;break;
				case 12: activeReferenceTree = ref12;break;
				case 13: activeReferenceTree = ref13;break;
				case 14: activeReferenceTree = ref14;break;
				default: activeReferenceTree = null; break;
			}
		}

		/// <summary>
		/// The agent and data are published for Tick0 and withdrawn afterwards. tickActive is
		/// cleared before the deferred reset is checked, so that Reset call takes the real path
		/// instead of being deferred again.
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
			if(resetRequest == true) Reset(agent, sender, data);
			return result;
		}

		/// <summary>
		/// Reset0 reaches only nodes whose rst flag is set. Sub-trees are reset with the sender's
		/// agent and data, and the last-ticked and context fields return to Unknown.
		/// </summary>
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if(tickActive)
			{
				resetRequest = true;
				return;
			}
			resetRequest = false;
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
		/// When init is true and an init delegate is bound, a Failure from it ends the call with
		/// Failure and skips the tick delegate. Otherwise the tick delegate, or
		/// sender.ActiveAgent.Tick(sender) when none is bound, gives the result. Example: decorator
		/// 26 on its first tick, with DIFWhileTargetNotInRange returning Running and
		/// DTFWhileTargetNotInRange bound, returns the tick delegate's result. The active fields
		/// are filled before dispatch so the handler can read the string and float parameters.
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
				case 11: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 10: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 13: if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 14: if(init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 8: if(init == true && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 2: if(init == true && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 5: if(init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 4: if(init == true && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 6: if(init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 1: if(init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 3: if(init == true && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 16: if(init == true && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 17: if(init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 21: if(init == true && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 26: if(init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 23: if(init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 19: if(init == true && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileHealth != null) result = DTFWhileHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 22: if(init == true && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender); else result = sender.ActiveAgent.Tick(sender); break;
				// Any id outside the eighteen cases logs an error and fails.
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A bound reset delegate replaces the agent's Reset. That path clears only activeID before
		/// returning and leaves the string and float parameters set. Without one, the sender's
		/// agent Reset runs and all three fields are cleared.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 11: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 10: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 13: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
				case 14: if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
				case 8: if(ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
				case 2: if(ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
				case 5: if(ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
				case 4: if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
				case 6: if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
				case 1: if(ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
				case 3: if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
				case 16: if(DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
				case 17: if(DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
				case 21: if(DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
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
		/// Returns false for an id not in the table, so the caller can tell nothing was stored.
		/// Passing null unbinds.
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
				case 4: AIFDieEffect = init; break;
				case 6: AIFNotifyDeath = init; break;
				case 1: AIFAdjustExperience = init; break;
				case 3: AIFDestroy = init; break;
				case 16: DIFDuration = init; break;
				case 17: DIFWhileAlive = init; break;
				case 21: DIFWhileNotCreative = init; break;
				case 26: DIFWhileTargetNotInRange = init; break;
				case 23: DIFWhileTargetInRange = init; break;
				case 19: DIFWhileHealth = init; break;
				case 22: DIFWhileNotHealth = init; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id table as SetInitForward, for the per-tick delegates.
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
				case 4: ATFDieEffect = tick; break;
				case 6: ATFNotifyDeath = tick; break;
				case 1: ATFAdjustExperience = tick; break;
				case 3: ATFDestroy = tick; break;
				case 16: DTFDuration = tick; break;
				case 17: DTFWhileAlive = tick; break;
				case 21: DTFWhileNotCreative = tick; break;
				case 26: DTFWhileTargetNotInRange = tick; break;
				case 23: DTFWhileTargetInRange = tick; break;
				case 19: DTFWhileHealth = tick; break;
				case 22: DTFWhileNotHealth = tick; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id table again, for the reset delegates that ResetAgent calls.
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
				case 4: ARFDieEffect = reset; break;
				case 6: ARFNotifyDeath = reset; break;
				case 1: ARFAdjustExperience = reset; break;
				case 3: ARFDestroy = reset; break;
				case 16: DRFDuration = reset; break;
				case 17: DRFWhileAlive = reset; break;
				case 21: DRFWhileNotCreative = reset; break;
				case 26: DRFWhileTargetNotInRange = reset; break;
				case 23: DRFWhileTargetInRange = reset; break;
				case 19: DRFWhileHealth = reset; break;
				case 22: DRFWhileNotHealth = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// A null target is ignored. Each id/name pair must stay in step with the cases in
		/// TickAgent, ResetAgent and the Set*Forward methods.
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
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 6, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 16, "DurationDecorator");
			ReflectForwards(target, 17, "WhileAliveDecorator");
			ReflectForwards(target, 21, "WhileNotCreativeDecorator");
			ReflectForwards(target, 26, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 23, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 19, "WhileHealthDecorator");
			ReflectForwards(target, 22, "WhileNotHealthDecorator");
		}

		/// <summary>
		/// All fifty-four delegate fields, three per id, are passed by ref together with the
		/// target, so ClearDelegate can replace each field itself.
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
			Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
			Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
			Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
			Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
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
	/// idxN is the child position of sequence N. rstN is set when node N ticks and cleared by
	/// ResetN, so a ResetN call on a node that has not run does nothing.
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
	private int idx8;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool rst14 = false;
	/// <summary>
	/// Two-step sequence in which each Tick runs one child. Tick1 reports Success when decorator 17
	/// fails as well as when its content finishes, and either case moves on to ref14. Trace: Tick1
	/// Success, idx0 becomes 1, Running; Tick14 reports Running for several ticks, then Success,
	/// idx0 becomes 2, Reset0 runs, Success. A Failure from either child resets and fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick14(sender); break;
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
	/// Resets both steps; Reset1 cascades down through every node inside decorator 17.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset14(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator 17 wraps Tick2. On Success the child is ticked, and the child's end also ends the
	/// decorator.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(17, init1, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 17;
		switch(_result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;

			// A failing decorator is reset and reported as Success, so the parent sequence
			// continues instead of failing.
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;

			// While the decorator reports Running, the child is still ticked. A child that
			// finishes only resets itself and the node stays Running, so the child starts again on
			// the next tick.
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
	/// Resets decorator 17 through ResetAgent, then the whole sequence under it.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			init1 = true;
			sender.ResetAgent(17, sender, string.Empty, 0.0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Sequence of Tick3 then Tick13. Tick13 runs only after Tick3 reports Success, which also
	/// happens when decorator 21 fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2;
		switch(idx2)
		{
			case 0: _result2 = Tick3(sender); break;
			case 1: _result2 = Tick13(sender); break;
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
			Reset13(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Decorator 21 wraps the range sequence Tick4, with the same Success, Failure and Running
	/// handling as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult _result3 = sender.TickAgent(21, init3, sender, string.Empty, 0.0f);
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
			sender.ResetAgent(21, sender, string.Empty, 0.0f);
			Reset4(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Sequence of Tick5 then Tick7. Tick5 reports Success once decorator 26 fails or ref6
	/// finishes, and only then does Tick7 start on the following tick.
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
	/// Decorator 26 gets 20.0 as its float parameter, and Reset5 passes the same 20.0 to
	/// ResetAgent. The child is ref6 through Tick6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5 = sender.TickAgent(26, init5, sender, string.Empty, 20.0f);
		sender.LastTickedDecorator = 26;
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
			sender.ResetAgent(26, sender, string.Empty, 20.0f);
			Reset6(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// ref6 is given the sender's ActiveAgent and ActiveData rather than this tree's fields, and
	/// the same sender, so calls made inside the sub-tree reach the sender's TickAgent. rst6 stays
	/// set while it runs so Reset6 can reset it later.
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
	/// Resets ref6 with the sender's current agent and data; this has an effect only if Tick6 ran.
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
	/// Decorator 23, also given 20.0, wraps the health sequence Tick8, with the same handling as
	/// Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult _result7 = sender.TickAgent(23, init7, sender, string.Empty, 20.0f);
		sender.LastTickedDecorator = 23;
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
			sender.ResetAgent(23, sender, string.Empty, 20.0f);
			Reset8(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// Sequence of the two health branches. Trace: decorator 19 (0.5) runs ref10 until it fails or
	/// ref10 ends; Tick9 then reports Success, idx8 becomes 1, Running. The next Tick enters
	/// Tick11, where decorator 22 (0.5) runs ref12. When that step ends with Success, idx8 becomes
	/// 2, Reset8 runs and the sequence succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult _result8;
		switch(idx8)
		{
			case 0: _result8 = Tick9(sender); break;
			case 1: _result8 = Tick11(sender); break;
			default: Reset8(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result8)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx8++;
				if(idx8 >= 2)
				{
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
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
			idx8 = 0;
			Reset9(sender);
			Reset11(sender);
			rst8 = false;
		}
	}

	/// <summary>
	/// Decorator 19 with 0.5 as its float parameter wraps ref10 through Tick10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult _result9 = sender.TickAgent(19, init9, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 19;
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
			sender.ResetAgent(19, sender, string.Empty, 0.5f);
			Reset10(sender);
			rst9 = false;
		}
	}

	/// <summary>
	/// Runs ref10 with the sender's agent and data; a finish resets it before the result is
	/// returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult _result10 = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result10)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(rst10)
		{
			ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst10 = false;
		}
	}

	/// <summary>
	/// Decorator 22 with 0.5 as its float parameter wraps ref12 through Tick12.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult _result11 = sender.TickAgent(22, init11, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 22;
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
			sender.ResetAgent(22, sender, string.Empty, 0.5f);
			Reset12(sender);
			rst11 = false;
		}
	}

	/// <summary>
	/// Runs ref12 with the sender's agent and data; a finish resets it before the result is
	/// returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult _result12 = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result12)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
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
			ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst12 = false;
		}
	}

	/// <summary>
	/// ref13 sits under decorator 17 but outside decorator 21, so it keeps running after decorator
	/// 21 has ended.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult _result13 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result13)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(rst13)
		{
			ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst13 = false;
		}
	}

	/// <summary>
	/// ref14 sits outside decorator 17 and runs only after Tick1 has reported Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult _result14 = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(_result14)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref14 only if Tick14 ran since the last reset.
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if(rst14)
		{
			ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst14 = false;
		}
	}
}
