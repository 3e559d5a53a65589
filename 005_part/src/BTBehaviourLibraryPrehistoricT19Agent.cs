/*
 * Connects the tree to its agent. Tick wraps one evaluation of the root node, and Reset rewinds
 * the whole tree. TickAgent and ResetAgent map a numeric node ID to its forward delegates, or fall
 * back to the sender's active agent. The Set*Forward methods and ReflectForwards fill the delegate
 * fields per ID, and ResetForwards passes them all to Resources.ClearDelegate for a given target.
 * Tick and Reset publish the agent and data in shared fields only for the length of the call, and
 * a Reset that arrives mid-tick is deferred until Tick returns.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT19 : Behave.Runtime.Tree
{

	/// <summary>
	/// Evaluates the root once. Nodes are run against sender, the tree passed in, and they call
	/// sender's TickAgent, ResetAgent and ActiveAgent rather than this tree's fields directly.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Records when this evaluation started, read back through LastTickTime.
		lastTickTime = Resources.Time;
		BehaveResult __result = Tick0(sender);
		// Cleared before the deferred reset below, which sets its own agent and data again.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called during Tick0 only set resetRequest. It is carried out here, once
		// tickActive is false, so node state is not rewound while nodes are still running.
		if (resetRequest)
			Reset(agent, sender, data);
		return __result;
	}
	
	/// <summary>
	/// One flag per action node, plus init2 for the priority node. True means the node's next tick
	/// passes init true; the node sets it false while its action returns Running and back to true
	/// when it finishes or is reset. For example, a WaitAction returning Running twice is started
	/// with init true once, then ticked twice with false.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	/// <summary>
	/// Nested tree ticked by subtree node 11; the constructor that takes an agent replaces this
	/// instance with a new one.
	/// </summary>
	BTBehaviourLibraryPrehistoricT21 ref11 = new BTBehaviourLibraryPrehistoricT21();

	/// <summary>
	/// If called mid-tick, only flags the request for Tick to finish. Otherwise it rewinds every
	/// ticked node from the root through Reset0, then returns the last-ticked action, decorator and
	/// context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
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
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Every known ID follows the same three steps. With init true, a registered init forward that
	/// returns Failure ends the node with Failure, and any other result from it is discarded.
	/// Otherwise, a registered tick forward supplies the result. Otherwise, sender.ActiveAgent.Tick
	/// does. Example: id 20 with init true, AIFStop returning Running and ATFStop null calls the
	/// agent's Tick and returns its result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, String stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		// Published so the delegate or agent called below can read the node ID, init flag and
		// parameters through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 10: // FlyAction
			{
				// The init forward is not called at all when init is false, that is, while the
				// node is resuming after Running.
				if (init && AIFFly != null && (AIFFly(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFFly != null)
					result = ATFFly(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 19: // StartAnimationAction
			{
				if (init && AIFStartAnimation != null && (AIFStartAnimation(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 22: // WaitAction
			{
				if (init && AIFWait != null && (AIFWait(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 4: // AttackWizardAction
			{
				if (init && AIFAttackWizard != null && (AIFAttackWizard(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFAttackWizard != null)
					result = ATFAttackWizard(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 13: // JumpAction
			{
				if (init && AIFJump != null && (AIFJump(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFJump != null)
					result = ATFJump(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 7: // DragonSeekTargetAction
			{
				if (init && AIFDragonSeekTarget != null && (AIFDragonSeekTarget(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFDragonSeekTarget != null)
					result = ATFDragonSeekTarget(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 20: // StopAction
			{
				if (init && AIFStop != null && (AIFStop(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 2: // AttackAction
			{
				if (init && AIFAttack != null && (AIFAttack(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFAttack != null)
					result = ATFAttack(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 8: // EnableBreathAction
			{
				if (init && AIFEnableBreath != null && (AIFEnableBreath(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFEnableBreath != null)
					result = ATFEnableBreath(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 9: // EvadeTargetAction
			{
				if (init && AIFEvadeTarget != null && (AIFEvadeTarget(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (ATFEvadeTarget != null)
					result = ATFEvadeTarget(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 30: // IfTargetHighDecorator
			{
				if (init && DIFIfTargetHigh != null && (DIFIfTargetHigh(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (DTFIfTargetHigh != null)
					result = DTFIfTargetHigh(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 25: // DurationDecorator
			{
				if (init && DIFDuration != null && (DIFDuration(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (DTFDuration != null)
					result = DTFDuration(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 29: // IfRandomDecorator
			{
				if (init && DIFIfRandom != null && (DIFIfRandom(sender) == BehaveResult.Failure))
					result = BehaveResult.Failure;
				else if (DTFIfRandom != null)
					result = DTFIfRandom(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			}
			default: 
				// Unknown IDs are logged and fail without reaching the agent or any delegate.
				Resources.LogError(String.Concat("Tree evaluation error: Invalid ID: ", id));
				result = BehaveResult.Failure;
				break;
		}
		// Returned to idle values (-1, empty, 0) after dispatch; the init field keeps the last
		// value passed in.
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// A registered reset forward handles the reset and returns early, clearing only activeID; the
	/// string and float parameters keep their values until the next call. Without a forward,
	/// including for listed IDs with no forward fields and for unknown IDs, which are not logged,
	/// sender.ActiveAgent.Reset runs and all three fields are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, String stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 10: // FlyAction
			{
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 19: // StartAnimationAction
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 22: // WaitAction
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 4: // AttackWizardAction
			{
				if (ARFAttackWizard != null)
				{
					ARFAttackWizard(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 13: // JumpAction
			{
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 7: // DragonSeekTargetAction
			{
				if (ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20: // StopAction
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 2: // AttackAction
			{
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 8: // EnableBreathAction
			{
				if (ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 9: // EvadeTargetAction
			{
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 30: // IfTargetHighDecorator
			{
				if (DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 25: // DurationDecorator
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 29: // IfRandomDecorator
			{
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
			// These IDs have no forward fields, so they reach the agent's Reset just like the
			// default case.
			case 21:
			    break;
			case 23:
			    break;
			case 24:
			    break;
			case 26:
			    break;
			case 27:
			    break;
			case 28:
			    break;
			default: break;
		}
		// Reached only when no reset forward handled the ID above.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores the delegate for one of the 13 known action or decorator IDs and returns true.
	/// Unknown IDs return false and change nothing. Passing null removes the forward, so TickAgent
	/// skips it again.
	/// </summary>
	public override Boolean SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 10: // FlyAction
				AIFFly = init;
				break;
			case 19: // StartAnimationAction
				AIFStartAnimation = init;
				break;
			case 22: // WaitAction
				AIFWait = init;
				break;
			case 4: // AttackWizardAction
				AIFAttackWizard = init;
				break;
			case 13: // JumpAction
				AIFJump = init;
				break;
			case 7: // DragonSeekTargetAction
				AIFDragonSeekTarget = init;
				break;
			case 20: // StopAction
				AIFStop = init;
				break;
			case 2: // AttackAction
				AIFAttack = init;
				break;
			case 8: // EnableBreathAction
				AIFEnableBreath = init;
				break;
			case 9: // EvadeTargetAction
				AIFEvadeTarget = init;
				break;
			case 30: // IfTargetHighDecorator
				DIFIfTargetHigh = init;
				break;
			case 25: // DurationDecorator
				DIFDuration = init;
				break;
			case 29: // IfRandomDecorator
				DIFIfRandom = init;
				break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Uses the same ID table as SetInitForward. A stored tick forward supplies the node's result
	/// in place of the agent's Tick on every tick, whether or not init is set.
	/// </summary>
	public override Boolean SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 10: // FlyAction
				ATFFly = tick;
				break;
			case 19: // StartAnimationAction
				ATFStartAnimation = tick;
				break;
			case 22: // WaitAction
				ATFWait = tick;
				break;
			case 4: // AttackWizardAction
				ATFAttackWizard = tick;
				break;
			case 13: // JumpAction
				ATFJump = tick;
				break;
			case 7: // DragonSeekTargetAction
				ATFDragonSeekTarget = tick;
				break;
			case 20: // StopAction
				ATFStop = tick;
				break;
			case 2: // AttackAction
				ATFAttack = tick;
				break;
			case 8: // EnableBreathAction
				ATFEnableBreath = tick;
				break;
			case 9: // EvadeTargetAction
				ATFEvadeTarget = tick;
				break;
			case 30: // IfTargetHighDecorator
				DTFIfTargetHigh = tick;
				break;
			case 25: // DurationDecorator
				DTFDuration = tick;
				break;
			case 29: // IfRandomDecorator
				DTFIfRandom = tick;
				break;
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same ID table as SetInitForward. A stored reset forward makes ResetAgent return
	/// before the agent's Reset is called for that ID.
	/// </summary>
	public override Boolean SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 10: // FlyAction
				ARFFly = reset;
				break;
			case 19: // StartAnimationAction
				ARFStartAnimation = reset;
				break;
			case 22: // WaitAction
				ARFWait = reset;
				break;
			case 4: // AttackWizardAction
				ARFAttackWizard = reset;
				break;
			case 13: // JumpAction
				ARFJump = reset;
				break;
			case 7: // DragonSeekTargetAction
				ARFDragonSeekTarget = reset;
				break;
			case 20: // StopAction
				ARFStop = reset;
				break;
			case 2: // AttackAction
				ARFAttack = reset;
				break;
			case 8: // EnableBreathAction
				ARFEnableBreath = reset;
				break;
			case 9: // EvadeTargetAction
				ARFEvadeTarget = reset;
				break;
			case 30: // IfTargetHighDecorator
				DRFIfTargetHigh = reset;
				break;
			case 25: // DurationDecorator
				DRFDuration = reset;
				break;
			case 29: // IfRandomDecorator
				DRFIfRandom = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Gives the base overload each of the 13 action and decorator IDs, with its name and the
	/// target. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		base.ReflectForwards(target, 10, "FlyAction");
		base.ReflectForwards(target, 19, "StartAnimationAction");
		base.ReflectForwards(target, 22, "WaitAction");
		base.ReflectForwards(target, 4, "AttackWizardAction");
		base.ReflectForwards(target, 13, "JumpAction");
		base.ReflectForwards(target, 7, "DragonSeekTargetAction");
		base.ReflectForwards(target, 20, "StopAction");
		base.ReflectForwards(target, 2, "AttackAction");
		base.ReflectForwards(target, 8, "EnableBreathAction");
		base.ReflectForwards(target, 9, "EvadeTargetAction");
		base.ReflectForwards(target, 30, "IfTargetHighDecorator");
		base.ReflectForwards(target, 25, "DurationDecorator");
		base.ReflectForwards(target, 29, "IfRandomDecorator");
	}
	
	/// <summary>
	/// Passes all 39 forward fields, three kinds for each of the 13 IDs, by ref to
	/// Resources.ClearDelegate together with the target, so the call can change each field in
	/// place.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFFly, target);
		Resources.ClearDelegate(ref ATFFly, target);
		Resources.ClearDelegate(ref ARFFly, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFAttackWizard, target);
		Resources.ClearDelegate(ref ATFAttackWizard, target);
		Resources.ClearDelegate(ref ARFAttackWizard, target);
		Resources.ClearDelegate(ref AIFJump, target);
		Resources.ClearDelegate(ref ATFJump, target);
		Resources.ClearDelegate(ref ARFJump, target);
		Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEnableBreath, target);
		Resources.ClearDelegate(ref ATFEnableBreath, target);
		Resources.ClearDelegate(ref ARFEnableBreath, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFIfRandom, target);
		Resources.ClearDelegate(ref DTFIfRandom, target);
		Resources.ClearDelegate(ref DRFIfRandom, target);
	}
}
