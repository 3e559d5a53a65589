/*
 * Runs a fixed death sequence as a behaviour tree with a Stop action, a death animation chosen by
 * whether the agent is flying, a die effect, a death notification, an experience adjustment, a
 * wait and a Destroy action. Tick and Reset are the outer entry points; they store the agent and
 * data, run the root sequence in Tick0/Reset0, and then clear them. Every leaf node calls back
 * into the sender tree's TickAgent and ResetAgent with an action or decorator ID. TickAgent sends
 * each ID to a registered forward delegate, or to the sender's ActiveAgent when no forward is set.
 * Per-node progress is kept in the idx, rst and init fields, so a node that returns Running
 * resumes from the same spot on the next Tick.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT23 : Tree
{
	float activeFloatParameter = 0;
	IAgent activeAgent = null;
	object activeData = null;
	Tree activeReferenceTree = null;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick and exposed through LastTickTime.
	/// </summary>
	float lastTickTime = 0;
	int lastTicked = 0;
	/// <summary>
	/// True only while Tick0 runs, so that a Reset arriving during a tick is deferred rather than
	/// clearing state mid-evaluation.
	/// </summary>
	bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives while tickActive is true; Tick performs that reset after the
	/// tick finishes.
	/// </summary>
	bool resetRequest = false;
	/// <summary>
	/// Holds the init flag passed to the most recent TickAgent call and is exposed as TickInit.
	/// </summary>
	bool init = false;
	#region Forward declarations

	/// <summary>
	/// Each action has three optional delegates: AIF* runs on the first tick of a node run, ATF*
	/// replaces the per-tick call and ARF* replaces the reset call; the DIF/DTF/DRF fields do the
	/// same for decorators. A null field makes TickAgent or ResetAgent fall back to the sender's
	/// ActiveAgent.
	/// </summary>
	TickForward AIFStop = null;
	TickForward ATFStop = null;
	ResetForward ARFStop = null;
	TickForward AIFStartAnimation = null;
	TickForward ATFStartAnimation = null;
	ResetForward ARFStartAnimation = null;
	TickForward AIFWait = null;
	TickForward ATFWait = null;
	ResetForward ARFWait = null;
	TickForward AIFStopFlying = null;
	TickForward ATFStopFlying = null;
	ResetForward ARFStopFlying = null;
	TickForward AIFDieEffect = null;
	TickForward ATFDieEffect = null;
	ResetForward ARFDieEffect = null;
	TickForward AIFNotifyDeath = null;
	TickForward ATFNotifyDeath = null;
	ResetForward ARFNotifyDeath = null;
	TickForward AIFAdjustExperience = null;
	TickForward ATFAdjustExperience = null;
	ResetForward ARFAdjustExperience = null;
	TickForward AIFDestroy = null;
	TickForward ATFDestroy = null;
	ResetForward ARFDestroy = null;
	TickForward DIFIfNotFlying = null;
	TickForward DTFIfNotFlying = null;
	ResetForward DRFIfNotFlying = null;
	TickForward DIFIfFlying = null;
	TickForward DTFIfFlying = null;
	ResetForward DRFIfFlying = null;
	#endregion

	#region Tree state

	/// <summary>
	/// Index of the next child of the root sequence, from 0 to 7; it is kept between ticks so a
	/// Running child is resumed.
	/// </summary>
	int idx0 = 0;
	/// <summary>
	/// Each rstN becomes true when node N is ticked and false after ResetN has run, so ResetN does
	/// nothing for a node that has not been ticked since its last reset.
	/// </summary>
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	/// <summary>
	/// Index of the next child of the nested two-step sequence in Tick5 (StopFlying, then the
	/// flying death animation).
	/// </summary>
	int idx5 = 0;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
	#endregion

	/// <summary>
	/// The constructor restores every field to its starting value, runs Core.Init and the base Init
	/// with the agent, and, when asked, binds the forward delegates by reflection on the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT23(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = "";
		
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

		
		//internal variable init
		
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		

		Core.Init();
		
		Init(agent);
		
		if (reflectAgent)
		{
			// Binding happens after Init, so forwards found on the agent are in place before the
			// first Tick.
			this.ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// The default agent constructor always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT23(IAgent agent) : this(agent, true)
	{
	}
	
	#region Local variable declarations

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = "";
	
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	
	

	//local variable declarations
	
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;
	bool init12 = true;
	
	#endregion
	/// <summary>
	/// This parameterless constructor only runs Core.Init, so no forwards are bound and the field
	/// initializers supply the starting state.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT23()
	{
		Core.Init();	
	}
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	
	public override bool TickActive { get { return tickActive; } }
	
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3.0f; } }
	public override int ActiveID { get {return activeID;} }
	public override string ActiveStringParameter { get {return activeStringParameter;} }
	public override float ActiveFloatParameter { get {return activeFloatParameter;} }
	public override IAgent ActiveAgent { get {return activeAgent;} }
	public override object ActiveData { get {return activeData;} }
	public override int LastTicked { get {return lastTicked;} }
	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also updates lastTicked, so
	/// LastTicked reports whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction { get {return (int)lastTickedAction;} set {lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction;} }
	public override int LastTickedDecorator { get {return (int)lastTickedDecorator;} set {lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
	public override float LastTickTime { get { return lastTickTime; } }

	public override string Name { get { return "FLYING/LavaDragonDeath"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize { get { return 93; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	
	/// <summary>
	/// The setter ignores its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	
	
	/// <summary>
	/// Records which node index is being evaluated and clears the active reference tree for that
	/// node.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Entry point for one evaluation step of the whole tree; the agent and data are visible
	/// through ActiveAgent and ActiveData only for the duration of Tick0.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// The root sequence result is returned unchanged, so Running means the death sequence has
		// not finished yet.
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// A Reset requested by a callback during Tick0 runs here, after tickActive has been
		// cleared, so it is not deferred a second time.
		if (resetRequest)
			Reset(agent, sender, data);
		
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// During a tick, the reset is only flagged, and Tick carries it out once evaluation has
		// unwound.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 cascades through all child resets, but only for nodes whose rst flag is set.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// The last-ticked markers and the context are returned to Unknown so that nothing from the
		// previous run is reported.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Called by leaf nodes through the sender with an action or decorator ID. It stores the ID and
	/// parameters where the forward delegates can read them, dispatches, and then clears the ID and
	/// parameters again.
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
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
    		{
    			
    			// On a first tick, a registered init forward that fails ends the call with
    			// Failure. If the init forward does not fail, or there is none, the tick forward
    			// runs in the same call, and without one the sender's ActiveAgent is ticked.
    			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFStop != null)
    					result = ATFStop(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
    		{
    			
    			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFStartAnimation != null)
    					result = ATFStartAnimation(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
    		{
    			
    			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFWait != null)
    					result = ATFWait(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
    		{
    			
    			if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFStopFlying != null)
    					result = ATFStopFlying(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect:
    		{
    			
    			if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFDieEffect != null)
    					result = ATFDieEffect(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath:
    		{
    			
    			if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFNotifyDeath != null)
    					result = ATFNotifyDeath(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience:
    		{
    			
    			if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFAdjustExperience != null)
    					result = ATFAdjustExperience(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy:
    		{
    			
    			if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (ATFDestroy != null)
    					result = ATFDestroy(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
    		{
    			
    			if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (DTFIfNotFlying != null)
    					result = DTFIfNotFlying(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
    		{
    			
    			if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
    				result = BehaveResult.Failure;
   			 		else if (DTFIfFlying != null)
    					result = DTFIfFlying(sender);
   			 		else
    					result = sender.ActiveAgent.Tick(sender);
    			break;
    		}
   		default:
    		// An ID that is neither one of this library's actions nor one of its decorators is
    		// logged and treated as Failure, which makes the calling node fail.
    		Resources.LogError("Tree evaluation error: Invalid ID: " + id);
    		result = BehaveResult.Failure;
    		break;
    	}
		
		// The active ID and parameters are cleared so that ActiveID and the parameter properties
		// read -1, empty and 0 outside a dispatch.
		activeID = -1;
		activeStringParameter = "";
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// Mirrors TickAgent for resets. A registered reset forward handles the node alone and the
	/// method returns early; otherwise the sender's ActiveAgent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
   		{
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
    		
    			// With a forward present, only activeID is cleared before returning; the string
    			// and float parameters keep the values passed in.
    			if (ARFStop != null)
    			{
    				ARFStop(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
    		
    			if (ARFStartAnimation != null)
    			{
    				ARFStartAnimation(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
    		
    			if (ARFWait != null)
    			{
    				ARFWait(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
    		
    			if (ARFStopFlying != null)
    			{
    				ARFStopFlying(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect:
    		
    			if (ARFDieEffect != null)
    			{
    				ARFDieEffect(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath:
    		
    			if (ARFNotifyDeath != null)
    			{
    				ARFNotifyDeath(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience:
    		
    			if (ARFAdjustExperience != null)
    			{
    				ARFAdjustExperience(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy:
    		
    			if (ARFDestroy != null)
    			{
    				ARFDestroy(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
    		
    			if (DRFIfNotFlying != null)
    			{
    				DRFIfNotFlying(sender);
    				activeID = -1;
				return;
    			}
    			break;
   		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
    		
    			if (DRFIfFlying != null)
    			{
    				DRFIfFlying(sender);
    				activeID = -1;
				return;
    			}
    			break;
    		default:
    			break;
    	}
		
		// This is reached for any ID without a reset forward, including unknown IDs, which are not
		// logged here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = "";
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores or replaces the init forward for an ID and returns false for an ID this library does
	/// not define; passing null removes the forward so the ActiveAgent fallback is used again.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
   		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			AIFStop = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			AIFWait = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
			AIFStopFlying = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect:
			AIFDieEffect = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath:
			AIFNotifyDeath = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience:
			AIFAdjustExperience = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy:
			AIFDestroy = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DIFIfNotFlying = init;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DIFIfFlying = init;
			break;
		default: return false;
		}
		
		return true;
	}
	/// <summary>
	/// Same mapping as SetInitForward, for the per-tick forward.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
   		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ATFStop = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ATFWait = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
			ATFStopFlying = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect:
			ATFDieEffect = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath:
			ATFNotifyDeath = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience:
			ATFAdjustExperience = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy:
			ATFDestroy = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DTFIfNotFlying = tick;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DTFIfFlying = tick;
			break;
		default: return false;
		}

		return true;
	}
	/// <summary>
	/// Same mapping as SetInitForward, for the reset forward.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
   		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ARFStop = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ARFWait = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
			ARFStopFlying = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect:
			ARFDieEffect = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath:
			ARFNotifyDeath = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience:
			ARFAdjustExperience = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy:
			ARFDestroy = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DRFIfNotFlying = reset;
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DRFIfFlying = reset;
			break;
		default: return false;
		}
		
		return true;
	}
	/// <summary>
	/// Passes each of the ten IDs, paired with a method-name string, to the base ReflectForwards
	/// overload for the target; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, "StopFlyingAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, "DieEffectAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, "NotifyDeathAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, "AdjustExperienceAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, "DestroyAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, "IfNotFlyingDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, "IfFlyingDecorator");
	}
	/// <summary>
	/// Hands every one of the 30 forward fields by reference, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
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
		Resources.ClearDelegate(ref AIFStopFlying, target);
		Resources.ClearDelegate(ref ATFStopFlying, target);
		Resources.ClearDelegate(ref ARFStopFlying, target);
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
		Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Resources.ClearDelegate(ref DIFIfFlying, target);
		Resources.ClearDelegate(ref DTFIfFlying, target);
		Resources.ClearDelegate(ref DRFIfFlying, target);
	}
	/// <summary>
	/// Root sequence over eight children in a fixed order: Stop, the not-flying branch, the flying
	/// branch, DieEffect, NotifyDeath, AdjustExperience, Wait and Destroy.
	/// </summary>
	BehaveResult Tick0(Tree sender)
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
			result = Tick11(sender);
			break;
		case 7:
			result = Tick12(sender);
			break;
		default:
			// An idx0 outside 0 to 7 resets the sequence and reports Success.
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch (result) {
		case BehaveResult.Success:
			idx0++;
			
			// After the eighth child succeeds, the sequence resets so the next Tick starts again
			// at Stop, and the whole tree reports Success.
			if (idx0 >= 8)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			
	        // Only the first two children continue into the next child within the same tick.
	        // Example: Stop succeeds (idx0 becomes 1) and the code recurses; the not-flying branch
	        // succeeds (idx0 becomes 2) and it recurses again; the flying branch succeeds (idx0
	        // becomes 3) and the method returns Running, so DieEffect runs on the next Tick.
	        switch (idx0 - 1)
 			{
	        case 0: return Tick0(sender);
	        case 1: return Tick0(sender);
		    default: return BehaveResult.Running;
			}
		
		case BehaveResult.Failure:
			// Any child failure resets all progress and fails the tree, so the next Tick starts
			// again with Stop.
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset0(Tree sender)
	{
		// Without this guard, a second Reset would call ResetAgent again on children that were
		// never ticked.
		if (!rst0)
		{
			return;
		}
		
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset4(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		rst0 = false;
	}
	/// <summary>
	/// Leaf node for Stop. A Success or Failure from TickAgent resets the node and is returned; a
	/// Running result is returned as it is.
	/// </summary>
	BehaveResult Tick1(Tree sender)
   	{
	   	rst1 = true;
		SetActiveComponent(1);
		
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, "", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
   		
   		// After a completed run, init1 becomes true again, so the next run of this node is a first
   		// tick; a Running result keeps it false.
   		init1 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset1(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	/// <summary>
	/// Sets init1 back to true and lets the Stop action reset through the sender's ResetAgent.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		
		init1 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, "", 0);
		rst1 = false;
	}
	/// <summary>
	/// IfNotFlying decorator around the "Death" animation. When the decorator succeeds, the
	/// animation runs and its result becomes the result of this node.
	/// </summary>
	BehaveResult Tick2(Tree sender)
   	{
	   	rst2 = true;
		SetActiveComponent(2);
		
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, init2, sender, "", 0);
   		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying;
   		
   		switch (result) {
   		case BehaveResult.Success:
   			BehaveResult condition = Tick3(sender);
   			switch (condition)
   			{
	   		case BehaveResult.Success:
   				Reset2(sender);
   				return BehaveResult.Success;
   			case BehaveResult.Failure:
   				Reset2(sender);
   				return BehaveResult.Failure;
   			default:
   				init2 = false;
   				return BehaveResult.Running;
   			}
   		
   		// A failing decorator reports Success, so the root sequence skips this branch instead of
   		// failing.
   		case BehaveResult.Failure: 
   			Reset2(sender);
   			return BehaveResult.Success;
		
		// While the decorator is still Running, the child is ticked anyway, but its completion is
		// not passed up; this node keeps returning Running until the decorator itself succeeds or
		// fails.
		default: //BehaveResult.Running:
   			BehaveResult condition2 = Tick3(sender);
   			switch (condition2)
   			{
	   		case BehaveResult.Success:
   			case BehaveResult.Failure:
   				Reset3(sender);
   				break;
   			}
   
   			init2 = false;
   			return BehaveResult.Running;
		}
	}
	
	void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		
		init2 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, sender, "", 0);
		// Resetting the decorator also resets its animation child, which is skipped if the child
		// has not been ticked.
		Reset3(sender);
		rst2 = false;
	}
	
	BehaveResult Tick3(Tree sender)
   	{
	   	rst3 = true;
		SetActiveComponent(3);
		
   		// The string parameter "Death" is passed through TickAgent as ActiveStringParameter for
   		// the StartAnimation action.
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init3, sender, "Death", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
   		
   		init3 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset3(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		
		init3 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Death", 0);
		rst3 = false;
	}
	
	/// <summary>
	/// IfFlying decorator around the nested sequence in Tick5, with the same rules as Tick2: when
	/// the decorator fails, this node reports Success and the branch is skipped.
	/// </summary>
	BehaveResult Tick4(Tree sender)
   	{
	   	rst4 = true;
		SetActiveComponent(4);
		
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, init4, sender, "", 0);
   		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying;
   		
   		switch (result) {
   		case BehaveResult.Success:
   			BehaveResult condition = Tick5(sender);
   			switch (condition)
   			{
	   		case BehaveResult.Success:
   				Reset4(sender);
   				return BehaveResult.Success;
   			case BehaveResult.Failure:
   				Reset4(sender);
   				return BehaveResult.Failure;
   			default:
   				init4 = false;
   				return BehaveResult.Running;
   			}
   		
   		case BehaveResult.Failure: 
   			Reset4(sender);
   			return BehaveResult.Success;
		
		default: //BehaveResult.Running:
   			BehaveResult condition2 = Tick5(sender);
   			switch (condition2)
   			{
	   		case BehaveResult.Success:
   			case BehaveResult.Failure:
   				Reset5(sender);
   				break;
   			}
   
   			init4 = false;
   			return BehaveResult.Running;
		}
	}
	
	void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		
		init4 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, sender, "", 0);
		Reset5(sender);
		rst4 = false;
	}
	/// <summary>
	/// Two-child sequence of StopFlying, then the "Fly death" animation; idx5 keeps its place
	/// across ticks.
	/// </summary>
	BehaveResult Tick5(Tree sender)
   	{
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

		switch (result) {
		case BehaveResult.Success:
			idx5++;
			
			if (idx5 >= 2)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			
	        // Both children may finish within one tick. Example: StopFlying succeeds, idx5 becomes
	        // 1 and the code recurses; the animation succeeds, idx5 becomes 2, and the check above
	        // resets the sequence and returns Success.
	        switch (idx5 - 1)
 			{
	        case 0: return Tick5(sender);
	        case 1: return Tick5(sender);
		    default: return BehaveResult.Running;
			}
		
		case BehaveResult.Failure:
			// A failure of either child resets both and fails the flying branch, which fails the
			// root sequence.
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		
		// The index is set back to 0 before the children are reset, so the next run starts with
		// StopFlying.
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		rst5 = false;
	}
	
	BehaveResult Tick6(Tree sender)
   	{
	   	rst6 = true;
		SetActiveComponent(6);
		
   		// Leaf for StopFlying, with the same init and reset handling as the Stop leaf in Tick1.
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, init6, sender, "", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying;
   		
   		init6 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset6(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		
		init6 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, sender, "", 0);
		rst6 = false;
	}
	
	BehaveResult Tick7(Tree sender)
   	{
	   	rst7 = true;
		SetActiveComponent(7);
		
   		// Reuses the StartAnimation action with "Fly death" as its string parameter; ResetAgent
   		// receives the same string.
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init7, sender, "Fly death", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
   		
   		init7 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset7(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		
		init7 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly death", 0);
		rst7 = false;
	}
	
	/// <summary>
	/// Leaf for DieEffect; it is reached at the earliest on the Tick after both flight branches
	/// have finished.
	/// </summary>
	BehaveResult Tick8(Tree sender)
   	{
	   	rst8 = true;
		SetActiveComponent(8);
		
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, init8, sender, "", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect;
   		
   		init8 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset8(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		
		init8 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.DieEffect, sender, "", 0);
		rst8 = false;
	}
	
	/// <summary>
	/// Leaf for NotifyDeath; the root sequence returns Running after it succeeds, so
	/// AdjustExperience starts on a later Tick.
	/// </summary>
	BehaveResult Tick9(Tree sender)
   	{
	   	rst9 = true;
		SetActiveComponent(9);
		
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, init9, sender, "", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath;
   		
   		init9 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset9(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		
		init9 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.NotifyDeath, sender, "", 0);
		rst9 = false;
	}
	
	/// <summary>
	/// Leaf for AdjustExperience, with the same init and reset handling as the other leaves.
	/// </summary>
	BehaveResult Tick10(Tree sender)
   	{
	   	rst10 = true;
		SetActiveComponent(10);
		
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, init10, sender, "", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience;
   		
   		init10 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset10(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		
		init10 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AdjustExperience, sender, "", 0);
		rst10 = false;
	}
	
	BehaveResult Tick11(Tree sender)
   	{
	   	rst11 = true;
		SetActiveComponent(11);
		
   		// Wait receives 5 as its float parameter through ActiveFloatParameter; while it returns
   		// Running, init11 stays false so the wait is not restarted.
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init11, sender, "", 5);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
   		
   		init11 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset11(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		
		init11 = true;
		
		// The reset call passes the same float parameter 5 that the tick call uses.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, "", 5);
		rst11 = false;
	}
	
	BehaveResult Tick12(Tree sender)
   	{
	   	rst12 = true;
		SetActiveComponent(12);
		
   		// Destroy is the last child; when it succeeds, Tick0 resets the whole sequence and reports
   		// Success.
   		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, init12, sender, "", 0);
   		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Destroy;
   		
   		init12 = (result != BehaveResult.Running);
   		
   		if (result == BehaveResult.Success)
   		{
	   		Reset12(sender);
   			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
			
		}
		return result;
	}
	
	void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		
		init12 = true;
		
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Destroy, sender, "", 0);
		rst12 = false;
	}
	
}
