/*
 * Runs one behaviour tree, named "FLYING/DragonChaseEnemy1", written out as code. Private
 * TickN/ResetN pairs form the node hierarchy, and the public Tick and Reset drive them while the
 * agent and data sit in fields for the length of the call. Leaf and decorator nodes do no work
 * themselves: they call sender.TickAgent and sender.ResetAgent with a numeric handler id. Those
 * methods run delegates registered through SetInitForward, SetTickForward and SetResetForward or
 * handed to ReflectForwards, and fall back to the agent's own Tick and Reset when a slot is empty.
 * Three child trees in ref2, ref9 and ref10 are ticked as nested nodes. Each node keeps its
 * progress between passes in idx, init and rst fields, so a node that returned Running resumes on
 * the next Tick and a ResetN call returns it to its starting state.
 */
#pragma warning disable 1591 
using System; 
using Behave.Runtime; 
 
 
 
/// <summary>
/// Scaffolding class for tree 'FLYING/DragonChaseEnemy1'
/// </summary>
public partial class BTBehaviourLibraryPetsT30 : global::Behave.Runtime.Tree 
{
	#region Constructors
		
	/// <summary>
	/// This constructor only calls Core.Init. It binds no agent and leaves every delegate slot null
	/// until the Set*Forward methods or ReflectForwards fill them.
	/// </summary>
	internal BTBehaviourLibraryPetsT30() : base()
	{ 
		global::Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Chains to the full constructor with reflectAgent set to true, so ReflectForwards is run
	/// against the agent passed in.
	/// </summary>
	internal BTBehaviourLibraryPetsT30( global::Behave.Runtime.IAgent agent) : 
			this( agent, true )
	{ 
	}
	
	internal BTBehaviourLibraryPetsT30( global::Behave.Runtime.IAgent agent, bool reflectAgent ) : 
			base()
	{ 
		// Puts the active state at its idle values before any setup runs: -1 for the component and
		// handler ids, an empty parameter string, and Unknown for the three enum fields.
		this.activeComponent = -1; 
		this.activeID = -1; 
		this.activeStringParameter = string.Empty; 
		this.activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown; 
		this.lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown; 
		this.lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
		global::Behave.Runtime.Core.Init();
		// Core.Init and the base Init(agent) both run before the optional ReflectForwards call
		// below.
		this.Init( agent );
		
		// With reflectAgent false no delegates are bound here. Until the caller registers
		// handlers, every handler id ticked through this tree falls back to
		// sender.ActiveAgent.Tick and Reset.
		if( reflectAgent ) 
		{ 
			this.ReflectForwards( agent ); 
		} 
	} 
	
	#endregion Constructors
	#region Properties

	public override Type LibraryActions { get { return typeof( global::BLBehaviourLibraryPets.ActionType ); } } 
	public override bool TickActive { get { return tickActive; } } 
	/// <summary>
	/// Stored as the library's ContextType enum but exposed as int. The setter casts any int
	/// without a range check, and C# keeps out-of-range values in the enum as they are.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (global::BLBehaviourLibraryPets.ContextType)value; } } 
	/// <summary>
	/// Fixed value reported to the runtime; no code in this class reads it.
	/// </summary>
	public override float Frequency { get { return 3f; } }
	public override int ActiveID { get { return activeID; } } 
	public override string ActiveStringParameter { get { return activeStringParameter; } } 
	public override float ActiveFloatParameter { get { return activeFloatParameter; } } 
	public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } } 
	public override object ActiveData { get { return activeData; } } 
	public override int LastTicked { get { return lastTicked; } } 
	/// <summary>
	/// Setting LastTickedAction also copies the id into lastTicked, so LastTicked shows whichever
	/// action or decorator id was set most recently. The leaf nodes below set it on sender right
	/// after each TickAgent call.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (global::BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } } 
	/// <summary>
	/// Mirrors LastTickedAction for decorators: it writes the same shared lastTicked, so an action
	/// set later overwrites it.
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (global::BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } } 
	public override float LastTickTime { get { return lastTickTime; } } 
	/// <summary>
	/// The same string is returned by ToString, which makes the tree readable in logs.
	/// </summary>
	public override string Name { get { return "FLYING/DragonChaseEnemy1"; } } 
	public override string ToString() { return Name; } 
	public override int ActiveComponent { get { return activeComponent; } } 
	public override bool TickInit { get { return init; } } 
	public override global::Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } } 
	/// <summary>
	/// DataSize, DebugAvailable and AssetData are fixed answers to the runtime; none of them is
	/// read inside this class.
	/// </summary>
	public override int DataSize { get { return 467; } } 
	public override bool DebugAvailable { get { return false; } } 
	public override byte[] AssetData { get { return null; } } 
	/// <summary>
	/// Always reads true; the setter discards whatever is assigned.
	/// </summary>
	public override	bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Records which node is being ticked. For the three nodes that wrap child trees (2, 9 and 10)
	/// it also exposes that child through ActiveReferenceTree, and any other id clears it to null.
	/// Every TickN calls this first with its own N. After a pass the value therefore names the last
	/// node entered, which need not be the node still running. For example, Tick4 calling Tick5
	/// leaves 5 here after Tick4 returns.
	/// </summary>
	private void SetActiveComponent( int id ) 
	{ 
		activeComponent = id; 
		switch( id ) 
		{ 
			case 9:  
				activeReferenceTree = ref9; 
				break; 
			case 10:  
				activeReferenceTree = ref10; 
				break; 
			case 2:  
				activeReferenceTree = ref2; 
				break; 
			default: 
				activeReferenceTree = null; 
				break; 
		} 
	} 

	#endregion Properties
	#region Tick
		
	/// <summary>
	/// Runs one pass of the tree from the root sequence. Agent and data are held in fields only
	/// while Tick0 runs, and tickActive marks that window. A Reset arriving inside the window is
	/// recorded in resetRequest and carried out after Tick0 returns. The returned result is the one
	/// computed before any deferred reset.
	/// </summary>
	public override global::Behave.Runtime.BehaveResult Tick( 
		global::Behave.Runtime.IAgent agent, 
		global::Behave.Runtime.Tree sender, 
		object data) 
	{ 
		// tickActive must be set before Tick0 so that any public Reset called by a handler during
		// this pass is deferred rather than run on half-walked node state.
		tickActive = true; 
		activeAgent = agent; 
		activeData = data; 
		// The time stamp is taken before any node runs, so LastTickTime gives the start of the
		// most recent pass.
		lastTickTime = global::Behave.Runtime.Resources.Time; 
		global::Behave.Runtime.BehaveResult result = Tick0( sender ); 
		// Agent and data are cleared before the deferred reset, which sets them again from the
		// arguments it is given.
		activeData = null; 
		activeAgent = null; 
		tickActive = false; 
		// tickActive is already false here, so this Reset call runs at once instead of deferring
		// again.
		if( resetRequest ) 
		{ 
			Reset( agent, sender, data ); 
		} 
		return result; 
	} 

	/// <summary>
	/// Returns the whole tree to its starting state through Reset0, which cascades into every node
	/// ticked since its last reset. Called while tickActive is true, it only sets resetRequest and
	/// returns. Tick then calls it again with its own agent, sender and data once the pass is done.
	/// </summary>
	public override void Reset( 
		global::Behave.Runtime.IAgent agent, 
		global::Behave.Runtime.Tree sender, 
		object data ) 
	{ 
		// Running Reset0 now would zero idx fields and init flags beneath nodes that are still
		// executing. The request is remembered instead, and Tick completes it.
		if( tickActive == true ) 
		{ 
			resetRequest = true; 
			return; 
		} 

		resetRequest = false; 
		activeAgent = agent; 
		activeData = data; 
		// Reset0 reads sender.ActiveAgent and sender.ActiveData for the child trees, and handlers
		// may read ActiveAgent and ActiveData from this tree; that is why both fields are filled
		// around the call.
		Reset0( sender ); 
		activeData = null; 
		activeAgent = null; 
		// After node state is cleared, the last ticked action and decorator and the active context
		// return to Unknown. The lastTicked integer keeps its value.
		lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown; 
		lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown; 
		activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown; 
	} 

	/// <summary>
	/// Dispatches a leaf or decorator handler by id, using the same rule for every known id. When
	/// init is true and an init delegate is registered, that delegate runs first; a Failure from it
	/// is returned without ticking. Otherwise the tick delegate runs, or, if none is registered,
	/// sender.ActiveAgent.Tick(sender). With init false the init step is skipped. An id without a
	/// case logs an error and returns Failure.
	/// </summary>
	public override global::Behave.Runtime.BehaveResult TickAgent( 
		int id, 
		bool init, 
		Behave.Runtime.Tree sender, 
		string stringParameter, 
		float floatParameter ) 
	{ 
		global::Behave.Runtime.BehaveResult result = global::Behave.Runtime.BehaveResult.Success; 
		// The id, init flag and parameters are stored before the handler runs so it can read them
		// back through ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter. They
		// are cleared again after the switch.
		activeID = id; 
		this.init = init; 
		activeStringParameter = stringParameter; 
		activeFloatParameter = floatParameter; 
		switch( id ) 
		{ 
			// Worked example for id 23 with init true: if the init delegate returns Success or
			// Running, the tick delegate's result, or the agent's Tick result, becomes the answer.
			// A Running from the init step is never returned on its own.
			case 23: 
				if( init == true && AIFStop != null ) 
				{ 
					if( AIFStop( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFStop != null ) 
					{ 
						result = ATFStop( sender ); 
					} 
					else 
					{ 
						// Fallback when no tick delegate is registered for the id: the sender's
						// agent object handles the tick itself.
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFStop != null ) 
				{ 
					result = ATFStop( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// Id 21 is the handler Tick5 sends, with the string parameter "Fly".
			case 21: 
				if( init == true && AIFStartAnimation != null ) 
				{ 
					if( AIFStartAnimation( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFStartAnimation != null ) 
					{ 
						result = ATFStartAnimation( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFStartAnimation != null ) 
				{ 
					result = ATFStartAnimation( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 26: 
				if( init == true && AIFWait != null ) 
				{ 
					if( AIFWait( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFWait != null ) 
					{ 
						result = ATFWait( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFWait != null ) 
				{ 
					result = ATFWait( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 5: 
				if( init == true && AIFDieEffect != null ) 
				{ 
					if( AIFDieEffect( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFDieEffect != null ) 
					{ 
						result = ATFDieEffect( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFDieEffect != null ) 
				{ 
					result = ATFDieEffect( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 17: 
				if( init == true && AIFNotifyDeath != null ) 
				{ 
					if( AIFNotifyDeath( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFNotifyDeath != null ) 
					{ 
						result = ATFNotifyDeath( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFNotifyDeath != null ) 
				{ 
					result = ATFNotifyDeath( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 18: 
				if( init == true && AIFPetLoseExperience != null ) 
				{ 
					if( AIFPetLoseExperience( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFPetLoseExperience != null ) 
					{ 
						result = ATFPetLoseExperience( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFPetLoseExperience != null ) 
				{ 
					result = ATFPetLoseExperience( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 4: 
				if( init == true && AIFDestroy != null ) 
				{ 
					if( AIFDestroy( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFDestroy != null ) 
					{ 
						result = ATFDestroy( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFDestroy != null ) 
				{ 
					result = ATFDestroy( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 24: 
				if( init == true && AIFStopFlying != null ) 
				{ 
					if( AIFStopFlying( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFStopFlying != null ) 
					{ 
						result = ATFStopFlying( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFStopFlying != null ) 
				{ 
					result = ATFStopFlying( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 25: 
				if( init == true && AIFTeleportToPlayer != null ) 
				{ 
					if( AIFTeleportToPlayer( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFTeleportToPlayer != null ) 
					{ 
						result = ATFTeleportToPlayer( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFTeleportToPlayer != null ) 
				{ 
					result = ATFTeleportToPlayer( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 1: 
				if( init == true && AIFAttack != null ) 
				{ 
					if( AIFAttack( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFAttack != null ) 
					{ 
						result = ATFAttack( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFAttack != null ) 
				{ 
					result = ATFAttack( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 8: 
				if( init == true && AIFEnableBreath != null ) 
				{ 
					if( AIFEnableBreath( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFEnableBreath != null ) 
					{ 
						result = ATFEnableBreath( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFEnableBreath != null ) 
				{ 
					result = ATFEnableBreath( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 9: 
				if( init == true && AIFEvadeTarget != null ) 
				{ 
					if( AIFEvadeTarget( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFEvadeTarget != null ) 
					{ 
						result = ATFEvadeTarget( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFEvadeTarget != null ) 
				{ 
					result = ATFEvadeTarget( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 12: 
				if( init == true && AIFFlyRandomDir != null ) 
				{ 
					if( AIFFlyRandomDir( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFFlyRandomDir != null ) 
					{ 
						result = ATFFlyRandomDir( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFFlyRandomDir != null ) 
				{ 
					result = ATFFlyRandomDir( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 13: 
				if( init == true && AIFFlyRandomDirHorisontal != null ) 
				{ 
					if( AIFFlyRandomDirHorisontal( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFFlyRandomDirHorisontal != null ) 
					{ 
						result = ATFFlyRandomDirHorisontal( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFFlyRandomDirHorisontal != null ) 
				{ 
					result = ATFFlyRandomDirHorisontal( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// Id 20 is the handler Tick6 sends, with float parameter 12.
			case 20: 
				if( init == true && AIFSeekTarget != null ) 
				{ 
					if( AIFSeekTarget( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( ATFSeekTarget != null ) 
					{ 
						result = ATFSeekTarget( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( ATFSeekTarget != null ) 
				{ 
					result = ATFSeekTarget( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// The decorator ids (32, 30, 34, 29, 36, 43 and 31) use the DIF and DTF slots but
			// follow exactly the init-then-tick rule of the action ids above.
			case 32: 
				if( init == true && DIFIfNotFlying != null ) 
				{ 
					if( DIFIfNotFlying( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFIfNotFlying != null ) 
					{ 
						result = DTFIfNotFlying( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFIfNotFlying != null ) 
				{ 
					result = DTFIfNotFlying( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 30: 
				if( init == true && DIFIfFlying != null ) 
				{ 
					if( DIFIfFlying( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFIfFlying != null ) 
					{ 
						result = DTFIfFlying( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFIfFlying != null ) 
				{ 
					result = DTFIfFlying( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 34: 
				if( init == true && DIFIfRandom != null ) 
				{ 
					if( DIFIfRandom( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFIfRandom != null ) 
					{ 
						result = DTFIfRandom( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFIfRandom != null ) 
				{ 
					result = DTFIfRandom( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			case 29: 
				if( init == true && DIFDuration != null ) 
				{ 
					if( DIFDuration( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFDuration != null ) 
					{ 
						result = DTFDuration( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFDuration != null ) 
				{ 
					result = DTFDuration( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// Id 36 is the decorator of node 1, which guards the whole first branch of the root
			// sequence.
			case 36: 
				if( init == true && DIFWhileAlive != null ) 
				{ 
					if( DIFWhileAlive( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFWhileAlive != null ) 
					{ 
						result = DTFWhileAlive( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFWhileAlive != null ) 
				{ 
					result = DTFWhileAlive( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// Id 43 is the decorator of node 3, which guards the four-step sequence of node 4.
			case 43: 
				if( init == true && DIFWhileTargetAlive != null ) 
				{ 
					if( DIFWhileTargetAlive( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFWhileTargetAlive != null ) 
					{ 
						result = DTFWhileTargetAlive( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFWhileTargetAlive != null ) 
				{ 
					result = DTFWhileTargetAlive( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// Id 31 is the decorator of node 7, which guards the action in node 11.
			case 31: 
				if( init == true && DIFIfGrounded != null ) 
				{ 
					if( DIFIfGrounded( sender ) == global::Behave.Runtime.BehaveResult.Failure ) 
					{ 
						result = global::Behave.Runtime.BehaveResult.Failure; 
					} 
					else if( DTFIfGrounded != null ) 
					{ 
						result = DTFIfGrounded( sender ); 
					} 
					else 
					{ 
						result = sender.ActiveAgent.Tick( sender ); 
					} 
				} 
				else if( DTFIfGrounded != null ) 
				{ 
					result = DTFIfGrounded( sender ); 
				} 
				else 
				{ 
					result = sender.ActiveAgent.Tick( sender ); 
				} 
				break; 
			// An id reaching here has no handler slots at all. It is logged and fails, and the
			// calling node then treats it like any other Failure.
			default: 
				global::Behave.Runtime.Resources.LogError( "Tree evaluation error: Invalid ID: " + id ); 
				result = global::Behave.Runtime.BehaveResult.Failure; 
				break; 
		} 
		// Cleared on every path, including the error path, so ActiveID reads -1 whenever no
		// handler is running.
		activeID = -1; 
		activeStringParameter = string.Empty; 
		activeFloatParameter = 0; 
		return result; 
	} 
	
	/// <summary>
	/// Reset counterpart of TickAgent. If a reset delegate is registered for the id, it is called
	/// and the method returns at once. Otherwise the call falls through to
	/// sender.ActiveAgent.Reset(sender), and that includes ids with no case. Unlike TickAgent, an
	/// unknown id is not logged.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) 
	{ 
		activeID = id; 
		activeStringParameter = stringParameter; 
		activeFloatParameter = floatParameter; 
		switch( id ) 
		{ 
			case 23: 
				if( ARFStop != null ) 
				{ 
					ARFStop( sender ); 
					// This early return clears only activeID. activeStringParameter and
					// activeFloatParameter keep the values passed in until the next TickAgent or
					// ResetAgent call.
					activeID = -1; 
					return; 
				} 
				break; 
			case 21: 
				if( ARFStartAnimation != null ) 
				{ 
					ARFStartAnimation( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 26: 
				if( ARFWait != null ) 
				{ 
					ARFWait( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 5: 
				if( ARFDieEffect != null ) 
				{ 
					ARFDieEffect( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 17: 
				if( ARFNotifyDeath != null ) 
				{ 
					ARFNotifyDeath( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 18: 
				if( ARFPetLoseExperience != null ) 
				{ 
					ARFPetLoseExperience( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 4: 
				if( ARFDestroy != null ) 
				{ 
					ARFDestroy( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 24: 
				if( ARFStopFlying != null ) 
				{ 
					ARFStopFlying( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 25: 
				if( ARFTeleportToPlayer != null ) 
				{ 
					ARFTeleportToPlayer( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 1: 
				if( ARFAttack != null ) 
				{ 
					ARFAttack( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 8: 
				if( ARFEnableBreath != null ) 
				{ 
					ARFEnableBreath( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 9: 
				if( ARFEvadeTarget != null ) 
				{ 
					ARFEvadeTarget( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 12: 
				if( ARFFlyRandomDir != null ) 
				{ 
					ARFFlyRandomDir( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 13: 
				if( ARFFlyRandomDirHorisontal != null ) 
				{ 
					ARFFlyRandomDirHorisontal( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 20: 
				if( ARFSeekTarget != null ) 
				{ 
					ARFSeekTarget( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 32: 
				if( DRFIfNotFlying != null ) 
				{ 
					DRFIfNotFlying( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 30: 
				if( DRFIfFlying != null ) 
				{ 
					DRFIfFlying( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 34: 
				if( DRFIfRandom != null ) 
				{ 
					DRFIfRandom( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 29: 
				if( DRFDuration != null ) 
				{ 
					DRFDuration( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 36: 
				if( DRFWhileAlive != null ) 
				{ 
					DRFWhileAlive( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 43: 
				if( DRFWhileTargetAlive != null ) 
				{ 
					DRFWhileTargetAlive( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
			case 31: 
				if( DRFIfGrounded != null ) 
				{ 
					DRFIfGrounded( sender ); 
					activeID = -1; 
					return; 
				} 
				break; 
		} 
		// Reached when the matching reset slot is null or the id has no case; the agent handles
		// the reset itself.
		sender.ActiveAgent.Reset( sender ); 
		activeID = -1; 
		activeStringParameter = string.Empty; 
		activeFloatParameter = 0; 
	} 

	#endregion Tick
	#region Scaffolding
		
	/// <summary>
	/// Stores the delegate that TickAgent runs when init is true, in the slot for that id. An id
	/// with no slot returns false and changes nothing. Passing null empties the slot, after which
	/// TickAgent skips the init step for that id.
	/// </summary>
	public override bool SetInitForward( 
		int id, global::Behave.Runtime.TickForward init ) 
	{ 
		switch( id ) 
		{ 
			case 23: 
				AIFStop = init; 
				break; 
			case 21: 
				AIFStartAnimation = init; 
				break; 
			case 26: 
				AIFWait = init; 
				break; 
			case 5: 
				AIFDieEffect = init; 
				break; 
			case 17: 
				AIFNotifyDeath = init; 
				break; 
			case 18: 
				AIFPetLoseExperience = init; 
				break; 
			case 4: 
				AIFDestroy = init; 
				break; 
			case 24: 
				AIFStopFlying = init; 
				break; 
			case 25: 
				AIFTeleportToPlayer = init; 
				break; 
			case 1: 
				AIFAttack = init; 
				break; 
			case 8: 
				AIFEnableBreath = init; 
				break; 
			case 9: 
				AIFEvadeTarget = init; 
				break; 
			case 12: 
				AIFFlyRandomDir = init; 
				break; 
			case 13: 
				AIFFlyRandomDirHorisontal = init; 
				break; 
			case 20: 
				AIFSeekTarget = init; 
				break; 
			case 32: 
				DIFIfNotFlying = init; 
				break; 
			case 30: 
				DIFIfFlying = init; 
				break; 
			case 34: 
				DIFIfRandom = init; 
				break; 
			case 29: 
				DIFDuration = init; 
				break; 
			case 36: 
				DIFWhileAlive = init; 
				break; 
			case 43: 
				DIFWhileTargetAlive = init; 
				break; 
			case 31: 
				DIFIfGrounded = init; 
				break; 
			default: 
				return false; 
		} 
		return true; 
	} 

	/// <summary>
	/// Stores the per-tick delegate for an id. While the slot is null, TickAgent falls back to
	/// sender.ActiveAgent.Tick(sender). It accepts the same 22 ids as SetInitForward and returns
	/// false for any other id.
	/// </summary>
	public override bool SetTickForward( 
		int id, global::Behave.Runtime.TickForward tick ) 
	{ 
		switch( id ) 
		{ 
			case 23: 
				ATFStop = tick; 
				break; 
			case 21: 
				ATFStartAnimation = tick; 
				break; 
			case 26: 
				ATFWait = tick; 
				break; 
			case 5: 
				ATFDieEffect = tick; 
				break; 
			case 17: 
				ATFNotifyDeath = tick; 
				break; 
			case 18: 
				ATFPetLoseExperience = tick; 
				break; 
			case 4: 
				ATFDestroy = tick; 
				break; 
			case 24: 
				ATFStopFlying = tick; 
				break; 
			case 25: 
				ATFTeleportToPlayer = tick; 
				break; 
			case 1: 
				ATFAttack = tick; 
				break; 
			case 8: 
				ATFEnableBreath = tick; 
				break; 
			case 9: 
				ATFEvadeTarget = tick; 
				break; 
			case 12: 
				ATFFlyRandomDir = tick; 
				break; 
			case 13: 
				ATFFlyRandomDirHorisontal = tick; 
				break; 
			case 20: 
				ATFSeekTarget = tick; 
				break; 
			case 32: 
				DTFIfNotFlying = tick; 
				break; 
			case 30: 
				DTFIfFlying = tick; 
				break; 
			case 34: 
				DTFIfRandom = tick; 
				break; 
			case 29: 
				DTFDuration = tick; 
				break; 
			case 36: 
				DTFWhileAlive = tick; 
				break; 
			case 43: 
				DTFWhileTargetAlive = tick; 
				break; 
			case 31: 
				DTFIfGrounded = tick; 
				break; 
			default: 
				return false; 
		} 
		return true; 
	} 

	/// <summary>
	/// Stores the delegate ResetAgent calls for an id. While the slot is null, ResetAgent falls
	/// back to sender.ActiveAgent.Reset(sender). It accepts the same id set and gives the same
	/// false result for unknown ids.
	/// </summary>
	public override bool SetResetForward( 
		int id, global::Behave.Runtime.ResetForward reset ) 
	{ 
		switch( id ) 
		{ 
			case 23: 
				ARFStop = reset; 
				break; 
			case 21: 
				ARFStartAnimation = reset; 
				break; 
			case 26: 
				ARFWait = reset; 
				break; 
			case 5: 
				ARFDieEffect = reset; 
				break; 
			case 17: 
				ARFNotifyDeath = reset; 
				break; 
			case 18: 
				ARFPetLoseExperience = reset; 
				break; 
			case 4: 
				ARFDestroy = reset; 
				break; 
			case 24: 
				ARFStopFlying = reset; 
				break; 
			case 25: 
				ARFTeleportToPlayer = reset; 
				break; 
			case 1: 
				ARFAttack = reset; 
				break; 
			case 8: 
				ARFEnableBreath = reset; 
				break; 
			case 9: 
				ARFEvadeTarget = reset; 
				break; 
			case 12: 
				ARFFlyRandomDir = reset; 
				break; 
			case 13: 
				ARFFlyRandomDirHorisontal = reset; 
				break; 
			case 20: 
				ARFSeekTarget = reset; 
				break; 
			case 32: 
				DRFIfNotFlying = reset; 
				break; 
			case 30: 
				DRFIfFlying = reset; 
				break; 
			case 34: 
				DRFIfRandom = reset; 
				break; 
			case 29: 
				DRFDuration = reset; 
				break; 
			case 36: 
				DRFWhileAlive = reset; 
				break; 
			case 43: 
				DRFWhileTargetAlive = reset; 
				break; 
			case 31: 
				DRFIfGrounded = reset; 
				break; 
			default: 
				return false; 
		} 
		return true; 
	} 
	
	/// <summary>
	/// Hands each of the 22 handler ids, paired with a method name, to the base class's
	/// ReflectForwards, one call per id. These are the same ids the Set*Forward switches accept. A
	/// null target skips every call.
	/// </summary>
	public override void ReflectForwards( object target ) 
	{ 
		if( target != null ) 
		{ 
			base.ReflectForwards( target, 23, "StopAction" ); 
			base.ReflectForwards( target, 21, "StartAnimationAction" ); 
			base.ReflectForwards( target, 26, "WaitAction" ); 
			base.ReflectForwards( target, 5, "DieEffectAction" ); 
			base.ReflectForwards( target, 17, "NotifyDeathAction" ); 
			base.ReflectForwards( target, 18, "PetLoseExperienceAction" ); 
			base.ReflectForwards( target, 4, "DestroyAction" ); 
			base.ReflectForwards( target, 24, "StopFlyingAction" ); 
			base.ReflectForwards( target, 25, "TeleportToPlayerAction" ); 
			base.ReflectForwards( target, 1, "AttackAction" ); 
			base.ReflectForwards( target, 8, "EnableBreathAction" ); 
			base.ReflectForwards( target, 9, "EvadeTargetAction" ); 
			base.ReflectForwards( target, 12, "FlyRandomDirAction" ); 
			base.ReflectForwards( target, 13, "FlyRandomDirHorisontalAction" ); 
			base.ReflectForwards( target, 20, "SeekTargetAction" ); 
			base.ReflectForwards( target, 32, "IfNotFlyingDecorator" ); 
			base.ReflectForwards( target, 30, "IfFlyingDecorator" ); 
			base.ReflectForwards( target, 34, "IfRandomDecorator" ); 
			base.ReflectForwards( target, 29, "DurationDecorator" ); 
			base.ReflectForwards( target, 36, "WhileAliveDecorator" ); 
			base.ReflectForwards( target, 43, "WhileTargetAliveDecorator" ); 
			base.ReflectForwards( target, 31, "IfGroundedDecorator" ); 
		} 
	}
	
	/// <summary>
	/// Passes every one of the 66 delegate slots, three per handler id, by reference to
	/// Resources.ClearDelegate along with target. Unlike ReflectForwards, there is no null test on
	/// target here.
	/// </summary>
	public override void ResetForwards( object target ) 
	{ 
		
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFStop, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFStop, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFStop, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFStartAnimation, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFStartAnimation, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFStartAnimation, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFWait, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFWait, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFWait, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFDieEffect, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFDieEffect, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFDieEffect, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFNotifyDeath, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFNotifyDeath, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFNotifyDeath, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFPetLoseExperience, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFPetLoseExperience, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFPetLoseExperience, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFDestroy, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFDestroy, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFDestroy, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFStopFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFStopFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFStopFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFTeleportToPlayer, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFTeleportToPlayer, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFTeleportToPlayer, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFAttack, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFAttack, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFAttack, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFEnableBreath, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFEnableBreath, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFEnableBreath, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFEvadeTarget, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFEvadeTarget, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFEvadeTarget, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFFlyRandomDir, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFFlyRandomDir, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFFlyRandomDir, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFFlyRandomDirHorisontal, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFFlyRandomDirHorisontal, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFFlyRandomDirHorisontal, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref AIFSeekTarget, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ATFSeekTarget, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref ARFSeekTarget, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFIfNotFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFIfNotFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFIfNotFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFIfFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFIfFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFIfFlying, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFIfRandom, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFIfRandom, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFIfRandom, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFDuration, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFDuration, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFDuration, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFWhileAlive, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFWhileAlive, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFWhileAlive, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFWhileTargetAlive, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFWhileTargetAlive, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFWhileTargetAlive, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DIFIfGrounded, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DTFIfGrounded, target ); 
		global::Behave.Runtime.Resources.ClearDelegate( ref DRFIfGrounded, target ); 
	} 

	#endregion Scaffolding
	#region Stores

	/// <summary>
	/// Three slots per handler id. The AIF/DIF slot is written by SetInitForward, the ATF/DTF slot
	/// by SetTickForward and the ARF/DRF slot by SetResetForward. All start null.
	/// </summary>
	global::Behave.Runtime.TickForward AIFStop;
	global::Behave.Runtime.TickForward ATFStop;
	global::Behave.Runtime.ResetForward ARFStop;
	global::Behave.Runtime.TickForward AIFStartAnimation;
	global::Behave.Runtime.TickForward ATFStartAnimation;
	global::Behave.Runtime.ResetForward ARFStartAnimation;
	global::Behave.Runtime.TickForward AIFWait;
	global::Behave.Runtime.TickForward ATFWait;
	global::Behave.Runtime.ResetForward ARFWait;
	global::Behave.Runtime.TickForward AIFDieEffect;
	global::Behave.Runtime.TickForward ATFDieEffect;
	global::Behave.Runtime.ResetForward ARFDieEffect;
	global::Behave.Runtime.TickForward AIFNotifyDeath;
	global::Behave.Runtime.TickForward ATFNotifyDeath;
	global::Behave.Runtime.ResetForward ARFNotifyDeath;
	global::Behave.Runtime.TickForward AIFPetLoseExperience;
	global::Behave.Runtime.TickForward ATFPetLoseExperience;
	global::Behave.Runtime.ResetForward ARFPetLoseExperience;
	global::Behave.Runtime.TickForward AIFDestroy;
	global::Behave.Runtime.TickForward ATFDestroy;
	global::Behave.Runtime.ResetForward ARFDestroy;
	global::Behave.Runtime.TickForward AIFStopFlying;
	global::Behave.Runtime.TickForward ATFStopFlying;
	global::Behave.Runtime.ResetForward ARFStopFlying;
	global::Behave.Runtime.TickForward AIFTeleportToPlayer;
	global::Behave.Runtime.TickForward ATFTeleportToPlayer;
	global::Behave.Runtime.ResetForward ARFTeleportToPlayer;
	global::Behave.Runtime.TickForward AIFAttack;
	global::Behave.Runtime.TickForward ATFAttack;
	global::Behave.Runtime.ResetForward ARFAttack;
	global::Behave.Runtime.TickForward AIFEnableBreath;
	global::Behave.Runtime.TickForward ATFEnableBreath;
	global::Behave.Runtime.ResetForward ARFEnableBreath;
	global::Behave.Runtime.TickForward AIFEvadeTarget;
	global::Behave.Runtime.TickForward ATFEvadeTarget;
	global::Behave.Runtime.ResetForward ARFEvadeTarget;
	global::Behave.Runtime.TickForward AIFFlyRandomDir;
	global::Behave.Runtime.TickForward ATFFlyRandomDir;
	global::Behave.Runtime.ResetForward ARFFlyRandomDir;
	global::Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	global::Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	global::Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	global::Behave.Runtime.TickForward AIFSeekTarget;
	global::Behave.Runtime.TickForward ATFSeekTarget;
	global::Behave.Runtime.ResetForward ARFSeekTarget;
	global::Behave.Runtime.TickForward DIFIfNotFlying;
	global::Behave.Runtime.TickForward DTFIfNotFlying;
	global::Behave.Runtime.ResetForward DRFIfNotFlying;
	global::Behave.Runtime.TickForward DIFIfFlying;
	global::Behave.Runtime.TickForward DTFIfFlying;
	global::Behave.Runtime.ResetForward DRFIfFlying;
	global::Behave.Runtime.TickForward DIFIfRandom;
	global::Behave.Runtime.TickForward DTFIfRandom;
	global::Behave.Runtime.ResetForward DRFIfRandom;
	global::Behave.Runtime.TickForward DIFDuration;
	global::Behave.Runtime.TickForward DTFDuration;
	global::Behave.Runtime.ResetForward DRFDuration;
	global::Behave.Runtime.TickForward DIFWhileAlive;
	global::Behave.Runtime.TickForward DTFWhileAlive;
	global::Behave.Runtime.ResetForward DRFWhileAlive;
	global::Behave.Runtime.TickForward DIFWhileTargetAlive;
	global::Behave.Runtime.TickForward DTFWhileTargetAlive;
	global::Behave.Runtime.ResetForward DRFWhileTargetAlive;
	global::Behave.Runtime.TickForward DIFIfGrounded;
	global::Behave.Runtime.TickForward DTFIfGrounded;
	global::Behave.Runtime.ResetForward DRFIfGrounded;

	#endregion Stores
	#region Variables 

	/// <summary>
	/// -1 until the first node is entered; after that, SetActiveComponent overwrites it on every
	/// node tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// -1 whenever TickAgent or ResetAgent is not in the middle of a dispatch.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Non-null only inside Tick and Reset; both clear it before returning.
	/// </summary>
	private global::Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private global::BLBehaviourLibraryPets.ContextType activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Set only by SetActiveComponent, which keeps it null except while node 2, 9 or 10 was the
	/// last node entered.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private global::BLBehaviourLibraryPets.ActionType lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
	private global::BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only during Tick0. resetRequest holds a Reset that arrived during that
	/// window, until Tick performs it.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the current TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each initN belongs to node N. It stays true until that node has returned Running once, so
	/// its handler gets init true only on the first tick of a run. ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Index of the child that sequence node 0 ticks next. idx4 and idx8 play the same role for
	/// nodes 4 and 8.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN, which returns early while it
	/// is false. A reset cascade therefore calls ResetAgent or a child tree's Reset only for nodes
	/// that have run since their last reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// Child trees are created once with this object and reused for every run. Their progress lives
	/// inside them and is cleared only through Reset2, Reset9 and Reset10.
	/// </summary>
	private BTBehaviourLibraryPetsT34 ref2 = new BTBehaviourLibraryPetsT34();
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private bool init5 = true;
	private bool init6 = true;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private BTBehaviourLibraryPetsT45 ref9 = new BTBehaviourLibraryPetsT45();
	private bool rst9;
	private BTBehaviourLibraryPetsT27 ref10 = new BTBehaviourLibraryPetsT27();
	private bool rst10;
	private bool init11 = true;
	private bool rst11;

	#endregion Variables
	#region Component Implementations

		#region ! Id: 30; Type: SequenceComponent

		/// <summary>
		/// Root sequence with two children: node 1 (a decorated branch), then node 2 (child tree
		/// ref2). A child's Success moves idx0 on and returns Running, so the next child first runs
		/// on the following pass. Worked example: node 1 succeeds on pass one (idx0 0→1, Running),
		/// then ref2 succeeds on pass two (idx0 1→2, the sequence resets itself, Success). Any
		/// Failure resets the sequence and is passed up.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick0( global::Behave.Runtime.Tree sender ) 
		{ 
			// Marked first so that Reset0, reached from this pass or from the public Reset, will
			// actually clear this node.
			rst0 = true; 
			SetActiveComponent( 0 ); 
			global::Behave.Runtime.BehaveResult _result; 
			switch( idx0 ) 
			{ 
				case 0: 
					_result = Tick1( sender ); 
					break; 
				case 1: 
					_result = Tick2( sender ); 
					break; 
				// An idx0 outside 0 to 1 is treated as a finished sequence: reset and Success.
				default: 
					Reset0( sender ); 
					return global::Behave.Runtime.BehaveResult.Success; 
			} 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					idx0++; 
					if( idx0 >= 2 ) 
					{ 
						Reset0( sender ); 
						return global::Behave.Runtime.BehaveResult.Success; 
					} 
					return global::Behave.Runtime.BehaveResult.Running; 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset0( sender ); 
					return global::Behave.Runtime.BehaveResult.Failure; 
				// Running passes through with idx0 unchanged, so the same child resumes on the
				// next pass.
				default: 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Rewinds the root: idx0 goes to 0, then both children are reset in tick order. Being
		/// private, it runs immediately even inside a Tick, unlike the public Reset, which defers.
		/// </summary>
		private void Reset0( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst0 == false ) 
			{ 
				return; 
			} 
			idx0 = 0; 
			Reset1( sender ); 
			Reset2( sender ); 
			rst0 = false; 
		} 

		#region Component Implementation

		/// <summary>
		/// Decorator node. Handler 36 decides whether the inner sequence (node 8) runs. On Success
		/// the child is ticked and its finished result is passed up. On Failure the decorator
		/// resets itself and reports Success, so the root sequence moves on to ref2 instead of
		/// failing. On Running the child is still ticked, but a finished child is only reset and
		/// the node keeps returning Running, so the decorator alone ends this node.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick1( global::Behave.Runtime.Tree sender ) 
		{ 
			rst1 = true; 
			SetActiveComponent( 1 ); 
			global::Behave.Runtime.BehaveResult _result = sender.TickAgent( 36, init1, sender, string.Empty, 0f ); 
			// Set before the child runs, so any leaf ticked inside the child afterwards overwrites
			// LastTicked with its own id.
			sender.LastTickedDecorator = 36; 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					switch( Tick8( sender ) ) 
					{ 
						case global::Behave.Runtime.BehaveResult.Success: 
							Reset1( sender ); 
							return global::Behave.Runtime.BehaveResult.Success; 
						case global::Behave.Runtime.BehaveResult.Failure: 
							Reset1( sender ); 
							return global::Behave.Runtime.BehaveResult.Failure; 
						default: 
							// init1 becomes false only when this node stays Running, so the next
							// pass sends handler 36 with init false. Reset1 sets it true again.
							init1 = false; 
							return global::Behave.Runtime.BehaveResult.Running; 
					} 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset1( sender ); 
					// A failed decorator check counts as a skipped branch, not a failed one.
					return global::Behave.Runtime.BehaveResult.Success; 
				default: 
					switch( Tick8( sender ) ) 
					{ 
						case global::Behave.Runtime.BehaveResult.Success: 
						case global::Behave.Runtime.BehaveResult.Failure: 
							// Only the child is rewound here. The decorator keeps its Running
							// state and its init1 flag, so the child restarts from its first step
							// on the next pass.
							Reset8( sender ); 
							break; 
					} 
					init1 = false; 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Sets init1 back to true, asks sender to reset handler 36, then resets the child
		/// sequence. It does nothing if node 1 has not been ticked since its last reset.
		/// </summary>
		private void Reset1( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst1 == false ) 
			{ 
				return; 
			} 
			init1 = true; 
			sender.ResetAgent( 36, sender, string.Empty, 0f ); 
			Reset8( sender ); 
			rst1 = false; 
		} 

		#endregion Component Implementation

		#region Component Implementation

		/// <summary>
		/// Wraps child tree ref2. Success and Failure reset the child tree and are passed up; any
		/// other result is reported as Running.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick2( global::Behave.Runtime.Tree sender ) 
		{ 
			rst2 = true; 
			SetActiveComponent( 2 ); 
			// The child tree is given sender's ActiveAgent and ActiveData rather than this tree's
			// fields, so it sees whatever agent and data sender exposes at this moment.
			global::Behave.Runtime.BehaveResult _result = ref2.Tick( sender.ActiveAgent, sender, sender.ActiveData ); 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					Reset2( sender ); 
					return global::Behave.Runtime.BehaveResult.Success; 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset2( sender ); 
					return global::Behave.Runtime.BehaveResult.Failure; 
				default: 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Skipped unless ref2 was ticked since the last reset; otherwise ref2's own Reset rewinds
		/// the whole child tree.
		/// </summary>
		private void Reset2( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst2 == false ) 
			{ 
				return; 
			} 
			ref2.Reset( sender.ActiveAgent, sender, sender.ActiveData ); 
			rst2 = false; 
		} 

		#endregion Component Implementation

		#region Component Implementation

		/// <summary>
		/// Decorator node with the same rules as Tick1, using handler 43 around sequence node 4. A
		/// Failure of the check is reported as Success, which lets node 8 move on to ref9.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick3( global::Behave.Runtime.Tree sender ) 
		{ 
			rst3 = true; 
			SetActiveComponent( 3 ); 
			global::Behave.Runtime.BehaveResult _result = sender.TickAgent( 43, init3, sender, string.Empty, 0f ); 
			sender.LastTickedDecorator = 43; 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					switch( Tick4( sender ) ) 
					{ 
						case global::Behave.Runtime.BehaveResult.Success: 
							Reset3( sender ); 
							return global::Behave.Runtime.BehaveResult.Success; 
						case global::Behave.Runtime.BehaveResult.Failure: 
							Reset3( sender ); 
							return global::Behave.Runtime.BehaveResult.Failure; 
						default: 
							init3 = false; 
							return global::Behave.Runtime.BehaveResult.Running; 
					} 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset3( sender ); 
					// A failed check lets node 8 advance instead of failing the branch.
					return global::Behave.Runtime.BehaveResult.Success; 
				default: 
					switch( Tick4( sender ) ) 
					{ 
						case global::Behave.Runtime.BehaveResult.Success: 
						case global::Behave.Runtime.BehaveResult.Failure: 
							Reset4( sender ); 
							break; 
					} 
					init3 = false; 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Sets init3 back to true, resets handler 43 through sender, then rewinds sequence node 4.
		/// </summary>
		private void Reset3( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst3 == false ) 
			{ 
				return; 
			} 
			init3 = true; 
			sender.ResetAgent( 43, sender, string.Empty, 0f ); 
			Reset4( sender ); 
			rst3 = false; 
		} 

		#endregion Component Implementation

		#region ! Id: 33; Type (id-type): 8-SequenceComponent

		/// <summary>
		/// Four-child sequence run in the order node 5, node 6, node 10 (child tree ref10), node 7.
		/// Only the first child's Success is followed in the same pass. Worked example: Tick5
		/// succeeds, idx4 becomes 1 and the method calls itself; Tick6 returns Running, so Running
		/// goes up. On a later pass Tick6 succeeds, idx4 becomes 2 and Running is returned, so
		/// ref10 first runs on the pass after that.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick4( global::Behave.Runtime.Tree sender ) 
		{ 
			rst4 = true; 
			SetActiveComponent( 4 ); 
			global::Behave.Runtime.BehaveResult _result; 
			switch( idx4 ) 
			{ 
				case 0: 
					_result = Tick5( sender ); 
					break; 
				case 1: 
					_result = Tick6( sender ); 
					break; 
				case 2: 
					_result = Tick10( sender ); 
					break; 
				case 3: 
					_result = Tick7( sender ); 
					break; 
				default: 
					Reset4( sender ); 
					return global::Behave.Runtime.BehaveResult.Success; 
			} 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					idx4++; 
					if( idx4 >= 4 ) 
					{ 
						Reset4( sender ); 
						return global::Behave.Runtime.BehaveResult.Success; 
					} 
					// This recursion happens at most once per call. After it idx4 is at least 1,
					// and idx4 - 1 can equal 0 again only after Reset4 has put idx4 back to 0.
					if( idx4 - 1 == 0 ) 
					{ 
						return Tick4( sender ); 
					} 
					return global::Behave.Runtime.BehaveResult.Running; 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset4( sender ); 
					return global::Behave.Runtime.BehaveResult.Failure; 
				default: 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Rewinds idx4 to 0 and resets the children in the same order they are ticked, ref10
		/// included.
		/// </summary>
		private void Reset4( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst4 == false ) 
			{ 
				return; 
			} 
			idx4 = 0; 
			Reset5( sender ); 
			Reset6( sender ); 
			Reset10( sender ); 
			Reset7( sender ); 
			rst4 = false; 
		} 

		// ! Name: Play Fly
		#region Component Implementation

		private global::Behave.Runtime.BehaveResult Tick5( global::Behave.Runtime.Tree sender ) 
		{ 
			// Action leaf using handler 21 with the string parameter "Fly". Success and Failure
			// reset the node and are passed up; Running leaves it armed for the next pass.
			rst5 = true; 
			SetActiveComponent( 5 ); 
			global::Behave.Runtime.BehaveResult _result = sender.TickAgent( 21, init5, sender, "Fly", 0f ); 
			sender.LastTickedAction = 21; 
			// Recomputed from every result: false after Running so later passes send init false,
			// true after Success or Failure so the next run starts fresh.
			init5 = ( _result == global::Behave.Runtime.BehaveResult.Running ? false : true); 
			if( _result == global::Behave.Runtime.BehaveResult.Success )
			{ 
				Reset5( sender ); 
				return global::Behave.Runtime.BehaveResult.Success; 
			}
			else if( _result == global::Behave.Runtime.BehaveResult.Failure )
			{ 
				Reset5( sender ); 
				return global::Behave.Runtime.BehaveResult.Failure; 
			}
			else 
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		} 
		
		/// <summary>
		/// ResetAgent receives the same id and parameters as the tick, so the handler sees matching
		/// values on reset.
		/// </summary>
		private void Reset5( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst5 == false ) 
			{ 
				return; 
			} 
			init5 = true; 
			sender.ResetAgent( 21, sender, "Fly", 0f ); 
			rst5 = false; 
		} 

		#endregion Component Implementation

		// ! Name: Seek target
		#region Component Implementation

		private global::Behave.Runtime.BehaveResult Tick6( global::Behave.Runtime.Tree sender ) 
		{ 
			// Action leaf using handler 20 with float parameter 12 and no string parameter; it
			// follows the same init and reset rules as Tick5.
			rst6 = true; 
			SetActiveComponent( 6 ); 
			global::Behave.Runtime.BehaveResult _result = sender.TickAgent( 20, init6, sender, string.Empty, 12f ); 
			sender.LastTickedAction = 20; 
			init6 = ( _result == global::Behave.Runtime.BehaveResult.Running ? false : true); 
			if( _result == global::Behave.Runtime.BehaveResult.Success )
			{ 
				Reset6( sender ); 
				return global::Behave.Runtime.BehaveResult.Success; 
			}
			else if( _result == global::Behave.Runtime.BehaveResult.Failure )
			{ 
				Reset6( sender ); 
				return global::Behave.Runtime.BehaveResult.Failure; 
			}
			else 
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		} 
		
		/// <summary>
		/// Sends the reset with the same id and float parameter as the tick.
		/// </summary>
		private void Reset6( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst6 == false ) 
			{ 
				return; 
			} 
			init6 = true; 
			sender.ResetAgent( 20, sender, string.Empty, 12f ); 
			rst6 = false; 
		} 

		#endregion Component Implementation

		// ! Name: If Grounded
		#region Component Implementation

		private global::Behave.Runtime.BehaveResult Tick7( global::Behave.Runtime.Tree sender ) 
		{ 
			// Decorator node using handler 31 around action node 11, with the same rules as Tick1.
			// Because a failed check reports Success, the last step of sequence node 4 can pass
			// without node 11 being ticked.
			rst7 = true; 
			SetActiveComponent( 7 ); 
			global::Behave.Runtime.BehaveResult _result = sender.TickAgent( 31, init7, sender, string.Empty, 0f ); 
			sender.LastTickedDecorator = 31; 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					switch( Tick11( sender ) ) 
					{ 
						case global::Behave.Runtime.BehaveResult.Success: 
							Reset7( sender ); 
							return global::Behave.Runtime.BehaveResult.Success; 
						case global::Behave.Runtime.BehaveResult.Failure: 
							Reset7( sender ); 
							return global::Behave.Runtime.BehaveResult.Failure; 
						default: 
							init7 = false; 
							return global::Behave.Runtime.BehaveResult.Running; 
					} 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset7( sender ); 
					// A failed check finishes this step as Success, completing sequence node 4.
					return global::Behave.Runtime.BehaveResult.Success; 
				default: 
					switch( Tick11( sender ) ) 
					{ 
						case global::Behave.Runtime.BehaveResult.Success: 
						case global::Behave.Runtime.BehaveResult.Failure: 
							Reset11( sender ); 
							break; 
					} 
					init7 = false; 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Sets init7 back to true, resets handler 31 through sender, then resets node 11.
		/// </summary>
		private void Reset7( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst7 == false ) 
			{ 
				return; 
			} 
			init7 = true; 
			sender.ResetAgent( 31, sender, string.Empty, 0f ); 
			Reset11( sender ); 
			rst7 = false; 
		} 

		#endregion Component Implementation

		#region ! Id: 32; Type (id-type): 8-SequenceComponent

		/// <summary>
		/// Two-child sequence: node 3, then child tree ref9. Unlike Tick4, a Success here never
		/// ticks the next child in the same pass. It advances idx8 and returns Running, so ref9
		/// first runs on the following pass.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick8( global::Behave.Runtime.Tree sender ) 
		{ 
			rst8 = true; 
			SetActiveComponent( 8 ); 
			global::Behave.Runtime.BehaveResult _result; 
			switch( idx8 ) 
			{ 
				case 0: 
					_result = Tick3( sender ); 
					break; 
				case 1: 
					_result = Tick9( sender ); 
					break; 
				// An idx8 outside 0 to 1 is treated as a finished sequence.
				default: 
					Reset8( sender ); 
					return global::Behave.Runtime.BehaveResult.Success; 
			} 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					idx8++; 
					if( idx8 >= 2 ) 
					{ 
						Reset8( sender ); 
						return global::Behave.Runtime.BehaveResult.Success; 
					} 
					return global::Behave.Runtime.BehaveResult.Running; 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset8( sender ); 
					return global::Behave.Runtime.BehaveResult.Failure; 
				default: 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Rewinds idx8 to 0, then resets node 3 and ref9 in tick order.
		/// </summary>
		private void Reset8( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst8 == false ) 
			{ 
				return; 
			} 
			idx8 = 0; 
			Reset3( sender ); 
			Reset9( sender ); 
			rst8 = false; 
		} 

		#region Component Implementation

		/// <summary>
		/// Wraps child tree ref9, reporting its Success or Failure after resetting it, and Running
		/// otherwise.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick9( global::Behave.Runtime.Tree sender ) 
		{ 
			rst9 = true; 
			SetActiveComponent( 9 ); 
			global::Behave.Runtime.BehaveResult _result = ref9.Tick( sender.ActiveAgent, sender, sender.ActiveData ); 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					Reset9( sender ); 
					return global::Behave.Runtime.BehaveResult.Success; 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset9( sender ); 
					return global::Behave.Runtime.BehaveResult.Failure; 
				default: 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Does nothing unless ref9 has been ticked since its last reset.
		/// </summary>
		private void Reset9( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst9 == false ) 
			{ 
				return; 
			} 
			ref9.Reset( sender.ActiveAgent, sender, sender.ActiveData ); 
			rst9 = false; 
		} 

		#endregion Component Implementation

		#endregion Component Implementation

		#region Component Implementation

		/// <summary>
		/// Wraps child tree ref10, the third step of sequence node 4, with the same result handling
		/// as Tick2 and Tick9.
		/// </summary>
		private global::Behave.Runtime.BehaveResult Tick10( global::Behave.Runtime.Tree sender ) 
		{ 
			rst10 = true; 
			SetActiveComponent( 10 ); 
			global::Behave.Runtime.BehaveResult _result = ref10.Tick( sender.ActiveAgent, sender, sender.ActiveData ); 
			switch( _result ) 
			{ 
				case global::Behave.Runtime.BehaveResult.Success: 
					Reset10( sender ); 
					return global::Behave.Runtime.BehaveResult.Success; 
				case global::Behave.Runtime.BehaveResult.Failure: 
					Reset10( sender ); 
					return global::Behave.Runtime.BehaveResult.Failure; 
				default: 
					return global::Behave.Runtime.BehaveResult.Running; 
			} 
		} 
		
		/// <summary>
		/// Does nothing unless ref10 has been ticked since its last reset.
		/// </summary>
		private void Reset10( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst10 == false ) 
			{ 
				return; 
			} 
			ref10.Reset( sender.ActiveAgent, sender, sender.ActiveData ); 
			rst10 = false; 
		} 

		#endregion Component Implementation

		// ! Name: Stop flying
		#region Component Implementation

		private global::Behave.Runtime.BehaveResult Tick11( global::Behave.Runtime.Tree sender ) 
		{ 
			// Action leaf using handler 24 with no parameters. It is reached only through
			// decorator node 7, and init11 follows the same Running rule as the other leaves.
			rst11 = true; 
			SetActiveComponent( 11 ); 
			global::Behave.Runtime.BehaveResult _result = sender.TickAgent( 24, init11, sender, string.Empty, 0f ); 
			sender.LastTickedAction = 24; 
			init11 = ( _result == global::Behave.Runtime.BehaveResult.Running ? false : true); 
			if( _result == global::Behave.Runtime.BehaveResult.Success )
			{ 
				Reset11( sender ); 
				return global::Behave.Runtime.BehaveResult.Success; 
			}
			else if( _result == global::Behave.Runtime.BehaveResult.Failure )
			{ 
				Reset11( sender ); 
				return global::Behave.Runtime.BehaveResult.Failure; 
			}
			else 
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		} 
		
		/// <summary>
		/// Sets init11 back to true and resets handler 24 through sender. Reset7 and Tick7 both
		/// reach this method.
		/// </summary>
		private void Reset11( global::Behave.Runtime.Tree sender ) 
		{ 
			if( rst11 == false ) 
			{ 
				return; 
			} 
			init11 = true; 
			sender.ResetAgent( 24, sender, string.Empty, 0f ); 
			rst11 = false; 
		} 

		#endregion Component Implementation

		#endregion Component Implementation

		#endregion Component Implementation
	#endregion Component Implementations
}
