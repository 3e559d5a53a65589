/*
 * Runs one fixed behaviour tree for an agent. On each Tick a root priority node asks the agent
 * which of three sequences to run, then keeps ticking that sequence across later Ticks until it
 * succeeds or fails. Each leaf action, and the one decorator, goes through TickAgent and
 * ResetAgent. These call a delegate registered for that id with SetInitForward, SetTickForward or
 * SetResetForward, or fall back to the agent's own Tick or Reset. The idx, rst and init fields
 * hold each node's progress, so a node that returned Running resumes there on the next Tick. Reset
 * clears that progress, but a Reset requested during a Tick waits until that Tick has returned.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Node numbers used by the TickN and ResetN pairs and by SetActiveComponent: 0 is the root and
/// picks 1, 8 or 12; sequence 1 runs leaves 2 to 7; sequence 8 runs leaves 9 to 11; sequence 12
/// runs 13, 14 and the decorator 15, which wraps leaf 16.
/// </summary>
public class BTBehaviourLibraryPrehistoricT14 : Tree
{
	/// <summary>
	/// The active fields below describe the call in progress and are read back through the matching
	/// public properties; Tick clears the agent and data, and TickAgent clears the id and both
	/// parameters before returning.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Taken from Resources.Time at the start of each Tick and kept after the Tick returns.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the id
	/// from whichever setter ran last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset reads it to decide whether to defer itself.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a Tick; Tick checks it after the root returns and then
	/// runs the deferred Reset.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Copy of the init argument from the latest TickAgent call, exposed as TickInit; unlike the
	/// other per-call values, it is not cleared when the call ends.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Stays -1 until SetActiveComponent first runs; after that it keeps the last node number, even
	/// between Ticks.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// TickAgent and ResetAgent set this back to -1 when they finish, so -1 means no action call is
	/// in progress.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = String.Empty;
	/// <summary>
	/// Set through the ActiveContext property and returned to Unknown by every completed Reset,
	/// together with the two last-ticked fields below.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Each of the six action or decorator ids has three delegate slots, one each for
	/// SetInitForward, SetTickForward and SetResetForward. A null slot makes TickAgent or
	/// ResetAgent use the agent instead.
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
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	/// <summary>
	/// Branch chosen by the root: 1, 8 or 12, or 0 when nothing has been chosen since the last
	/// Reset0.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Each rst flag is set when its node is ticked and cleared by the matching Reset method. A
	/// second reset with no tick in between returns at once, so the agent is not reset again for a
	/// node that has already been reset.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Each init flag starts true and is passed as the init argument. It turns false while its node
	/// reports Running, so the init forward runs only on the first tick of each run of that node.
	/// </summary>
	private bool init0 = true;
	/// <summary>
	/// idx1, idx8 and idx12 hold the index of the child that each sequence is on; the sequence's
	/// Reset method sets it back to 0.
	/// </summary>
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool init2 = true;
	private bool rst3 = false;
	private bool init3 = true;
	private bool rst4 = false;
	private bool init4 = true;
	private bool rst5 = false;
	private bool init5 = true;
	private bool rst6 = false;
	private bool init6 = true;
	private bool rst7 = false;
	private bool init7 = true;
	private int idx8 = 0;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool init9 = true;
	private bool rst10 = false;
	private bool init10 = true;
	private bool rst11 = false;
	private bool init11 = true;
	private int idx12 = 0;
	private bool rst12 = false;
	private bool rst13 = false;
	private bool init13 = true;
	private bool rst14 = false;
	private bool init14 = true;
	private bool rst15 = false;
	private bool init15 = true;
	private bool rst16 = false;
	private bool init16 = true;
	
	
	internal BTBehaviourLibraryPrehistoricT14(IAgent agent, bool reflectAgent)
	{
		// Core.Init runs before base.Init, the same order the parameterless constructor uses for
		// its single call.
		Behave.Runtime.Core.Init();
		if (resetRequest)
		{
			
		}
		// base.Init ties the tree to the agent. With reflectAgent true, ReflectForwards then
		// receives the agent as its target.
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Short form that always passes true for reflectAgent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT14(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Calls only Core.Init, with neither base.Init nor ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT14()
	{
		Behave.Runtime.Core.Init();
	}
	
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPrehistoric.ActionType);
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
			return (int)this.activeContext;
		}
		set
		{
			this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value;
		}
	}
	
	/// <summary>
	/// The same constant for every instance; no code in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3F;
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
			return (int)this.lastTickedAction;
		}
		// Also copies the id into lastTicked. Each leaf Tick method assigns this on sender right
		// after its TickAgent call.
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}
		// Same as the action setter: the decorator id overwrites lastTicked.
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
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
			return @"FLYING/DragonWander";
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
			return 96;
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
	
	/// <summary>
	/// Always reports true; the setter discards the value it is given.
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
	/// Every id reaches the default branch, so this records the node number and clears
	/// activeReferenceTree; no node in this tree refers to another tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default:
					activeReferenceTree = null;
					return;
		}
	}
	
	/// <summary>
	/// Order matters: agent and data are published before the root runs and cleared after it.
	/// tickActive is cleared before resetRequest is checked, so the deferred Reset really runs
	/// instead of deferring itself again. The root's result is returned even when that Reset has
	/// cleared the tree.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// During a Tick this only records the request. Otherwise Reset0 walks every node whose rst
	/// flag is set, and each leaf passes its own id and parameters to sender.ResetAgent, before the
	/// last-ticked values and context go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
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
		activeData= null;
		activeAgent= null;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Publishes the id, init flag and parameters for the length of the call, then dispatches on
	/// the id. For example, Tick4 passes the Wait id with init4 and 6.5, so ActiveFloatParameter
	/// reads 6.5 inside the handler and 0 after this method returns.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Stop):
		    // The init forward runs only when init is true. If it returns Failure, that is the
		    // result; any other result is discarded and the tick forward, or the agent's Tick,
		    // runs in the same call.
		    if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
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
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.StartAnimation):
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
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Wait):
		    if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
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
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.EnableBreath):
		    if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
		    {
		        result = BehaveResult.Failure;
		    }
		    else if (ATFEnableBreath != null)
		    {
		        result = ATFEnableBreath(sender);
		    }
		    else
		    {
		        result = sender.ActiveAgent.Tick(sender);
		    }
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir):
		    if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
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
			// Decorator and action ids share this switch, so the enum values used as labels must
			// all differ for the class to compile.
			case (int)(BLBehaviourLibraryPrehistoric.DecoratorType.Duration):
		    if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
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
			// An id with no case is logged and fails; no agent method is called.
			default:
			  Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Cleared after every dispatch, so the properties only describe a call while it is
		// running.
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// A stored reset forward replaces the agent's Reset and returns early. Ids without a case and
	/// ids without a stored forward both end in sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Stop):
				if (ARFStop != null)
				{
				    ARFStop(sender);
					activeID = -1;
					return;
				}
					break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.StartAnimation):
				if (ARFStartAnimation != null)
				{
				    ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
					break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Wait):
				if (ARFWait != null)
				{
				    ARFWait(sender);
					activeID = -1;
					return;
				}
					break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.EnableBreath):
				if (ARFEnableBreath != null)
				{
				    ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
					break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir):
				if (ARFWalkRandomDir != null)
				{
				    ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
					break;
			case (int)(BLBehaviourLibraryPrehistoric.DecoratorType.Duration):
				if (DRFDuration != null)
				{
				    DRFDuration(sender);
					activeID = -1;
					return;
				}
					break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = String.Empty;
		activeFloatParameter = 0;
	}
 
	/// <summary>
	/// Returns false and stores nothing for an id with no case. Passing null empties the slot, so
	/// TickAgent goes back to its fallback for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Stop):
				AIFStop = init;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.StartAnimation):
				AIFStartAnimation = init;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Wait):
				AIFWait = init;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.EnableBreath):
				AIFEnableBreath = init;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir):
				AIFWalkRandomDir = init;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.DecoratorType.Duration):
				DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward; this slot is the one TickAgent calls on every tick of the
	/// id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Stop):
				ATFStop = tick;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.StartAnimation):
				ATFStartAnimation = tick;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Wait):
				ATFWait = tick;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.EnableBreath):
				ATFEnableBreath = tick;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir):
				ATFWalkRandomDir = tick;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.DecoratorType.Duration):
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping; ResetAgent calls this slot in place of the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Stop):
				ARFStop = reset;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.StartAnimation):
				ARFStartAnimation = reset;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.Wait):
				ARFWait = reset;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.EnableBreath):
				ARFEnableBreath = reset;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir):
				ARFWalkRandomDir = reset;
				break;
			case (int)(BLBehaviourLibraryPrehistoric.DecoratorType.Duration):
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target does nothing. Otherwise each of the six ids is paired with a name string and
	/// handed to the base class overload.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
      ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
      ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
      ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
      ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, "EnableBreathAction");
      ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
      ReflectForwards(target, (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Passes all eighteen slots by ref, together with target, to Resources.ClearDelegate, so that
	/// helper can replace the delegate stored in each field.
	/// </summary>
	public override void ResetForwards(System.Object target)
	{
	  Resources.ClearDelegate<TickForward>(ref AIFStop, target);
	  Resources.ClearDelegate<TickForward>(ref ATFStop, target);
	  Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
	  Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
	  Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
	  Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
	  Resources.ClearDelegate<TickForward>(ref AIFWait, target);
	  Resources.ClearDelegate<TickForward>(ref ATFWait, target);
	  Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
	  Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
	  Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
	  Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
	  Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
	  Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
	  Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
	  Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
	  Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
	  Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}
	/// <summary>
	/// Priority root. The agent is asked for a branch only while init0 is true. Once a branch
	/// returns Running, init0 turns false and later Ticks go straight back to that branch. When the
	/// branch succeeds or fails, Reset0 clears the whole tree, so the next Tick asks the agent
	/// again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// PriorityOutput1 maps to node 1, PriorityOutput2 to node 8 and PriorityOutput3 to
			// node 12. Any other answer fails at once and no branch is ticked; rst0 is already
			// true, so a later Reset0 still runs.
			switch (sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 0, 1, 2 }))
			{
				case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				  idx0 = 1;
					break;
				case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				  idx0 = 8;
					break;
				case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
				  idx0 = 12;
					break;
				case (int)BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		// When init0 is false, idx0 is the branch saved by the earlier Tick that returned Running.
		switch (idx0)
		{
			case 1:
				result = Tick1(sender);
				break;
			case 8:
				result = Tick8(sender);
				break;
			case 12:
				result = Tick12(sender);
				break;
		}
		BehaveResult __rval__;
		switch (result)
		{
			case BehaveResult.Success:
				Reset0(sender);
			  __rval__ = BehaveResult.Success;
				break;
			case BehaveResult.Failure:
				Reset0(sender);
	  		__rval__ = BehaveResult.Failure;
				break;
			case BehaveResult.Running:
				init0 = false;
				__rval__ = BehaveResult.Running;
				break;
				default:
					__rval__ = BehaveResult.Failure;
					break;
		}
		return __rval__;
	}
	/// <summary>
	/// Resets all three branches; a branch that was never ticked returns at once because its rst
	/// flag is false.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		Reset12(sender);
		rst0 = false;
	}
	/// <summary>
	/// Six-step sequence: Stop, StartAnimation with "Idle", Wait with 6.5, EnableBreath with
	/// "True", Wait with 1, then StartAnimation with "Stand". A Failure from any step resets the
	/// sequence and fails it.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
		case 0:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick3(sender);
			break;
		case 2:
			result = Tick4(sender);
			break;
		case 3:
			result = Tick5(sender);
			break;
		case 4:
			result = Tick6(sender);
			break;
		case 5:
			result = Tick7(sender);
			break;
		// Only reached if idx1 is outside 0 to 5; that counts as the sequence having finished.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		BehaveResult __rval__;
		switch (result)
		{
		case BehaveResult.Success:
			idx1++;
			// idx1 reaches 6 only after all six steps have succeeded; the sequence then resets and
			// succeeds.
			if (idx1 >= 6)
			{
				Reset1(sender);
				__rval__ = BehaveResult.Success;
			}
			else
			{
				// After step 0 succeeds, idx1 is 1 and idx1 - 1 is 0, which hits the default, so
				// the next step waits for the next Tick. After any later step succeeds, idx1 - 1
				// is 1 to 5 and Tick1 calls itself, so steps 1 to 5 can all finish in one Tick if
				// each succeeds at once.
				switch (idx1 - 1)
				{
					case 1:
						__rval__ = Tick1(sender);
						break;
					case 2:
						__rval__ = Tick1(sender);
						break;
					case 3:
						__rval__ = Tick1(sender);
						break;
					case 4:
						__rval__ = Tick1(sender);
						break;
					case 5:
						__rval__ = Tick1(sender);
						break;
					default:
						__rval__ = BehaveResult.Running;
						break;
				}
			}
			break;
		case BehaveResult.Failure:
			Reset1(sender);
			__rval__ = BehaveResult.Failure;
			break;
		// Running leaves idx1 unchanged, so the same step is ticked again next time.
		default:
			__rval__ = BehaveResult.Running;
			break;
		}
		return __rval__;
	}
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf pattern shared by all leaves: tick one action through sender with fixed parameters and
	/// record it as the last ticked action. On Success or Failure the leaf resets itself, which
	/// calls ResetAgent right away.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, String.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		// Running sets init2 to false, so the next tick passes false and skips the init forward.
		// Success or Failure sets it back to true.
		init2 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sends the same id and parameters that Tick2 used.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, String.Empty, 0);
		rst2 = false;
	}
	/// <summary>
	/// Leaf: StartAnimation with "Idle".
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init3, sender, "Idle", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init3 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Idle", 0);
		rst3 = false;
	}
	/// <summary>
	/// Leaf: Wait with 6.5.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init4, sender, String.Empty, 6.5F);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init4 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, String.Empty, 6.5F);
		rst4 = false;
	}
	/// <summary>
	/// Leaf: EnableBreath with "True".
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, init5, sender, "True", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath;
		init5 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, sender, "True", 0);
		rst5 = false;
	}
	/// <summary>
	/// Leaf: Wait with 1.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, String.Empty, 1);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init6 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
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
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, String.Empty, 1);
		rst6 = false;
	}
	/// <summary>
	/// Leaf: StartAnimation with "Stand", the last step of sequence 1.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init7, sender, "Stand", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init7 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0);
		rst7 = false;
	}
	/// <summary>
	/// Three-step sequence: Stop, StartAnimation with "Stand", then Wait with 1.5. Failure of any
	/// step resets and fails it.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch (idx8)
		{
		case 0:
			result = Tick9(sender);
			break;
		case 1:
			result = Tick10(sender);
			break;
		case 2:
			result = Tick11(sender);
			break;
		default:
			Reset8(sender);
			return BehaveResult.Success;
		}
		BehaveResult __rval__;
		switch (result)
		{
		case BehaveResult.Success:
			idx8++;
			if (idx8 >= 3)
			{
				Reset8(sender);
				__rval__ = BehaveResult.Success;
			}
			else
			{
				// After Stop succeeds, idx8 is 1 and idx8 - 1 is 0, so Running is returned. After
				// StartAnimation succeeds, idx8 is 2 and idx8 - 1 is 1, so Tick8 recurses and
				// starts the Wait in the same Tick.
				switch (idx8 - 1)
				{
					case 1:
						__rval__ = Tick8(sender);
						break;
					default:
						__rval__ = BehaveResult.Running;
						break;
				}
			}
			break;
		case BehaveResult.Failure:
			Reset8(sender);
			__rval__ = BehaveResult.Failure;
			break;
		default:
			__rval__ = BehaveResult.Running;
			break;
		}
		return __rval__;
	}
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
	}
	/// <summary>
	/// Leaf: Stop, first step of sequence 8.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init9, sender, String.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init9 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, String.Empty, 0);
		rst9 = false;
	}
	/// <summary>
	/// Leaf: StartAnimation with "Stand".
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init10, sender, "Stand", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init10 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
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
	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0);
		rst10 = false;
	}
	/// <summary>
	/// Leaf: Wait with 1.5.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init11, sender, String.Empty, 1.5F);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init11 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, String.Empty, 1.5F);
		rst11 = false;
	}
	/// <summary>
	/// Three-step sequence: Stop, StartAnimation with "Walk", then the Duration decorator at node
	/// 15. Its indexing works like Tick8, so only the step after Stop waits for a new Tick.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result;
		switch (idx12)
		{
		case 0:
			result = Tick13(sender);
			break;
		case 1:
			result = Tick14(sender);
			break;
		case 2:
			result = Tick15(sender);
			break;
		default:
			Reset12(sender);
			return BehaveResult.Success;
		}
		BehaveResult __rval__;
		switch (result)
		{
		case BehaveResult.Success:
			idx12++;
			if (idx12 >= 3)
			{
				Reset12(sender);
				__rval__ = BehaveResult.Success;
			}
			else
			{
				switch (idx12 - 1)
				{
					case 1:
						__rval__ = Tick12(sender);
						break;
					default:
						__rval__ = BehaveResult.Running;
						break;
				}
			}
			break;
		case BehaveResult.Failure:
			Reset12(sender);
			__rval__ = BehaveResult.Failure;
			break;
		default:
			__rval__ = BehaveResult.Running;
			break;
		}
		return __rval__;
	}
	private void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst12 = false;
	}
	/// <summary>
	/// Leaf: Stop, first step of sequence 12.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init13, sender, String.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init13 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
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
	private void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, String.Empty, 0);
		rst13 = false;
	}
	/// <summary>
	/// Leaf: StartAnimation with "Walk".
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init14, sender, "Walk", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init14 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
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
	private void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Walk", 0);
		rst14 = false;
	}
	/// <summary>
	/// Duration decorator with parameter 2 wrapping node 16. init15 is not derived from the
	/// decorator's own result here; it turns false only on the Running paths below and returns to
	/// true in Reset15.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init15, sender, String.Empty, 2);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
		switch(__resval__)
		{
			// Decorator succeeded: the child is ticked and its result becomes this node's result.
			case BehaveResult.Success:
				__resval__ = Tick16(sender);
				switch(__resval__)
				{
					case BehaveResult.Success:
						Reset15(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset15(sender);
						return BehaveResult.Failure;
					default:
						init15 = false;
						return BehaveResult.Running;
				}
			// Decorator failure ends this node with Success, so sequence 12 completes instead of
			// failing.
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Success;
			// Decorator still running: the child is ticked on every pass, but its end result is
			// dropped and the node reports Running. For example, if WalkRandomDir succeeds, the
			// next pass starts it again with init16 true.
			default:
				__resval__ = Tick16(sender);
				switch(__resval__)
				{
					case BehaveResult.Success:
						// Tick16 has already reset itself on Success or Failure, so rst16 is false
						// and these calls return at once.
						Reset16(sender);
						break;
					case BehaveResult.Failure:
						Reset16(sender);
						break;
				}
				init15 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator with the same id and parameters it was ticked with, then resets the
	/// wrapped child.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, String.Empty, 2);
		Reset16(sender);
		rst15 = false;
	}
	/// <summary>
	/// Leaf: WalkRandomDir with 0.5, ticked only by the decorator at node 15.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult __resval__ = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, init16, sender, String.Empty, 0.5F);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir;
		init16 = !(__resval__ == BehaveResult.Running);
		switch(__resval__)
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset16(Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, sender, String.Empty, 0.5F);
		rst16 = false;
	}
	
}
