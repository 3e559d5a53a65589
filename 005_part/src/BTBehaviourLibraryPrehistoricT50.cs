using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT50 : Tree
{
	/// <summary>
	/// Float parameter passed programmatically to the tree.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Active agent passed programmatically to the tree.
	/// </summary>
	private IAgent activeAgent;
	/// <summary>
	/// Active Data passed programmatically to the tree.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Data structure that holds branch information for external references to the tree.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Keeps track of the time when the tree was ticked last.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// The active tick type.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Determines whether a Tick is currently running.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Determines whether a Reset was requested during a Tick.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Used to keep track of whether the branch should be initialized when ticked.
	/// </summary>
	private bool init;
	/// <summary>
	/// Programmatically set initialization forward for Stop in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	/// <summary>
	/// Programmatically set tick forward for Stop in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFStop;
	/// <summary>
	/// Programmatically set reset forward for Stop in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFStop;
	/// <summary>
	/// Programmatically set initialization forward for StartAnimation in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	/// <summary>
	/// Programmatically set tick forward for StartAnimation in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFStartAnimation;
	/// <summary>
	/// Programmatically set reset forward for StartAnimation in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFStartAnimation;
	/// <summary>
	/// Programmatically set initialization forward for Wait in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFWait;
	/// <summary>
	/// Programmatically set tick forward for Wait in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFWait;
	/// <summary>
	/// Programmatically set reset forward for Wait in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFWait;
	/// <summary>
	/// Programmatically set initialization forward for WalkRandomDir in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	/// <summary>
	/// Programmatically set tick forward for WalkRandomDir in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	/// <summary>
	/// Programmatically set reset forward for WalkRandomDir in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	/// <summary>
	/// Programmatically set initialization forward for RandomRotate in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFRandomRotate;
	/// <summary>
	/// Programmatically set tick forward for RandomRotate in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFRandomRotate;
	/// <summary>
	/// Programmatically set reset forward for RandomRotate in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFRandomRotate;
	/// <summary>
	/// Programmatically set initialization forward for SeekTarget in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFSeekTarget;
	/// <summary>
	/// Programmatically set tick forward for SeekTarget in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFSeekTarget;
	/// <summary>
	/// Programmatically set reset forward for SeekTarget in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFSeekTarget;
	/// <summary>
	/// Programmatically set initialization forward for Attack in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFAttack;
	/// <summary>
	/// Programmatically set tick forward for Attack in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFAttack;
	/// <summary>
	/// Programmatically set reset forward for Attack in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFAttack;
	/// <summary>
	/// Programmatically set initialization forward for EvadeTarget in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFEvadeTarget;
	/// <summary>
	/// Programmatically set tick forward for EvadeTarget in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFEvadeTarget;
	/// <summary>
	/// Programmatically set reset forward for EvadeTarget in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	/// <summary>
	/// Programmatically set initialization forward for DieEffect in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFDieEffect;
	/// <summary>
	/// Programmatically set tick forward for DieEffect in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFDieEffect;
	/// <summary>
	/// Programmatically set reset forward for DieEffect in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFDieEffect;
	/// <summary>
	/// Programmatically set initialization forward for NotifyDeath in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFNotifyDeath;
	/// <summary>
	/// Programmatically set tick forward for NotifyDeath in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFNotifyDeath;
	/// <summary>
	/// Programmatically set reset forward for NotifyDeath in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	/// <summary>
	/// Programmatically set initialization forward for AdjustExperience in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFAdjustExperience;
	/// <summary>
	/// Programmatically set tick forward for AdjustExperience in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFAdjustExperience;
	/// <summary>
	/// Programmatically set reset forward for AdjustExperience in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	/// <summary>
	/// Programmatically set initialization forward for Destroy in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward AIFDestroy;
	/// <summary>
	/// Programmatically set tick forward for Destroy in AgentActions.
	/// </summary>
	private Behave.Runtime.TickForward ATFDestroy;
	/// <summary>
	/// Programmatically set reset forward for Destroy in AgentActions.
	/// </summary>
	private Behave.Runtime.ResetForward ARFDestroy;
	/// <summary>
	/// Programmatically set initialization forward for Duration in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	/// <summary>
	/// Programmatically set tick forward for Duration in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFDuration;
	/// <summary>
	/// Programmatically set reset forward for Duration in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFDuration;
	/// <summary>
	/// Programmatically set initialization forward for WhileAlive in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileAlive;
	/// <summary>
	/// Programmatically set tick forward for WhileAlive in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFWhileAlive;
	/// <summary>
	/// Programmatically set reset forward for WhileAlive in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFWhileAlive;
	/// <summary>
	/// Programmatically set initialization forward for WhileNotCreative in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileNotCreative;
	/// <summary>
	/// Programmatically set tick forward for WhileNotCreative in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFWhileNotCreative;
	/// <summary>
	/// Programmatically set reset forward for WhileNotCreative in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFWhileNotCreative;
	/// <summary>
	/// Programmatically set initialization forward for WhileTargetNotInRange in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	/// <summary>
	/// Programmatically set tick forward for WhileTargetNotInRange in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	/// <summary>
	/// Programmatically set reset forward for WhileTargetNotInRange in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	/// <summary>
	/// Programmatically set initialization forward for WhileTargetInRange in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	/// <summary>
	/// Programmatically set tick forward for WhileTargetInRange in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	/// <summary>
	/// Programmatically set reset forward for WhileTargetInRange in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	/// <summary>
	/// Programmatically set initialization forward for WhileHealth in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileHealth;
	/// <summary>
	/// Programmatically set tick forward for WhileHealth in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFWhileHealth;
	/// <summary>
	/// Programmatically set reset forward for WhileHealth in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFWhileHealth;
	/// <summary>
	/// Programmatically set initialization forward for WhileNotHealth in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	/// <summary>
	/// Programmatically set tick forward for WhileNotHealth in Decorators.
	/// </summary>
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	/// <summary>
	/// Programmatically set reset forward for WhileNotHealth in Decorators.
	/// </summary>
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	/// <summary>
	/// The active branch.
	/// </summary>
	private int idx0;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst1;
	/// <summary>
	/// The active branch.
	/// </summary>
	private int idx2;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst2;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst3;
	/// <summary>
	/// The active branch.
	/// </summary>
	private int idx4;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst4;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst5;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst6;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst7;
	/// <summary>
	/// The active branch.
	/// </summary>
	private int idx8;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst8;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst9;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst10;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst11;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst12;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst13;
	/// <summary>
	/// The reset state.
	/// </summary>
	private bool rst14;
	/// <summary>
	/// Constructor for the tree.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT50(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = true;
		init3 = true;
		init5 = true;
		ref6 = new BTBehaviourLibraryPrehistoricT53();
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryPrehistoricT51();
		init11 = true;
		ref12 = new BTBehaviourLibraryPrehistoricT52();
		ref13 = new BTBehaviourLibraryPrehistoricT53();
		ref14 = new BTBehaviourLibraryPrehistoricT54();
		Core.Init();
		Init(agent);
		if (reflectAgent == true)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Constructor for the tree.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT50(global::Behave.Runtime.IAgent agent)
	: this(agent, true)
	{
	}
	/// <summary>
	/// Keeps track of the active component for programmatic invocation.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// The active ID, valid only while an agent is ticked or reset.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// String parameter passed programmatically to the tree.
	/// </summary>
	string activeStringParameter = string.Empty;
	/// <summary>
	/// The active context for the actions executed in BehaviourLibraryPrehistoric.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// The last ticked action.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	/// <summary>
	/// The last ticked decorator.
	/// </summary>
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Keeps track of the initialization process for branch component 1.
	/// </summary>
	bool init1 = true;
	/// <summary>
	/// Keeps track of the initialization process for branch component 3.
	/// </summary>
	bool init3 = true;
	/// <summary>
	/// Keeps track of the initialization process for branch component 5.
	/// </summary>
	bool init5 = true;
	/// <summary>
	/// Creates references to external trees.
	/// </summary>
	BTBehaviourLibraryPrehistoricT53 ref6 = new BTBehaviourLibraryPrehistoricT53();
	/// <summary>
	/// Keeps track of the initialization process for branch component 7.
	/// </summary>
	bool init7 = true;
	/// <summary>
	/// Keeps track of the initialization process for branch component 9.
	/// </summary>
	bool init9 = true;
	/// <summary>
	/// Creates references to external trees.
	/// </summary>
	BTBehaviourLibraryPrehistoricT51 ref10 = new BTBehaviourLibraryPrehistoricT51();
	/// <summary>
	/// Keeps track of the initialization process for branch component 11.
	/// </summary>
	bool init11 = true;
	/// <summary>
	/// Creates references to external trees.
	/// </summary>
	BTBehaviourLibraryPrehistoricT52 ref12 = new BTBehaviourLibraryPrehistoricT52();
	/// <summary>
	/// Creates references to external trees.
	/// </summary>
	BTBehaviourLibraryPrehistoricT53 ref13 = new BTBehaviourLibraryPrehistoricT53();
	/// <summary>
	/// Creates references to external trees.
	/// </summary>
	BTBehaviourLibraryPrehistoricT54 ref14 = new BTBehaviourLibraryPrehistoricT54();
	/// <summary>
	/// Public constructor for the tree for child pool classes (not to be used to instantiate tree).
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT50()
	{
		Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}
	/// <summary>
	/// Query whether the root of the Tree is currently running.
	/// </summary>
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	/// <summary>
	/// Gets and sets the active context used in the evaluation of decorators and actions.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		/// <param name="value">The interger value referring to an enumeration defined in BehaviourLibraryPrehistoric.</param>
		set
		{
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}
	/// <summary>
	/// The tree's active tick frequency.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3;
		}
	}
	/// <summary>
	/// Query the active ID, which is valid only when tree is currently ticking.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	/// <summary>
	/// Query the parameter string passed to tree before invocation.
	/// </summary>
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	/// <summary>
	/// Query the parameter float passed to tree before invocation.
	/// </summary>
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	/// <summary>
	/// Query the active agent, which is valid only when tree is currently ticking.
	/// </summary>
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	/// <summary>
	/// Query the active data, which is valid only when tree is currently ticking.
	/// </summary>
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	/// <summary>
	/// Query the ID of the last completed tick, which is valid only when tree is currently ticking.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	/// <summary>
	/// Query the last ticked Action, which is valid only when tree is currently ticking.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		/// <param name="value">The interger value referring to an enumeration defined in BehaviourLibraryPrehistoric.</param>
		set
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Query the last ticked Decorator, which is valid only when tree is currently ticking.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		/// <param name="value">The interger value referring to an enumeration defined in BehaviourLibraryPrehistoric.</param>
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	/// <summary>
	/// Query the time of the last tick.
	/// </summary>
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
			return "PREHISTORIC/BugBehaviour";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Query the active component, which is valid only when tree is currently ticking.
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	/// <summary>
	/// Query whether the current agent tick uses the initialization forward.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	/// <summary>
	/// The tree's reference to external tree data structures.
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	/// <summary>
	/// Amund of data that needs to be generated to hold all data for a tree instantiated using this library.
	/// </summary>
	public override int DataSize
	{
		get
		{
			return 530;
		}
	}
	/// <summary>
	/// Indicator of whether tree has any debug code implemented using conditional methods.
	/// </summary>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	/// <summary>
	/// Raw asset data of encoded file export data; none for this tree.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// Must always return true.
	/// </summary>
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
	/// Set the active component for external callers.
	/// </summary>
	/// <param name="id">The active component enum integer.</param>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
		case 6:
			activeReferenceTree = ref6;
			break;
		case 10:
			activeReferenceTree = ref10;
			break;
		case 12:
			activeReferenceTree = ref12;
			break;
		case 13:
			activeReferenceTree = ref13;
			break;
		case 14:
			activeReferenceTree = ref14;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}
	/// <summary>
	/// Tick the tree and start tree interpreter.
	/// </summary>
	/// <param name="agent">The IAgent to pass to nodes in tick.</param>
	/// <param name="sender">The tree to pass to agent in tick.</param>
	/// <param name="data">The object to pass to agent in tick.</param>
	/// <returns>The given behaviour result value from traversal.</returns>
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if  (resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Reset the tree.
	/// </summary>
	/// <param name="agent">The IAgent to pass to nodes in reset.</param>
	/// <param name="sender">The tree to pass to agent in reset.</param>
	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if  (tickActive == true)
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
	/// Tick an agent from library with a given ID and set of parameters.
	/// </summary>
	/// <param name="id">Enum identifier for an Action, Condition, or Decorator from library.</param>
	/// <param name="init">Whether the component should tick using an initialization forward delegate pointer or active tick forward pointer.</param>
	/// <param name="stringParameter">String parameter to pass.</param>
	/// <param name="floatParameter">Float parameter to pass.</param>
	/// <returns>Behaviour result value.</returns>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 20 /* BLBehaviourLibraryPrehistoric.ActionType.Stop */:
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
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
		case 19 /* BLBehaviourLibraryPrehistoric.ActionType.StartAnimation */:
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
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
		case 22 /* BLBehaviourLibraryPrehistoric.ActionType.Wait */:
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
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
		case 23 /* BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir */:
			if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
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
		case 16 /* BLBehaviourLibraryPrehistoric.ActionType.RandomRotate */:
			if(init && AIFRandomRotate != null && AIFRandomRotate(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFRandomRotate != null)
			{
				result = ATFRandomRotate(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17 /* BLBehaviourLibraryPrehistoric.ActionType.SeekTarget */:
			if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 2 /* BLBehaviourLibraryPrehistoric.ActionType.Attack */:
			if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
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
		case 9 /* BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget */:
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6 /* BLBehaviourLibraryPrehistoric.ActionType.DieEffect */:
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 15 /* BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath */:
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1 /* BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience */:
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 5 /* BLBehaviourLibraryPrehistoric.ActionType.Destroy */:
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFDestroy != null)
			{
				result = ATFDestroy(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25 /* BLBehaviourLibraryPrehistoric.DecoratorType.Duration */:
			if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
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
		case 31 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive */:
			if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFWhileAlive != null)
			{
				result = DTFWhileAlive(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative */:
			if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFWhileNotCreative != null)
			{
				result = DTFWhileNotCreative(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 36 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange */:
			if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 35 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange */:
			if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 32 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth */:
			if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth */:
			if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
#if ! BEHAVE_OPTIMIZED
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
#endif
result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	/// <summary>
	/// Reset an agent from library with a given ID and set of parameters.
	/// </summary>
	/// <param name="id">Enum identifier for an Action, Condition, or Decorator from library.</param>
	/// <param name="stringParameter">String parameter to pass.</param>
	/// <param name="floatParameter">Float parameter to pass.</param>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 20 /* BLBehaviourLibraryPrehistoric.ActionType.Stop */:
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 19 /* BLBehaviourLibraryPrehistoric.ActionType.StartAnimation */:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 22 /* BLBehaviourLibraryPrehistoric.ActionType.Wait */:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 23 /* BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir */:
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 16 /* BLBehaviourLibraryPrehistoric.ActionType.RandomRotate */:
			if(ARFRandomRotate != null)
			{
				ARFRandomRotate(sender);
				activeID = -1;
				return;
			}
			break;
		case 17 /* BLBehaviourLibraryPrehistoric.ActionType.SeekTarget */:
			if(ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 2 /* BLBehaviourLibraryPrehistoric.ActionType.Attack */:
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 9 /* BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget */:
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 6 /* BLBehaviourLibraryPrehistoric.ActionType.DieEffect */:
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 15 /* BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath */:
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 1 /* BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience */:
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case 5 /* BLBehaviourLibraryPrehistoric.ActionType.Destroy */:
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 25 /* BLBehaviourLibraryPrehistoric.DecoratorType.Duration */:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 31 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive */:
			if(DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		case 33 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative */:
			if(DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			break;
		case 36 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange */:
			if(DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 35 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange */:
			if(DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 32 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth */:
			if(DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 34 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth */:
			if(DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Sets an initialization forward
	/// </summary>
	/// <param name="init">The pointer to the method to call.</param>
	/// <returns>Whether the forward was set successfully.</returns>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 20 /* BLBehaviourLibraryPrehistoric.ActionType.Stop */:
			AIFStop = init;
			break;
		case 19 /* BLBehaviourLibraryPrehistoric.ActionType.StartAnimation */:
			AIFStartAnimation = init;
			break;
		case 22 /* BLBehaviourLibraryPrehistoric.ActionType.Wait */:
			AIFWait = init;
			break;
		case 23 /* BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir */:
			AIFWalkRandomDir = init;
			break;
		case 16 /* BLBehaviourLibraryPrehistoric.ActionType.RandomRotate */:
			AIFRandomRotate = init;
			break;
		case 17 /* BLBehaviourLibraryPrehistoric.ActionType.SeekTarget */:
			AIFSeekTarget = init;
			break;
		case 2 /* BLBehaviourLibraryPrehistoric.ActionType.Attack */:
			AIFAttack = init;
			break;
		case 9 /* BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget */:
			AIFEvadeTarget = init;
			break;
		case 6 /* BLBehaviourLibraryPrehistoric.ActionType.DieEffect */:
			AIFDieEffect = init;
			break;
		case 15 /* BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath */:
			AIFNotifyDeath = init;
			break;
		case 1 /* BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience */:
			AIFAdjustExperience = init;
			break;
		case 5 /* BLBehaviourLibraryPrehistoric.ActionType.Destroy */:
			AIFDestroy = init;
			break;
		case 25 /* BLBehaviourLibraryPrehistoric.DecoratorType.Duration */:
			DIFDuration = init;
			break;
		case 31 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive */:
			DIFWhileAlive = init;
			break;
		case 33 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative */:
			DIFWhileNotCreative = init;
			break;
		case 36 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange */:
			DIFWhileTargetNotInRange = init;
			break;
		case 35 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange */:
			DIFWhileTargetInRange = init;
			break;
		case 32 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth */:
			DIFWhileHealth = init;
			break;
		case 34 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth */:
			DIFWhileNotHealth = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Sets a tick forward
	/// </summary>
	/// <param name="tick">The pointer to the method to call.</param>
	/// <returns>Whether the forward was set successfully.</returns>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 20 /* BLBehaviourLibraryPrehistoric.ActionType.Stop */:
			ATFStop = tick;
			break;
		case 19 /* BLBehaviourLibraryPrehistoric.ActionType.StartAnimation */:
			ATFStartAnimation = tick;
			break;
		case 22 /* BLBehaviourLibraryPrehistoric.ActionType.Wait */:
			ATFWait = tick;
			break;
		case 23 /* BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir */:
			ATFWalkRandomDir = tick;
			break;
		case 16 /* BLBehaviourLibraryPrehistoric.ActionType.RandomRotate */:
			ATFRandomRotate = tick;
			break;
		case 17 /* BLBehaviourLibraryPrehistoric.ActionType.SeekTarget */:
			ATFSeekTarget = tick;
			break;
		case 2 /* BLBehaviourLibraryPrehistoric.ActionType.Attack */:
			ATFAttack = tick;
			break;
		case 9 /* BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget */:
			ATFEvadeTarget = tick;
			break;
		case 6 /* BLBehaviourLibraryPrehistoric.ActionType.DieEffect */:
			ATFDieEffect = tick;
			break;
		case 15 /* BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath */:
			ATFNotifyDeath = tick;
			break;
		case 1 /* BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience */:
			ATFAdjustExperience = tick;
			break;
		case 5 /* BLBehaviourLibraryPrehistoric.ActionType.Destroy */:
			ATFDestroy = tick;
			break;
		case 25 /* BLBehaviourLibraryPrehistoric.DecoratorType.Duration */:
			DTFDuration = tick;
			break;
		case 31 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive */:
			DTFWhileAlive = tick;
			break;
		case 33 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative */:
			DTFWhileNotCreative = tick;
			break;
		case 36 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange */:
			DTFWhileTargetNotInRange = tick;
			break;
		case 35 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange */:
			DTFWhileTargetInRange = tick;
			break;
		case 32 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth */:
			DTFWhileHealth = tick;
			break;
		case 34 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth */:
			DTFWhileNotHealth = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Sets a reset forward
	/// </summary>
	/// <param name="reset">The pointer to the method to call.</param>
	/// <returns>Whether the forward was set successfully.</returns>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 20 /* BLBehaviourLibraryPrehistoric.ActionType.Stop */:
			ARFStop = reset;
			break;
		case 19 /* BLBehaviourLibraryPrehistoric.ActionType.StartAnimation */:
			ARFStartAnimation = reset;
			break;
		case 22 /* BLBehaviourLibraryPrehistoric.ActionType.Wait */:
			ARFWait = reset;
			break;
		case 23 /* BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir */:
			ARFWalkRandomDir = reset;
			break;
		case 16 /* BLBehaviourLibraryPrehistoric.ActionType.RandomRotate */:
			ARFRandomRotate = reset;
			break;
		case 17 /* BLBehaviourLibraryPrehistoric.ActionType.SeekTarget */:
			ARFSeekTarget = reset;
			break;
		case 2 /* BLBehaviourLibraryPrehistoric.ActionType.Attack */:
			ARFAttack = reset;
			break;
		case 9 /* BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget */:
			ARFEvadeTarget = reset;
			break;
		case 6 /* BLBehaviourLibraryPrehistoric.ActionType.DieEffect */:
			ARFDieEffect = reset;
			break;
		case 15 /* BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath */:
			ARFNotifyDeath = reset;
			break;
		case 1 /* BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience */:
			ARFAdjustExperience = reset;
			break;
		case 5 /* BLBehaviourLibraryPrehistoric.ActionType.Destroy */:
			ARFDestroy = reset;
			break;
		case 25 /* BLBehaviourLibraryPrehistoric.DecoratorType.Duration */:
			DRFDuration = reset;
			break;
		case 31 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive */:
			DRFWhileAlive = reset;
			break;
		case 33 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative */:
			DRFWhileNotCreative = reset;
			break;
		case 36 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange */:
			DRFWhileTargetNotInRange = reset;
			break;
		case 35 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange */:
			DRFWhileTargetInRange = reset;
			break;
		case 32 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth */:
			DRFWhileHealth = reset;
			break;
		case 34 /* BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth */:
			DRFWhileNotHealth = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, "RandomRotateAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.SeekTarget, "SeekTargetAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.Attack, "AttackAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.EvadeTarget, "EvadeTargetAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.DieEffect, "DieEffectAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, "NotifyDeathAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, "AdjustExperienceAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.Destroy, "DestroyAction");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, "WhileAliveDecorator");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, "WhileHealthDecorator");
			ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator");
		}
	}
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFRandomRotate, target);
		Resources.ClearDelegate(ref ATFRandomRotate, target);
		Resources.ClearDelegate(ref ARFRandomRotate, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
	}
	/// <summary>
	/// Tick the branch of _0 _0 _*0 seq
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick14(sender);
			break;
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _*0 seq
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 dec
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, init1, sender, string.Empty, 0);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive;
		switch(result)
		{
		case BehaveResult.Success:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			}
			init1 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		default:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				Reset2(sender);
				break;
			case BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 dec
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, sender, string.Empty, 0);
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _0 seq
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2)
		{
		case 0:
			result = Tick3(sender);
			break;
		case 1:
			result = Tick13(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx2++;
			if(idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _0 seq
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 dec
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result;
		result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative;
		switch(result)
		{
		case BehaveResult.Success:
			switch (Tick4(sender))
			{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			}
			init3 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		default:
			switch (Tick4(sender))
			{
			case BehaveResult.Success:
				Reset4(sender);
				break;
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 dec
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 seq
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch(idx4)
		{
		case 0:
			result = Tick5(sender);
			break;
		case 1:
			result = Tick7(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx4++;
			if(idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 seq
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _0 dec
	/// </summary>
	private BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, init5, sender, string.Empty, 8.0f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange;
		switch(result)
		{
		case BehaveResult.Success:
			switch (Tick6(sender))
			{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			}
			init5 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
		default:
			switch (Tick6(sender))
			{
			case BehaveResult.Success:
				Reset6(sender);
				break;
			case BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _0 dec
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 8.0f);
		Reset6(sender);
		rst5 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _0 _0 ref
	/// </summary>
	private BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData );
		switch(result)
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _0 _0 ref
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData );
		rst6 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 dec
	/// </summary>
	private BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, init7, sender, string.Empty, 8.0f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange;
		switch(result)
		{
		case BehaveResult.Success:
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			}
			init7 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;
		default:
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
				Reset8(sender);
				break;
			case BehaveResult.Failure:
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 dec
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, sender, string.Empty, 8.0f);
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 _0 seq
	/// </summary>
	private BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch(idx8)
		{
		case 0:
			result = Tick9(sender);
			break;
		case 1:
			result = Tick11(sender);
			break;
		default:
			Reset8(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success:
			idx8++;
			if(idx8 >= 2)
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 _0 seq
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 _0 _0 dec
	/// </summary>
	private BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result;
		result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, init9, sender, string.Empty, 0.33f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth;
		switch(result)
		{
		case BehaveResult.Success:
			switch (Tick10(sender))
			{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			}
			init9 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Success;
		default:
			switch (Tick10(sender))
			{
			case BehaveResult.Success:
				Reset10(sender);
				break;
			case BehaveResult.Failure:
				Reset10(sender);
				break;
			}
			init9 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 _0 _0 dec
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, sender, string.Empty, 0.33f);
		Reset10(sender);
		rst9 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 _0 _0 _0 ref
	/// </summary>
	private BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = this.ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData );
		switch(result)
		{
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 _0 _0 _0 ref
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		this.ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData );
		rst10 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 _0 _1 dec
	/// </summary>
	private BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result;
		result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, init11, sender, string.Empty, 0.33f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth;
		switch(result)
		{
		case BehaveResult.Success:
			switch (Tick12(sender))
			{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			}
			init11 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Success;
		default:
			switch (Tick12(sender))
			{
			case BehaveResult.Success:
				Reset12(sender);
				break;
			case BehaveResult.Failure:
				Reset12(sender);
				break;
			}
			init11 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 _0 _1 dec
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, sender, string.Empty, 0.33f);
		Reset12(sender);
		rst11 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 _0 _1 _0 ref
	/// </summary>
	private BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = this.ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData );
		switch(result)
		{
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 _0 _1 _0 ref
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(!rst12)
		{
			return;
		}
		this.ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData );
		rst12 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _0 _1 _0 _1 _1 ref
	/// </summary>
	private BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = this.ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData );
		switch(result)
		{
		case BehaveResult.Success:
			Reset13(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _0 _1 _0 _1 _1 ref
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(!rst13)
		{
			return;
		}
		this.ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData );
		rst13 = false;
	}
	/// <summary>
	/// Tick the branch of _0 _0 _0 _1 ref
	/// </summary>
	private BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = this.ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData );
		switch(result)
		{
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset the branch of _0 _0 _0 _1 ref
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if(!rst14)
		{
			return;
		}
		this.ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData );
		rst14 = false;
	}
}
