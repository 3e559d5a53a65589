/*
 * Runs a fixed behaviour tree for one agent by hand-coded recursive Tick/Reset methods, one pair
 * per node. Tick stores the agent and data, walks from Tick0 down through selector, sequence and
 * decorator nodes to leaf nodes, and then clears that state again. Each leaf calls
 * sender.TickAgent with a numeric id, and TickAgent dispatches to delegates that were either
 * registered through the Set*Forward methods or bound by ReflectForwards; when no delegate is
 * bound, it falls back to the agent's own Tick. Per-node init, rst and idx fields keep progress
 * between ticks, so a Running node resumes where it stopped. A Reset that arrives during a tick is
 * deferred until that tick ends.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT13 : Tree
{
	/// <summary>
	/// The active* fields hold the per-call context only while Tick, Reset, TickAgent or ResetAgent
	/// runs; afterwards they go back to null, -1, empty or zero.
	/// </summary>
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Behave.Runtime.Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
	/// set most recently.
	/// </summary>
	private int lastTicked = 0;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private bool tickActive;

	/// <summary>
	/// Set when Reset is called while a tick is running; Tick checks it after the traversal and
	/// performs the reset then.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// The init flag passed to the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Each leaf id has three optional delegates: an init forward (AIF/DIF), a tick forward
	/// (ATF/DTF) and a reset forward (ARF/DRF).
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFWalkRandomDir;

	private TickForward ATFWalkRandomDir;

	private ResetForward ARFWalkRandomDir;

	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	/// <summary>
	/// Branch chosen by the root selector: 1 or 6, and 0 after a reset.
	/// </summary>
	private int idx0;

	/// <summary>
	/// True until the root returns Running, so that priority selection happens only at the start of
	/// a fresh pass.
	/// </summary>
	private bool init0 = true;

	/// <summary>
	/// Each rstN flag marks node N as ticked since its last reset, so ResetN does work only for
	/// nodes that were actually touched.
	/// </summary>
	private bool rst0;

	private bool rst1;

	/// <summary>
	/// Index (0 to 2) of the current child in the first sequence; it survives between ticks while a
	/// child is Running.
	/// </summary>
	private int idx2;

	private bool rst2;

	/// <summary>
	/// Each initN flag tells leaf N whether its next TickAgent call is the first of a run, which
	/// decides whether the init forward is invoked.
	/// </summary>
	private bool init3 = true;

	private bool rst3;

	private bool init4 = true;

	private bool rst4;

	private bool init5 = true;

	private bool rst5;

	/// <summary>
	/// Index (0 to 2) of the current child in the second sequence.
	/// </summary>
	private int idx6;

	private bool rst6;

	private bool rst7;

	private bool init7 = true;

	private bool rst8;

	private bool init8 = true;

	private bool rst9;

	private bool init9 = true;

	private bool rst10;

	private bool init10 = true;

	/// <summary>
	/// Calls Core.Init and Init(agent); when reflectAgent is true, it also binds the agent's
	/// methods as forwards by name.
	/// </summary>
	internal BTBehaviourLibraryT13(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if (resetRequest)
		{
		}
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT13(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Calls only Core.Init, without initializing for an agent or binding any forwards.
	/// </summary>
	internal BTBehaviourLibraryT13()
	{
		Core.Init();
	}

	public override Type LibraryActions => typeof(M.ActionType);

	public override bool TickActive => tickActive;

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (M.ContextType)value;
		}
	}

	public override float Frequency => 3f;

	public override int ActiveID => activeID;

	public override string ActiveStringParameter => activeStringParameter;

	public override float ActiveFloatParameter => activeFloatParameter;

	public override IAgent ActiveAgent => activeAgent;

	public override object ActiveData => activeData;

	public override int LastTicked => lastTicked;

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			// Also writes lastTicked, so setting an action overwrites any decorator id recorded
			// there before.
			lastTickedAction = (M.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (M.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime => lastTickTime;

	public override string Name => "MOB/AngelGhostsWander";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Behave.Runtime.Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 77;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// The switch has only a default arm, so every call clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Sets tickActive for the whole traversal so that Reset calls made by nodes during the tick
	/// are deferred and not run mid-traversal.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset requested during the tick runs here, after tickActive is false again, so this
		// Reset call goes through rather than deferring again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Called during a tick, it only records the request; Tick performs it afterwards.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 clears only the subtrees whose rst flags are set, then the last-ticked ids and
		// the context return to Unknown.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = M.ActionType.Unknown;
		lastTickedDecorator = M.DecoratorType.Unknown;
		activeContext = M.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf by id. On the first tick (init true), an init forward that returns Failure
	/// fails the leaf at once; otherwise the tick forward decides the result, and without one the
	/// agent's own Tick does.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29:
			// With init false, or no init forward, or an init forward returning Success or
			// Running, control goes on to the tick forward in the same call.
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 36:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id outside the five handled ones logs an error and fails the leaf.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call parameters so they stay valid only inside a dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Runs the reset forward for the id if one is bound and returns straight away; otherwise it
	/// falls through to the agent's own Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 29:
			if (ARFStop != null)
			{
				ARFStop(sender);
				// On this early return only activeID is cleared; the string and float parameters
				// keep the values passed in.
				activeID = -1;
				return;
			}
			break;
		case 33:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 27:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 36:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached for ids without a bound reset forward and for ids outside the five handled ones.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for an unhandled id and leaves every field unchanged; SetTickForward and
	/// SetResetForward below follow the same pattern.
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
		case 34:
			AIFWalkRandomDir = init;
			break;
		case 36:
			DIFDuration = init;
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
		case 29:
			ATFStop = tick;
			break;
		case 33:
			ATFWait = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 34:
			ATFWalkRandomDir = tick;
			break;
		case 36:
			DTFDuration = tick;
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
		case 29:
			ARFStop = reset;
			break;
		case 33:
			ARFWait = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 34:
			ARFWalkRandomDir = reset;
			break;
		case 36:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes each of the five leaf ids with its name to the base overload; a null target does
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 34, "WalkRandomDirAction");
			ReflectForwards(target, 36, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes all fifteen forward fields by ref to Resources.ClearDelegate together with the
	/// target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
	}

	/// <summary>
	/// Root priority selector. Branch 1 is a sequence Stop, StartAnimation "idle", Wait 1; branch 6
	/// is a sequence StartAnimation "run", a Duration 1.5 decorator over WalkRandomDir, then Stop.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// The agent picks the branch only when init0 is set; an output not mapped to a branch
		// fails without resetting.
		if (init0)
		{
			switch ((M.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1, 0, 2))
			{
			case M.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case M.PriorityType.PriorityOutput2:
				idx0 = 6;
				break;
			case M.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			result = Tick1(sender);
			break;
		case 6:
			result = Tick6(sender);
			break;
		}
		switch (result)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			// Keeps idx0, so the next tick goes on with the same branch instead of selecting
			// again.
			init0 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets both branches; each branch's own rst flag makes the call to the untouched one do
	/// nothing.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (rst0)
		{
			init0 = true;
			idx0 = 0;
			Reset1(sender);
			Reset6(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Pass-through node: wraps the first sequence and returns its result unchanged.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		return Tick2(sender);
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (rst1)
		{
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Runs the children in order, starting at idx2; an idx2 past the last child resets and reports
	/// Success.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult;
		switch (idx2)
		{
		case 0:
			behaveResult = Tick3(sender);
			break;
		case 1:
			behaveResult = Tick4(sender);
			break;
		case 2:
			behaveResult = Tick5(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
		case BehaveResult.Success:
			// On Success the next child is ticked at once by recursion, so children that finish
			// immediately all complete in one tick. Example: Stop succeeds, idx2 becomes 1 and
			// Tick4 runs; if it returns Running, idx2 stays 1 for the next tick.
			idx2++;
			if (idx2 >= 3)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return idx2 switch
			{
				1 => Tick2(sender), 
				2 => Tick2(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets idx2 to 0 and all three children so the sequence restarts from Stop.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset4(sender);
			Reset5(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Leaf for id 29. After Running, init3 becomes false so the next call skips the init forward;
	/// Success or Failure resets the leaf, which sets init3 back to true.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(29, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init3 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Passes the same id and parameters as the tick call so that the reset reaches the same
	/// forward.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst3 = false;
		}
	}

	/// <summary>
	/// Shares id 27 with Tick7, so both use the same forwards; only the string parameter, "idle"
	/// here and "run" there, tells them apart.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = sender.TickAgent(27, init4, sender, "idle", 0f);
		sender.LastTickedAction = 27;
		init4 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (rst4)
		{
			init4 = true;
			sender.ResetAgent(27, sender, "idle", 0f);
			rst4 = false;
		}
	}

	/// <summary>
	/// Leaf for id 33 with a float parameter of 1.
	/// </summary>
	private BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(33, init5, sender, string.Empty, 1f);
		sender.LastTickedAction = 33;
		init5 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(33, sender, string.Empty, 1f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Same sequence as Tick2, except that it does not recurse after a child succeeds.
	/// </summary>
	private BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult;
		switch (idx6)
		{
		case 0:
			behaveResult = Tick7(sender);
			break;
		case 1:
			behaveResult = Tick8(sender);
			break;
		case 2:
			behaveResult = Tick10(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2)
		{
		case BehaveResult.Success:
			// Example: Tick7 succeeds, idx6 becomes 1 and the node returns Running, so Tick8
			// starts on the next tick; after the third child idx6 reaches 3 and the sequence
			// succeeds.
			idx6++;
			if (idx6 >= 3)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (rst6)
		{
			idx6 = 0;
			Reset7(sender);
			Reset8(sender);
			Reset10(sender);
			rst6 = false;
		}
	}

	/// <summary>
	/// Leaf for id 27 with the "run" parameter.
	/// </summary>
	private BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(27, init7, sender, "run", 0f);
		sender.LastTickedAction = 27;
		init7 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (rst7)
		{
			init7 = true;
			sender.ResetAgent(27, sender, "run", 0f);
			rst7 = false;
		}
	}

	/// <summary>
	/// Decorator node: the id 36 dispatch with 1.5 decides how its only child, Tick9, is used.
	/// </summary>
	private BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = sender.TickAgent(36, init8, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 36;
		switch (behaveResult)
		{
		// On decorator Success the child is ticked and its Success or Failure ends the node; a
		// Running child keeps the node Running.
		case BehaveResult.Success:
			switch (Tick9(sender))
			{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
			default:
				init8 = false;
				return BehaveResult.Running;
			}
		// On decorator Failure the node resets and reports Success, so the enclosing sequence
		// moves on to the next child.
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Success;
		// While the decorator is Running the child is ticked anyway; a finished child is reset so
		// it starts again on the next tick, and the node stays Running.
		default:
			switch (Tick9(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset9(sender);
				break;
			}
			init8 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent, then its child.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (rst8)
		{
			init8 = true;
			sender.ResetAgent(36, sender, string.Empty, 1.5f);
			Reset9(sender);
			rst8 = false;
		}
	}

	/// <summary>
	/// Leaf for id 34, ticked only through the Tick8 decorator.
	/// </summary>
	private BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(34, init9, sender, string.Empty, 1f);
		sender.LastTickedAction = 34;
		init9 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (rst9)
		{
			init9 = true;
			sender.ResetAgent(34, sender, string.Empty, 1f);
			rst9 = false;
		}
	}

	/// <summary>
	/// Second Stop leaf; it shares id 29 and its forwards with Tick3, with the same empty string
	/// and 0 parameters.
	/// </summary>
	private BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaveResult = sender.TickAgent(29, init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 29;
		init10 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Last reset in the tree; like the others, it acts only when its rst flag shows the leaf was
	/// ticked.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (rst10)
		{
			init10 = true;
			sender.ResetAgent(29, sender, string.Empty, 0f);
			rst10 = false;
		}
	}
}
