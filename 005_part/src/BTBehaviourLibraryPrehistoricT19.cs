/*
 * Holds the state and properties of a behaviour tree whose nodes call back into an agent through
 * numbered actions and decorators. The constructors initialise the runtime core, bind the agent
 * and can look up forward delegates on it by reflection. During a tick the tree stores the agent,
 * data, component, node ID and parameters in fields that the properties expose. SetActiveComponent
 * keeps ActiveReferenceTree in step with the component being ticked.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT19 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float argument of the node currently in TickAgent or ResetAgent; TickAgent always sets it
	/// back to 0 when it finishes.
	/// </summary>
	float activeFloatParameter;
	Behave.Runtime.IAgent activeAgent;
	/// <summary>
	/// Set only while Tick or Reset runs and nulled afterwards, so ActiveData is null between
	/// calls.
	/// </summary>
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was set last.
	/// </summary>
	int lastTicked = 0;
	/// <summary>
	/// True only inside Tick; Reset checks it and, if set, only records the request in
	/// resetRequest.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Per-node forward delegates. AIF/DIF run only when a node is ticked with init true. ATF/DTF
	/// supply the tick result in place of the agent's Tick. ARF/DRF replace the agent's Reset. Each
	/// stays null until a Set*Forward call or reflection fills it, and while it is null the call
	/// falls through to the agent.
	/// </summary>
	Behave.Runtime.TickForward AIFFly = null;
	Behave.Runtime.TickForward ATFFly = null;
	Behave.Runtime.ResetForward ARFFly = null;
	Behave.Runtime.TickForward AIFStartAnimation = null;
	Behave.Runtime.TickForward ATFStartAnimation = null;
	Behave.Runtime.ResetForward ARFStartAnimation = null;
	Behave.Runtime.TickForward AIFWait = null;
	Behave.Runtime.TickForward ATFWait = null;
	Behave.Runtime.ResetForward ARFWait = null;
	Behave.Runtime.TickForward AIFAttackWizard = null;
	Behave.Runtime.TickForward ATFAttackWizard = null;
	Behave.Runtime.ResetForward ARFAttackWizard = null;
	Behave.Runtime.TickForward AIFJump = null;
	Behave.Runtime.TickForward ATFJump = null;
	Behave.Runtime.ResetForward ARFJump = null;
	Behave.Runtime.TickForward AIFDragonSeekTarget = null;
	Behave.Runtime.TickForward ATFDragonSeekTarget = null;
	Behave.Runtime.ResetForward ARFDragonSeekTarget = null;
	Behave.Runtime.TickForward AIFStop = null;
	Behave.Runtime.TickForward ATFStop = null;
	Behave.Runtime.ResetForward ARFStop = null;
	Behave.Runtime.TickForward AIFAttack = null;
	Behave.Runtime.TickForward ATFAttack = null;
	Behave.Runtime.ResetForward ARFAttack = null;
	Behave.Runtime.TickForward AIFEnableBreath = null;
	Behave.Runtime.TickForward ATFEnableBreath = null;
	Behave.Runtime.ResetForward ARFEnableBreath = null;
	Behave.Runtime.TickForward AIFEvadeTarget = null;
	Behave.Runtime.TickForward ATFEvadeTarget = null;
	Behave.Runtime.ResetForward ARFEvadeTarget = null;
	Behave.Runtime.TickForward DIFIfTargetHigh = null;
	Behave.Runtime.TickForward DTFIfTargetHigh = null;
	Behave.Runtime.ResetForward DRFIfTargetHigh = null;
	Behave.Runtime.TickForward DIFDuration = null;
	Behave.Runtime.TickForward DTFDuration = null;
	Behave.Runtime.ResetForward DRFDuration = null;
	Behave.Runtime.TickForward DIFIfRandom = null;
	Behave.Runtime.TickForward DTFIfRandom = null;
	Behave.Runtime.ResetForward DRFIfRandom = null;

	/// <summary>
	/// The fields are set to their idle values before Init is called with the agent; forward
	/// delegates are looked up on the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT19(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = String.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		// Replaces the field-initialised nested tree with a fresh instance for subtree node 11.
		ref11 = new BTBehaviourLibraryPrehistoricT21();
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
			ReflectForwards(agent);
	}

	internal BTBehaviourLibraryPrehistoricT19(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Initialises only the runtime core; this constructor binds no agent and sets no forward
	/// delegates.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT19()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
	}

	public override bool TickActive
	{
		get { return tickActive; }
	}
	int activeComponent = -1;
	int activeID = -1;
	String activeStringParameter = String.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	/// <summary>
	/// Stored as the library's context enum and exposed as int; the setter casts any int without
	/// checking it.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}

		set
		{
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}

	public override float Frequency
	{
		get { return 3.0f; }
	}

	public override int ActiveID
	{
		get { return activeID; }
	}

	public override String ActiveStringParameter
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

	/// <summary>
	/// Writing this also overwrites lastTicked; for example, setting decorator 30 and then action
	/// 20 leaves LastTicked at 20.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		set
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get { return lastTickTime; }
	}

	public override String Name
	{
		get { return "FLYING/LavaDragonAttackSkill"; }
	}

	public override String ToString()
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
		get { return 401; }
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
	/// Always reports true; the setter ignores the value.
	/// </summary>
	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	/// <summary>
	/// Every node tick in the tree calls this with its own number. Only 11, the subtree node, has a
	/// reference tree. For example, id 7 sets ActiveReferenceTree to null, while 11 points it at
	/// ref11.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 11:
				activeReferenceTree = ref11;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}
}
