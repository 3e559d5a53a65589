/*
 * Runs one fixed behaviour tree for an agent. The root sequence steps through Behaviour 1A, 1B and
 * 1, and each of these is a sequence of leaf actions dispatched by numeric id through TickAgent.
 * Tick stores the agent and data for a single pass, calls Tick0, and clears them again. Each TickN
 * advances its node, and each ResetN returns that node to its start; a rstN flag makes the reset
 * do work only if the node was ticked since its last reset. Leaves run registered init, tick and
 * reset delegates, or fall back to sender.ActiveAgent when a delegate is null.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT8 : Tree
{
    /// <summary>
    /// Core.Init and Init(agent) run before anything else. With reflectAgent true, ReflectForwards
    /// is then run on the agent for the five leaf ids.
    /// </summary>
    internal BTBehaviourLibraryT8(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryT8(IAgent agent): this(agent, true)
	{
	}
	/// <summary>
	/// Only Core.Init runs, so no forwards are bound and every leaf falls back to
	/// sender.ActiveAgent until the Set*Forward methods or ReflectForwards fill them.
	/// </summary>
	internal BTBehaviourLibraryT8()
	{
		Core.Init();
	}
	/// <summary>
	/// Starts at -1 and is set by SetActiveComponent on entry to each node. It keeps the last node
	/// entered after the tick ends.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the leaf id only while TickAgent or ResetAgent is dispatching, and -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	// Cache data
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Resources.Time captured at the start of every Tick, before Tick0 runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// id was written most recently.
	/// </summary>
	private int lastTicked;
	// Library variables
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// True only while Tick is inside Tick0. Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick. Tick checks it after the pass and then performs the
	/// real reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the most recent TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	// Custom initializers
	private bool init1 = true;
	/// <summary>
	/// Each initN belongs to leaf TickN; true means that leaf's next TickAgent call passes init
	/// true. A leaf sets its flag false while it reports Running, and the flag is restored to true
	/// by ResetN. The sequence nodes 0, 3, 5 and 10 call no leaf directly and have no flag.
	/// </summary>
	private bool init2 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;
	private bool init17 = true;
	private bool init18 = true;
	private bool init19 = true;
	private bool init20 = true;
	// Forward delegates
	private TickForward AIFStop;
	/// <summary>
	/// The AIF and DIF fields are filled by SetInitForward, the ATF and DTF fields by
	/// SetTickForward, and the ARF and DRF fields by SetResetForward, one of each per leaf id. A
	/// null field sends that step to sender.ActiveAgent.
	/// </summary>
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFAttackWizard;
	private TickForward ATFAttackWizard;
	private ResetForward ARFAttackWizard;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}
	public override bool TickActive
	{
		get { return tickActive; }
	}
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		set { activeContext = (BLBehaviourLibrary.ContextType)value; }
	}
	public override float Frequency
	{
		get { return 5.0F; }
	}
	public override int ActiveID
	{
		get { return activeID; }
	}
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	public override object ActiveData
	{
		get { return activeData; }
	}
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		// Writing an action id also copies it into lastTicked. For example, Tick1 writes decorator
		// 40 and Tick2 then writes action 29, so LastTicked reads 29.
		set { lastTickedAction = (BLBehaviourLibrary.ActionType)value;lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		// Same as LastTickedAction: the decorator id also overwrites lastTicked.
		set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;lastTicked = (int)lastTickedDecorator; }
	}
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	public override string Name
	{
		get { return "MOB/AngelGhostsAttack"; }
	}
	public override string ToString()
	{
		return Name;
	}
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	public override bool TickInit
	{
		get { return init; }
	}
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	public override int DataSize
	{
		get { return 100; }
	}
	public override bool DebugAvailable
	{
		get { return false; }
	}
	public override byte[] AssetData
	{
		get { return null; }
	}
	/// <summary>
	/// The setter ignores its value, and the getter always returns true.
	/// </summary>
	public override bool Plugged{
		get { return true; }
		set { }
	}
	/// <summary>
	/// The switch has only a default case, so every id clears activeReferenceTree. No node in this
	/// tree points at another tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default: activeReferenceTree = null;break;
		}
	}
	/// <summary>
	/// The fields are set before Tick0 so forwards called during the pass can read ActiveAgent,
	/// ActiveData and LastTickTime. tickActive is cleared before resetRequest is checked so the
	/// deferred Reset below runs instead of deferring again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Performs a reset that was requested from inside the pass just finished, using the same
		// agent, sender and data.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// A call made while a tick is running only sets resetRequest, because resetting mid-pass would
	/// clear idx and init state that Tick0 is still using. Otherwise Reset0 runs with agent and
	/// data available, and the last ticked ids and context go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		// Cleared first so a deferred request is consumed exactly once.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one leaf by id. For example, id 33 with init true runs AIFWait first. If that
	/// returns Running, the result is Running and ATFWait is not called this time. Otherwise
	/// ATFWait runs in the same call, or sender.ActiveAgent.Tick runs if ATFWait is null.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29: // StopAction
			// The init forward can hold the leaf in Running. A non-Running answer falls through to
			// the tick step in the same call.
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running){result = BehaveResult.Running; break;}
			// With no tick forward, the leaf is handed to the sender's ActiveAgent.
			if (ATFStop!=null) result = ATFStop(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 33: // WaitAction
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running){result = BehaveResult.Running; break;}
			if (ATFWait!=null) result = ATFWait(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 27: // StartAnimationAction
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running){result = BehaveResult.Running; break;}
			if (ATFStartAnimation!=null) result = ATFStartAnimation(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 6: // AttackWizardAction
			if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Running){result = BehaveResult.Running; break;}
			if (ATFAttackWizard!=null) result = ATFAttackWizard(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		case 40: // IfRandomDecorator
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running){result = BehaveResult.Running; break;}
			if (DTFIfRandom!=null) result = DTFIfRandom(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		// Ids outside the five known leaves are logged and fail, which makes the enclosing
		// sequence fail and reset.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared after every dispatch so ActiveID and the parameters only describe the leaf being
		// run.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// If a reset forward exists for the id, it is called and the method returns after setting only
	/// activeID back to -1. Known ids without a forward, and unknown ids (the switch has no
	/// default), reach sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29:
			if (ARFStop!=null) {ARFStop(sender);activeID = -1; return;}
			break;
		case 33:
			if (ARFWait!=null) {ARFWait(sender);activeID = -1; return;}
			break;
		case 27:
			if (ARFStartAnimation!=null) {ARFStartAnimation(sender);activeID = -1; return;}
			break;
		case 6:
			if (ARFAttackWizard!=null) {ARFAttackWizard(sender);activeID = -1; return;}
			break;
		case 40:
			if (DRFIfRandom!=null) {DRFIfRandom(sender);activeID = -1; return;}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the init delegate for one of the five leaf ids and returns false for any other id.
	/// Passing null returns that leaf to the ActiveAgent fallback.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 29:
			AIFStop = init;
			break;
		case 33:
			AIFWait = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 6:
			AIFAttackWizard = init;
			break;
		case 40:
			DIFIfRandom = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, for the tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 29:
			ATFStop = tick;
			break;
		case 33:
			ATFWait = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 6:
			ATFAttackWizard = tick;
			break;
		case 40:
			DTFIfRandom = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id mapping, for the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 29:
			ARFStop = reset;
			break;
		case 33:
			ARFWait = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 6:
			ARFAttackWizard = reset;
			break;
		case 40:
			DRFIfRandom = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// A null target does nothing. Otherwise the base overload is called once per leaf id with that
	/// leaf's type name.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target!=null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 6, "AttackWizardAction");
			ReflectForwards(target, 40, "IfRandomDecorator");
		}
	}

	/// <summary>
	/// Each of the fifteen delegate fields is passed by reference with the target, so
	/// Resources.ClearDelegate can replace the field itself.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Index of the root child in progress, from 0 to 2, and set back to 0 by Reset0.
	/// </summary>
	private int idx0; // Root: SequenceComponent
	private bool rst0;
	/// <summary>
	/// Runs only the current child per call. For example, if Tick1 succeeds, idx0 becomes 1 and the
	/// root reports Running, so Tick5 first runs on the next Tick call.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		BehaveResult result;    // Root: SequenceComponent
		SetActiveComponent(0);
		switch(idx0)
		{
		case 0:
			result = Tick1(sender); // Behaviour 1A
			break;
		case 1:
			result = Tick5(sender); // Behaviour 1B
			break;
		case 2:
			result = Tick10(sender); // Behaviour 1
			break;
		default: //exception
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx0++;
			// After the third child succeeds, the root resets itself and reports Success, so the
			// next Tick starts again at Behaviour 1A.
			if (idx0>=3) { //exception
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		// Any child failure resets the whole root, which resets all three children, and fails the
		// tree.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// rst0 is set by Tick0, so a reset before any tick, or a second reset in a row, does nothing.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)return;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset10(sender);
		rst0 = false;
	}

	private bool rst1;
	/// <summary>
	/// The IfRandomDecorator leaf gates sequence 2A. When the decorator reports Success, 2A is
	/// ticked and its finished result is returned directly. When it reports Running, 2A is still
	/// ticked but only Running is returned.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		BehaveResult result;    // Behaviour 1A: SequenceComponent
		SetActiveComponent(1);
		// Passes init1 and 0.7F as the decorator's float parameter.
		result = sender.TickAgent(40, init1, sender, string.Empty, 0.7F); // IfRandomDecorator
		sender.LastTickedDecorator = 40;
		switch(result)
		{
		case BehaveResult.Success:
			{
			switch (Tick3(sender)) // Behaviour 2A
			{
			case BehaveResult.Success:
				{Reset1(sender);return BehaveResult.Success;}
				
			case BehaveResult.Failure:
				{Reset1(sender);return BehaveResult.Failure;}
				
			}
			// After the first pass through this branch, the decorator receives init false until
			// Reset1 runs.
			init1 = false;
			return BehaveResult.Running;
			}
		// A failed decorator makes 1A succeed, so the root moves on to 1B without running 2A.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		// While the decorator is running, a finished 2A is reset so it can start again, and 1A
		// stays Running.
		default:
			switch (Tick3(sender)) // Behaviour 2A
			{
			case BehaveResult.Success:
				Reset3(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Re-arms the decorator's init flag, resets the decorator through ResetAgent with the same
	/// parameters, and resets 2A.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)return;
		init1 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.7F); // IfRandomDecorator
		Reset3(sender);
		rst1 = false;
	}

	private bool rst2;
	/// <summary>
	/// Leaf pattern used by every TickN from 2 to 20: tick one action, record it as last ticked,
	/// and reset the leaf once it finishes. For example, StopAction Running leaves init2 false, and
	/// a later Success returns Success after Reset2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		BehaveResult result;    // Stop: ActionComponent
		SetActiveComponent(2);
		result = sender.TickAgent(29, init2, sender, string.Empty, 0F); // StopAction
		sender.LastTickedAction = 29;
		// init2 stays false only while the action reports Running, so a repeated tick of a running
		// leaf does not rerun its init forward.
		init2 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			// Resetting on completion sets init2 back to true and calls ResetAgent for StopAction
			// before the result goes to the parent.
			Reset2(sender);
			return result;
		}
		return result;
	}

	/// <summary>
	/// Guarded by rst2, so ResetAgent for this leaf is called only once after a tick.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)return;
		init2 = true;
		sender.ResetAgent(29, sender, string.Empty, 0F); // StopAction
		rst2 = false;
	}

	/// <summary>
	/// Index of the child of 2A in progress, from 0 to 7.
	/// </summary>
	private int idx3; // Behaviour 2A: SequenceComponent
	private bool rst3;
	/// <summary>
	/// Unlike the other sequences, a successful child leads straight into the next child within the
	/// same call. The sequence stops only when a child is Running, a child fails, or all eight
	/// children have succeeded.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		BehaveResult result;    // Behaviour 2A: SequenceComponent
		SetActiveComponent(3);
		switch(idx3)
		{
		case 0:
			result = Tick2(sender); // Stop
			break;
		case 1:
			result = Tick4(sender); // Enraged
			break;
		case 2:
			result = Tick15(sender); // 3
			break;
		case 3:
			result = Tick16(sender); // 5
			break;
		case 4:
			result = Tick17(sender); // 3
			break;
		case 5:
			result = Tick18(sender); // 5
			break;
		case 6:
			result = Tick19(sender); // 3
			break;
		case 7:
			result = Tick20(sender); // 5
			break;
		default: //exception
			Reset3(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx3++;
			if (idx3>=8) { //exception
				Reset3(sender);
				return BehaveResult.Success;
			}
			// Every value idx3-1 can take here is a listed case, so the next child is ticked
			// immediately. For example, an instant StopAction success moves on to Enraged in the
			// same tick.
			switch (idx3-1)
			{
			case 0: return Tick3(sender);
			case 1: return Tick3(sender);
			case 2: return Tick3(sender);
			case 3: return Tick3(sender);
			case 4: return Tick3(sender);
			case 5: return Tick3(sender);
			case 6: return Tick3(sender);
			case 7: return Tick3(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets every child of 2A, and each child's own rst flag skips those that were never ticked.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)return;
		idx3 = 0;
		Reset2(sender);
		Reset4(sender);
		Reset15(sender);
		Reset16(sender);
		Reset17(sender);
		Reset18(sender);
		Reset19(sender);
		Reset20(sender);
		rst3 = false;
	}

	private bool rst4;
	/// <summary>
	/// StartAnimationAction leaf that passes "Skill" as its string parameter, with the same
	/// completion and reset handling as Tick2.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		BehaveResult result;    // Enraged: ActionComponent
		SetActiveComponent(4);
		result = sender.TickAgent(27, init4, sender, "Skill", 0F); // StartAnimationAction
		sender.LastTickedAction = 27;
		init4 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset4(sender);
			return result;
		}
		return result;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4)return;
		init4 = true;
		sender.ResetAgent(27, sender, "Skill", 0F); // StartAnimationAction
		rst4 = false;
	}

	private int idx5; // Behaviour 1B: SequenceComponent
	private bool rst5;
	/// <summary>
	/// Advances one child per call, so 1B needs at least four calls to succeed: Stop, attack1
	/// animation, SmallBall attack, then a 0.1 wait.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		BehaveResult result;    // Behaviour 1B: SequenceComponent
		SetActiveComponent(5);
		switch(idx5)
		{
		case 0:
			result = Tick6(sender); // Stop
			break;
		case 1:
			result = Tick7(sender); // attack1
			break;
		case 2:
			result = Tick8(sender); // SmallBall
			break;
		case 3:
			result = Tick9(sender); // Wait1
			break;
		default: //exception
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx5++;
			if (idx5>=4) { //exception
				Reset5(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds 1B to Stop and resets its four leaves.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (!rst5)return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst5 = false;
	}

	private bool rst6;
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		BehaveResult result;    // Stop: ActionComponent
		SetActiveComponent(6);
		result = sender.TickAgent(29, init6, sender, string.Empty, 0F); // StopAction
		sender.LastTickedAction = 29;
		init6 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset6(sender);
			return result;
		}
		return result;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6)return;
		init6 = true;
		sender.ResetAgent(29, sender, string.Empty, 0F); // StopAction
		rst6 = false;
	}

	private bool rst7;
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		BehaveResult result;    // attack1: ActionComponent
		SetActiveComponent(7);
		// Same StartAnimationAction leaf as Enraged, with the string parameter "attack1".
		result = sender.TickAgent(27, init7, sender, "attack1", 0F); // StartAnimationAction
		sender.LastTickedAction = 27;
		init7 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset7(sender);
			return result;
		}
		return result;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7)return;
		init7 = true;
		sender.ResetAgent(27, sender, "attack1", 0F); // StartAnimationAction
		rst7 = false;
	}

	private bool rst8;
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		BehaveResult result;    // SmallBall: ActionComponent
		SetActiveComponent(8);
		// AttackWizardAction leaf that passes "SmallBall" as its string parameter.
		result = sender.TickAgent(6, init8, sender, "SmallBall", 0F); // AttackWizardAction
		sender.LastTickedAction = 6;
		init8 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset8(sender);
			return result;
		}
		return result;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8)return;
		init8 = true;
		sender.ResetAgent(6, sender, "SmallBall", 0F); // AttackWizardAction
		rst8 = false;
	}

	private bool rst9;
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		BehaveResult result;    // Wait1: ActionComponent
		SetActiveComponent(9);
		// WaitAction leaf that passes 0.1F as its float parameter.
		result = sender.TickAgent(33, init9, sender, string.Empty, 0.1F); // WaitAction
		sender.LastTickedAction = 33;
		init9 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset9(sender);
			return result;
		}
		return result;
	}

	private void Reset9(Tree sender)
	{
		if (!rst9)return;
		init9 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.1F); // WaitAction
		rst9 = false;
	}

	private int idx10; // Behaviour 1: SequenceComponent
	private bool rst10;
	/// <summary>
	/// Same structure as Tick5, with "attack2" in place of "attack1" for the animation leaf.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		BehaveResult result;    // Behaviour 1: SequenceComponent
		SetActiveComponent(10);
		switch(idx10)
		{
		case 0:
			result = Tick11(sender); // Stop
			break;
		case 1:
			result = Tick12(sender); // attack2
			break;
		case 2:
			result = Tick13(sender); // SmallBall
			break;
		case 3:
			result = Tick14(sender); // Wait1
			break;
		default: //exception
			Reset10(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx10++;
			if (idx10>=4) { //exception
				Reset10(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset10(Tree sender)
	{
		if (!rst10)return;
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		rst10 = false;
	}

	private bool rst11;
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		BehaveResult result;    // Stop: ActionComponent
		SetActiveComponent(11);
		result = sender.TickAgent(29, init11, sender, string.Empty, 0F); // StopAction
		sender.LastTickedAction = 29;
		init11 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset11(sender);
			return result;
		}
		return result;
	}

	private void Reset11(Tree sender)
	{
		if (!rst11)return;
		init11 = true;
		sender.ResetAgent(29, sender, string.Empty, 0F); // StopAction
		rst11 = false;
	}

	private bool rst12;
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		BehaveResult result;    // attack2: ActionComponent
		SetActiveComponent(12);
		result = sender.TickAgent(27, init12, sender, "attack2", 0F); // StartAnimationAction
		sender.LastTickedAction = 27;
		init12 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset12(sender);
			return result;
		}
		return result;
	}

	private void Reset12(Tree sender)
	{
		if (!rst12)return;
		init12 = true;
		sender.ResetAgent(27, sender, "attack2", 0F); // StartAnimationAction
		rst12 = false;
	}

	private bool rst13;
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		BehaveResult result;    // SmallBall: ActionComponent
		SetActiveComponent(13);
		result = sender.TickAgent(6, init13, sender, "SmallBall", 0F); // AttackWizardAction
		sender.LastTickedAction = 6;
		init13 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset13(sender);
			return result;
		}
		return result;
	}

	private void Reset13(Tree sender)
	{
		if (!rst13)return;
		init13 = true;
		sender.ResetAgent(6, sender, "SmallBall", 0F); // AttackWizardAction
		rst13 = false;
	}

	private bool rst14;
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		BehaveResult result;    // Wait1: ActionComponent
		SetActiveComponent(14);
		result = sender.TickAgent(33, init14, sender, string.Empty, 0.1F); // WaitAction
		sender.LastTickedAction = 33;
		init14 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset14(sender);
			return result;
		}
		return result;
	}

	private void Reset14(Tree sender)
	{
		if (!rst14)return;
		init14 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.1F); // WaitAction
		rst14 = false;
	}

	private bool rst15;
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		BehaveResult result;    // 3: ActionComponent
		SetActiveComponent(15);
		// AttackWizardAction with "BigBall". Within 2A this alternates three times with the 1F
		// WaitAction leaves 16, 18 and 20.
		result = sender.TickAgent(6, init15, sender, "BigBall", 0F); // AttackWizardAction
		sender.LastTickedAction = 6;
		init15 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset15(sender);
			return result;
		}
		return result;
	}

	private void Reset15(Tree sender)
	{
		if (!rst15)return;
		init15 = true;
		sender.ResetAgent(6, sender, "BigBall", 0F); // AttackWizardAction
		rst15 = false;
	}

	private bool rst16;
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		BehaveResult result;    // 5: ActionComponent
		SetActiveComponent(16);
		// WaitAction leaf with float parameter 1F, used after each BigBall attack.
		result = sender.TickAgent(33, init16, sender, string.Empty, 1F); // WaitAction
		sender.LastTickedAction = 33;
		init16 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset16(sender);
			return result;
		}
		return result;
	}

	private void Reset16(Tree sender)
	{
		if (!rst16)return;
		init16 = true;
		sender.ResetAgent(33, sender, string.Empty, 1F); // WaitAction
		rst16 = false;
	}

	private bool rst17;
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		BehaveResult result;    // 3: ActionComponent
		SetActiveComponent(17);
		result = sender.TickAgent(6, init17, sender, "BigBall", 0F); // AttackWizardAction
		sender.LastTickedAction = 6;
		init17 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset17(sender);
			return result;
		}
		return result;
	}

	private void Reset17(Tree sender)
	{
		if (!rst17)return;
		init17 = true;
		sender.ResetAgent(6, sender, "BigBall", 0F); // AttackWizardAction
		rst17 = false;
	}

	private bool rst18;
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		BehaveResult result;    // 5: ActionComponent
		SetActiveComponent(18);
		result = sender.TickAgent(33, init18, sender, string.Empty, 1F); // WaitAction
		sender.LastTickedAction = 33;
		init18 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset18(sender);
			return result;
		}
		return result;
	}

	private void Reset18(Tree sender)
	{
		if (!rst18)return;
		init18 = true;
		sender.ResetAgent(33, sender, string.Empty, 1F); // WaitAction
		rst18 = false;
	}

	private bool rst19;
	private BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		BehaveResult result;    // 3: ActionComponent
		SetActiveComponent(19);
		result = sender.TickAgent(6, init19, sender, "BigBall", 0F); // AttackWizardAction
		sender.LastTickedAction = 6;
		init19 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset19(sender);
			return result;
		}
		return result;
	}

	private void Reset19(Tree sender)
	{
		if (!rst19)return;
		init19 = true;
		sender.ResetAgent(6, sender, "BigBall", 0F); // AttackWizardAction
		rst19 = false;
	}

	private bool rst20;
	private BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		BehaveResult result;    // 5: ActionComponent
		SetActiveComponent(20);
		result = sender.TickAgent(33, init20, sender, string.Empty, 1F); // WaitAction
		sender.LastTickedAction = 33;
		init20 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset20(sender);
			return result;
		}
		return result;
	}

	/// <summary>
	/// Last leaf reset of 2A. ResetAgent receives the same 1F parameter that ticking used.
	/// </summary>
	private void Reset20(Tree sender)
	{
		if (!rst20)return;
		init20 = true;
		sender.ResetAgent(33, sender, string.Empty, 1F); // WaitAction
		rst20 = false;
	}

}
