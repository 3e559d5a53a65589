/*
 * Runs a two-step sequence that ticks action 21 with the string parameter "Run" and then action 9
 * with the float parameter 1. Tick records the agent and data for the call and hands off to Tick0,
 * which uses idx0 to choose Tick1 or Tick2. Those steps call back into sender.TickAgent and
 * sender.ResetAgent, which send IDs 21 and 9 to delegates bound by the Set*Forward methods or by
 * ReflectForwards, and fall back to the agent's own Tick or Reset. A Reset that arrives in the
 * middle of a tick is put off until the tick ends. The rst flags keep each reset step from running
 * unless its step has ticked since the last reset.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT97 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Core.Init runs before base.Init(agent). When reflectAgent is true, handlers on the agent
	/// named StartAnimationAction and EvadeTargetAction are bound to IDs 21 and 9.
	/// </summary>
	internal BTBehaviourLibraryPetsT97(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryPetsT97(IAgent agent) : this(agent, true)
	{
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// Only calls Core.Init, so no agent is set and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT97()
	{
		Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 10f;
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
	public override IAgent ActiveAgent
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
		// Also writes lastTicked, so LastTicked reports whichever of the action or the decorator
		// was set last.
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		// Shares lastTicked with LastTickedAction, so this setter overwrites the action's value
		// there.
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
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
			return @"SNOWMAN/EvadeEnemy";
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
	public override Tree ActiveReferenceTree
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
			return 46;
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
	/// Each time a component becomes active, any earlier reference tree is cleared.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// While tickActive is true, a Reset call only sets resetRequest. The deferred reset then runs
	/// after the per-tick state is cleared, using the same agent and data. The result returned is
	/// the one computed before that reset.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return r;
	}
	/// <summary>
	/// Reset0 does the per-step cleanup, and then the last-ticked and context values go back to
	/// Unknown.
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// Only IDs 21 and 9 are handled. On the first tick (init true), an init forward that returns
	/// Failure makes the whole call fail, and the tick forward is skipped. Any other ID is logged
	/// and fails.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int s = id;
		if (s == 21)
		{
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFStartAnimation != null)
				{
					r = ATFStartAnimation(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else if (s == 9)
		{
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFEvadeTarget != null)
				{
					r = ATFEvadeTarget(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else
		{
			Behave.Runtime.Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
			r = Behave.Runtime.BehaveResult.Failure;
		}
		// Clears the active ID and parameters, so they are visible only while a handler runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return r;
	}
	/// <summary>
	/// When a reset forward is bound, the method returns right after calling it. Otherwise, and for
	/// any unknown ID, the agent's own Reset is called, and nothing is logged.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int r = id;
		if (r == 21)
		{
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
		}
		else if (r == 9)
		{
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Returns false for any ID other than 21 or 9 and leaves the fields unchanged. Passing null
	/// unbinds the handler.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int r = id;
		if (r == 21)
		{
			AIFStartAnimation = init;
		}
		else if (r == 9)
		{
			AIFEvadeTarget = init;
		}
		else
		{
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		int r = id;
		if (r == 21)
		{
			ATFStartAnimation = tick;
		}
		else if (r == 9)
		{
			ATFEvadeTarget = tick;
		}
		else
		{
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int r = id;
		if (r == 21)
		{
			ARFStartAnimation = reset;
		}
		else if (r == 9)
		{
			ARFEvadeTarget = reset;
		}
		else
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// A null target does nothing. Otherwise the base class binds the two IDs to members by the
	/// given names.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 21, @"StartAnimationAction");
			base.ReflectForwards(target, 9, @"EvadeTargetAction");
		}
	}
	/// <summary>
	/// Each of the six forward fields goes through ClearDelegate together with the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
	}
	/// <summary>
	/// Works like a sequence. With idx0 at 0, a Success from Tick1 moves idx0 to 1 and recurses, so
	/// Tick2 runs in the same tick. A Success from Tick2 moves idx0 to 2, which resets the sequence
	/// and returns Success. A Running result keeps idx0 so the same step resumes on the next tick.
	/// A Failure resets everything.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult r;
		switch (idx0)
		{
			case 0:
			r = Tick1(sender);
			break;
			case 1:
			r = Tick2(sender);
			break;
			// If idx0 is ever out of range, the sequence is reset and reports Success.
			default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (r)
		{
			case Behave.Runtime.BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			
			if (idx0 - 1 == 0)
			{
				return Tick0(sender);
			}
			
			return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// The rst0 guard makes repeated calls do nothing until Tick0 runs again. Each step's reset has
	/// its own guard, so steps that never ticked are skipped.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	/// <summary>
	/// Passes init1 so the init forward runs only on the first tick of a run.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult r = sender.TickAgent(21, init1, sender, @"Run", 0f);
		sender.LastTickedAction = 21;
		// Running sets init1 to false, so later ticks continue without initialising again. Success
		// or Failure sets it back to true.
		init1 = r != Behave.Runtime.BehaveResult.Running;
		if (r == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// rst1 is only set by Tick1, so ResetAgent(21) is called only if action 21 has ticked since
	/// the last reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(21, sender, @"Run", 0f);
		rst1 = false;
	}
	/// <summary>
	/// Mirrors Tick1 for action 9, with an empty string and 1f as the parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult r = sender.TickAgent(9, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = 9;
		init2 = r != Behave.Runtime.BehaveResult.Running;
		if (r == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Sets init2 back to true so the next run of action 9 starts with an init tick, and calls
	/// ResetAgent only if Tick2 has run since the last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(9, sender, string.Empty, 1f);
		rst2 = false;
	}
}
