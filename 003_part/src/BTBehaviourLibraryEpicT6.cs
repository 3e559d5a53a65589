/*
 * Runs a fixed behaviour tree for an agent. Tick enters at Tick0, and each numbered TickN/ResetN
 * pair is one node that keeps its place between calls in the idxs slots and the initN/rstN flags.
 * Tick0 and Tick3 ask the agent's SelectTopPriority to pick a branch. Tick1, Tick4, Tick7 and
 * Tick10 run their children in order, Tick12 wraps Tick13 in a Duration decorator, and the
 * remaining nodes are leaves that call TickAgent on the sender. TickAgent and ResetAgent pass each
 * action or decorator id to forward delegates, set through the Set*Forward methods or
 * ReflectForwards, or else to the sender's active agent. A Reset that arrives while a Tick is in
 * progress waits until that Tick returns.
 */
using UnityEngine;
public class BTBehaviourLibraryEpicT6 : Behave.Runtime.Tree
{
	private float activeFloatParameter = 0;
	/// <summary>
	/// activeAgent and activeData hold the arguments of the current Tick or Reset call and are set
	/// back to null when it returns, so ActiveAgent and ActiveData read null outside those calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0;
	private int lastTicked = 0;
	/// <summary>
	/// tickActive is true only inside Tick; Reset checks it and sets resetRequest instead of
	/// resetting nodes that Tick0 is still walking.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = false;
	/// <summary>
	/// Number of the node most recently entered, set by SetActiveComponent at the top of each
	/// TickN; it stays -1 until the first node runs.
	/// </summary>
	private int activeComponent=-1;
	/// <summary>
	/// Id of the action or decorator that TickAgent or ResetAgent is dispatching, readable through
	/// ActiveID during the call; every return path of both methods sets it back to -1.
	/// </summary>
	private int activeID=-1;
	private string activeStringParameter=string.Empty;
	private BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	private BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	private BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	/// <summary>
	/// Set only by the agent constructor after it registers with the debugger; while it is false,
	/// SetActiveComponent sends no debugger updates.
	/// </summary>
	private bool m_DidRegisterDebug = false;
	private bool m_Plugged = true;
	/// <summary>
	/// Each id has three delegates. The AIF/DIF one runs when TickAgent gets init true, the ATF/DTF
	/// one runs on every tick, and the ARF/DRF one runs on reset. A null init delegate is skipped,
	/// and a null tick or reset delegate hands the call to the sender's active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFStop = null;
	private Behave.Runtime.TickForward ATFStop = null;
	private Behave.Runtime.ResetForward ARFStop = null;
	private Behave.Runtime.TickForward AIFWait = null;
	private Behave.Runtime.TickForward ATFWait = null;
	private Behave.Runtime.ResetForward ARFWait = null;
	private Behave.Runtime.TickForward AIFWalkRandomDir = null;
	private Behave.Runtime.TickForward ATFWalkRandomDir = null;
	private Behave.Runtime.ResetForward ARFWalkRandomDir = null;
	private Behave.Runtime.TickForward DIFDuration = null;
	private Behave.Runtime.TickForward DTFDuration = null;
	private Behave.Runtime.ResetForward DRFDuration = null;
	/// <summary>
	/// Core.Init runs first. The instance is then registered with the debugger, marked so
	/// SetActiveComponent sends updates and initialised with the agent. When reflectAgent is true,
	/// ReflectForwards binds its forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryEpicT6(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryEpicT6(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Per-node progress slots indexed by node number. For the priority nodes 0 and 3 a slot holds
	/// the chosen child's node number, and for the sequence nodes 1, 4, 7 and 10 it holds the
	/// position of the current child. Only slots 0, 1, 3, 4, 7 and 10 are used.
	/// </summary>
	private int[] idxs=new int[13];
	/// <summary>
	/// initN is true when node N should start fresh: priority nodes reselect, and leaves pass it as
	/// TickAgent's init flag. rstN is set whenever TickN runs and lets ResetN skip nodes that were
	/// not ticked since their last reset.
	/// </summary>
	private bool init0 = true;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool init2 = true;
	private bool rst2 = false;
	private bool init3 = true;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool init5 = true;
	private bool rst5 = false;
	private bool init6 = true;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool init8 = true;
	private bool rst8 = false;
	private bool init9 = true;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool init11 = true;
	private bool rst11 = false;
	private bool init12 = true;
	private bool rst12 = false;
	private bool init13 = true;
	private bool rst13 = false;
	private bool init14 = true;
	private bool rst14 = false;
	/// <summary>
	/// Besides base(), only initialises the runtime core; no agent is set, nothing is registered
	/// with the debugger and m_DidRegisterDebug stays false.
	/// </summary>
	internal BTBehaviourLibraryEpicT6() : base()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryEpic.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts any int to ContextType, and enum casts do no range check; Reset puts the
	/// value back to Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryEpic.ContextType)value; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Each of these two setters stores the typed value and also copies it into lastTicked, so
	/// LastTicked reflects whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override float LastTickTime { get { return lastTickTime; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 98; } }
	/// <summary>
	/// Calls Unregister whichever constructor built the instance.
	/// </summary>
	~BTBehaviourLibraryEpicT6()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}
	public override bool DebugAvailable { get { return true; } }
	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(6, this); } }
	public override string Name { get { return "EPIC/AragogWander"; } }
	public override float Frequency { get { return 3f; } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }
	/// <summary>
	/// Records the node number as the active component and clears activeReferenceTree; the debugger
	/// is told only for instances built by the agent constructor.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree=null;
		if (m_DidRegisterDebug)
		{
			Behave.Debugger.Debugging.Update(this);
		}
	}
	/// <summary>
	/// One evaluation step of the whole tree. The agent and data are visible through ActiveAgent
	/// and ActiveData only while Tick0 runs, and lastTickTime takes the runtime clock before any
	/// node is visited.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result= Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived during Tick0 was only recorded. It is carried out here, after
		// tickActive is false, so Reset does not put it off again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Resets the whole tree through Reset0, whose rst flags limit the work to nodes ticked since
	/// their last reset. It then clears the last-ticked ids and the context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Inside a tick the reset is only recorded; Tick replays it once Tick0 has returned, so
		// node state is not cleared while Tick0 is still using it.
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
		lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	}
	/// <summary>
	/// Runs one action or decorator for a leaf node. The id, the parameters and the init flag are
	/// stored first so callbacks can read them through ActiveID, ActiveStringParameter,
	/// ActiveFloatParameter and TickInit.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result= Behave.Runtime.BehaveResult.Success;
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryEpic.ActionType.StartAnimation:
		{
			// When init is true the init delegate runs first, and only a Failure from it stops the
			// step. On Success or Running, the tick delegate, or the agent's Tick if none is set,
			// still runs in the same call and decides the result.
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender)==Behave.Runtime.BehaveResult.Failure)
			{
				result=Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStartAnimation!=null)
			{
				result=ATFStartAnimation(sender);
			}
			else
			{
				result=sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.ActionType.Stop:
		{
			if (init && AIFStop != null && AIFStop(sender)==Behave.Runtime.BehaveResult.Failure)
			{
				result=Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStop!=null)
			{
				result=ATFStop(sender);
			}
			else
			{
				result=sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.ActionType.Wait:
		{
			if (init && AIFWait != null && AIFWait(sender)==Behave.Runtime.BehaveResult.Failure)
			{
				result=Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFWait!=null)
			{
				result=ATFWait(sender);
			}
			else
			{
				result=sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir:
		{
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender)==Behave.Runtime.BehaveResult.Failure)
			{
				result=Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFWalkRandomDir!=null)
			{
				result=ATFWalkRandomDir(sender);
			}
			else
			{
				result=sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.DecoratorType.Duration:
		{
			if (init && DIFDuration != null && DIFDuration(sender)==Behave.Runtime.BehaveResult.Failure)
			{
				result=Behave.Runtime.BehaveResult.Failure;
			}
			else if (DTFDuration!=null)
			{
				result=DTFDuration(sender);
			}
			else
			{
				result=sender.ActiveAgent.Tick(sender);
			}
		}
		break;
		// Ids that this tree does not handle log an error and fail.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		// For ids that IsAction accepts, the debugger may replace the result. An override
		// registered under the action's enum name wins over whatever the delegate or agent
		// returned.
		if (BLBehaviourLibraryEpic.IsAction(id))
		{
			var sname=((BLBehaviourLibraryEpic.ActionType)id).ToString();
			if (Behave.Debugger.Debugging.HasOverride(sender, sname))
			{
				result=(Behave.Runtime.BehaveResult)Behave.Debugger.Debugging.GetOverride(sender, sname);
			}
		}
		return result;
	}
	/// <summary>
	/// Sends a reset for one action or decorator to its reset delegate when one is set. Ids without
	/// a delegate go to the sender's active agent's Reset, and so do ids this tree does not handle,
	/// since the switch has no default.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch (id)
		{
		case (int)BLBehaviourLibraryEpic.ActionType.StartAnimation:
		{
			if (ARFStartAnimation!=null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.ActionType.Stop:
		{
			if (ARFStop!=null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.ActionType.Wait:
		{
			if (ARFWait!=null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir:
		{
			if (ARFWalkRandomDir!=null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
		}
		break;
		case (int)BLBehaviourLibraryEpic.DecoratorType.Duration:
		{
			if (DRFDuration!=null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
		}
		break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Stores the init delegate for an id, replacing any earlier one; for ids this tree does not
	/// use it stores nothing and returns false. SetTickForward and SetResetForward follow the same
	/// rule.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryEpic.ActionType.StartAnimation:
			AIFStartAnimation=init;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.Stop:
			AIFStop=init;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.Wait:
			AIFWait=init;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir:
			AIFWalkRandomDir=init;
			break;
		case (int)BLBehaviourLibraryEpic.DecoratorType.Duration:
			DIFDuration=init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Passing a null tick here restores TickAgent's fallback to sender.ActiveAgent.Tick for that
	/// id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryEpic.ActionType.StartAnimation:
			ATFStartAnimation=tick;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.Stop:
			ATFStop=tick;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.Wait:
			ATFWait=tick;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir:
			ATFWalkRandomDir=tick;
			break;
		case (int)BLBehaviourLibraryEpic.DecoratorType.Duration:
			DTFDuration=tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Passing a null reset here makes ResetAgent fall back to sender.ActiveAgent.Reset for that
	/// id.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryEpic.ActionType.StartAnimation:
			ARFStartAnimation=reset;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.Stop:
			ARFStop=reset;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.Wait:
			ARFWait=reset;
			break;
		case (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir:
			ARFWalkRandomDir=reset;
			break;
		case (int)BLBehaviourLibraryEpic.DecoratorType.Duration:
			DRFDuration=reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Asks the base Tree to bind forwards from target for each of the five ids, using the names
	/// given here; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.ActionType.StartAnimation, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.ActionType.Stop, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.ActionType.Wait, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir, "WalkRandomDirAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryEpic.DecoratorType.Duration, "DurationDecorator");
		}
	}
	/// <summary>
	/// Hands each of the fifteen forward fields by reference, together with target, to
	/// Resources.ClearDelegate, which can therefore replace the field itself.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
	}
	/// <summary>
	/// Root priority node. On a fresh start it asks the agent's SelectTopPriority to choose between
	/// the branch at node 1 and the one at node 10, and stores the choice in idxs[0]. Any other
	/// answer, Unknown included, fails the whole tree without ticking a child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// Debugger break: if the sender is plugged, the first hit unplugs it and returns Running
		// without evaluating the node; if it is already unplugged, evaluation carries on. Every
		// TickN repeats this check with its own node number.
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// init0 is cleared only when the chosen branch returns Running, so a running branch keeps
		// being ticked on later calls instead of being reselected.
		if (init0)
		{
			switch (sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1}))
			{
			case (int)BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
				idxs[0] = 1;
				break;
			case (int)BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
				idxs[0] = 10;
				break;
			case (int)BLBehaviourLibraryEpic.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Failure;
		switch(idxs[0])
		{
		case 1:
			result=Tick1(sender);
			break;
		case 10:
			result=Tick10(sender);
			break;
		}
		// Success or Failure finishes the node. Reset0 clears the choice and resets the ticked
		// children, so the next Tick reselects.
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Running:
			init0 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Failure;
	}
	/// <summary>
	/// Guarded by rst0, so only a node entered since its last reset does any work. Both possible
	/// children are reset; the one that never ran returns at once because its own rst flag is
	/// false.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		init0 = true;
		idxs[0] = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sequence of node 2 then node 3, one child per call. For example, if Stop succeeds on call
	/// one, idxs[1] becomes 1 and the node returns Running. If node 3 then succeeds on call two,
	/// idxs[1] reaches 2, the sequence resets and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Failure;
		switch(idxs[1])
		{
		case 0:
			result=Tick2(sender);
			break;
		case 1:
			result=Tick3(sender);
			break;
		default:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idxs[1]++;
			if (idxs[1] >= 2)
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		idxs[1] = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf for the Stop action with an empty string and 0. init2 becomes false while the action
	/// returns Running, so init callbacks fire only on the first call of each run. Success or
	/// Failure resets the leaf and returns the same result.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, init2, sender, string.Empty, 0);
		// The id is recorded on the sender after the call, so it names this action even when the
		// debugger overrode the result.
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Stop;
		init2 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Only a leaf ticked since its last reset forwards a reset to ResetAgent, and it uses the same
	/// parameters it was ticked with.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, sender, string.Empty, 0);
		rst2 = false;
	}
	/// <summary>
	/// Second priority node, nested in the node-1 sequence. The same SelectTopPriority query picks
	/// node 4 or node 7, and the choice holds in idxs[3] while the child keeps returning Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		if (init3)
		{
			switch (sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1}))
			{
			case (int)BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
				idxs[3] = 4;
				break;
			case (int)BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
				idxs[3] = 7;
				break;
			case (int)BLBehaviourLibraryEpic.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Failure;
		switch(idxs[3])
		{
		case 4:
			result=Tick4(sender);
			break;
		case 7:
			result=Tick7(sender);
			break;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Running:
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		return Behave.Runtime.BehaveResult.Failure;
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		idxs[3] = 0;
		Reset4(sender);
		Reset7(sender);
		rst3 = false;
	}
	/// <summary>
	/// Sequence of node 5 then node 6. Unlike nodes 1, 7 and 10, it moves on within the same call:
	/// when node 5 succeeds, Tick4 calls itself and node 6 is ticked right away.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Failure;
		switch(idxs[4])
		{
		case 0:
			result=Tick5(sender);
			break;
		case 1:
			result=Tick6(sender);
			break;
		default:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idxs[4]++;
			if (idxs[4] >= 2)
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else if(idxs[4]-1 ==0)
			{
				// Example: node 5 returns Success with idxs[4] at 0, so idxs[4] becomes 1 and 1 -
				// 1 == 0 holds. The recursive call ticks node 6 and returns its outcome; when node
				// 6 succeeds, idxs[4] reaches 2 and the sequence succeeds.
				return Tick4(sender);}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		idxs[4] = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}
	/// <summary>
	/// Leaf that passes "taunt" as the string parameter of StartAnimation; it has the same init and
	/// reset handling as node 2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init5, sender, "taunt", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init5 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "taunt", 0);
		rst5 = false;
	}
	/// <summary>
	/// Wait leaf with float parameter 1; how the value is used is up to the Wait forward or the
	/// agent.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, init6, sender, string.Empty, 1);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Wait;
		init6 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, sender, string.Empty, 1);
		rst6 = false;
	}
	/// <summary>
	/// Sequence of node 8 then node 9, finishing one child per call like node 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Failure;
		switch(idxs[7])
		{
		case 0:
			result=Tick8(sender);
			break;
		case 1:
			result=Tick9(sender);
			break;
		default:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idxs[7]++;
			if (idxs[7] >= 2)
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) return;
		idxs[7] = 0;
		Reset8(sender);
		Reset9(sender);
		rst7 = false;
	}
	/// <summary>
	/// StartAnimation leaf with the string parameter "idle".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init8, sender, "idle", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init8 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "idle", 0);
		rst8 = false;
	}
	/// <summary>
	/// Wait leaf with float parameter 7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, init9, sender, string.Empty, 7);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Wait;
		init9 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Wait, sender, string.Empty, 7);
		rst9 = false;
	}
	/// <summary>
	/// Three-step sequence of node 11, then the decorator at node 12, then node 14, with one child
	/// finishing per call. Success comes when idxs[10] reaches 3. Node 13 is not a direct child and
	/// is reached only through node 12.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Failure;
		switch(idxs[10])
		{
		case 0:
			result=Tick11(sender);
			break;
		case 1:
			result=Tick12(sender);
			break;
		case 2:
			result=Tick14(sender);
			break;
		default:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idxs[10]++;
			if (idxs[10] >= 3)
			{
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			break;
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets all three children; node 13 is reset through Reset12.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10) return;
		idxs[10] = 0;
		Reset11(sender);
		Reset12(sender);
		Reset14(sender);
		rst10 = false;
	}
	/// <summary>
	/// StartAnimation leaf with the string parameter "walk".
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 11))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, init11, sender, "walk", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.StartAnimation;
		init11 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.StartAnimation, sender, "walk", 0);
		rst11 = false;
	}
	/// <summary>
	/// Duration decorator around node 13. The decorator is ticked through TickAgent first, with
	/// float parameter 1, and its result decides what happens to the child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 12))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Unlike the leaves, init12 does not come from the result. It goes false on every path
		// that returns Running and back to true only in Reset12, so the decorator's init step runs
		// once per run.
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.DecoratorType.Duration, init12, sender, string.Empty, 1);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryEpic.DecoratorType.Duration;
		switch (result)
		{
		// Decorator Success: the child is ticked and its outcome becomes the node's outcome, so a
		// running child keeps the node running.
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick13(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				init12 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		// Decorator Failure ends the node with Success without ticking the child; Reset12 also
		// resets node 13 if it had run before.
		case Behave.Runtime.BehaveResult.Failure:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		// Decorator still Running: the child is ticked, and if it finishes either way only Reset13
		// runs. For example, WalkRandomDir succeeding while Duration is Running starts
		// WalkRandomDir again on the next call, and the node keeps returning Running.
		default:
			switch (Tick13(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
				Reset13(sender);
				break;
			}
			init12 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator with the parameters it was ticked with, then resets the child.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.DecoratorType.Duration, sender, string.Empty, 1);
		Reset13(sender);
		rst12 = false;
	}
	/// <summary>
	/// WalkRandomDir leaf with float parameter 0.33f, ticked only from Tick12.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 13))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir, init13, sender, string.Empty, 0.33f);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir;
		init13 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13) return;
		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.WalkRandomDir, sender, string.Empty, 0.33f);
		rst13 = false;
	}
	/// <summary>
	/// Final Stop leaf of the node-10 sequence, with the same parameters as node 2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 14))
		{
			bool plugged=sender.Plugged;
			sender.Plugged=false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result=sender.TickAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, init14, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryEpic.ActionType.Stop;
		init14 = result!=Behave.Runtime.BehaveResult.Running;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14) return;
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryEpic.ActionType.Stop, sender, string.Empty, 0);
		rst14 = false;
	}
}
