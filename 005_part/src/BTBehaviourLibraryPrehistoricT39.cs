/*
 * Runs a fixed behaviour tree named PHENIX/PhenixDeath, whose root sequence has seven steps. It
 * ticks StopAction, then a StartAnimation with "Die" under IfNotFlyingDecorator, then a
 * StopFlying-then-StartAnimation sequence under IfFlyingDecorator, and finally DieEffect,
 * NotifyDeath, AdjustExperience and Destroy. Tick enters at Tick0, and each numbered TickN/ResetN
 * pair owns one node, whose progress between calls lives in the idx, init and rst fields. Leaf
 * nodes run no game code themselves: they call sender.TickAgent or sender.ResetAgent with a
 * component id. That id is dispatched to delegates stored by the Set*Forward methods, or else to
 * sender.ActiveAgent. A Reset requested during a tick is deferred until the tick ends.
 */
using System;

using Behave.Runtime;

/// <summary>
/// A compiled tree.
/// </summary>
public class BTBehaviourLibraryPrehistoricT39 : Tree
{
	/// <summary>
	/// Starts the Behave runtime and hands the agent to the base Init. When reflectAgent is true it
	/// also binds forward methods found on the agent through ReflectForwards, so TickAgent can call
	/// them instead of the agent's own Tick.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT39(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();

		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Chains to the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT39(IAgent agent) : this(agent, true)
	{}
	
	/// <summary>
	/// Id of the tree node last entered through SetActiveComponent; -1 until the first tick reaches
	/// Tick0.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Component id being dispatched by TickAgent or ResetAgent; set back to -1 when that dispatch
	/// ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	/// <summary>
	/// Value of Resources.Time at the start of the latest public Tick call.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was set last.
	/// </summary>
	private int lastTicked;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	/// <summary>
	/// True only while the public Tick is running; Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick then performs the reset itself once Tick0 has
	/// returned.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the current TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	/// <summary>
	/// One flag per leaf or decorator node, numbered like its TickN method. True means the next
	/// TickAgent call for that node is its first, so the init forward runs. It turns false once the
	/// node returns Running and true again when the node finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init12 = true;

	/// <summary>
	/// Forward delegates, three per component: AIF/DIF fields are filled by SetInitForward, ATF/DTF
	/// by SetTickForward and ARF/DRF by SetResetForward, each keyed by the ids used in TickAgent. A
	/// null field makes the call fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStopFlying;
	private TickForward ATFStopFlying;
	private ResetForward ARFStopFlying;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward DIFIfNotFlying;
	private TickForward DTFIfNotFlying;
	private ResetForward DRFIfNotFlying;
	private TickForward DIFIfFlying;
	private TickForward DTFIfFlying;
	private ResetForward DRFIfFlying;
	
	/// <summary>
	/// Index of the next child of the root sequence in Tick0, from 0 to 6.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set when node N is ticked and cleared when it is reset. ResetN therefore skips nodes
	/// with nothing to undo, and no ResetAgent call is made for a node that never started.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	/// <summary>
	/// Index of the next child of the inner sequence in Tick5: 0 for StopFlying, 1 for
	/// StartAnimation.
	/// </summary>
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst12;
	
	/// <summary>
	/// Creates a new tree with unitialized agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT39()
	{
		// No agent is passed to Init here and no forwards are bound.
		Behave.Runtime.Core.Init();

	}

	/// <summary>
	/// Gets the library type of the tree.
	/// </summary>
	/// <value>The library actions type.</value>
	public override Type LibraryActions{get {return typeof(BLBehaviourLibraryPrehistoric.ActionType);}}

	/// <summary>
	/// Gets a value indicating if the tree is currently called by one of its TickAgent.
	/// </summary>
	public override bool TickActive{get {return tickActive;}}
	/// <summary>
	/// Gets or sets the active context ID of the library type of behaviour.
	/// </summary>
	public override int ActiveContext
	{
		get {return (int)activeContext;}
		set{activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;}
	}

	/// <summary>
	/// Gets the frequency.
	/// </summary>
	public override float Frequency{get {return 3f;}}
	/// <summary>
	/// Gets the tree active ID.
	/// </summary>
	public override int ActiveID{get {return activeID;}}
	/// <summary>
	/// Gets the tree active string parameter.
	/// </summary>
	public override string ActiveStringParameter{get {return activeStringParameter;}}
	/// <summary>
	/// Gets the tree active float parameter.
	/// </summary>
	public override float ActiveFloatParameter{get {return activeFloatParameter;}}
	/// <summary>
	/// Gets the tree active agent.
	/// </summary>
	public override IAgent ActiveAgent{get {return activeAgent;}}
	/// <summary>
	/// Gets the tree active data.
	/// </summary>
	public override object ActiveData{get {return activeData;}}
	/// <summary>
	/// Gets the ID of the last ticked component.
	/// </summary>
	public override int LastTicked{get {return lastTicked;}}
	
	/// <summary>
	/// Gets or sets the last ticked action.
	/// </summary>
	public override int LastTickedAction
	{
		get {return (int)lastTickedAction;}
		set
		{
			// Writing an action id also overwrites lastTicked, so LastTicked follows the most
			// recent action or decorator.
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Gets or sets the last ticked decorator.
	/// </summary>
	public override int LastTickedDecorator
	{
		get {return (int)lastTickedDecorator;}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Gets the last T of invokation.
	/// </summary>
	public override float LastTickTime{get {return lastTickTime;}}
	/// <summary>
	/// Gets the name.
	/// </summary>
	public override string Name{get {return "PHENIX/PhenixDeath";}}
	/// <summary>
	/// Gets the name.
	/// </summary>
	public override string ToString(){return Name;}
	/// <summary>
	/// Gets the tree current active component ID.
	/// </summary>
	public override int ActiveComponent{get {return activeComponent;}}
	/// <summary>
	/// Gets a value indicating if tree is initializing.
	/// </summary>
	public override bool TickInit{get {return init;}}
	/// <summary>
	/// Gets the reference to the tree referenced by the call of active component.
	/// </summary>
	public override Tree ActiveReferenceTree{get {return activeReferenceTree;}}
	/// <summary>
	/// Gets the size of the compressed behaviour data structure.
	/// </summary>
	public override int DataSize{get {return 93;}}

    /// <summary>
    /// Whether or not a debuggger is available for this tree.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }

    /// <summary>
    /// Gets the compressed behaviour data structure.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// The tree is always plugged; setting the value has no effect.
    /// </summary>
    /// <returns>Always <c>true</c>.</returns>
    public override bool Plugged
    {
        get{ return true; }
        set{ }
    }
    
	private void SetActiveComponent(int id)
	{
		// Records the node being ticked and always clears activeReferenceTree, so
		// ActiveReferenceTree stays null for every node of this tree.
		this.activeComponent = id;
		{
			activeReferenceTree = null;
		}
	}
	
	/// <summary>
	/// Invokes the tree.
	/// </summary>
	/// <returns>The tick.</returns>
	/// <param name="agent">Agent.</param>
	/// <param name="sender">Sender.</param>
	/// <param name="data">Data.</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The agent and data are held only for the duration of Tick0, so forwards and the agent
		// can read them through ActiveAgent and ActiveData during the tick.
		tickActive = true;
		activeAgent = agent;
		this.activeData = data;
		lastTickTime = Resources.Time;

		// Tick0 runs the root sequence; one call may advance through several children, as traced
		// in Tick0.
		BehaveResult result = Tick0(sender);
		
		// Cleared so ActiveAgent and ActiveData read null outside a tick.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A Reset requested while Tick0 ran is performed now with the same agent, sender and data.
		// tickActive is already false, so that Reset is not deferred again.
		if(resetRequest)
			Reset(agent, sender, data);
		
		return result;
	}
	
	/// <summary>
	/// Resets the tree.
	/// </summary>
	/// <param name="agent">Agent.</param>
	/// <param name="sender">Sender.</param>
	/// <param name="data">Data.</param>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// During a tick the reset is only recorded; Tick carries it out after Tick0 returns.
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		this.activeAgent = agent;		
		this.activeData = data;
	
		// Reset0 does nothing unless the root was ticked since the last reset. Otherwise it
		// rewinds the root sequence and calls ResetAgent for each child that had started.
		Reset0(sender);

		activeData = null;
		activeAgent = null;
		
		// The last ticked action, decorator and context go back to Unknown whether or not Reset0
		// had anything to undo; lastTicked itself keeps its value.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Ticks a tree call from one of the behaviours active components.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="init">If set to <c>true</c> is tick initialization.</param>
	/// <param name="sender">Sender.</param>
	/// <param name="stringParameter">String parameter.</param>
	/// <param name="floatParameter">Float parameter.</param>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Dispatches one component call by id. For a known id the init forward runs first, and
		// only when init is true; if it returns Failure, the call fails without a tick. Otherwise
		// the tick forward gives the result, or, when none is bound, sender.ActiveAgent.Tick does.
		// Example: id 20 with init true, an init forward returning Success and no tick forward
		// ends in sender.ActiveAgent.Tick(sender).
		BehaveResult result = BehaveResult.Success;
		// While the forward or agent runs, the id, init flag and parameters can be read through
		// ActiveID, TickInit, ActiveStringParameter and ActiveFloatParameter.
		this.activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
		case 15: 
			if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFNotifyDeath != null){
				result = ATFNotifyDeath(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19: 
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFStartAnimation != null){
				result = ATFStartAnimation(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20: 
			if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFStop != null){
				result = ATFStop(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21: 
			if(init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFStopFlying != null){
				result = ATFStopFlying(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 22: 
			if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFWait != null){
				result = ATFWait(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26: 
			if(init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(DTFIfFlying != null){
				result = DTFIfFlying(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28: 
			if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(DTFIfNotFlying != null){
				result = DTFIfNotFlying(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6: 
			if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFDieEffect != null){
				result = ATFDieEffect(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1: 
			if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFAdjustExperience != null){
				result = ATFAdjustExperience(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 5: 
			if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure){
				result = BehaveResult.Failure;
			}else if(ATFDestroy != null){
				result = ATFDestroy(sender);
			}else{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Ids with no case here are logged and fail. This includes ids that ResetAgent accepts,
		// such as 2 or 16.
		default: 
		Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		result = BehaveResult.Failure;
		break;
		}
		// The id and parameters are cleared after every dispatch; init keeps the last value
		// passed.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Resets a tree call from one of the behaviours active components.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="sender">Sender.</param>
	/// <param name="stringParameter">String parameter.</param>
	/// <param name="floatParameter">Float parameter.</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Resets one component by id. If a reset forward is bound for the id, only that forward is
		// called and the method returns with just activeID cleared. Otherwise, for listed ids
		// without forwards and for any unlisted id, sender.ActiveAgent.Reset is called and the id
		// and parameters are cleared.
		this.activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id){
		case 15: 
			if(ARFNotifyDeath != null){
				ARFNotifyDeath(sender);
				this.activeID = -1;
				return;
			}
			break;
		// These ids have no forward slots, so they break out to the agent reset below.
		case 16: 
			break;
		case 17: 
			break;
		case 18: 
			break;
		case 19: 
			if(ARFStartAnimation != null){
				ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 20: 
			if(ARFStop != null){
				ARFStop(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 21: 
			if(ARFStopFlying != null){
				ARFStopFlying(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 22: 
			if(ARFWait != null){
				ARFWait(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 23: 
			break;
		case 24: 
			break;
		case 25: 
			break;
		case 26: 
			if(DRFIfFlying != null){
				DRFIfFlying(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 27: 
			break;
		case 28: 
			if(DRFIfNotFlying != null){
				DRFIfNotFlying(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 6: 
			if(ARFDieEffect != null){
				ARFDieEffect(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 1: 
			if(ARFAdjustExperience != null){
				ARFAdjustExperience(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 2: 
			break;
		case 3: 
			break;
		case 4: 
			break;
		case 5: 
			if(ARFDestroy != null){
				ARFDestroy(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Sets the init forward of a tree call from one of the behaviours active components. Used by the reflector.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="init">Init.</param>
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate in the init slot for the id and returns true. Ids without a slot
		// change no field and return false. Storing null makes TickAgent skip the init step for
		// that id.
		switch(id){
		case 15: 
			AIFNotifyDeath = init;
			break;
		case 19: 
			AIFStartAnimation = init;
			break;
		case 20: 
			AIFStop = init;
			break;
		case 21: 
			AIFStopFlying = init;
			break;
		case 22: 
			AIFWait = init;
			break;
		case 26: 
			DIFIfFlying = init;
			break;
		case 28: 
			DIFIfNotFlying = init;
			break;
		case 6: 
			AIFDieEffect = init;
			break;
		case 1: 
			AIFAdjustExperience = init;
			break;
		case 5: 
			AIFDestroy = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Sets the tick forward of a tree call from one of the behaviours active components. Used by the reflector.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="tick">Tick.</param>
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Uses the same id mapping as SetInitForward; a null tick forward makes TickAgent fall
		// back to sender.ActiveAgent.Tick.
		switch(id){
		case 15: 
			ATFNotifyDeath = tick;
			break;
		case 19: 
			ATFStartAnimation = tick;
			break;
		case 20: 
			ATFStop = tick;
			break;
		case 21: 
			ATFStopFlying = tick;
			break;
		case 22: 
			ATFWait = tick;
			break;
		case 26: 
			DTFIfFlying = tick;
			break;
		case 28: 
			DTFIfNotFlying = tick;
			break;
		case 6: 
			ATFDieEffect = tick;
			break;
		case 1: 
			ATFAdjustExperience = tick;
			break;
		case 5: 
			ATFDestroy = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Sets the reset forward of a tree call from one of the behaviours active components. Used by the reflector.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="reset">Reset.</param>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Uses the same id mapping again; a null reset forward makes ResetAgent fall back to
		// sender.ActiveAgent.Reset.
		switch(id){
		case 15: 
			ARFNotifyDeath = reset;
			break;
		case 19: 
			ARFStartAnimation = reset;
			break;
		case 20: 
			ARFStop = reset;
			break;
		case 21: 
			ARFStopFlying = reset;
			break;
		case 22: 
			ARFWait = reset;
			break;
		case 26: 
			DRFIfFlying = reset;
			break;
		case 28: 
			DRFIfNotFlying = reset;
			break;
		case 6: 
			ARFDieEffect = reset;
			break;
		case 1: 
			ARFAdjustExperience = reset;
			break;
		case 5: 
			ARFDestroy = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Reflects forward methods to the target instance based on signature and method attributes. Used by the reflector.
	/// </summary>
	/// <param name="target">Target instance.</param>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves the existing forwards in place.
		if(target != null)
		{
			// Each component id that has forward slots is passed with its name to the base
			// overload. The ten ids here are exactly the ids handled by the Set*Forward methods.
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 21, "StopFlyingAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 15, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
			ReflectForwards(target, 28, "IfNotFlyingDecorator");
			ReflectForwards(target, 26, "IfFlyingDecorator");
		}
	}

	/// <summary>
	/// Resets all forwards of the target instance.  Used by the reflector.
	/// </summary>
	/// <param name="target">Target instance.</param>
	public override void ResetForwards(object target)
	{
		// Each of the thirty forward fields is passed by reference, together with target, to
		// Resources.ClearDelegate. This covers the init, tick and reset slot of all ten
		// components.
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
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
		Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
	}
	
	/// <summary>
	/// Tick from position 0.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Root sequence. idx0 picks the child to tick: 0 StopAction, 1 IfNotFlying, 2 IfFlying, 3
		// DieEffect, 4 NotifyDeath, 5 AdjustExperience, 6 Destroy.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
		case 0: 
			result = Tick1(sender);
			break;
		case 1: 
			result = Tick2(sender);
			break;
		case 2: 
			result = Tick4(sender);
			break;
		case 3: 
			result = Tick8(sender);
			break;
		case 4: 
			result = Tick9(sender);
			break;
		case 5: 
			result = Tick10(sender);
			break;
		case 6: 
			result = Tick12(sender);
			break;
		// An index outside 0 to 6 rewinds the sequence and reports Success without ticking any
		// child.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success: 
			// After a child succeeds, the index advances. Only the first two successes fall
			// straight through to the next child in the same call; later successes return Running,
			// so the next child waits for the next Tick. Traced with every child succeeding at
			// once: call 1 runs StopAction, IfNotFlying and IfFlying; calls 2 to 5 run DieEffect,
			// NotifyDeath, AdjustExperience and Destroy; the fifth call returns Success.
			idx0++;
			if(idx0 >= 7)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			if(idx0 == 1)
				return Tick0(sender);
			if(idx0 == 2)
				return Tick0(sender);
			return BehaveResult.Running;
		// A failing child aborts the whole sequence and rewinds it, so the next Tick starts again
		// at StopAction.
		case BehaveResult.Failure: 
			Reset0(sender);
			return BehaveResult.Failure;
		// Running keeps idx0, so the same child is ticked again on the next call.
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Reset from position 0.
	/// </summary>
	private void Reset0(Tree sender)
	{
		// Nothing to undo if the root was not ticked since its last reset.
		if(!rst0)
			return;
		idx0 = 0;
		// Children are reset in order; each ResetN returns at once for a node whose rst flag is
		// clear.
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset12(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks StopAction.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		// Leaf for component 20. The call goes through sender, so the forwards or agent of the
		// sender tree run.
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(20, init1, sender, string.Empty, 0);
		// Set after the call returns, so LastTickedAction names this action only once it has been
		// ticked.
		sender.LastTickedAction = 20;
		// Stays true only when the action finished; after Running, the next call passes init false
		// and the init forward is not repeated.
		init1 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			// Resetting on completion calls ResetAgent for id 20 right away and clears rst1, so a
			// later Reset0 does not reset this action a second time.
			Reset1(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets StopAction.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if(!rst1)
			return;
		init1 = true;
		sender.ResetAgent(20, sender, string.Empty, 0);
		rst1 = false;
	}

	/// <summary>
	/// Ticks IfNotFlyingDecorator.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		// Decorator for component 28, wrapping the StartAnimation leaf in Tick3; the decorator is
		// ticked again on every call, before its child.
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(28, init2, sender, string.Empty, 0);
		sender.LastTickedDecorator = 28;
		switch(result)
		{
		// Any result other than Success or Failure, such as Running, still ticks the child. A
		// child that finished is reset so it starts fresh, and the decorator reports Running
		// either way.
		default:
			if(Tick3(sender) != BehaveResult.Running)
				Reset3(sender);
			init2 = false;
			return BehaveResult.Running;
		// On Success, the child's Success or Failure becomes the decorator's result; a running
		// child keeps the decorator running with init2 cleared.
		case BehaveResult.Success:
			switch(Tick3(sender))
			{
			case BehaveResult.Success: 
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure: 
				Reset2(sender);
				return BehaveResult.Failure;
			}
			init2 = false;
			return BehaveResult.Running;
		// A failing decorator skips its child and reports Success, so the root sequence moves on.
		// Example: 28 fails on the first call, Reset2 runs, and Tick0 gets Success and goes
		// straight to IfFlying.
		case BehaveResult.Failure: 
			Reset2(sender);
			return BehaveResult.Success;
		}
	}
	
	/// <summary>
	/// Resets IfNotFlyingDecorator.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2)
			return;
		init2 = true;
		sender.ResetAgent(28, sender, string.Empty, 0);
		// Resetting the decorator also resets its child, which returns at once if Tick3 never ran.
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Ticks StartAnimationAction.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// Follows the same leaf pattern as Tick1 for id 19, with "Die" as the string parameter.
		BehaveResult result = sender.TickAgent(19, init3, sender, "Die", 0);
		sender.LastTickedAction = 19;
		init3 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets StartAnimationAction.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if(!rst3)
			return;
		init3 = true;
		// The reset passes the same "Die" parameter as the tick.
		sender.ResetAgent(19, sender, "Die", 0);
		rst3 = false;
	}

	/// <summary>
	/// Ticks IfFlyingDecorator.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		// Decorator for component 26, following the same rules as Tick2 but wrapping the inner
		// sequence in Tick5.
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(26, init4, sender, string.Empty, 0);
		sender.LastTickedDecorator = 26;
		switch(result)
		{
		default:
			if(Tick5(sender) != BehaveResult.Running)
				Reset5(sender);
			init4 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			switch(Tick5(sender))
			{
			case BehaveResult.Success: 
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure: 
				Reset4(sender);
				return BehaveResult.Failure;
			}
			init4 = false;
			return BehaveResult.Running;
		// When 26 fails, the StopFlying and StartAnimation pair is skipped and the root still
		// counts this step as Success.
		case BehaveResult.Failure: 
			Reset4(sender);
			return BehaveResult.Success;
		}
	}
	
	/// <summary>
	/// Resets IfFlyingDecorator.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if(!rst4)
			return;
		init4 = true;
		sender.ResetAgent(26, sender, string.Empty, 0);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Tick from position 5.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		// Inner sequence: StopFlying, then StartAnimation with "Die".
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch(idx5)
		{
		case 0: 
			result = Tick6(sender);
			break;
		case 1: 
			result = Tick7(sender);
			break;
		default:
			Reset5(sender);
			return BehaveResult.Success;
		}
		switch(result)
		{
		case BehaveResult.Success: 
			// A StopFlying success moves idx5 to 1 and re-enters Tick5 at once, so both children
			// can finish in one call. Success of the second child brings idx5 to 2, which rewinds
			// the sequence and returns Success.
			idx5++;
			if(idx5 >= 2)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			if(idx5 == 1)
				return Tick5(sender);
			if(idx5 == 2)
				return Tick5(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure: 
			// A failure of either child rewinds the inner sequence. When the decorator succeeded
			// on this call, that failure fails the IfFlying branch and so the root.
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Reset from position 5.
	/// </summary>
	private void Reset5(Tree sender)
	{
		// Rewinds idx5 and resets both children.
		if(!rst5)
			return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks StopFlyingAction.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		// Leaf for id 21, following the same pattern as Tick1.
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(21, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 21;
		init6 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets StopFlyingAction.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if(!rst6)
			return;
		init6 = true;
		sender.ResetAgent(21, sender, string.Empty, 0);
		rst6 = false;
	}

	/// <summary>
	/// Ticks StartAnimationAction.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// Second StartAnimation leaf with id 19 and "Die"; it keeps its own init7 and rst7,
		// separate from Tick3.
		BehaveResult result = sender.TickAgent(19, init7, sender, "Die", 0);
		sender.LastTickedAction = 19;
		init7 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets StartAnimationAction.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if(!rst7)
			return;
		init7 = true;
		sender.ResetAgent(19, sender, "Die", 0);
		rst7 = false;
	}

	/// <summary>
	/// Ticks DieEffectAction.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Leaf for id 6, reached only on a Tick call after the IfFlying step succeeded.
		BehaveResult result = sender.TickAgent(6, init8, sender, string.Empty, 0);
		sender.LastTickedAction = 6;
		init8 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets DieEffectAction.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if(!rst8)
			return;
		init8 = true;
		sender.ResetAgent(6, sender, string.Empty, 0);
		rst8 = false;
	}

	/// <summary>
	/// Ticks NotifyDeathAction.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Leaf for id 15, following the same pattern as Tick1.
		BehaveResult result = sender.TickAgent(15, init9, sender, string.Empty, 0);
		sender.LastTickedAction = 15;
		init9 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets NotifyDeathAction.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(!rst9)
			return;
		init9 = true;
		sender.ResetAgent(15, sender, string.Empty, 0);
		rst9 = false;
	}

	/// <summary>
	/// Ticks AdjustExperienceAction.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// Leaf for id 1, following the same pattern as Tick1.
		BehaveResult result = sender.TickAgent(1, init10, sender, string.Empty, 0);
		sender.LastTickedAction = 1;
		init10 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets AdjustExperienceAction.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if(!rst10)
			return;
		init10 = true;
		sender.ResetAgent(1, sender, string.Empty, 0);
		rst10 = false;
	}

	/// <summary>
	/// Ticks DestroyAction.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// Leaf for id 5; its Success brings idx0 to 7, which completes and rewinds the root
		// sequence.
		BehaveResult result = sender.TickAgent(5, init12, sender, string.Empty, 0);
		sender.LastTickedAction = 5;
		init12 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}else if(result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets DestroyAction.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if(!rst12)
			return;
		init12 = true;
		sender.ResetAgent(5, sender, string.Empty, 0);
		rst12 = false;
	}
}
