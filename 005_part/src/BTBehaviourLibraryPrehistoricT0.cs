/*
 * Runs the fixed behaviour tree named "FLYING/BatBehaviour" as an unrolled state machine. Tick and
 * Reset publish the agent and data, then enter the root pair Tick0/Reset0, and each numbered
 * TickN/ResetN pair stands for one node of the tree. Sequence nodes keep a child index in a field.
 * Decorator and action nodes call sender.TickAgent or sender.ResetAgent with a numeric id, and
 * reference nodes tick one of five embedded subtree instances. TickAgent routes each id to
 * delegates bound through the Set*Forward methods or ReflectForwards, and falls back to the
 * agent's own Tick or Reset when none is bound. Per-node rst flags record which nodes ran, so a
 * reset cascade only touches those.
 */
using System;
using Behave.Runtime;
/// <summary>
/// Every node's progress (child indices, first-tick flags, ran-since-reset flags) lives in instance
/// fields, so one instance holds the position of exactly one traversal at a time.
/// </summary>
public class BTBehaviourLibraryPrehistoricT0 : Tree
{
	/// <summary>
	/// Number of the node whose TickN ran most recently, written only by SetActiveComponent. It is
	/// -1 until the first tick and keeps the last node number after Tick returns, because nothing
	/// sets it back.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id passed to TickAgent or ResetAgent only while that call runs; both methods put
	/// it back to -1 before returning.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// The float and string parameters are set alongside activeID. TickAgent clears them to 0 and
	/// String.Empty when it finishes.
	/// </summary>
	private float activeFloatParameter;
	private string activeStringParameter = String.Empty;
	/// <summary>
	/// Set at the start of Tick and Reset and nulled again before they return. Reading ActiveAgent
	/// or ActiveData outside a tick or reset therefore yields null.
	/// </summary>
	private IAgent activeAgent;
	private Object activeData;
	/// <summary>
	/// Written through the ActiveContext setter with no range check, and put back to Unknown at the
	/// end of every Reset that is not deferred.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private Tree activeReferenceTree;
	/// <summary>
	/// Taken from Behave.Runtime.Resources.Time at the start of each Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
	/// Both setters write it, so it does not say which kind of node it came from.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Together these make Reset re-entrancy safe: tickActive is true only inside Tick, and
	/// resetRequest remembers a Reset that arrived during that window so Tick can run it after
	/// Tick0 returns.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument from the latest TickAgent call, exposed as TickInit. TickAgent
	/// does not clear it on exit, so it keeps the last value between calls.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// First-tick flags for decorator and action nodes, named after their node numbers. True means
	/// the next TickAgent for that node passes init=true, so its init forward runs; each is set to
	/// false after a Running result and back to true by the node's reset.
	/// </summary>
	bool init1 = true;
	bool init3 = true;
	bool init5 = true;
	bool init7 = true;
	/// <summary>
	/// Embedded subtrees, one per reference node and named after its node number. ref8 and ref17
	/// are separate instances of the same class, so each keeps its own progress and reset state.
	/// </summary>
	BTBehaviourLibraryPrehistoricT4 ref8 = new BTBehaviourLibraryPrehistoricT4();
	bool init9 = true;
	bool init11 = true;
	bool init12 = true;
	BTBehaviourLibraryPrehistoricT1 ref13 = new BTBehaviourLibraryPrehistoricT1();
	bool init14 = true;
	BTBehaviourLibraryPrehistoricT3 ref15 = new BTBehaviourLibraryPrehistoricT3();
	bool init16 = true;
	BTBehaviourLibraryPrehistoricT4 ref17 = new BTBehaviourLibraryPrehistoricT4();
	BTBehaviourLibraryPrehistoricT2 ref18 = new BTBehaviourLibraryPrehistoricT2();

	/// <summary>
	/// Three delegate slots per id. The ?IF slot is the init forward (consulted only when init is
	/// true), the ?TF slot is the tick forward, and the ?RF slot is the reset forward; prefix A
	/// marks actions and D marks decorators. A null slot means nothing is bound, and TickAgent or
	/// ResetAgent then uses the agent itself.
	/// </summary>
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.TickForward AIFWait;
	Behave.Runtime.TickForward ATFWait;
	Behave.Runtime.ResetForward ARFWait;
	Behave.Runtime.TickForward AIFFlyRandomDir;
	Behave.Runtime.TickForward ATFFlyRandomDir;
	Behave.Runtime.ResetForward ARFFlyRandomDir;
	Behave.Runtime.TickForward AIFSeekTarget;
	Behave.Runtime.TickForward ATFSeekTarget;
	Behave.Runtime.ResetForward ARFSeekTarget;
	Behave.Runtime.TickForward AIFAttack;
	Behave.Runtime.TickForward ATFAttack;
	Behave.Runtime.ResetForward ARFAttack;
	Behave.Runtime.TickForward AIFEvadeTarget;
	Behave.Runtime.TickForward ATFEvadeTarget;
	Behave.Runtime.ResetForward ARFEvadeTarget;
	Behave.Runtime.TickForward AIFStopFlying;
	Behave.Runtime.TickForward ATFStopFlying;
	Behave.Runtime.ResetForward ARFStopFlying;
	Behave.Runtime.TickForward AIFDieEffect;
	Behave.Runtime.TickForward ATFDieEffect;
	Behave.Runtime.ResetForward ARFDieEffect;
	Behave.Runtime.TickForward AIFNotifyDeath;
	Behave.Runtime.TickForward ATFNotifyDeath;
	Behave.Runtime.ResetForward ARFNotifyDeath;
	Behave.Runtime.TickForward AIFAdjustExperience;
	Behave.Runtime.TickForward ATFAdjustExperience;
	Behave.Runtime.ResetForward ARFAdjustExperience;
	Behave.Runtime.TickForward AIFDestroy;
	Behave.Runtime.TickForward ATFDestroy;
	Behave.Runtime.ResetForward ARFDestroy;
	Behave.Runtime.TickForward AIFFly;
	Behave.Runtime.TickForward ATFFly;
	Behave.Runtime.ResetForward ARFFly;
	/// <summary>
	/// Decorator slots follow the same three-slot pattern as the action slots above. They are keyed
	/// by the decorator ids 25 and 31 to 36 in every dispatch switch.
	/// </summary>
	Behave.Runtime.TickForward DIFDuration;
	Behave.Runtime.TickForward DTFDuration;
	Behave.Runtime.ResetForward DRFDuration;
	Behave.Runtime.TickForward DIFWhileAlive;
	Behave.Runtime.TickForward DTFWhileAlive;
	Behave.Runtime.ResetForward DRFWhileAlive;
	Behave.Runtime.TickForward DIFWhileNotCreative;
	Behave.Runtime.TickForward DTFWhileNotCreative;
	Behave.Runtime.ResetForward DRFWhileNotCreative;
	Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	Behave.Runtime.TickForward DIFWhileTargetInRange;
	Behave.Runtime.TickForward DTFWhileTargetInRange;
	Behave.Runtime.ResetForward DRFWhileTargetInRange;
	Behave.Runtime.TickForward DIFWhileHealth;
	Behave.Runtime.TickForward DTFWhileHealth;
	Behave.Runtime.ResetForward DRFWhileHealth;
	Behave.Runtime.TickForward DIFWhileNotHealth;
	Behave.Runtime.TickForward DTFWhileNotHealth;
	Behave.Runtime.ResetForward DRFWhileNotHealth;
	/// <summary>
	/// Core.Init runs first, then the inherited Init(agent), and only then ReflectForwards. The
	/// delegate slots are thus filled from the agent after base initialisation; with reflectAgent
	/// false every slot stays null and all nodes fall back to the agent's own Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT0(IAgent agent, bool reflectAgent)
	 : base () 
	{
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection switched on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT0(IAgent agent)
	 : this(agent, true)
	{}
	
	/// <summary>
	/// Calls neither Init nor ReflectForwards. Until forwards are bound through the Set*Forward
	/// methods or ReflectForwards, TickAgent routes every node to sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT0 ()
	 : base ()
	{
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Tells the runtime which enum lists the actions this tree can call.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
		}
	}
	
	public override Boolean TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	/// <summary>
	/// The setter casts any Int32 straight to the context enum, so values outside the enum are
	/// stored unchanged and read back unchanged.
	/// </summary>
	public override Int32 ActiveContext
	{
		get
		{
			return (Int32)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}
	
	/// <summary>
	/// Fixed value, independent of any tree state.
	/// </summary>
	public override Single Frequency
	{
		get
		{
			return 3f;
		}
	}
	
	public override Int32 ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	public override String ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	public override Single ActiveFloatParameter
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
	
	public override Object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	public override Int32 LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	
	/// <summary>
	/// The setter also copies the value into lastTicked. For example, Tick7 assigns 10, so
	/// LastTicked reads 10; a later Tick12 assigns decorator 32 through the other setter, and
	/// LastTicked becomes 32.
	/// </summary>
	public override Int32 LastTickedAction
	{
		get
		{
			return (Int32)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (Int32)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Writes lastTicked in the same way as LastTickedAction, so the two setters overwrite each
	/// other's value there.
	/// </summary>
	public override Int32 LastTickedDecorator
	{
		get
		{
			return (Int32)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (Int32)lastTickedDecorator;
		}
	}
	
	public override Single LastTickTime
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
			return "FLYING/BatBehaviour";
		}
	}
	
	/// <summary>
	/// Returns the same fixed tree name as Name.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	public override Int32 ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	/// <summary>
	/// Reports the init flag of the latest TickAgent call, not a per-node flag. Forward delegates
	/// can read it to tell whether they were called as an init call.
	/// </summary>
	public override Boolean TickInit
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
	
	/// <summary>
	/// Fixed value, independent of any tree state.
	/// </summary>
	public override Int32 DataSize
	{
		get
		{
			return 521;
		}
	}
	
	public override Boolean DebugAvailable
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
	
	/// <summary>
	/// Always reports true; the setter discards the assigned value.
	/// </summary>
	public override Boolean Plugged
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
	/// Records the node being ticked and, for the five reference nodes, exposes the subtree
	/// instance that node ticks. Any other id clears ActiveReferenceTree to null, so it is non-null
	/// only while a reference node is the latest node entered.
	/// </summary>
	void SetActiveComponent(Int32 id)
	{
		activeComponent = id;
		switch(id)
		{
			case 13: activeReferenceTree = ref13; break;
			case 15: activeReferenceTree = ref15; break;
			case 17: activeReferenceTree = ref17; break;
			case 18: activeReferenceTree = ref18; break;
			case 8: activeReferenceTree = ref8; break;
			default: activeReferenceTree = null; break;
		}
	}
	
	/// <summary>
	/// Entry point for one evaluation step. It publishes agent and data, timestamps the tick, runs
	/// the root node, then withdraws agent and data, and returns the root's Success, Failure or
	/// Running result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, Object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		
		lastTickTime = Behave.Runtime.Resources.Time;
		// The incoming sender, not this, is handed down to every node. TickAgent, ResetAgent and
		// the LastTicked setters are therefore called on sender, and the reference subtrees are
		// ticked with that same sender.
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// Runs a Reset that was requested while Tick0 was executing. tickActive is already false
		// here, so this call goes through instead of being deferred again.
		if (resetRequest) Reset(agent, sender, data);
		
		return result;
	}
	
	/// <summary>
	/// Resets every node that ran since the last reset, through Reset0, and clears the last-ticked
	/// action, decorator and context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, Object data)
	{
		// A Reset requested while Tick is still inside Tick0 is only recorded; Tick performs it
		// after the current step finishes, so node state is never torn down mid-traversal.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		// Reset0 returns at once if the root has not ticked since its last reset. A Reset before
		// any Tick therefore only clears the fields below.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Callback target for decorator and action nodes. It publishes id, init flag and parameters
	/// for the duration of the call, dispatches on id, then clears id and parameters again.
	/// </summary>
	public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter)
	{
		var result = BehaveResult.Success;
		// The init parameter shadows the field; this.init stores it for TickInit and is not
		// cleared when the call ends.
		activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id)
		{
			// Each case follows one rule. When init is true and an init forward is bound, a
			// Failure from it ends the call with Failure. Otherwise the bound tick forward
			// supplies the result, or, with none bound, sender.ActiveAgent.Tick does. Example:
			// init=true and AIFStop returns Success, so ATFStop is also called in this same call
			// and its result is returned.
			case 20: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFStop != null) { result = ATFStop(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 19: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 22: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFWait != null) { result = ATFWait(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 11: if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFFlyRandomDir != null) { result = ATFFlyRandomDir(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 17: if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 2: if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFAttack != null) { result = ATFAttack(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 9: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 21: if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFStopFlying != null) { result = ATFStopFlying(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 6: if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFDieEffect != null) { result = ATFDieEffect(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 15: if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 1: if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 5: if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFDestroy != null) { result = ATFDestroy(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 10: if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (ATFFly != null) { result = ATFFly(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			// Decorator ids use the same dispatch as actions; their result is what the decorator
			// nodes (Tick1, Tick3 and the others) switch on.
			case 25: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFDuration != null) { result = DTFDuration(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 31: if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 33: if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 36: if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 35: if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 32: if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			case 34: if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; } else if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); } else { result = sender.ActiveAgent.Tick(sender); } break;
			// An id with no case is logged through Resources.LogError and reported as Failure, so
			// the calling node treats it as a failed child.
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);  result = BehaveResult.Failure; break;
		}
		activeID = -1; activeStringParameter = String.Empty; activeFloatParameter = 0;
		 return result;
	}
	
	/// <summary>
	/// Reset counterpart of TickAgent. A bound reset forward handles the id and the method returns
	/// early. Otherwise, including unknown ids, control falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter)
	{
		activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
		switch (id)
		{
			// After a bound reset forward runs, only activeID is set back to -1 before returning;
			// the fallback path at the end also clears the string and float parameters.
			case 20: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
			case 19: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
			case 22: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
			case 11: if (ARFFlyRandomDir != null) { ARFFlyRandomDir(sender); activeID = -1; return; } break;
			case 17: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
			case 2: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
			case 9: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
			case 21: if (ARFStopFlying != null) { ARFStopFlying(sender); activeID = -1; return; } break;
			case 6: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
			case 15: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
			case 1: if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
			case 5: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
			case 10: if (ARFFly != null) { ARFFly(sender); activeID = -1; return; } break;
			case 25: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
			case 31: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
			case 33: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
			case 36: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
			case 35: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
			case 32: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
			case 34: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
		}
		// Reached when the id has no bound reset forward or no case at all.
		sender.ActiveAgent.Reset(sender);
		activeID = -1; activeStringParameter = String.Empty; activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores or replaces the init forward for an id; passing null clears the slot. Returns false
	/// for ids this tree does not use, so a caller can tell whether the binding was taken.
	/// </summary>
	public override Boolean SetInitForward(Int32 id, TickForward init)
	{
		switch (id)
		{
			case 20: AIFStop = init; break;
			case 19: AIFStartAnimation = init; break;
			case 22: AIFWait = init; break;
			case 11: AIFFlyRandomDir = init; break;
			case 17: AIFSeekTarget = init; break;
			case 2: AIFAttack = init; break;
			case 9: AIFEvadeTarget = init; break;
			case 21: AIFStopFlying = init; break;
			case 6: AIFDieEffect = init; break;
			case 15: AIFNotifyDeath = init; break;
			case 1: AIFAdjustExperience = init; break;
			case 5: AIFDestroy = init; break;
			case 10: AIFFly = init; break;
			case 25: DIFDuration = init; break;
			case 31: DIFWhileAlive = init; break;
			case 33: DIFWhileNotCreative = init; break;
			case 36: DIFWhileTargetNotInRange = init; break;
			case 35: DIFWhileTargetInRange = init; break;
			case 32: DIFWhileHealth = init; break;
			case 34: DIFWhileNotHealth = init; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id table as SetInitForward, filling the tick-forward slots.
	/// </summary>
	public override Boolean SetTickForward(Int32 id, TickForward tick)
	{
		switch (id)
		{
			case 20: ATFStop = tick; break;
			case 19: ATFStartAnimation = tick; break;
			case 22: ATFWait = tick; break;
			case 11: ATFFlyRandomDir = tick; break;
			case 17: ATFSeekTarget = tick; break;
			case 2: ATFAttack = tick; break;
			case 9: ATFEvadeTarget = tick; break;
			case 21: ATFStopFlying = tick; break;
			case 6: ATFDieEffect = tick; break;
			case 15: ATFNotifyDeath = tick; break;
			case 1: ATFAdjustExperience = tick; break;
			case 5: ATFDestroy = tick; break;
			case 10: ATFFly = tick; break;
			case 25: DTFDuration = tick; break;
			case 31: DTFWhileAlive = tick; break;
			case 33: DTFWhileNotCreative = tick; break;
			case 36: DTFWhileTargetNotInRange = tick; break;
			case 35: DTFWhileTargetInRange = tick; break;
			case 32: DTFWhileHealth = tick; break;
			case 34: DTFWhileNotHealth = tick; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id table again, filling the reset-forward slots.
	/// </summary>
	public override Boolean SetResetForward(Int32 id, ResetForward reset)
	{
		switch (id)
		{
			case 20: ARFStop = reset; break;
			case 19: ARFStartAnimation = reset; break;
			case 22: ARFWait = reset; break;
			case 11: ARFFlyRandomDir = reset; break;
			case 17: ARFSeekTarget = reset; break;
			case 2: ARFAttack = reset; break;
			case 9: ARFEvadeTarget = reset; break;
			case 21: ARFStopFlying = reset; break;
			case 6: ARFDieEffect = reset; break;
			case 15: ARFNotifyDeath = reset; break;
			case 1: ARFAdjustExperience = reset; break;
			case 5: ARFDestroy = reset; break;
			case 10: ARFFly = reset; break;
			case 25: DRFDuration = reset; break;
			case 31: DRFWhileAlive = reset; break;
			case 33: DRFWhileNotCreative = reset; break;
			case 36: DRFWhileTargetNotInRange = reset; break;
			case 35: DRFWhileTargetInRange = reset; break;
			case 32: DRFWhileHealth = reset; break;
			case 34: DRFWhileNotHealth = reset; break;
			default: return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target is ignored. For a non-null target, the inherited three-argument overload is
	/// called once per node id with a name ending in "Action" or "Decorator"; the ids match the
	/// dispatch tables above.
	/// </summary>
	public override void ReflectForwards(Object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 17, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 21, "StopFlyingAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 15, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 5, "DestroyAction");
			ReflectForwards(target, 10, "FlyAction");
			ReflectForwards(target, 25, "DurationDecorator");
			ReflectForwards(target, 31, "WhileAliveDecorator");
			ReflectForwards(target, 33, "WhileNotCreativeDecorator");
			ReflectForwards(target, 36, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 35, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 32, "WhileHealthDecorator");
			ReflectForwards(target, 34, "WhileNotHealthDecorator");
			
		}
	}
	
	/// <summary>
	/// Passes each of the 60 delegate slots (three for each of the 20 ids) by reference to
	/// Resources.ClearDelegate together with target.
	/// </summary>
	public override void ResetForwards(Object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFWhileNotHealth, target);
	}

	/// <summary>
	/// Sequence nodes keep idxN, the index of the child to tick next. Every node keeps rstN, which
	/// is set on entry to TickN and cleared by ResetN, so ResetN does work only for nodes that ran
	/// since their last reset.
	/// </summary>
	Int32 idx0 = 0; bool rst0 = false;
	bool rst1 = false;
	Int32 idx2 = 0; bool rst2 = false;
	bool rst3 = false;
	Int32 idx4 = 0; bool rst4 = false;
	bool rst5 = false;
	Int32 idx6 = 0; bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	Int32 idx10 = 0; bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool rst15 = false;
	bool rst16 = false;
	bool rst17 = false;
	bool rst18 = false;

	/// <summary>
	/// Root sequence of two children: the WhileAlive branch (Tick1), then the reference subtree
	/// ref18 (Tick18). Child Failure resets the root and fails, the last child's Success resets it
	/// and succeeds, and Running keeps idx0 so the next Tick resumes at the same child.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		//  Sequence 
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0)
		{
			case 0:
				switch (Tick1(sender))
				{
					case BehaveResult.Success:
					{
						idx0++;
						if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
						// Unlike the inner sequences, the root moves to the next child within the
						// same tick. Trace: idx0=0, Tick1 returns Success, idx0 becomes 1, 1-1==0
						// holds, and Tick0 recurses straight into case 1 to tick Tick18 now.
						if (idx0 - 1 == 0) return Tick0(sender);
						break;
					}
					case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
				}
				break;
			case 1:
				switch (Tick18(sender))
				{
					case BehaveResult.Success:
					{
						idx0++;
						if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
						if (idx0 - 1 == 1) return Tick0(sender);
						break;
					}
					case BehaveResult.Failure: { Reset0(sender); return BehaveResult.Failure; }
				}
				break;
			// Only reachable if idx0 is outside 0..1; it is treated as a finished sequence.
			default: Reset0(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets the index to 0 before resetting both children, so the next tick starts again at the
	/// first child.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset18(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// WhileAlive decorator around the main sequence. Its TickAgent result chooses the branch:
	/// Success ticks the child once and passes on a finished result; Failure ends this branch with
	/// Success; any other result keeps the decorator Running while the child is re-run.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		//  Decorator WhileAliveDecorator 
		rst1 = true;
		SetActiveComponent(1);
		var dret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, init1, sender, String.Empty, 0f);
		// 31 is the decorator id whose case in TickAgent uses the WhileAlive forward slots.
		sender.LastTickedDecorator = 31;
		switch (dret)
		{
			case BehaveResult.Success:
				switch (Tick2(sender))
				{
					case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
				}
				// The child is still Running, so the next visit passes init=false and the
				// decorator's init forward is not run again.
				init1 = false;
				return BehaveResult.Running;
			// A failing decorator condition is turned into Success for the parent. The root
			// sequence then moves on to Tick18 instead of failing.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
			// Any result other than Success or Failure (normally Running). When the child
			// finishes, only the child is reset, so it restarts on the next tick while the
			// decorator itself keeps returning Running.
			default:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Puts init1 back to true before calling ResetAgent and then resets the child sequence.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileAlive, sender, String.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Three-child sequence (WhileNotCreative branch, Fly action, ref17), advanced by at most one
	/// child per tick. Trace: idx2=0 and Tick3 succeeds, so idx2 becomes 1 and Running is returned;
	/// Tick16 is first ticked on the following Tick.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		//  Sequence 
		rst2 = true;
		SetActiveComponent(2);
		switch(idx2)
		{
			case 0:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
					{
						idx2++;
						// The only exit with Success is when the index passes the last child; 3 is
						// the child count.
						if (idx2 >= 3) { Reset2(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
				}
				break;
			case 1:
				switch (Tick16(sender))
				{
					case BehaveResult.Success:
					{
						idx2++;
						if (idx2 >= 3) { Reset2(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
				}
				break;
			case 2:
				switch (Tick17(sender))
				{
					case BehaveResult.Success:
					{
						idx2++;
						if (idx2 >= 3) { Reset2(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset2(sender); return BehaveResult.Failure; }
				}
				break;
			default: Reset2(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Child resets are called in child order; each one returns at once if its node did not run.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset16(sender);
		Reset17(sender);
		rst2 = false;
	}
	
	/// <summary>
	/// WhileNotCreative decorator wrapping Tick4. The branching matches Tick1: on Failure it
	/// returns Success, so the parent sequence moves on to its Fly action.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		//  Decorator WhileNotCreativeDecorator 
		rst3 = true;
		SetActiveComponent(3);
		var dret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, init3, sender, String.Empty, 0f);
		// 33 is the id that TickAgent routes to the WhileNotCreative forward slots.
		sender.LastTickedDecorator = 33;
		switch (dret)
		{
			case BehaveResult.Success:
				switch (Tick4(sender))
				{
					case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
				}
				init3 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
			default:
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}
	
	void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotCreative, sender, String.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Two-child sequence: the out-of-range branch (Tick5), then the in-range branch (Tick9), one
	/// child per tick.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		//  Sequence 
		rst4 = true;
		SetActiveComponent(4);
		switch(idx4)
		{
			case 0:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
					{
						idx4++;
						if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
				}
				break;
			case 1:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
					{
						idx4++;
						if (idx4 >= 2) { Reset4(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset4(sender); return BehaveResult.Failure; }
				}
				break;
			default: Reset4(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets both decorator branches, which in turn reset their own subtrees when they ran.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset9(sender);
		rst4 = false;
	}
	
	/// <summary>
	/// WhileTargetNotInRange decorator. The float 15 travels through TickAgent as
	/// ActiveFloatParameter, where the bound forward can read it; ResetAgent receives the same
	/// value.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		//  Decorator WhileTargetNotInRangeDecorator 
		rst5 = true;
		SetActiveComponent(5);
		var dret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, init5, sender, String.Empty, 15f);
		sender.LastTickedDecorator = 36;
		switch (dret)
		{
			case BehaveResult.Success:
				switch (Tick6(sender))
				{
					case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
				}
				init5 = false;
				return BehaveResult.Running;
			// A failing condition ends this branch with Success, so Tick4 moves on to the in-range
			// branch.
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
			default:
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return BehaveResult.Running;
		}
	}
	
	void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetNotInRange, sender, String.Empty, 15f);
		Reset6(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Two-child sequence run while the decorator above allows it: the Fly action, then subtree
	/// ref8.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		//  Sequence 
		rst6 = true;
		SetActiveComponent(6);
		switch(idx6)
		{
			case 0:
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
					{
						idx6++;
						if (idx6 >= 2) { Reset6(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
				}
				break;
			case 1:
				switch (Tick8(sender))
				{
					case BehaveResult.Success:
					{
						idx6++;
						if (idx6 >= 2) { Reset6(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset6(sender); return BehaveResult.Failure; }
				}
				break;
			default: Reset6(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender)
	{
		if (!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}
	
	/// <summary>
	/// Fly action node. Action id 10 is dispatched by TickAgent to the Fly forward slots; a
	/// finished result resets the node and is passed on unchanged.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		//  Action FlyAction
		rst7 = true;
		SetActiveComponent(7);
		var aret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, init7, sender, String.Empty, 0f);
		sender.LastTickedAction = 10;
		// init7 stays false only while the action reports Running, so the action's init forward
		// runs on its first tick and again on the first tick after any finish.
		init7 = !(aret == BehaveResult.Running);
		if (aret == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (aret == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets init7 back to true and lets the agent side reset the Fly action through ResetAgent.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, sender, String.Empty, 0f);
		rst7 = false;
	}
	
	/// <summary>
	/// Reference node ticking ref8. The agent and data are read back from sender, so the subtree
	/// sees whatever sender exposes at this moment; Running is passed on without a reset.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		//  Reference Tree
		rst8 = true;
		SetActiveComponent(8);
		var dataret = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (dataret)
		{
			case BehaveResult.Success:
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the subtree with sender's current agent and data. A subtree that is itself mid-tick
	/// would defer this, per the guard in Reset.
	/// </summary>
	void Reset8(Tree sender)
	{
		if (!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	
	/// <summary>
	/// WhileTargetInRange decorator with the same float 15 as Tick5; TickAgent routes it to id 35.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		//  Decorator WhileTargetInRangeDecorator 
		rst9 = true;
		SetActiveComponent(9);
		var dret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, init9, sender, String.Empty, 15f);
		sender.LastTickedDecorator = 35;
		switch (dret)
		{
			case BehaveResult.Success:
				switch (Tick10(sender))
				{
					case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
				}
				init9 = false;
				return BehaveResult.Running;
			// A failing condition returns Success, which also completes Tick4, the last child of
			// that sequence.
			case BehaveResult.Failure: Reset9(sender); return BehaveResult.Success;
			default:
				switch (Tick10(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}
	
	void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileTargetInRange, sender, String.Empty, 15f);
		Reset10(sender);
		rst9 = false;
	}
	
	/// <summary>
	/// Three-child sequence under the in-range decorator: the Fly action, the WhileHealth branch,
	/// then the WhileNotHealth branch.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		//  Sequence 
		rst10 = true;
		SetActiveComponent(10);
		switch(idx10)
		{
			case 0:
				switch (Tick11(sender))
				{
					case BehaveResult.Success:
					{
						idx10++;
						if (idx10 >= 3) { Reset10(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
				}
				break;
			case 1:
				switch (Tick12(sender))
				{
					case BehaveResult.Success:
					{
						idx10++;
						if (idx10 >= 3) { Reset10(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
				}
				break;
			case 2:
				switch (Tick14(sender))
				{
					case BehaveResult.Success:
					{
						idx10++;
						if (idx10 >= 3) { Reset10(sender); return BehaveResult.Success; }
						break;
					}
					case BehaveResult.Failure: { Reset10(sender); return BehaveResult.Failure; }
				}
				break;
			default: Reset10(sender); return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets all three children; only those with their rst flag set do any work.
	/// </summary>
	void Reset10(Tree sender)
	{
		if (!rst10) return;
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset14(sender);
		rst10 = false;
	}
	
	/// <summary>
	/// A second Fly action node with its own flags (init11, rst11), independent of Tick7 and Tick16
	/// though all three use action id 10.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		//  Action FlyAction
		rst11 = true;
		SetActiveComponent(11);
		var aret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, init11, sender, String.Empty, 0f);
		sender.LastTickedAction = 10;
		init11 = !(aret == BehaveResult.Running);
		if (aret == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (aret == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, sender, String.Empty, 0f);
		rst11 = false;
	}
	
	/// <summary>
	/// WhileHealth decorator; 0.3 is passed to its forwards as ActiveFloatParameter, and it wraps
	/// subtree ref13.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		//  Decorator WhileHealthDecorator 
		rst12 = true;
		SetActiveComponent(12);
		var dret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, init12, sender, String.Empty, 0.3f);
		sender.LastTickedDecorator = 32;
		switch (dret)
		{
			case BehaveResult.Success:
				switch (Tick13(sender))
				{
					case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
				}
				init12 = false;
				return BehaveResult.Running;
			// Failure from the condition yields Success, so Tick10 proceeds to the WhileNotHealth
			// branch.
			case BehaveResult.Failure: Reset12(sender); return BehaveResult.Success;
			default:
				switch (Tick13(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset13(sender);
						break;
				}
				init12 = false;
				return BehaveResult.Running;
		}
	}
	
	void Reset12(Tree sender)
	{
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileHealth, sender, String.Empty, 0.3f);
		Reset13(sender);
		rst12 = false;
	}
	
	/// <summary>
	/// Reference node for ref13; the result mapping is the same as in Tick8.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		//  Reference Tree
		rst13 = true;
		SetActiveComponent(13);
		var dataret = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (dataret)
		{
			case BehaveResult.Success:
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset13(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	
	void Reset13(Tree sender)
	{
		if (!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}
	
	/// <summary>
	/// WhileNotHealth decorator with the same 0.3 parameter, wrapping subtree ref15.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		//  Decorator WhileNotHealthDecorator 
		rst14 = true;
		SetActiveComponent(14);
		var dret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, init14, sender, String.Empty, 0.3f);
		sender.LastTickedDecorator = 34;
		switch (dret)
		{
			case BehaveResult.Success:
				switch (Tick15(sender))
				{
					case BehaveResult.Success: Reset14(sender); return BehaveResult.Success;
					case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
				}
				init14 = false;
				return BehaveResult.Running;
			// Failure from the condition yields Success; this is the last child of Tick10, so that
			// sequence completes.
			case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
			default:
				switch (Tick15(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset15(sender);
						break;
				}
				init14 = false;
				return BehaveResult.Running;
		}
	}
	
	void Reset14(Tree sender)
	{
		if (!rst14) return;
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.WhileNotHealth, sender, String.Empty, 0.3f);
		Reset15(sender);
		rst14 = false;
	}
	
	/// <summary>
	/// Reference node for ref15; the result mapping is the same as in Tick8.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		//  Reference Tree
		rst15 = true;
		SetActiveComponent(15);
		var dataret = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (dataret)
		{
			case BehaveResult.Success:
			{
				Reset15(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset15(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	
	void Reset15(Tree sender)
	{
		if (!rst15) return;
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}
	
	/// <summary>
	/// Third Fly action node, the middle child of Tick2, with its own init16 and rst16 flags.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		//  Action FlyAction
		rst16 = true;
		SetActiveComponent(16);
		var aret = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, init16, sender, String.Empty, 0f);
		sender.LastTickedAction = 10;
		init16 = !(aret == BehaveResult.Running);
		if (aret == BehaveResult.Success)
		{
			Reset16(sender);
			return BehaveResult.Success;
		}
		if (aret == BehaveResult.Failure)
		{
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset16(Tree sender)
	{
		if (!rst16) return;
		init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Fly, sender, String.Empty, 0f);
		rst16 = false;
	}
	
	/// <summary>
	/// Reference node for ref17, the last child of Tick2; its Success completes that sequence.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		//  Reference Tree
		rst17 = true;
		SetActiveComponent(17);
		var dataret = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (dataret)
		{
			case BehaveResult.Success:
			{
				Reset17(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset17(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	
	void Reset17(Tree sender)
	{
		if (!rst17) return;
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}
	
	/// <summary>
	/// Reference node for ref18, the root's second child. The root reaches it in the same tick that
	/// the WhileAlive branch finishes.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		//  Reference Tree
		rst18 = true;
		SetActiveComponent(18);
		var dataret = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (dataret)
		{
			case BehaveResult.Success:
			{
				Reset18(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset18(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Called from Reset0 and on completion of Tick18; the rst18 check keeps ref18 from being reset
	/// twice.
	/// </summary>
	void Reset18(Tree sender)
	{
		if (!rst18) return;
		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}
}
