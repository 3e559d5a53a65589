using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT53: Tree {


	private int activeComponent = -1;
	private int activeID = -1;
	private float activeFloatParameter = 0f;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent = null;
	private System.Object activeData = null;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private Tree activeReferenceTree = null;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = false;

	#region Action Forwards
	/// <summary>A function that is invoked when a 'Stop' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFStop;
	/// <summary>Sets a function that is invoked when a 'Stop' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitStop { set{ AIFStop = value; } }
	
	/// <summary>A function that is invoked when a 'Stop' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFStop;
	/// <summary>Sets A function that is invoked when a 'Stop' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickStop { set{ ATFStop = value; } }
	
	/// <summary>A function that is invoked when an 'Stop' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFStop;
	/// <summary>Sets a function that is invoked when an 'Stop' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetStop { set{ ARFStop = value; } }
	
	/// <summary>A function that is invoked when a 'StartAnimation' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFStartAnimation;
	/// <summary>Sets a function that is invoked when a 'StartAnimation' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitStartAnimation { set{ AIFStartAnimation = value; } }
	
	/// <summary>A function that is invoked when a 'StartAnimation' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFStartAnimation;
	/// <summary>Sets A function that is invoked when a 'StartAnimation' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickStartAnimation { set{ ATFStartAnimation = value; } }
	
	/// <summary>A function that is invoked when an 'StartAnimation' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFStartAnimation;
	/// <summary>Sets a function that is invoked when an 'StartAnimation' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetStartAnimation { set{ ARFStartAnimation = value; } }
	
	/// <summary>A function that is invoked when a 'Wait' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFWait;
	/// <summary>Sets a function that is invoked when a 'Wait' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitWait { set{ AIFWait = value; } }
	
	/// <summary>A function that is invoked when a 'Wait' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFWait;
	/// <summary>Sets A function that is invoked when a 'Wait' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickWait { set{ ATFWait = value; } }
	
	/// <summary>A function that is invoked when an 'Wait' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFWait;
	/// <summary>Sets a function that is invoked when an 'Wait' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetWait { set{ ARFWait = value; } }
	
	/// <summary>A function that is invoked when a 'Attack' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFAttack;
	/// <summary>Sets a function that is invoked when a 'Attack' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitAttack { set{ AIFAttack = value; } }
	
	/// <summary>A function that is invoked when a 'Attack' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFAttack;
	/// <summary>Sets A function that is invoked when a 'Attack' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickAttack { set{ ATFAttack = value; } }
	
	/// <summary>A function that is invoked when an 'Attack' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFAttack;
	/// <summary>Sets a function that is invoked when an 'Attack' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetAttack { set{ ARFAttack = value; } }
	
	/// <summary>A function that is invoked when a 'EnableBreath' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFEnableBreath;
	/// <summary>Sets a function that is invoked when a 'EnableBreath' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitEnableBreath { set{ AIFEnableBreath = value; } }
	
	/// <summary>A function that is invoked when a 'EnableBreath' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFEnableBreath;
	/// <summary>Sets A function that is invoked when a 'EnableBreath' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickEnableBreath { set{ ATFEnableBreath = value; } }
	
	/// <summary>A function that is invoked when an 'EnableBreath' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFEnableBreath;
	/// <summary>Sets a function that is invoked when an 'EnableBreath' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetEnableBreath { set{ ARFEnableBreath = value; } }
	
	/// <summary>A function that is invoked when a 'AttackSnowballs' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFAttackSnowballs;
	/// <summary>Sets a function that is invoked when a 'AttackSnowballs' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitAttackSnowballs { set{ AIFAttackSnowballs = value; } }
	
	/// <summary>A function that is invoked when a 'AttackSnowballs' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFAttackSnowballs;
	/// <summary>Sets A function that is invoked when a 'AttackSnowballs' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickAttackSnowballs { set{ ATFAttackSnowballs = value; } }
	
	/// <summary>A function that is invoked when an 'AttackSnowballs' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFAttackSnowballs;
	/// <summary>Sets a function that is invoked when an 'AttackSnowballs' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetAttackSnowballs { set{ ARFAttackSnowballs = value; } }
	
	/// <summary>A function that is invoked when a 'EvadeTarget' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFEvadeTarget;
	/// <summary>Sets a function that is invoked when a 'EvadeTarget' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitEvadeTarget { set{ AIFEvadeTarget = value; } }
	
	/// <summary>A function that is invoked when a 'EvadeTarget' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFEvadeTarget;
	/// <summary>Sets A function that is invoked when a 'EvadeTarget' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickEvadeTarget { set{ ATFEvadeTarget = value; } }
	
	/// <summary>A function that is invoked when an 'EvadeTarget' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFEvadeTarget;
	/// <summary>Sets a function that is invoked when an 'EvadeTarget' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetEvadeTarget { set{ ARFEvadeTarget = value; } }
	
	/// <summary>A function that is invoked when a 'FlyRandomDir' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFFlyRandomDir;
	/// <summary>Sets a function that is invoked when a 'FlyRandomDir' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitFlyRandomDir { set{ AIFFlyRandomDir = value; } }
	
	/// <summary>A function that is invoked when a 'FlyRandomDir' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFFlyRandomDir;
	/// <summary>Sets A function that is invoked when a 'FlyRandomDir' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickFlyRandomDir { set{ ATFFlyRandomDir = value; } }
	
	/// <summary>A function that is invoked when an 'FlyRandomDir' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFFlyRandomDir;
	/// <summary>Sets a function that is invoked when an 'FlyRandomDir' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetFlyRandomDir { set{ ARFFlyRandomDir = value; } }
	
	/// <summary>A function that is invoked when a 'FlyRandomDirHorisontal' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFFlyRandomDirHorisontal;
	/// <summary>Sets a function that is invoked when a 'FlyRandomDirHorisontal' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitFlyRandomDirHorisontal { set{ AIFFlyRandomDirHorisontal = value; } }
	
	/// <summary>A function that is invoked when a 'FlyRandomDirHorisontal' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFFlyRandomDirHorisontal;
	/// <summary>Sets A function that is invoked when a 'FlyRandomDirHorisontal' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickFlyRandomDirHorisontal { set{ ATFFlyRandomDirHorisontal = value; } }
	
	/// <summary>A function that is invoked when an 'FlyRandomDirHorisontal' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFFlyRandomDirHorisontal;
	/// <summary>Sets a function that is invoked when an 'FlyRandomDirHorisontal' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetFlyRandomDirHorisontal { set{ ARFFlyRandomDirHorisontal = value; } }
	
	/// <summary>A function that is invoked when a 'SeekTarget' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFSeekTarget;
	/// <summary>Sets a function that is invoked when a 'SeekTarget' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitSeekTarget { set{ AIFSeekTarget = value; } }
	
	/// <summary>A function that is invoked when a 'SeekTarget' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFSeekTarget;
	/// <summary>Sets A function that is invoked when a 'SeekTarget' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickSeekTarget { set{ ATFSeekTarget = value; } }
	
	/// <summary>A function that is invoked when an 'SeekTarget' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFSeekTarget;
	/// <summary>Sets a function that is invoked when an 'SeekTarget' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetSeekTarget { set{ ARFSeekTarget = value; } }
	
	/// <summary>A function that is invoked when a 'StopFlying' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward AIFStopFlying;
	/// <summary>Sets a function that is invoked when a 'StopFlying' action is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitStopFlying { set{ AIFStopFlying = value; } }
	
	/// <summary>A function that is invoked when a 'StopFlying' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward ATFStopFlying;
	/// <summary>Sets A function that is invoked when a 'StopFlying' action is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickStopFlying { set{ ATFStopFlying = value; } }
	
	/// <summary>A function that is invoked when an 'StopFlying' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward ARFStopFlying;
	/// <summary>Sets a function that is invoked when an 'StopFlying' action is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetStopFlying { set{ ARFStopFlying = value; } }
	
	#endregion
	
	
	#region Decorator Forwards
	/// <summary>A function that is invoked when a 'Duration' decorator is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward DIFDuration;
	/// <summary>Sets a function that is invoked when a 'Duration' decorator is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitDuration { set{ DIFDuration = value; } }
	
	/// <summary>A function that is invoked when a 'Duration' decorator is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward DTFDuration;
	/// <summary>Sets A function that is invoked when a 'Duration' decorator is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickDuration { set{ DTFDuration = value; } }
	
	/// <summary>A function that is invoked when an 'Duration' decorator is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward DRFDuration;
	/// <summary>Sets a function that is invoked when an 'Duration' decorator is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetDuration { set{ DRFDuration = value; } }
	
	/// <summary>A function that is invoked when a 'IfRandom' decorator is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward DIFIfRandom;
	/// <summary>Sets a function that is invoked when a 'IfRandom' decorator is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitIfRandom { set{ DIFIfRandom = value; } }
	
	/// <summary>A function that is invoked when a 'IfRandom' decorator is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward DTFIfRandom;
	/// <summary>Sets A function that is invoked when a 'IfRandom' decorator is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickIfRandom { set{ DTFIfRandom = value; } }
	
	/// <summary>A function that is invoked when an 'IfRandom' decorator is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward DRFIfRandom;
	/// <summary>Sets a function that is invoked when an 'IfRandom' decorator is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetIfRandom { set{ DRFIfRandom = value; } }
	
	/// <summary>A function that is invoked when a 'IfGrounded' decorator is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	private TickForward DIFIfGrounded;
	/// <summary>Sets a function that is invoked when a 'IfGrounded' decorator is ticked by the BTBehaviourLibraryPets tree with an init flag set.</summary>
	public TickForward OnInitIfGrounded { set{ DIFIfGrounded = value; } }
	
	/// <summary>A function that is invoked when a 'IfGrounded' decorator is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	private TickForward DTFIfGrounded;
	/// <summary>Sets A function that is invoked when a 'IfGrounded' decorator is ticked by the BTBehaviourLibraryPets tree normally.</summary>
	public TickForward OnTickIfGrounded { set{ DTFIfGrounded = value; } }
	
	/// <summary>A function that is invoked when an 'IfGrounded' decorator is aborted within the BTBehaviourLibraryPets tree.</summary>
	private ResetForward DRFIfGrounded;
	/// <summary>Sets a function that is invoked when an 'IfGrounded' decorator is aborted within the BTBehaviourLibraryPets tree.</summary>
	public ResetForward OnResetIfGrounded { set{ DRFIfGrounded = value; } }
	
	#endregion
	
	#region Subroutine Chord Reference
	private int idx0 = 0;
	private bool rst0 = false;
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool init2 = true;
	private bool init3 = true;
	private BTBehaviourLibraryPetsT48 ref4 = new BTBehaviourLibraryPetsT48();
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private BTBehaviourLibraryPetsT50 ref8 = new BTBehaviourLibraryPetsT50();
	private bool rst7 = false;
	private bool rst8 = false;
	#endregion



	#region Constructors
	/// <summary>
	/// Core.Init runs before Init(agent), so the Behave core is set up before the agent is bound.
	/// When reflectAgent is true, handlers are then looked up on the agent by method name.
	/// </summary>
	internal BTBehaviourLibraryPetsT53(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Init(agent);

		if(reflectAgent){
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// This shorthand always reflects handlers from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT53(IAgent agent):this(agent,true)
	{
	}


	/// <summary>
	/// Parameterless form for use as a nested reference. No agent is bound and no handlers are
	/// reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT53()
		:base()
	{
		Core.Init();

		
		
	}
	#endregion

	#region Properties
	/// <summary>
	/// Returns the enum type of the action library for this tree.
	/// </summary>
	public override System.Type LibraryActions{
		get{
			return(typeof(BLBehaviourLibraryPets.ActionType));
		}
	}

	/// <summary>
	/// Returns true if the Tree is between a call to Tick and the return of that call.
	/// </summary>
	public override bool TickActive{
		get{
			return(tickActive);
		}
	}
	/// <summary>
	/// Return the current context of the BT tree which defines the current behaviour.
	/// This allows the tree to have multiple modes of operation that share the same subroutines.
	/// </summary>
	public override int ActiveContext{
		get{
			return((int)activeContext);
		}
		set{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	/// <summary>
	/// Fixed tick frequency of 3.0 for this tree, reported to the runtime.
	/// </summary>
	public override float Frequency{
		get{
			return(3.0f);
		}
	}

	/// <summary>
	/// Gets the id number associated with the current action being ticked.
	/// </summary>
	public override int ActiveID{
		get{
			return(activeID);
		}
	}

	/// <summary>
	/// Gets the stringParameter associated with the current action being ticked.
	/// </summary>
	public override string ActiveStringParameter{
		get{
			return(activeStringParameter);
		}
	}

	/// <summary>
	/// Gets the floatParameter associated with the current action being ticked.
	/// </summary>
	public override float ActiveFloatParameter{
		get{
			return(activeFloatParameter);
		}
	}

	/// <summary>
	/// Gets the IAgent that is currently being ticked.
	/// </summary>
	public override IAgent ActiveAgent{
		get{
			return(activeAgent);
		}
	}

	/// <summary>
	/// Gets the data that was passed to the currently ticking agent.
	/// </summary>
	public override System.Object ActiveData{
		get{
			return(activeData);
		}
	}

	/// <summary>
	/// Gets the last ticked action.
	/// </summary>
	public override int LastTicked{
		get{
			return(lastTicked);
		}
	}

	/// <summary>
	/// Returns the action id of the last ticked action
	/// </summary>
	public override int LastTickedAction{
		get{
			return((int)lastTickedAction);
		}
		// lastTicked mirrors whichever of action or decorator was set last. The two setters
		// overwrite each other's value there.
		set{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Returns the action id of the last ticked decorator
	/// </summary>
	public override int LastTickedDecorator{
		get{
			return((int)lastTickedDecorator);
		}
		set{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Gets the Behave.Resources time that the last tick was made.
	/// </summary>
	public override float LastTickTime{
		get{
			return(lastTickTime);
		}
	}

	/// <summary>
	/// Gets the name of this tree.
	/// </summary>
	public override string Name{
		get{
			return("LAVA/LavaDragonChaseEnemyFly");
		}
	}

	public override string ToString()
	{
		return this.Name;
	}

	public override int ActiveComponent{
		get {
			return(activeComponent);
		}
	}

	public override bool TickInit{
		get {
			return(init);
		}
	}

	public override Tree ActiveReferenceTree{
		get{
			return activeReferenceTree;
		}
	}
	
	/// <summary>
	/// Gets the data size of the tree.
	/// </summary>
	public override int DataSize{
		get {
			return(462);
		}
	}
	
	/// <summary>
	/// If true then debug information is available for this tree.
	/// </summary>
	public override bool DebugAvailable{
		get {
			return(false);
		}
	}
	
	/// <summary>
	/// If available returns the data that was used to create this object at runtime.
	/// </summary>
	public override byte[] AssetData{
		get {
			return(null);
		}
	}

	/// <summary>
	/// Gets whether this subroutine/reference is plugged in to a tree assets.
	/// </summary>
	public override bool Plugged{
		get{
			return(true);
		}
		set{}
	}
	#endregion
	
	#region Methods
	/// <summary>
	/// This method is used internally to set the active component.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		// Only components 4 and 8 are nested trees. Any other id clears activeReferenceTree, so it
		// is non-null only while a reference node is ticking.
		activeComponent = id;
		switch(id)
		{
			case 4:
				activeReferenceTree = ref4;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}



	/// <summary>
	/// Tick the instance of the BTBehaviourLibraryPets tree that is instantiated on the IAgent referanced by the agent parameter.
	/// </summary>
	/// <param name="agent">The IAgent that holds the tree instance that is to be ticked.</param>
	/// <param name="sender">The tree that is instantiating this nested tree, or the tree that registered itself with the agent.</param>
	/// <param name="data">A user defined object representing the data that will be passed by reference to all nodes in the tree.</param>
	/// <returns>The return result of the evaluation of the tree.</returns>
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
	{
		// tickActive marks the span of Tick. A Reset that arrives during it is deferred through
		// resetRequest.
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// Resources.Time is sampled once per tick, before any node runs.
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// The agent and data are cleared once the tick returns. ActiveAgent and ActiveData are
		// only meaningful during Tick or Reset.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset requested during the tick runs now, after the result is computed. The caller
		// still gets the result of the tick that was reset.
		if(resetRequest)
		{
			Reset(agent,sender,data);
		}
		return(result);
	}

	/// <summary>
	/// Reset the instance of the BTBehaviourLibraryPets tree that is instantiated on the IAgent referenced by an instance of this tree.
	/// </summary>
	/// <param name="agent">The IAgent that holds the tree instance that is to be reset.</param>
	/// <param name="sender">The tree that is instantiating this nested tree, or the tree that registered itself with the agent.</param>
	/// <param name="data">A user defined object representing the data that will be passed by reference to all nodes in the tree.</param>
	public override void Reset(IAgent agent, Tree sender, System.Object data)
	{
		// A reset from inside a tick (for example from a handler) is only recorded. Resetting node
		// state mid-evaluation would corrupt idx and rst values that Tick0 is still using.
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
		// A full reset also forgets the last ticked node and sets the context back to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Tick a node that has been called from the specified agent of this tree type.
	/// </summary>
	/// <param name="init">If true the node was just called from another node.</param>
	/// <param name="id">The id of the node that has been called.</param>
	/// <param name="sender">The tree that is instantiating this nested tree, or the tree that registered itself with the agent.</param>
	/// <param name="stringParameter">A string parameter forwanded to the node by the calling agent.</param>
	/// <param name="floatParameter">A float parameter forwanded to the node by the calling agent.</param>
	/// <returns>The result of the agents tick of that node.</returns>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Node ids match the ReflectForwards table, such as 21 for StartAnimation and 31 for
		// IfGrounded. Any id not listed logs an error and fails.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23:
			// If the init handler returns Failure, the tick handler is skipped and the node fails.
			// Any other init result falls through to the tick.
			if(init && (AIFStop != null))
			{
				if(AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				// With no tick handler set, the call goes to the agent's generic Tick. An agent
				// must therefore handle every node that has no handler.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 21:
			if(init && (AIFStartAnimation != null))
			{
				if(AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 26:
			if(init && (AIFWait != null))
			{
				if(AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 1:
			if(init && (AIFAttack != null))
			{
				if(AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 8:
			if(init && (AIFEnableBreath != null))
			{
				if(AIFEnableBreath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFEnableBreath != null)
			{
				result = ATFEnableBreath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 3:
			if(init && (AIFAttackSnowballs != null))
			{
				if(AIFAttackSnowballs(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFAttackSnowballs != null)
			{
				result = ATFAttackSnowballs(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 9:
			if(init && (AIFEvadeTarget != null))
			{
				if(AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 12:
			if(init && (AIFFlyRandomDir != null))
			{
				if(AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFFlyRandomDir != null)
			{
				result = ATFFlyRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 13:
			if(init && (AIFFlyRandomDirHorisontal != null))
			{
				if(AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFFlyRandomDirHorisontal != null)
			{
				result = ATFFlyRandomDirHorisontal(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 20:
			if(init && (AIFSeekTarget != null))
			{
				if(AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 24:
			if(init && (AIFStopFlying != null))
			{
				if(AIFStopFlying(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(ATFStopFlying != null)
			{
				result = ATFStopFlying(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 29:
			if(init && (DIFDuration != null))
			{
				if(DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 34:
			if(init && (DIFIfRandom != null))
			{
				if(DIFIfRandom(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(DTFIfRandom != null)
			{
				result = DTFIfRandom(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		case 31:
			if(init && (DIFIfGrounded != null))
			{
				if(DIFIfGrounded(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if(DTFIfGrounded != null)
			{
				result = DTFIfGrounded(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			result = BehaveResult.Failure;
			break;
		}
		// The per-node parameters are cleared after every node call. They are valid only inside
		// the handler.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return(result);
	}

	/// <summary>
	/// Reset a node that has been called from the specified agent of this tree type.
	/// </summary>
	/// <param name="id">The id of the node that has been called.</param>
	/// <param name="sender">The tree that is instantiating this nested tree, or the tree that registered itself with the agent.</param>
	/// <param name="stringParameter">A string parameter forwanded to the node by the calling agent.</param>
	/// <param name="floatParameter">A float parameter forwanded to the node by the calling agent.</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// The float and string parameters are set before the reset handler runs, so a reset
		// handler can read the same values its tick saw.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23:
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				// A node with a reset handler returns early and skips the agent's generic Reset.
				// In that path the string and float parameters are not cleared here.
				return;
			}
			break;
		
		case 21:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 26:
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 1:
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 8:
			if(ARFEnableBreath != null)
			{
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 3:
			if(ARFAttackSnowballs != null)
			{
				ARFAttackSnowballs(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 9:
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 12:
			if(ARFFlyRandomDir != null)
			{
				ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 13:
			if(ARFFlyRandomDirHorisontal != null)
			{
				ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 20:
			if(ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 24:
			if(ARFStopFlying != null)
			{
				ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 29:
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 34:
			if(DRFIfRandom != null)
			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		
		case 31:
			if(DRFIfGrounded != null)
			{
				DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		
		default:
			break;
		}
		
		{
		
			// Reached only when no reset handler is registered for the id, including unknown ids.
			// Such ids fall back to the agent's generic reset.
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}
	}

	/// <summary>
	/// Sets the init delegate of the action or decorator with the given id.
	/// </summary>
	/// <param name="id">The new action id.</param>
	/// <param name="init">The delegate function to set.</param>
	/// <returns>True if the id was valid and action was set.</returns>
	public override bool SetInitForward(int id, TickForward init)
	{
		// The ids must match those used in TickAgent. An unknown id returns false and sets
		// nothing.
		switch(id)
		{
		case 23:
			AIFStop = init;
			return(true);
		case 21:
			AIFStartAnimation = init;
			return(true);
		case 26:
			AIFWait = init;
			return(true);
		case 1:
			AIFAttack = init;
			return(true);
		case 8:
			AIFEnableBreath = init;
			return(true);
		case 3:
			AIFAttackSnowballs = init;
			return(true);
		case 9:
			AIFEvadeTarget = init;
			return(true);
		case 12:
			AIFFlyRandomDir = init;
			return(true);
		case 13:
			AIFFlyRandomDirHorisontal = init;
			return(true);
		case 20:
			AIFSeekTarget = init;
			return(true);
		case 24:
			AIFStopFlying = init;
			return(true);
		case 29:
			DIFDuration = init;
			return(true);
		case 34:
			DIFIfRandom = init;
			return(true);
		case 31:
			DIFIfGrounded = init;
			return(true);
		}
		return(false);
	}

	/// <summary>
	/// Sets the tick delegate of the action or decorator with the given id.
	/// </summary>
	/// <param name="id">The new action id.</param>
	/// <param name="tick">The delegate function to set.</param>
	/// <returns>True if the id was valid and action was set.</returns>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 23:
			ATFStop = tick;
			return(true);
		case 21:
			ATFStartAnimation = tick;
			return(true);
		case 26:
			ATFWait = tick;
			return(true);
		case 1:
			ATFAttack = tick;
			return(true);
		case 8:
			ATFEnableBreath = tick;
			return(true);
		case 3:
			ATFAttackSnowballs = tick;
			return(true);
		case 9:
			ATFEvadeTarget = tick;
			return(true);
		case 12:
			ATFFlyRandomDir = tick;
			return(true);
		case 13:
			ATFFlyRandomDirHorisontal = tick;
			return(true);
		case 20:
			ATFSeekTarget = tick;
			return(true);
		case 24:
			ATFStopFlying = tick;
			return(true);
		case 29:
			DTFDuration = tick;
			return(true);
		case 34:
			DTFIfRandom = tick;
			return(true);
		case 31:
			DTFIfGrounded = tick;
			return(true);
		}
		return(false);
	}
	/// <summary>
	/// Sets the reset delegate of the action or decorator with the given id.
	/// </summary>
	/// <param name="id">The new action id.</param>
	/// <param name="reset">The delegate function to set.</param>
	/// <returns>True if the id was valid and action was set.</returns>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 23:
			ARFStop = reset;
			return(true);
		case 21:
			ARFStartAnimation = reset;
			return(true);
		case 26:
			ARFWait = reset;
			return(true);
		case 1:
			ARFAttack = reset;
			return(true);
		case 8:
			ARFEnableBreath = reset;
			return(true);
		case 3:
			ARFAttackSnowballs = reset;
			return(true);
		case 9:
			ARFEvadeTarget = reset;
			return(true);
		case 12:
			ARFFlyRandomDir = reset;
			return(true);
		case 13:
			ARFFlyRandomDirHorisontal = reset;
			return(true);
		case 20:
			ARFSeekTarget = reset;
			return(true);
		case 24:
			ARFStopFlying = reset;
			return(true);
		case 29:
			DRFDuration = reset;
			return(true);
		case 34:
			DRFIfRandom = reset;
			return(true);
		case 31:
			DRFIfGrounded = reset;
			return(true);
		}
		return(false);
	}
	
	/// <summary>This method is used internally to try to reflect methods out when this object is associated with an agent.</summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			// Handlers are found on the target by the node name plus an "Action" or "Decorator"
			// suffix. Renaming an agent method silently unbinds it.
			ReflectForwards(target,23,"StopAction");
			ReflectForwards(target,21,"StartAnimationAction");
			ReflectForwards(target,26,"WaitAction");
			ReflectForwards(target,1,"AttackAction");
			ReflectForwards(target,8,"EnableBreathAction");
			ReflectForwards(target,3,"AttackSnowballsAction");
			ReflectForwards(target,9,"EvadeTargetAction");
			ReflectForwards(target,12,"FlyRandomDirAction");
			ReflectForwards(target,13,"FlyRandomDirHorisontalAction");
			ReflectForwards(target,20,"SeekTargetAction");
			ReflectForwards(target,24,"StopFlyingAction");
			ReflectForwards(target,29,"DurationDecorator");
			ReflectForwards(target,34,"IfRandomDecorator");
			ReflectForwards(target,31,"IfGroundedDecorator");
		}
	}

	/// <summary>This method is used internally to clear the forwards that belong to the given target.</summary>
	public override void ResetForwards(object target)
	{
		// Only the handlers bound to the given target are cleared. Handlers from other targets
		// stay in place.
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
	}
	#endregion
	
	#region Node Ticking
	/// <summary>
	/// Root sequence. idx0 picks the child: 0 = Tick1 (animation then seek), 1 = Tick7 (random
	/// branch), 2 = Tick4 (nested tree ref4), 3 = Tick5 (grounded check). The order in the switch
	/// differs from the numbering of the Tick methods, so the index, not the method number, sets
	/// the run order.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result = BehaveResult.Success;
		switch(idx0)
		{
		   case 0:result = Tick1(sender);break;
		   case 1:result = Tick7(sender);break;
		   case 2:result = Tick4(sender);break;
		   case 3:result = Tick5(sender);break;
		   // An index past the last child means the sequence already finished. The tree resets and
		   // reports Success without ticking anything.
		   default:Reset0(sender);return(BehaveResult.Success);
		}
		switch(result)
		{
		   case BehaveResult.Success:
		   {
				// The index only advances on Success. A Running child is ticked again on the next
				// call, and Failure drops to the reset below.
				idx0++;
				// Four children, so the fourth success (idx0 becomes 4) completes the sequence and
				// rewinds it to the first child.
				if(idx0 >= 4)
				{
					Reset0(sender);
					return(BehaveResult.Success);
				}
				// After child 1 (the random branch) or child 3 succeeds, the next child is ticked
				// in the same call instead of waiting a tick. For example, a Success from Tick7
				// moves straight on to Tick4. After child 0 or 2, the tree returns Running and the
				// next child starts on the following tick.
				switch(idx0 - 1)
				{
					case 1: return(Tick0(sender));
					case 3: return(Tick0(sender));
				}
		   }break;
		   case BehaveResult.Failure:
		   {
				// Any child failing fails the whole sequence. Reset0 rewinds idx0 to 0, so the
				// next tick starts again at the animation.
				Reset0(sender);
				return(BehaveResult.Failure);
		   }
		}
		return(BehaveResult.Running);
	}
	
	/// <summary>
	/// rst0 is set by Tick0 and cleared here. A reset with nothing ticked since the last one does
	/// nothing. Without the guard, each reset would also forward reset calls to all nested nodes
	/// and handlers.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0){ return;}
		idx0 = 0;
		// Every child is reset, not only the active one. Each child's own rst flag keeps the reset
		// from reaching nodes that never ran.
		Reset1(sender);
		Reset7(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Inner sequence of StartAnimation then SeekTarget. Unlike the root, it returns Running after
	/// the first child succeeds, so SeekTarget starts on the next tick.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = BehaveResult.Success;
		switch(idx1)
		{
		   case 0:result = Tick2(sender);break;
		   case 1:result = Tick3(sender);break;
		   default:Reset1(sender);return(BehaveResult.Success);
		}
		switch(result)
		{
		   case BehaveResult.Success:
		   {
				idx1++;
				// Two children, so the second success finishes this sequence and rewinds idx1 for
				// the next pass.
				if(idx1 >= 2)
				{
					Reset1(sender);
					return(BehaveResult.Success);
				}
				return(BehaveResult.Running);
		   }
		   case BehaveResult.Failure:
		   {
				Reset1(sender);
				return(BehaveResult.Failure);
		   }
		}
		return(BehaveResult.Running);
	}
	
	private void Reset1(Tree sender)
	{
		if(!rst1){ return;}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		//StartAnimation
		BehaveResult result = sender.TickAgent(21,init2,sender,"Fly",0);
		sender.LastTickedAction = 21;
		// init2 stays false only while the action reports Running. Success or Failure re-arms it
		// for the next start.
		init2 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset2(sender);
			return(BehaveResult.Success);
		}else{
			if(result == BehaveResult.Failure)
			{
				Reset2(sender);
				return(BehaveResult.Failure);
			}
		}
		return(BehaveResult.Running);
	}
	
	private void Reset2(Tree sender)
	{
		if(!rst2){ return;}
		init2 = true;
		//StartAnimation
		sender.ResetAgent(21,sender,"Fly",0);
		rst2 = false;
	}
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		//SeekTarget
		BehaveResult result = sender.TickAgent(20,init3,sender,string.Empty,12.0f);
		sender.LastTickedAction = 20;
		init3 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset3(sender);
			return(BehaveResult.Success);
		}else{
			if(result == BehaveResult.Failure)
			{
				Reset3(sender);
				return(BehaveResult.Failure);
			}
		}
		return(BehaveResult.Running);
	}
	
	private void Reset3(Tree sender)
	{
		if(!rst3){ return;}
		init3 = true;
		//SeekTarget
		sender.ResetAgent(20,sender,string.Empty,12.0f);
		rst3 = false;
	}
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// The nested tree is ticked with this tree's agent and data. Its Success, Failure or
		// Running is passed straight up.
		BehaveResult result = ref4.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(result)
		{
		   case BehaveResult.Success:
		   {
				Reset4(sender);
				return(BehaveResult.Success);
		   }
		   case BehaveResult.Failure:
		   {
				Reset4(sender);
				return(BehaveResult.Failure);
		   }
		}
		return(BehaveResult.Running);
	}
	
	private void Reset4(Tree sender)
	{
		if(!rst4){ return;}
		// This reset reads sender.ActiveAgent and ActiveData. When it runs through Reset, those
		// are set for the length of Reset0.
		ref4.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst4 = false;
	}
	
	/// <summary>
	/// Guard on IfGrounded. On Success it runs StopFlying. On Failure it skips StopFlying but still
	/// reports Success, so not being grounded does not fail the root sequence.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		//IfGrounded
		BehaveResult result = sender.TickAgent(31,init5,sender,string.Empty,0);
		sender.LastTickedDecorator = 31;
		switch(result)
		{
			case BehaveResult.Success:
			  switch(Tick6(sender))
			  {
			   case BehaveResult.Success:
			   {
					Reset5(sender);
					return(BehaveResult.Success);
			   }
			   case BehaveResult.Failure:
			   {
					Reset5(sender);
					return(BehaveResult.Failure);
			   }
			   default:
			   	{
			   		// StopFlying is still Running. Clearing init5 keeps the IfGrounded init
			   		// handler from firing again while the child is in progress.
			   		init5 = false;
			   		return(BehaveResult.Running);
			   	}
			   }
			
			case BehaveResult.Failure:
			{
				Reset5(sender);
				// Failure becomes Success here. This is deliberate: the guarded step is optional,
				// and the root sequence continues.
				return(BehaveResult.Success);
			}
			
			// While the decorator itself reports Running, the child is still ticked. A finished
			// child is reset, but the node keeps reporting Running until the decorator gives
			// Success or Failure.
			default:
				switch(Tick6(sender))
				{
		   			case BehaveResult.Success:
					case BehaveResult.Failure:
		   			{
						Reset6(sender);
					}
					break;
				}
				init5 = false;
				return(BehaveResult.Running);
		}
	}
	
	/// <summary>
	/// The decorator's reset handler is always called first, then the guarded child.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if(!rst5){ return;}
		init5 = true;
		//IfGrounded
		sender.ResetAgent(31,sender,string.Empty,0);
		Reset6(sender);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		//StopFlying
		BehaveResult result = sender.TickAgent(24,init6,sender,string.Empty,0);
		sender.LastTickedAction = 24;
		init6 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset6(sender);
			return(BehaveResult.Success);
		}else{
			if(result == BehaveResult.Failure)
			{
				Reset6(sender);
				return(BehaveResult.Failure);
			}
		}
		return(BehaveResult.Running);
	}
	
	private void Reset6(Tree sender)
	{
		if(!rst6){ return;}
		init6 = true;
		//StopFlying
		sender.ResetAgent(24,sender,string.Empty,0);
		rst6 = false;
	}
	
	/// <summary>
	/// Same guard shape as Tick5, for IfRandom. The 0.3f is forwarded to the handler as its float
	/// parameter. A Failure from the decorator skips ref8 and still reports Success.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		//IfRandom
		BehaveResult result = sender.TickAgent(34,init7,sender,string.Empty,0.3f);
		sender.LastTickedDecorator = 34;
		switch(result)
		{
			case BehaveResult.Success:
			  switch(Tick8(sender))
			  {
			   case BehaveResult.Success:
			   {
					Reset7(sender);
					return(BehaveResult.Success);
			   }
			   case BehaveResult.Failure:
			   {
					Reset7(sender);
					return(BehaveResult.Failure);
			   }
			   default:
			   	{
			   		init7 = false;
			   		return(BehaveResult.Running);
			   	}
			   }
			
			case BehaveResult.Failure:
			{
				// Skipping the random branch counts as Success, so the root sequence moves on to
				// ref4 in the same tick.
				Reset7(sender);
				return(BehaveResult.Success);
			}
			
			default:
				switch(Tick8(sender))
				{
		   			case BehaveResult.Success:
					case BehaveResult.Failure:
		   			{
						Reset8(sender);
					}
					break;
				}
				init7 = false;
				return(BehaveResult.Running);
		}
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7){ return;}
		init7 = true;
		//IfRandom
		sender.ResetAgent(34,sender,string.Empty,0.3f);
		Reset8(sender);
		rst7 = false;
	}
	
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Nested tree ref8 is ticked only while IfRandom is Success or Running.
		BehaveResult result = ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch(result)
		{
		   case BehaveResult.Success:
		   {
				Reset8(sender);
				return(BehaveResult.Success);
		   }
		   case BehaveResult.Failure:
		   {
				Reset8(sender);
				return(BehaveResult.Failure);
		   }
		}
		return(BehaveResult.Running);
	}
	
	private void Reset8(Tree sender)
	{
		if(!rst8){ return;}
		ref8.Reset(sender.ActiveAgent,sender,sender.ActiveData);
		rst8 = false;
	}
	#endregion


}
