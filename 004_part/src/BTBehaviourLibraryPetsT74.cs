/*
 * Runs a two-step behaviour sequence for a pet: the StartAnimation action with the string "Run",
 * then the SeekPlayer action with the float 15. Tick stores the agent and data and calls Tick0,
 * which uses idx0 to pick Tick1 or Tick2. Each leaf calls sender.TickAgent with its action id (21
 * or 19). TickAgent routes the call to delegates set through SetInitForward, SetTickForward,
 * SetResetForward or ReflectForwards, or else to the sender's active agent. The flags rst0 to rst2
 * mark which nodes need a reset, and a Reset that arrives during a tick is held until that tick
 * ends.
 */
using Behave.Runtime;
using System;

// ========================================================================== //
// Tree

public class BTBehaviourLibraryPetsT74 : Tree
{
	/// <summary>
	/// With reflectAgent true, the agent's action handlers are bound as forwards straight after the
	/// base initialisation.
	/// </summary>
	internal BTBehaviourLibraryPetsT74(IAgent agent, bool reflectAgent)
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
		Init(agent);
		if (reflectAgent)
		{
			// Binds each action id in this tree (21 and 19) to the action name passed with it, on
			// the agent.
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the main constructor with reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryPetsT74(IAgent agent) : this(agent, true) { }

private float activeFloatParameter;
private IAgent activeAgent;
private object activeData;
private Tree activeReferenceTree;
private float lastTickTime;
private int lastTicked;
private bool tickActive;
private bool resetRequest;
private bool init;

private int activeComponent = -1;

private int activeID = -1;
private string activeStringParameter = string.Empty;
private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

private bool init1 = true;
private bool init2 = true;

/// <summary>
/// Runs only Core.Init: no agent is initialised and no forwards are bound.
/// </summary>
internal BTBehaviourLibraryPetsT74()
{
	Core.Init();
}

public override Type LibraryActions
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
	// lastTicked holds whichever of action or decorator was set last; for example, setting
	// LastTickedAction to 21 also makes LastTicked 21.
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
		return "MECH/FollowPlayer";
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
	get{return true; }
	set{ }
}





private void SetActiveComponent(int id)
{
	activeComponent = id;
	
	
	activeReferenceTree = null;
}


/// <summary>
/// ActiveAgent and ActiveData are only set for the length of the tick and are nulled afterwards. A
/// Reset that was requested meanwhile runs only after tickActive is cleared.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, object data)
{
	tickActive = true;
	activeAgent = agent;
	activeData = data;
	lastTickTime = Resources.Time;
	
	BehaveResult res = Tick0(sender);
	
	activeData = null;
	activeAgent = null;
	tickActive = false;
	// The reset is deferred so that Reset0 cannot zero idx0 or the leaf flags while Tick0 is still
	// using them.
	if (resetRequest)
	{
		Reset(agent, sender, data);
	}
	return res;
}

/// <summary>
/// When called from inside a tick, this only sets resetRequest and returns; Tick then calls it
/// again once the tick has finished.
/// </summary>
public override void Reset(IAgent agent, Tree sender, object data)
{
	if (tickActive)
	{
		resetRequest = true;
		return;
	}
	else
	{
		resetRequest = false;
	}
	
	activeAgent = agent;
	activeData = data;

	Reset0(sender); 

	activeData = null;
	activeAgent = null;
	// After a reset, the last ticked action, the last ticked decorator and the context all read as
	// Unknown.
	lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
}



/// <summary>
/// For ids 21 and 19, the init forward runs only when init is true. If it returns Failure, the
/// action fails without ticking. Otherwise the tick forward runs, or the sender's active agent
/// ticks if no forward is set. Any other id is logged as an error and fails.
/// </summary>
public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
{
	BehaveResult result = BehaveResult.Success;
	
	activeID = id;
	this.init = init;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch(id)
	{
		case 21:
			// [BT] Action: StartAnimation - BLBehaviourLibraryPets [Run]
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
			// [/BT]
			break;
		case 19:
			// [BT] Action: SeekPlayer - BLBehaviourLibraryPets [15]
			if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFSeekPlayer != null)
			{
				result = ATFSeekPlayer(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			// [/BT]
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id.ToString());
			result = BehaveResult.Failure;
			break;
	}

	// The per-call id and parameters are visible only during the call; afterwards the id reads -1
	// and the parameters read empty and 0.
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
	return result;
}

/// <summary>
/// A set reset forward replaces the agent's own Reset for that id. Ids without a forward, and
/// unknown ids, fall through to sender.ActiveAgent.Reset.
/// </summary>
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
{
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	
	switch(id)
	{
		case 21:
			// [BT] Action: StartAnimation - BLBehaviourLibraryPets [Run]
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			// [/BT]
			break;
		case 19:
			// [BT] Action: SeekPlayer - BLBehaviourLibraryPets [15]
			if (ARFSeekPlayer != null)
			{
				ARFSeekPlayer(sender);
				activeID = -1;
				return;
			}
			// [/BT]
			break;
	}

	sender.ActiveAgent.Reset(sender);
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
}



/// <summary>
/// Returns false for any id other than 21 and 19, telling the caller that the id is not an action
/// in this tree.
/// </summary>
public override bool SetInitForward(int id, TickForward init)
{
	switch (id)
	{
		case 21:
			AIFStartAnimation = init;
			break;
		case 19:
			AIFSeekPlayer = init;
			break;
		default:
			return false;
	}
	return true;
}

/// <summary>
/// Works the same as SetInitForward, but stores the delegate that ticks the action.
/// </summary>
public override bool SetTickForward(int id, TickForward tick)
{
	switch (id)
	{
		case 21:
			ATFStartAnimation = tick;
			break;
		case 19:
			ATFSeekPlayer = tick;
			break;
		default:
			return false;
	}
	return true;
}

/// <summary>
/// Works the same as SetInitForward, but stores the delegate that resets the action.
/// </summary>
public override bool SetResetForward(int id, ResetForward reset)
{
	switch (id)
	{
		case 21:
			ARFStartAnimation = reset;
			break;
		case 19:
			ARFSeekPlayer = reset;
			break;
		default:
			return false;
	}
	return true;
}

private TickForward AIFStartAnimation;
private TickForward ATFStartAnimation;
private ResetForward ARFStartAnimation;

private TickForward AIFSeekPlayer;
private TickForward ATFSeekPlayer;
private ResetForward ARFSeekPlayer;

public override void ReflectForwards(object target)
{
	if (target != null)
	{
		ReflectForwards(target, 21, "StartAnimationAction");
		ReflectForwards(target, 19, "SeekPlayerAction");
	}
}


public override void ResetForwards(object target)
{
	Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
	Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
	Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
	Resources.ClearDelegate<TickForward>(ref AIFSeekPlayer, target);
	Resources.ClearDelegate<TickForward>(ref ATFSeekPlayer, target);
	Resources.ClearDelegate<ResetForward>(ref ARFSeekPlayer, target);
}


/// <summary>
/// The sequence child to tick next: 0 is StartAnimation and 1 is SeekPlayer. Reset0 sets it back to
/// 0.
/// </summary>
private int idx0 = 0;

/// <summary>
/// Each rst flag is set when its node is ticked and cleared by its reset, so a reset runs only once
/// per activation.
/// </summary>
private bool rst0 = false;

private bool rst1 = false;

private bool rst2 = false;

// Composite Node: Sequence [0]
private BehaveResult Tick0(Tree sender)
{
	rst0 = true; // Resettable component was activated
	// [BT] Start Sequence: Probability:1 Debug:False
	SetActiveComponent(0);
	
	BehaveResult r;
	
	// The default branch can only be hit if idx0 is 2 or more on entry. It resets the sequence and
	// reports Success.
	switch(idx0)
	{
		case 0:
			r = Tick1(sender); break;
		case 1:
			r = Tick2(sender); break;
		default:
			// [BT] End Sequence: This should never be reached
			Reset0(sender); 
			return BehaveResult.Success;
	}

	switch (r)
	{
		case BehaveResult.Success:
			idx0++;
			// [BT] End Sequence: Ran successfully to the end
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			// When StartAnimation succeeds, idx0 becomes 1 and Tick0 recurses, so SeekPlayer
			// starts in the same tick. When SeekPlayer later succeeds, idx0 becomes 2, the
			// sequence resets and returns Success.
			if (idx0 - 1 == 0)
			{
				return Tick0(sender);
			}
			else
			{
				return BehaveResult.Running;
			}
	
		case BehaveResult.Failure:
			// [BT] End Sequence: Ran failed
			Reset0(sender);
			// After a failure the reset sets idx0 to 0, so the next tick starts again from
			// StartAnimation.
			return BehaveResult.Failure;
	
		default:
			return BehaveResult.Running;
	}
}

private void Reset0(Tree sender)
{
	// This guard also keeps Reset0 from calling ResetAgent on leaves that were never ticked,
	// because each leaf's reset checks its own flag.
	if (!rst0) { return; } // Resettable component is already reset

	idx0 = 0;
	Reset1(sender);
	Reset2(sender);

	rst0 = false;
}

// Leaf Node: StartAnimation [1]
private BehaveResult Tick1(Tree sender)
{
	rst1 = true; // Resettable component was activated
	SetActiveComponent(1);

	// init1 is true on the first tick of each run of this leaf, which is what makes TickAgent call
	// the init forward.
	BehaveResult result = sender.TickAgent(21, init1, sender, "Run", 0f);
	sender.LastTickedAction = 21;
	// While the action keeps returning Running, later ticks pass init as false. Success or Failure
	// sets init1 back to true for the next run.
	init1 = result == BehaveResult.Running ? false : true;

	if (result == BehaveResult.Success)
	{
		// Even on success the leaf is reset, so ResetAgent for id 21 runs after every finished
		// run.
		Reset1(sender);
		return BehaveResult.Success;
	}
	else if (result == BehaveResult.Failure)
	{
		Reset1(sender);
		return BehaveResult.Failure;
	}

	return BehaveResult.Running;
}

private void Reset1(Tree sender)
{
	if (!rst1) { return; } // Resettable component is already reset

	init1 = true;
	sender.ResetAgent(21, sender, "Run", 0f);

	rst1 = false;
}

// Leaf Node: SeekPlayer [2]
private BehaveResult Tick2(Tree sender)
{
	rst2 = true; // Resettable component was activated
	SetActiveComponent(2);

	BehaveResult result = sender.TickAgent(19, init2, sender, string.Empty, 15f);
	sender.LastTickedAction = 19;
	// Same scheme as init1, applied to the SeekPlayer leaf.
	init2 = result == BehaveResult.Running ? false : true;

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

	return BehaveResult.Running;
}

/// <summary>
/// Sets init2 back to true and resets action 19 with the same parameters it was ticked with; the
/// rst2 guard makes repeated calls do nothing.
/// </summary>
private void Reset2(Tree sender)
{
	if (!rst2) { return; } // Resettable component is already reset

	init2 = true;
	sender.ResetAgent(19, sender, string.Empty, 15f);

	rst2 = false;
}

}
