/*
 * A behaviour tree that runs a two-step sequence for one agent: a priority selector first picks
 * and runs one of five leaves that all use action 19 with different string parameters, and then a
 * leaf using action 2 runs. Tick stores the agent and data only for the length of one evaluation
 * and walks the nested TickN methods. Each TickN keeps its progress in the idx, init and rst
 * fields between calls, so a Running result resumes where it stopped on the next Tick. Leaves go
 * through the sender tree's TickAgent, which calls the forward delegates when they are set and
 * otherwise falls back to the agent's own Tick or Reset. A Reset that arrives during a Tick is put
 * off until that Tick has finished.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT55 : Behave.Runtime.Tree
{
	private float activeFloatParameter;

	private Behave.Runtime.IAgent activeAgent;

	private object activeData;

	private Behave.Runtime.Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	private bool tickActive;

	private bool resetRequest;

	private bool init;

	/// <summary>
	/// Init, tick and reset forwards for action 19, with the same three kinds for action 2 below; a
	/// null forward makes TickAgent or ResetAgent fall back to the active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;

	private Behave.Runtime.TickForward ATFStartAnimation;

	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFAttack;

	private Behave.Runtime.TickForward ATFAttack;

	private Behave.Runtime.ResetForward ARFAttack;

	/// <summary>
	/// Current child of the root sequence: 0 runs the selector (Tick1), 1 runs action 2 (Tick7),
	/// and 2 means the sequence is finished.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN flag is set when node N is ticked and cleared by ResetN, so a reset skips nodes
	/// that have not run since their last reset and makes no ResetAgent call for a leaf that never
	/// started.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Selector child chosen by the last priority pick, from 2 to 6; it stays fixed while that
	/// child keeps returning Running.
	/// </summary>
	private int idx1;

	private bool rst1;

	private bool rst2;

	private bool rst3;

	private bool rst4;

	private bool rst5;

	private bool rst6;

	private bool rst7;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;

	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	/// <summary>
	/// When initN is true, the next tick of node N is its first; leaves pass it to TickAgent so
	/// their init forward runs, and the selector makes a new priority pick.
	/// </summary>
	private bool init1 = true;

	private bool init2 = true;

	private bool init3 = true;

	private bool init4 = true;

	private bool init5 = true;

	private bool init6 = true;

	private bool init7 = true;

	/// <summary>
	/// Init binds the agent; with reflectAgent the forwards are also looked up by name on the
	/// agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT55(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT55(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// No agent is bound and no forwards are set, so leaves fall back to the agent's Tick and Reset
	/// until forwards are assigned.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT55()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = ((BLBehaviourLibraryPrehistoric.ContextType)value);
		}
	}

	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		// Both setters also write lastTicked, so LastTicked reports whichever of action or
		// decorator was set most recently.
		set
		{
			lastTickedAction = ((BLBehaviourLibraryPrehistoric.ActionType)value);
			lastTicked = ((int)lastTickedAction);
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
			lastTickedDecorator = ((BLBehaviourLibraryPrehistoric.DecoratorType)value);
			lastTicked = ((int)lastTickedDecorator);
		}
	}

	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			return "PREHISTORIC/HydraAttack";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return init;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	public override int DataSize
	{
		get
		{
			return 60;
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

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
	/// Marks the node being evaluated and clears any reference tree taken from an earlier node.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only inside this call and
	/// are cleared before it returns.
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
		// A Reset called while the tick was running only set resetRequest; it is carried out here
		// once tickActive is false again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Resetting the root cascades through every touched node, and then the last-ticked and context
	/// state is cleared.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
	/// For a known id with init true, a Failure from the init forward returns Failure without
	/// ticking; otherwise the tick forward runs, or the agent's Tick when no tick forward is set.
	/// An unknown id logs an error and returns Failure. The id and parameters are visible to
	/// callees only during the call, and init stays readable through TickInit afterwards.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				// sender.ActiveAgent is the agent the sender tree stored for its current Tick, so
				// this fallback only works during a Tick.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 2:
			if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// The reset forward is used when one is set; otherwise, and for any unknown id, the agent's
	/// Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 2:
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for any id other than 19 or 2 and stores nothing; the tick and reset setters
	/// below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 19:
			AIFStartAnimation = init;
			break;
		case 2:
			AIFAttack = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 19:
			ATFStartAnimation = tick;
			break;
		case 2:
			ATFAttack = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 19:
			ARFStartAnimation = reset;
			break;
		case 2:
			ARFAttack = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards for ids 19 and 2 through the base class using the given names; a null target
	/// leaves the forwards unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 19, "StartAnimationAction");
			base.ReflectForwards(target, 2, "AttackAction");
		}
	}

	/// <summary>
	/// Each of the six delegates is passed to ClearDelegate together with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
	}

	/// <summary>
	/// Root sequence: a Failure from either child resets the subtree and returns Failure. When the
	/// selector succeeds, idx0 becomes 1 and the tick returns Running, so action 2 starts only on
	/// the next Tick. When action 2 succeeds, idx0 reaches 2, the subtree resets and Success is
	/// returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick7(sender);
			break;
		// An idx0 outside 0 and 1 resets the sequence and counts as Success.
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult behaveResult = result;
		// A Running result leaves idx0 unchanged, so the same child resumes on the next Tick.
		if (behaveResult != Behave.Runtime.BehaveResult.Success)
		{
			if (behaveResult != Behave.Runtime.BehaveResult.Failure)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else
		{
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (idx0 - 1 == 1)
			{
				return Tick0(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the selector subtree and then the action 2 leaf; each does nothing unless it has run.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// Priority selector: on a fresh start it asks the agent for the top priority and stores the
	/// matching child, so PriorityOutput1 to PriorityOutput5 map to idx1 values 2 to 6. Unknown or
	/// any other value returns Failure without ticking a child.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if (init1)
		{
			// The int array is passed unchanged to the agent's SelectTopPriority, which returns
			// the selected output.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]
			{
				0,
				1,
				2,
				5,
				6,
				0,
				1,
				5,
				6,
				7
			}))
			{
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				idx1 = 2;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				idx1 = 3;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
				idx1 = 4;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput4:
				idx1 = 5;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput5:
				idx1 = 6;
				break;
			case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		// An idx1 outside 2 to 6 ticks nothing, and result stays Failure.
		switch (idx1)
		{
		case 2:
			result = Tick2(sender);
			break;
		case 3:
			result = Tick3(sender);
			break;
		case 4:
			result = Tick4(sender);
			break;
		case 5:
			result = Tick5(sender);
			break;
		case 6:
			result = Tick6(sender);
			break;
		}
		Behave.Runtime.BehaveResult behaveResult = result;
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Any result other than Success, Failure or Running returns Failure and leaves the chosen
		// child and init1 unchanged.
		if (behaveResult != Behave.Runtime.BehaveResult.Running)
		{
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Clearing init1 keeps the same child running on later ticks without a new pick.
		init1 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Setting init1 back to true makes the next tick pick again; all five children are reset, and
	/// only those that ran act.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 19 with the parameter "Whip Head": init2 is true only on the first tick of a
	/// run, so the init forward runs once per run, and the action id is recorded on the sender.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(19, init2, sender, "Whip Head", 0f);
		sender.LastTickedAction = 19;
		init2 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// The reset passes the same id and string as the tick, so a reset forward can tell which leaf
	/// is ending.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(19, sender, "Whip Head", 0f);
		rst2 = false;
	}

	/// <summary>
	/// Same pattern as Tick2, using the parameter "Whip Tail" and the init3 and rst3 fields.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(19, init3, sender, "Whip Tail", 0f);
		sender.LastTickedAction = 19;
		init3 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(19, sender, "Whip Tail", 0f);
		rst3 = false;
	}

	/// <summary>
	/// Same pattern as Tick2, using "Breath Fire 1" and the init4 and rst4 fields.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(19, init4, sender, "Breath Fire 1", 0f);
		sender.LastTickedAction = 19;
		init4 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(19, sender, "Breath Fire 1", 0f);
		rst4 = false;
	}

	/// <summary>
	/// Same pattern as Tick2, using "Breath Fire 2" and the init5 and rst5 fields.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(19, init5, sender, "Breath Fire 2", 0f);
		sender.LastTickedAction = 19;
		init5 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(19, sender, "Breath Fire 2", 0f);
		rst5 = false;
	}

	/// <summary>
	/// Same pattern as Tick2, using "Breath Fire 3" and the init6 and rst6 fields.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(19, init6, sender, "Breath Fire 3", 0f);
		sender.LastTickedAction = 19;
		init6 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(19, sender, "Breath Fire 3", 0f);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for action 2 with an empty string and a 0 float; it runs only after the selector has
	/// succeeded on an earlier Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult behaveResult = sender.TickAgent(2, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		init7 = (behaveResult != Behave.Runtime.BehaveResult.Running);
		if (behaveResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (behaveResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 2 with the same empty parameters that its tick used.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst7 = false;
	}
}
