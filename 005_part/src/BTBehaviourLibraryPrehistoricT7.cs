/*
 * Runs one fixed behaviour tree. Tick stores the agent and the shared data, then walks a set of
 * private TickN/ResetN methods that act as sequences, decorators, leaf calls and nested-tree
 * calls. Each of those methods keeps its own progress between ticks in idxN, initN and rstN
 * fields. Leaf IDs go to sender.TickAgent and sender.ResetAgent. Here those call a delegate bound
 * through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or the sender's
 * active agent when none is bound. A Reset that arrives while a tick is running is held back until
 * Tick finishes. Five child trees live in ref fields and are ticked in place.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Every piece of progress state is an instance field, including the five nested tree instances, so
/// two instances of this class track their runs independently of each other.
/// </summary>
public class BTBehaviourLibraryPrehistoricT7 : Tree
{
    

    #region Instanced Members, Properties

    // Instanced members
    private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    /// <summary>
    /// Last action and decorator IDs written through the LastTickedAction and LastTickedDecorator
    /// setters; Reset sets both back to Unknown along with activeContext.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    
	// Instanced properties  - Context
	public override int ActiveContext
    {
        // The int is cast to the enum without any range check, so the setter stores a value
        // outside the enum as it is and the getter returns it unchanged.
        get { return (int)this.activeContext; }
        set { this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
    }

	// Instanced properties  - Last ticked
	public override int LastTickedAction
    {
        get { return (int)this.lastTickedAction; }
        // The setter also copies the value into lastTicked, which the decorator setter shares.
        // LastTicked therefore reports whichever kind was written last: Tick1 writes action 8,
        // then Tick2 writes decorator 31, and LastTicked reads 31.
        set { this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; this.lastTicked = (int)this.lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        get { return (int)this.lastTickedDecorator; }
        // Overwrites lastTicked just as the action setter does, so the two setters share one slot.
        set { this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; }
    }

    #endregion Instanced Members, Properties

    #region Constructors

    // Constructor without reflection (for optimization)    
    internal BTBehaviourLibraryPrehistoricT7(){
		// This constructor only calls Core.Init: base.Init is skipped and no forwards are bound.
		// Every forward field stays null, and TickAgent and ResetAgent fall back to the sender's
		// active agent until delegates are set.
		Core.Init();
	}

    #endregion Constructors

    
	#region Common Properties

    // Common properties
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
    }
    public override bool TickActive
    {
        // True only between the first and last statements of Tick; Reset reads it to decide
        // whether to run now or defer.
        get { return tickActive; }
    }

    public override float Frequency
    {
        get { return 3f; }
    }
	#endregion Common Properties

	#region Response Properties
    
    // Response properties
	private int activeComponent = -1;
    /// <summary>
    /// A value of -1 means no TickAgent or ResetAgent call is in progress; both methods set the ID
    /// on entry and put -1 back before they return.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// These hold the parameters of the leaf call in progress, so a delegate or the agent can read
    /// them through ActiveStringParameter and ActiveFloatParameter; TickAgent puts them back to
    /// empty and 0 when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Non-null only inside Tick and Reset, which set them first and clear them before returning.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// The nested tree that belongs to the component last passed to SetActiveComponent, or null
    /// when that component has none.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of each Tick, before any component runs.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// Set for the whole of Tick0 so that a Reset arriving meanwhile is deferred rather than run.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick checks it after Tick0 and then performs the
    /// real reset.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// The init flag of the most recent TickAgent call, exposed as TickInit; it is not cleared when
    /// that call returns.
    /// </summary>
    private bool init;

	/// <summary>
    /// Active tick group ID (used internally temporarily while sending a tick)
    /// </summary>    
    public override int ActiveID
    {
        get { return activeID; }
    }
    
    /// <summary>
    /// Active tick string parameter (used internally temporarily while sending a tick)
    /// </summary>
    public override string ActiveStringParameter
    {
        get { return activeStringParameter;  }
    }

    /// <summary>
    /// Active tick float parameter (used internally temporarily while sending a tick)
    /// </summary>
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Active agent (available during tick and reset)
    /// </summary>
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    /// <summary>
    /// Active data (available during tick and reset)
    /// </summary>
    public override object ActiveData
    {
        get { return activeData; }
    }

	/// <summary>
    /// Id of the last ticked item (conditioned or action)
    /// </summary>    
    public override int LastTicked
    {
        get { return lastTicked; }
    }
	
    /// <summary>
    /// Time of the last ticked behaviour
    /// </summary>
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }

	/// <summary>
    /// The tree name
    /// </summary>
    public override string Name
    {
        get { return "FLYING/DragonBehaviour"; }
    }

	/// <summary>
    /// The identifier
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// The active component identifier
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }    

    /// <summary>
    /// Whether we are in the init path of the last tick
    /// </summary>
    public override bool TickInit
    {
        get{ return init; }
    }

    /// <summary>
    /// The active reference tree
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get{ return activeReferenceTree; }
    }

	/// <summary>
    /// Data size
    /// </summary>
    public override int DataSize
    {
        get
        {                  
            return 1675;            
        }
    }

	/// <summary>
    /// Debug is active
    /// </summary>
    public override bool DebugAvailable
    {
        get{ return false; }
    }
    
    /// <summary>
    /// Debug data
    /// </summary>
    public override byte[] AssetData
    {
        get { return null; }
    }

	/// <summary>
    /// Sets whether the tree is plugged
    /// </summary>
    public override bool Plugged
    {
        // Always reports true; the setter discards any value assigned to it.
        get { return true; }
        set {  }        
	}

    // Private set active component for local referencing
    private void SetActiveComponent(int id)
    {
        // Components call this on entry and nothing restores it, so after nested calls it names
        // the most recently entered component. For example, once Tick2 has reached Tick7,
        // ActiveComponent stays 7 with ref7 as reference tree until another component is entered.
        activeComponent = id;
        // Only 7, 11, 13, 14 and 15 are components that tick a nested tree, so only they get a
        // reference tree; every other number clears it to null.
        switch (id)
        {
			case 7:
				activeReferenceTree = ref7;
				break;
			case 11:
				activeReferenceTree = ref11;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			case 15:
				activeReferenceTree = ref15;
				break;
			default:
                activeReferenceTree = null;
                break;
        }        
    }

    #endregion Response Properties

    #region Forwards

    // Forward delegates (init, tick, reset)
    private TickForward AIFFly, ATFFly;
    /// <summary>
    /// Each ID has three optional delegates here: TickAgent uses the first of each TickForward pair
    /// on init and the second on every call, and ResetAgent uses the ResetForward. A null field
    /// means the agent handles that step.
    /// </summary>
    private ResetForward ARFFly;
    private TickForward AIFJump, ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFStartAnimation, ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFDragonSeekTarget, ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward AIFSeekTarget, ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFStopFlying, ATFStopFlying;
    private ResetForward ARFStopFlying;
    private TickForward AIFStop, ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait, ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFDieEffect, ATFDieEffect;
    private ResetForward ARFDieEffect;
    private TickForward AIFNotifyDeath, ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private TickForward AIFAdjustExperience, ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;
    private TickForward AIFDestroy, ATFDestroy;
    private ResetForward ARFDestroy;
    private TickForward AIFEnableBreath, ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward AIFWalkRandomDir, ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFFlyRandomDir, ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal, ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private TickForward AIFAttack, ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFAttackWizard, ATFAttackWizard;
    private ResetForward ARFAttackWizard;
    private TickForward AIFEvadeTarget, ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    /// <summary>
    /// The fields from here on belong to the IDs that ReflectForwards registers under names ending
    /// in Decorator.
    /// </summary>
    private TickForward DIFIfRandom, DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFIfNotFlying, DTFIfNotFlying;
    private ResetForward DRFIfNotFlying;
    private TickForward DIFIfFlying, DTFIfFlying;
    private ResetForward DRFIfFlying;
    private TickForward DIFIfTargetHigh, DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;
    private TickForward DIFIfGrounded, DTFIfGrounded;
    private ResetForward DRFIfGrounded;
    private TickForward DIFDuration, DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileAlive, DTFWhileAlive;
    private ResetForward DRFWhileAlive;
    private TickForward DIFWhileNotCreative, DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetNotInRange, DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange, DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;

    #endregion Forwards

    #region Tick, Reset, Init, and Forwards

    /// <summary>
    /// Tick method for the tree (uses current and previous context)     
    /// </summary>
    /// <param name="agent">The agent ticking</param>    
    /// <param name="sender">Descendant tree node</param>
    /// <param name="data">Behaviour tree custom shared data</param>    
    /// <returns>Result of the tick</returns>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // These are set before Tick0 so that delegates and nested trees can reach the agent and
        // data through ActiveAgent and ActiveData, and so that a Reset arriving during the walk is
        // deferred.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The time is recorded once per Tick, so every component ticked in this pass sees the same
        // LastTickTime.
        lastTickTime = Resources.Time;

        // Tick0 is given the caller's sender, not this tree, so leaf IDs go to sender.TickAgent
        // and sender.ActiveAgent. When this tree is ticked with itself as sender, its own
        // TickAgent and the agent just stored handle them.
        BehaveResult result = Tick0(sender);

        // The agent and data are cleared before the deferred reset, and Reset sets them again from
        // its own arguments.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The deferred reset runs only after tickActive is false; otherwise Reset would just set
        // the flag again. The tick's result is still returned, even though the tree has been
        // reset.
        if (resetRequest) Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Reset the behaviour tree
    /// </summary>
    /// <param name="data">Data from tick</param>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset during the tick, for example from a delegate, would clear idx and rst fields
        // under the running Tick0, so it is only recorded here and replayed by Tick.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // The request is cleared first, so the reset below counts as the one that was asked for.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 goes down through every component ticked since its last reset, sending leaf IDs
        // to ResetAgent and nested trees to their own Reset. The agent and data are set before it,
        // so those calls can read them.
        Reset0(sender);

        activeData = null;
        activeAgent = null;            
        // Reset also returns the last-ticked IDs and the context to Unknown, so LastTickedAction,
        // LastTickedDecorator and ActiveContext read as fresh afterwards.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    }


    // Tick behaviour agent
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {                
        // This starting value never reaches the caller, because every case and the default assign
        // result.
        BehaveResult result = BehaveResult.Success;
        
        // The ID and parameters are published before any delegate runs, so the delegate or agent
        // can read them through ActiveID, TickInit, ActiveStringParameter and
        // ActiveFloatParameter.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
	    activeFloatParameter = floatParameter;            
        switch (id)
        {
			case 10:
				// Every case follows one pattern. On init, the init delegate can only veto: a
				// Failure ends the call. Any other result lets the tick delegate run in the same
				// call, and its result is returned. With no tick delegate, the sender's active
				// agent ticks instead. For example, with init true, the init delegate returning
				// Running and the tick delegate returning Success, the call returns Success.
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFFly != null) result = ATFFly(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 13:
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFJump != null) result = ATFJump(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 19:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 7:
				if (init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFDragonSeekTarget != null) result = ATFDragonSeekTarget(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 17:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFSeekTarget != null) result = ATFSeekTarget(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 21:
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFStopFlying != null) result = ATFStopFlying(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 20:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFStop != null) result = ATFStop(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 22:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFWait != null) result = ATFWait(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFDieEffect != null) result = ATFDieEffect(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 15:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFAdjustExperience != null) result = ATFAdjustExperience(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFDestroy != null) result = ATFDestroy(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 8 is the leaf that Tick1 sends with the string parameter "false".
			case 8:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFEnableBreath != null) result = ATFEnableBreath(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 23:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 11:
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFFlyRandomDir != null) result = ATFFlyRandomDir(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 12:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFFlyRandomDirHorisontal != null) result = ATFFlyRandomDirHorisontal(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFAttack != null) result = ATFAttack(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 4:
				if (init && AIFAttackWizard != null && AIFAttackWizard(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFAttackWizard != null) result = ATFAttackWizard(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 9:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 29:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFIfRandom != null) result = DTFIfRandom(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 28 is the decorator sent by Tick10.
			case 28:
				if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFIfNotFlying != null) result = DTFIfNotFlying(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 26 is the decorator sent by Tick12.
			case 26:
				if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFIfFlying != null) result = DTFIfFlying(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 30:
				if (init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFIfTargetHigh != null) result = DTFIfTargetHigh(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 27:
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFIfGrounded != null) result = DTFIfGrounded(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			case 25:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFDuration != null) result = DTFDuration(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 31 is the decorator sent by Tick2, the second child of the root sequence.
			case 31:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFWhileAlive != null) result = DTFWhileAlive(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 33 is the decorator sent by Tick4.
			case 33:
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 36 is the decorator sent by Tick6 with a float parameter of 30.
			case 36:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			// ID 35 is the decorator sent by Tick8 with a float parameter of 30.
			case 35:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) result = BehaveResult.Failure; 
				else if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender);				
				else		result = sender.ActiveAgent.Tick(sender);
				break;
			default:
                // An unknown ID is logged and fails. That fails an action component, but a
                // decorator component turns its own Failure into Success.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // The per-call values are cleared here, so outside a leaf call the properties read -1,
        // empty and 0.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    // Reset behaviour agent
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {        
        // As in TickAgent, the ID and parameters are published first so the reset delegate or
        // agent can read them.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
			case 10:
				// A bound reset delegate replaces the agent's reset for that ID; the case returns
				// right after it and clears activeID.
				if (ARFFly != null)
                {
                    ARFFly(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 13:
				if (ARFJump != null)
                {
                    ARFJump(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 19:
				if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 7:
				if (ARFDragonSeekTarget != null)
                {
                    ARFDragonSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 17:
				if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 21:
				if (ARFStopFlying != null)
                {
                    ARFStopFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 20:
				if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 22:
				if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 6:
				if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 15:
				if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 1:
				if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 5:
				if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 8:
				if (ARFEnableBreath != null)
                {
                    ARFEnableBreath(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 23:
				if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 11:
				if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 12:
				if (ARFFlyRandomDirHorisontal != null)
                {
                    ARFFlyRandomDirHorisontal(sender);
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
			case 4:
				if (ARFAttackWizard != null)
                {
                    ARFAttackWizard(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 9:
				if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 29:
				if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 28:
				if (DRFIfNotFlying != null)
                {
                    DRFIfNotFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 26:
				if (DRFIfFlying != null)
                {
                    DRFIfFlying(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 30:
				if (DRFIfTargetHigh != null)
                {
                    DRFIfTargetHigh(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 27:
				if (DRFIfGrounded != null)
                {
                    DRFIfGrounded(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 25:
				if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 31:
				if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 33:
				if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 36:
				if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
			case 35:
				if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // This line is reached when the matching case has no reset delegate, or when the ID
        // matches no case at all. Unlike TickAgent, an unknown ID is not logged here but passed on
        // to the agent's Reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }


    // Set init forward for an ID
    public override bool SetInitForward(int id, TickForward init)
    {        
        // An ID outside the table returns false and changes nothing. Passing null for a known ID
        // clears its binding, so that ID goes back to the agent on init.
        switch (id)
        {
			case 10:
				AIFFly = init;
				break;
			case 13:
				AIFJump = init;
				break;
			case 19:
				AIFStartAnimation = init;
				break;
			case 7:
				AIFDragonSeekTarget = init;
				break;
			case 17:
				AIFSeekTarget = init;
				break;
			case 21:
				AIFStopFlying = init;
				break;
			case 20:
				AIFStop = init;
				break;
			case 22:
				AIFWait = init;
				break;
			case 6:
				AIFDieEffect = init;
				break;
			case 15:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 5:
				AIFDestroy = init;
				break;
			case 8:
				AIFEnableBreath = init;
				break;
			case 23:
				AIFWalkRandomDir = init;
				break;
			case 11:
				AIFFlyRandomDir = init;
				break;
			case 12:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 4:
				AIFAttackWizard = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 29:
				DIFIfRandom = init;
				break;
			case 28:
				DIFIfNotFlying = init;
				break;
			case 26:
				DIFIfFlying = init;
				break;
			case 30:
				DIFIfTargetHigh = init;
				break;
			case 27:
				DIFIfGrounded = init;
				break;
			case 25:
				DIFDuration = init;
				break;
			case 31:
				DIFWhileAlive = init;
				break;
			case 33:
				DIFWhileNotCreative = init;
				break;
			case 36:
				DIFWhileTargetNotInRange = init;
				break;
			case 35:
				DIFWhileTargetInRange = init;
				break;
			default:
                return false;
        }
        return true;
    }

    // Set tick forward for an ID
    public override bool SetTickForward(int id, TickForward tick)
    {        
        // Uses the same ID table as SetInitForward; a bound tick delegate replaces
        // sender.ActiveAgent.Tick for that ID on every TickAgent call.
        switch (id)
        {
			case 10:
				ATFFly = tick;
				break;
			case 13:
				ATFJump = tick;
				break;
			case 19:
				ATFStartAnimation = tick;
				break;
			case 7:
				ATFDragonSeekTarget = tick;
				break;
			case 17:
				ATFSeekTarget = tick;
				break;
			case 21:
				ATFStopFlying = tick;
				break;
			case 20:
				ATFStop = tick;
				break;
			case 22:
				ATFWait = tick;
				break;
			case 6:
				ATFDieEffect = tick;
				break;
			case 15:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 5:
				ATFDestroy = tick;
				break;
			case 8:
				ATFEnableBreath = tick;
				break;
			case 23:
				ATFWalkRandomDir = tick;
				break;
			case 11:
				ATFFlyRandomDir = tick;
				break;
			case 12:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 4:
				ATFAttackWizard = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 29:
				DTFIfRandom = tick;
				break;
			case 28:
				DTFIfNotFlying = tick;
				break;
			case 26:
				DTFIfFlying = tick;
				break;
			case 30:
				DTFIfTargetHigh = tick;
				break;
			case 27:
				DTFIfGrounded = tick;
				break;
			case 25:
				DTFDuration = tick;
				break;
			case 31:
				DTFWhileAlive = tick;
				break;
			case 33:
				DTFWhileNotCreative = tick;
				break;
			case 36:
				DTFWhileTargetNotInRange = tick;
				break;
			case 35:
				DTFWhileTargetInRange = tick;
				break;
			default:
                return false;
        }
        return true;
    }

    // Set reset forward for an ID
    public override bool SetResetForward(int id, ResetForward reset)
    {        
        // Uses the same ID table again; a bound reset delegate makes ResetAgent skip the agent's
        // Reset for that ID.
        switch (id)
        {
			case 10:
				ARFFly = reset;
				break;
			case 13:
				ARFJump = reset;
				break;
			case 19:
				ARFStartAnimation = reset;
				break;
			case 7:
				ARFDragonSeekTarget = reset;
				break;
			case 17:
				ARFSeekTarget = reset;
				break;
			case 21:
				ARFStopFlying = reset;
				break;
			case 20:
				ARFStop = reset;
				break;
			case 22:
				ARFWait = reset;
				break;
			case 6:
				ARFDieEffect = reset;
				break;
			case 15:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 5:
				ARFDestroy = reset;
				break;
			case 8:
				ARFEnableBreath = reset;
				break;
			case 23:
				ARFWalkRandomDir = reset;
				break;
			case 11:
				ARFFlyRandomDir = reset;
				break;
			case 12:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 4:
				ARFAttackWizard = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 29:
				DRFIfRandom = reset;
				break;
			case 28:
				DRFIfNotFlying = reset;
				break;
			case 26:
				DRFIfFlying = reset;
				break;
			case 30:
				DRFIfTargetHigh = reset;
				break;
			case 27:
				DRFIfGrounded = reset;
				break;
			case 25:
				DRFDuration = reset;
				break;
			case 31:
				DRFWhileAlive = reset;
				break;
			case 33:
				DRFWhileNotCreative = reset;
				break;
			case 36:
				DRFWhileTargetNotInRange = reset;
				break;
			case 35:
				DRFWhileTargetInRange = reset;
				break;
			default:
                return false;
        }
        return true;
    }



	/// <summary>
    /// Assign forward methods from target to this tree
    /// </summary>
    /// <param name="target">The source object with the methods</param>
    public override void ReflectForwards(object target)
    {
        // A null target leaves all existing bindings as they are.
        if (target == null) return;
        
		// Each call pairs one of this tree's IDs with a name string and passes both to the
		// inherited three-argument ReflectForwards overload. The IDs are exactly those accepted by
		// the switch tables above, and the names end in Action or Decorator to match the two field
		// groups.
		ReflectForwards(target, 10, "FlyAction");
		ReflectForwards(target, 13, "JumpAction");
		ReflectForwards(target, 19, "StartAnimationAction");
		ReflectForwards(target, 7, "DragonSeekTargetAction");
		ReflectForwards(target, 17, "SeekTargetAction");
		ReflectForwards(target, 21, "StopFlyingAction");
		ReflectForwards(target, 20, "StopAction");
		ReflectForwards(target, 22, "WaitAction");
		ReflectForwards(target, 6, "DieEffectAction");
		ReflectForwards(target, 15, "NotifyDeathAction");
		ReflectForwards(target, 1, "AdjustExperienceAction");
		ReflectForwards(target, 5, "DestroyAction");
		ReflectForwards(target, 8, "EnableBreathAction");
		ReflectForwards(target, 23, "WalkRandomDirAction");
		ReflectForwards(target, 11, "FlyRandomDirAction");
		ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
		ReflectForwards(target, 2, "AttackAction");
		ReflectForwards(target, 4, "AttackWizardAction");
		ReflectForwards(target, 9, "EvadeTargetAction");
		ReflectForwards(target, 29, "IfRandomDecorator");
		ReflectForwards(target, 28, "IfNotFlyingDecorator");
		ReflectForwards(target, 26, "IfFlyingDecorator");
		ReflectForwards(target, 30, "IfTargetHighDecorator");
		ReflectForwards(target, 27, "IfGroundedDecorator");
		ReflectForwards(target, 25, "DurationDecorator");
		ReflectForwards(target, 31, "WhileAliveDecorator");
		ReflectForwards(target, 33, "WhileNotCreativeDecorator");
		ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
    }

	/// <summary>
    /// Clear forward methods for the target object
    /// </summary>
    /// <param name="target">The the methods target to remove</param>
    public override void ResetForwards(object target)
    {
		// Each forward field is passed by reference, together with target, to
		// Resources.ClearDelegate, so that helper can replace the stored delegate. The init, tick
		// and reset fields of every ID in the table are covered.
		Resources.ClearDelegate<TickForward>(ref AIFFly, target);
		Resources.ClearDelegate<TickForward>(ref ATFFly, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
		Resources.ClearDelegate<TickForward>(ref AIFJump, target);
		Resources.ClearDelegate<TickForward>(ref ATFJump, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFDragonSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDragonSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttackWizard, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttackWizard, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfTargetHigh, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfTargetHigh, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
    }

    #endregion Tick, Reset, Init, and Forwards

    #region Local Component References

    // Local component references
	private int  idx0;
	/// <summary>
	/// An initN field holds the init argument for a component's next TickAgent call. It starts
	/// true, turns false once the component returns Running, and its ResetN sets it true again.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// An rstN field marks a component ticked since its last reset. ResetN does nothing while the
	/// flag is false, so untouched branches never reach ResetAgent or a nested Reset.
	/// </summary>
	private bool rst0, rst1, rst2;
	/// <summary>
	/// An idxN field is the index of the child a sequence will tick next. It is kept across ticks
	/// so a Running child is resumed rather than restarted, and reset to 0 by the sequence's
	/// ResetN.
	/// </summary>
	private int  idx3;
	private bool rst3, rst4;
	private int  idx5;
	private bool rst5, rst6, rst7, rst8;
	private int  idx9;
	private bool init10 = true;
	private bool rst9, rst10, rst11, rst12;
	private bool init12 = true;
	private bool init2 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init8 = true;
	private bool rst13, rst14, rst15;
	/// <summary>
	/// Each nested-tree component owns its own instance. ref7 and ref14 are separate objects of the
	/// same type, so the progress of one never affects the other.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT13 ref7      = new BTBehaviourLibraryPrehistoricT13();
	private BTBehaviourLibraryPrehistoricT8 ref11      = new BTBehaviourLibraryPrehistoricT8();
	private BTBehaviourLibraryPrehistoricT9 ref13      = new BTBehaviourLibraryPrehistoricT9();
	private BTBehaviourLibraryPrehistoricT13 ref14      = new BTBehaviourLibraryPrehistoricT13();
	private BTBehaviourLibraryPrehistoricT10 ref15      = new BTBehaviourLibraryPrehistoricT10();
    #endregion Local Component References

    #region Constructors

    // Initialisation constructor
    internal BTBehaviourLibraryPrehistoricT7(IAgent agent, bool reflectAgent)            
	{            
        // Puts every response field and enum back to its starting value before the agent is
        // attached.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		
		// The init flags are set true so that each component's first TickAgent call after
		// construction carries init.
		init1 = true;
        init2 = true;
        init4 = true;
        init6 = true;
        // Replaces the instance made by the field initializer with a new one; the same is done for
        // the other four ref fields.
        ref7 = new BTBehaviourLibraryPrehistoricT13();
        init8 = true;
        init10 = true;
        ref11 = new BTBehaviourLibraryPrehistoricT8();
        init12 = true;
        ref13 = new BTBehaviourLibraryPrehistoricT9();
        ref14 = new BTBehaviourLibraryPrehistoricT13();
        ref15 = new BTBehaviourLibraryPrehistoricT10();

		// The order here is Core.Init, then base.Init(agent), then, optionally, binding the
		// agent's methods as forwards.
		Core.Init();

		base.Init(agent); 

		// With reflectAgent false the forwards stay null until they are set through the
		// Set...Forward methods or ReflectForwards, and every leaf falls back to
		// sender.ActiveAgent.
		if (reflectAgent) ReflectForwards(agent);
	}

    // Initialisation constructor
	internal BTBehaviourLibraryPrehistoricT7(IAgent agent) : this(agent, true){}	

    #endregion Constructors

	#region Local Component Methods
	
	/// <summary>
    /// Behaviour component tick with local unique component reference
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick0(Tree sender)
    {
        // Root sequence of three children: Tick1, Tick2 and Tick15. A child's Success moves idx0
        // on but returns Running, so each Tick advances at most one child. For example, with idx0
        // at 0, Tick1 succeeds, idx0 becomes 1 and Running is returned; the next Tick starts at
        // Tick2.
        SetActiveComponent(0);
        // The flag is set before any child runs, so a Reset0 during or after this tick actually
        // clears idx0 and the children.
        rst0 = true;        
       	BehaveResult eval;
        switch (idx0)
        {
			case 0:
				eval = Tick1(sender);
				break;
			case 1:
				eval = Tick2(sender);
				break;
			case 2:
				eval = Tick15(sender);			
				break;
			default:
                // An idx0 outside 0 to 2 is treated as a finished run: the sequence resets and
                // reports Success without ticking a child.
                Reset0(sender);
                return BehaveResult.Success;
        }        
        switch (eval)
        {
            case BehaveResult.Success:
                idx0++;
                // The third Success (idx0 reaches 3) completes the sequence. Reset0 puts idx0 back
                // to 0, so the next Tick starts again from Tick1.
                if (idx0 >= 3)
                {
					Reset0(sender);                    
                    return BehaveResult.Success;
                }
                break;
            case BehaveResult.Failure:
                // A Failure from any child aborts the whole sequence and resets all three
                // children, including ones that had already succeeded.
                Reset0(sender);
                return BehaveResult.Failure;
        }        
        // This is also reached when a child is Running, which leaves idx0 on that child for the
        // next Tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset component with local unique component reference    
	/// </summary>
    private void Reset0(Tree sender)
    {
        // Skipped unless Tick0 ran since the last reset; the children are then reset in order,
        // each guarded by its own rst flag.
        if (!rst0) return;		
        idx0 = 0;		
        Reset1(sender);
        Reset2(sender);
        Reset15(sender);
        rst0 = false;
    }

	
	/// <summary>
    /// Action component tick with local unique component reference    
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick1(Tree sender)
    {		
        // Leaf with ID 8 and the string parameter "false". It is sent through sender.TickAgent
        // with init1 saying whether this is the first call of a run.
        rst1 = true;
        SetActiveComponent(1);
		
		int action = 8;
		string stringParameter   = "false";
		float floatParameter = 0f;
		
        BehaveResult eval = sender.TickAgent(action, init1, sender, stringParameter, floatParameter);        
        // Written on the sender after the call returns, so the sender's LastTicked reads 8 even
        // when the ID was handled by a delegate.
        sender.LastTickedAction = action;
        // init1 becomes false only while the leaf is Running and is true after Success or Failure,
        // so the next call after a finished run starts with init again.
        init1 = (eval == BehaveResult.Running) ? false : true;
        
        if (eval == BehaveResult.Failure){
            // A finished leaf is reset at once, so ResetAgent gets ID 8 before the result goes up
            // to Tick0.
            Reset1(sender);            
            return BehaveResult.Failure;
        } 
        if (eval == BehaveResult.Success){
            Reset1(sender);            
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset action component with local unique component reference    
	/// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        // The reset sends the same ID and parameters as Tick1, so it reaches the same forward or
        // agent as the ticks did.
        init1 = true;    
		
		int action = 8;
		string stringParameter   = "false";
		float floatParameter = 0f;
		
        sender.ResetAgent(action, sender, stringParameter, floatParameter);            
        rst1 = false;
    }

	
	
	/// <summary>
    /// Decorator component tick with local unique component reference      
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick2(Tree sender)
    {           
        // Decorator ID 31 over the sequence in Tick3. On Success, Tick3 is ticked and its finished
        // result is passed on. On Failure, the child is skipped and Success is reported. Any other
        // result still ticks Tick3 but keeps the decorator Running.
        rst2 = true;
        SetActiveComponent(2);
        
		int decorator = 31;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        BehaveResult eval = sender.TickAgent(decorator, init2, sender, stringParameter, floatParameter);        
        // The decorator ID is recorded on the sender even when its own result skips the child.
        sender.LastTickedDecorator = decorator;
		
        switch (eval){
            case BehaveResult.Success:
                eval = Tick3(sender);
                if (eval == BehaveResult.Failure){
                    Reset2(sender);                    
                    return BehaveResult.Failure;
                }
                if (eval == BehaveResult.Success){
                    Reset2(sender);                    
                    return BehaveResult.Success;
                }           
                // The child is still Running, so the decorator is past its first call; the next
                // TickAgent(31) gets init false and skips the init delegate.
                init2 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A failing decorator does not fail its parent: Reset2 runs and Success is
                // returned, so with idx0 at 1 the root sequence moves on to Tick15.
                Reset2(sender);                
                return BehaveResult.Success;
            default:
                // While the decorator itself is Running, a child that finishes only gets Reset3,
                // restarting it on the next tick; even a child Failure is not passed up, and the
                // decorator stays Running.
                eval = Tick3(sender);
                if (eval == BehaveResult.Failure) Reset3(sender);
                if (eval == BehaveResult.Success) Reset3(sender);
            	init2 = false;
                return BehaveResult.Running;
        }        
    }
    
    /// <summary>
    /// Reset decorator component with local unique component reference    
	/// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        // The reset puts init2 back to true, sends ID 31 to ResetAgent, then resets the Tick3
        // subtree beneath it.
        init2 = true;	
		
		int decorator = 31;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        sender.ResetAgent(decorator, sender, stringParameter, floatParameter);        
        Reset3(sender);
        rst2 = false;
    }

	
	/// <summary>
    /// Behaviour component tick with local unique component reference
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick3(Tree sender)
    {
        // A two-child sequence, Tick4 then Tick14, stepped with idx3 under the same rules as
        // Tick0: one child per tick, and any Failure resets the sequence.
        SetActiveComponent(3);
        rst3 = true;        
       	BehaveResult eval;
        switch (idx3)
        {
			case 0:
				eval = Tick4(sender);
				break;
			case 1:
				eval = Tick14(sender);			
				break;
			default:
                Reset3(sender);
                return BehaveResult.Success;
        }        
        switch (eval)
        {
            case BehaveResult.Success:
                idx3++;
                // The second Success (idx3 reaches 2) completes the sequence and returns idx3 to 0
                // through Reset3.
                if (idx3 >= 2)
                {
					Reset3(sender);                    
                    return BehaveResult.Success;
                }                
                break;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
        }        
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset component with local unique component reference    
	/// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) return;		
        // The sequence index is cleared before the children, so a reset while Tick14 was Running
        // restarts at Tick4.
        idx3 = 0;		
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }

	
	
	/// <summary>
    /// Decorator component tick with local unique component reference      
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick4(Tree sender)
    {           
        // Decorator ID 33 over the sequence in Tick5, with the same branch rules as Tick2.
        rst4 = true;
        SetActiveComponent(4);
        
		int decorator = 33;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        BehaveResult eval = sender.TickAgent(decorator, init4, sender, stringParameter, floatParameter);        
        sender.LastTickedDecorator = decorator;
		
        switch (eval){
            case BehaveResult.Success:
                eval = Tick5(sender);
                if (eval == BehaveResult.Failure){
                    Reset4(sender);                    
                    return BehaveResult.Failure;
                }
                if (eval == BehaveResult.Success){
                    Reset4(sender);                    
                    return BehaveResult.Success;
                }           
                init4 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);                
                // A Failure of decorator 33 counts as Success, so Tick3 steps on to Tick14 on the
                // next tick.
                return BehaveResult.Success;
            default:
                eval = Tick5(sender);
                if (eval == BehaveResult.Failure) Reset5(sender);
                if (eval == BehaveResult.Success) Reset5(sender);
            	init4 = false;
                return BehaveResult.Running;
        }        
    }
    
    /// <summary>
    /// Reset decorator component with local unique component reference    
	/// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;	
		
		int decorator = 33;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        sender.ResetAgent(decorator, sender, stringParameter, floatParameter);        
        Reset5(sender);
        rst4 = false;
    }

	
	/// <summary>
    /// Behaviour component tick with local unique component reference
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick5(Tree sender)
    {
        // A two-child sequence, Tick6 then Tick8, stepped with idx5 under the same rules as Tick0.
        SetActiveComponent(5);
        rst5 = true;        
       	BehaveResult eval;
        switch (idx5)
        {
			case 0:
				eval = Tick6(sender);
				break;
			case 1:
				eval = Tick8(sender);			
				break;
			default:
                Reset5(sender);
                return BehaveResult.Success;
        }        
        switch (eval)
        {
            case BehaveResult.Success:
                idx5++;
                if (idx5 >= 2)
                {
					Reset5(sender);                    
                    return BehaveResult.Success;
                }                
                break;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
        }        
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset component with local unique component reference    
	/// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) return;		
        idx5 = 0;		
        Reset6(sender);
        Reset8(sender);
        rst5 = false;
    }

	
	
	/// <summary>
    /// Decorator component tick with local unique component reference      
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick6(Tree sender)
    {           
        // Decorator ID 36 over the nested tree in Tick7, sent with a float parameter of 30 that
        // the delegate or agent can read as ActiveFloatParameter during the call.
        rst6 = true;
        SetActiveComponent(6);
        
		int decorator = 36;
		string stringParameter = string.Empty;
		float floatParameter = 30f;
		
        BehaveResult eval = sender.TickAgent(decorator, init6, sender, stringParameter, floatParameter);        
        sender.LastTickedDecorator = decorator;
		
        switch (eval){
            case BehaveResult.Success:
                eval = Tick7(sender);
                if (eval == BehaveResult.Failure){
                    Reset6(sender);                    
                    return BehaveResult.Failure;
                }
                if (eval == BehaveResult.Success){
                    Reset6(sender);                    
                    return BehaveResult.Success;
                }           
                init6 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset6(sender);                
                // Returning Success here lets Tick5 move on to Tick8 on the next tick.
                return BehaveResult.Success;
            default:
                eval = Tick7(sender);
                if (eval == BehaveResult.Failure) Reset7(sender);
                if (eval == BehaveResult.Success) Reset7(sender);
            	init6 = false;
                return BehaveResult.Running;
        }        
    }
    
    /// <summary>
    /// Reset decorator component with local unique component reference    
	/// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;	
		
		// The reset repeats the parameter of 30, so the reset call sees the same value as the
		// ticks did.
		int decorator = 36;
		string stringParameter = string.Empty;
		float floatParameter = 30f;
		
        sender.ResetAgent(decorator, sender, stringParameter, floatParameter);        
        Reset7(sender);
        rst6 = false;
    }

	
	/// <summary>
    /// Action component tick with inline component (single use only)
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick7(Tree sender)
    {		
        // Ticks ref7 with the sender's agent and data and with the same sender passed on, so the
        // leaves inside that tree are handed to the same sender.
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult eval = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData as object);
	
        switch (eval)
        {
            case BehaveResult.Failure:
                // A finished nested tree is reset at once, so its next run starts from the
                // beginning.
                Reset7(sender);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset7(sender);                
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset action component with inline component (single use only)
	/// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7) return;
        // Uses the sender's current agent and data. When the sender is this tree and the call
        // comes from Reset, these are the values Reset has just stored.
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData as object);	
        rst7 = false;
    }

	
	/// <summary>
    /// Decorator component tick with local unique component reference      
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick8(Tree sender)
    {           
        // Decorator ID 35 over the sequence in Tick9, sent with a float parameter of 30 and the
        // same branch rules as Tick2.
        rst8 = true;
        SetActiveComponent(8);
        
		int decorator = 35;
		string stringParameter = string.Empty;
		float floatParameter = 30f;
		
        BehaveResult eval = sender.TickAgent(decorator, init8, sender, stringParameter, floatParameter);        
        sender.LastTickedDecorator = decorator;
		
        switch (eval){
            case BehaveResult.Success:
                eval = Tick9(sender);
                if (eval == BehaveResult.Failure){
                    Reset8(sender);                    
                    return BehaveResult.Failure;
                }
                if (eval == BehaveResult.Success){
                    Reset8(sender);                    
                    return BehaveResult.Success;
                }           
                init8 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset8(sender);                
                // A Failure of decorator 35 counts as Success, which completes Tick5 because Tick8
                // is its last child.
                return BehaveResult.Success;
            default:
                eval = Tick9(sender);
                if (eval == BehaveResult.Failure) Reset9(sender);
                if (eval == BehaveResult.Success) Reset9(sender);
            	init8 = false;
                return BehaveResult.Running;
        }        
    }
    
    /// <summary>
    /// Reset decorator component with local unique component reference    
	/// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8) return;
        init8 = true;	
		
		int decorator = 35;
		string stringParameter = string.Empty;
		float floatParameter = 30f;
		
        sender.ResetAgent(decorator, sender, stringParameter, floatParameter);        
        Reset9(sender);
        rst8 = false;
    }

	
	/// <summary>
    /// Behaviour component tick with local unique component reference
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick9(Tree sender)
    {
        // A two-child sequence, Tick10 then Tick12, stepped with idx9 under the same rules as
        // Tick0.
        SetActiveComponent(9);
        rst9 = true;        
       	BehaveResult eval;
        switch (idx9)
        {
			case 0:
				eval = Tick10(sender);
				break;
			case 1:
				eval = Tick12(sender);			
				break;
			default:
                Reset9(sender);
                return BehaveResult.Success;
        }        
        switch (eval)
        {
            case BehaveResult.Success:
                idx9++;
                if (idx9 >= 2)
                {
					Reset9(sender);                    
                    return BehaveResult.Success;
                }                
                break;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
        }        
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset component with local unique component reference    
	/// </summary>
    private void Reset9(Tree sender)
    {
        if (!rst9) return;		
        idx9 = 0;		
        Reset10(sender);
        Reset12(sender);
        rst9 = false;
    }

	
	
	/// <summary>
    /// Decorator component tick with local unique component reference      
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick10(Tree sender)
    {           
        // Decorator ID 28 over the nested tree in Tick11, with the same branch rules as Tick2.
        rst10 = true;
        SetActiveComponent(10);
        
		int decorator = 28;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        BehaveResult eval = sender.TickAgent(decorator, init10, sender, stringParameter, floatParameter);        
        sender.LastTickedDecorator = decorator;
		
        switch (eval){
            case BehaveResult.Success:
                eval = Tick11(sender);
                if (eval == BehaveResult.Failure){
                    Reset10(sender);                    
                    return BehaveResult.Failure;
                }
                if (eval == BehaveResult.Success){
                    Reset10(sender);                    
                    return BehaveResult.Success;
                }           
                init10 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset10(sender);                
                // Reporting Success lets Tick9 move on to Tick12 without ticking ref11.
                return BehaveResult.Success;
            default:
                eval = Tick11(sender);
                if (eval == BehaveResult.Failure) Reset11(sender);
                if (eval == BehaveResult.Success) Reset11(sender);
            	init10 = false;
                return BehaveResult.Running;
        }        
    }
    
    /// <summary>
    /// Reset decorator component with local unique component reference    
	/// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10) return;
        init10 = true;	
		
		int decorator = 28;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        sender.ResetAgent(decorator, sender, stringParameter, floatParameter);        
        Reset11(sender);
        rst10 = false;
    }

	
	/// <summary>
    /// Action component tick with inline component (single use only)
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick11(Tree sender)
    {		
        // Ticks ref11 with the sender's agent, data and sender, just as Tick7 does with ref7.
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult eval = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData as object);
	
        switch (eval)
        {
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset11(sender);                
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset action component with inline component (single use only)
	/// </summary>
    private void Reset11(Tree sender)
    {
        if (!rst11) return;
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData as object);	
        rst11 = false;
    }

	
	/// <summary>
    /// Decorator component tick with local unique component reference      
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick12(Tree sender)
    {           
        // Decorator ID 26 over the nested tree in Tick13; it is the last child of Tick9, so its
        // Success completes that sequence.
        rst12 = true;
        SetActiveComponent(12);
        
		int decorator = 26;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        BehaveResult eval = sender.TickAgent(decorator, init12, sender, stringParameter, floatParameter);        
        sender.LastTickedDecorator = decorator;
		
        switch (eval){
            case BehaveResult.Success:
                eval = Tick13(sender);
                if (eval == BehaveResult.Failure){
                    Reset12(sender);                    
                    return BehaveResult.Failure;
                }
                if (eval == BehaveResult.Success){
                    Reset12(sender);                    
                    return BehaveResult.Success;
                }           
                init12 = false;
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset12(sender);                
                return BehaveResult.Success;
            default:
                eval = Tick13(sender);
                if (eval == BehaveResult.Failure) Reset13(sender);
                if (eval == BehaveResult.Success) Reset13(sender);
            	init12 = false;
                return BehaveResult.Running;
        }        
    }
    
    /// <summary>
    /// Reset decorator component with local unique component reference    
	/// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12) return;
        init12 = true;	
		
		int decorator = 26;
		string stringParameter = string.Empty;
		float floatParameter = 0f;
		
        sender.ResetAgent(decorator, sender, stringParameter, floatParameter);        
        Reset13(sender);
        rst12 = false;
    }

	
	/// <summary>
    /// Action component tick with inline component (single use only)
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick13(Tree sender)
    {		
        // Ticks ref13 with the sender's agent, data and sender, and resets it as soon as it
        // finishes.
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult eval = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData as object);
	
        switch (eval)
        {
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset13(sender);                
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset action component with inline component (single use only)
	/// </summary>
    private void Reset13(Tree sender)
    {
        if (!rst13) return;
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData as object);	
        rst13 = false;
    }

	
	/// <summary>
    /// Action component tick with inline component (single use only)
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick14(Tree sender)
    {		
        // Ticks ref14, the second child of Tick3, which is reached only after the Tick4 branch has
        // reported Success.
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult eval = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData as object);
	
        switch (eval)
        {
            case BehaveResult.Failure:
                Reset14(sender);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset14(sender);                
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset action component with inline component (single use only)
	/// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14) return;
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData as object);	
        rst14 = false;
    }

	
	/// <summary>
    /// Action component tick with inline component (single use only)
	/// </summary>
	/// <param name="sender">The current executing trees node</param>
    /// <returns></returns>
    private BehaveResult Tick15(Tree sender)
    {		
        // Ticks ref15, the last child of the root sequence, so its Success completes Tick0 and its
        // Failure fails the whole tree.
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult eval = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData as object);
	
        switch (eval)
        {
            case BehaveResult.Failure:
                Reset15(sender);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset15(sender);                
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset action component with inline component (single use only)
	/// </summary>
    private void Reset15(Tree sender)
    {
        if (!rst15) return;
        // When the root resets, this is the last child reset by Reset0, and only if ref15 was
        // ticked since its previous reset.
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData as object);	
        rst15 = false;
    }

	
	

	#endregion Local Component Methods
}
