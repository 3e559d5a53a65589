/*
 * Runs a fixed behaviour tree as a set of node methods, entered from Tick through Tick0. Tick0 is
 * a priority selector that picks one of two sequences: the first stops, plays one of two
 * animations and waits; the second stops, flies forward, flies in random directions for a timed
 * spell and stops again. Each leaf calls sender.TickAgent with a numeric id, which routes the call
 * to a delegate installed by the Set*Forward methods or ReflectForwards, or else to the agent's
 * own Tick. Per-node idxN, initN and rstN fields carry progress between calls, so a Running result
 * resumes the same child on the next Tick. Reset walks the same hierarchy through the ResetN
 * methods, and a Reset requested during a tick is deferred until Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree Asset: BatWander 
/// </summary>
public class BTBehaviourLibraryPrehistoricT33 : Tree
{
	/// <summary>
	/// Context of the call being handled. Tick and Reset fill activeAgent and activeData and null
	/// them again before returning. TickAgent sets activeFloatParameter only for the length of one
	/// dispatch.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is walking the nodes. Reset checks it and, if set, only raises
	/// resetRequest; Tick honours that request after the walk.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init argument of the latest TickAgent call and is exposed as TickInit. Unlike the
	/// other per-call values, it is not cleared after the call.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Each leaf kind has three delegate slots. AIF/DIF is consulted on a node's first tick,
	/// ATF/DTF replaces the tick, and ARF/DRF replaces the reset. A null slot makes TickAgent or
	/// ResetAgent fall back to the agent.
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
	private TickForward AIFFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	
	/// <summary>
	/// Puts the per-call fields in their idle state, then calls Core.Init and Init(agent), and
	/// binds forwards by reflection from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT33(IAgent agent, bool reflectAgent)
		: base()
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		
		Core.Init();
		
		Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor, with reflection of forwards from the agent always on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT33(IAgent agent)
		:this(agent, true)
	{
		
	}
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	/// <summary>
	/// initN is true while node N has not yet started. It is passed as the init argument of
	/// TickAgent, or makes a priority node choose a branch anew. It becomes false once the node
	/// reports Running and returns to true on reset or finish.
	/// </summary>
	private bool init0 = true;
	
	private bool init2 = true;
	private bool init3 = true;
	
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	
	/// <summary>
	/// Runs only Core.Init: no agent is bound and no forwards are reflected, so every delegate slot
	/// starts null.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT33()
		: base()
	{
		Core.Init();
	}
	
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	
	public override bool TickActive
	{
		get { return tickActive; }
	}
	
	public override int ActiveContext
	{
		get { return (int)activeContext; }
		// The setter casts any int into ContextType without checking that it names a defined
		// member.
		set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}
	
	public override float Frequency
	{
		get { return 3.0f; }
	}
	
	public override int ActiveID
	{
		get { return activeID; }
	}
	
	public override string ActiveStringParameter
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
	
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		// Setting either last-ticked property also copies its number into lastTicked, so
		// LastTicked shows whichever was set last. For example, Tick10 sets decorator 25 and then
		// Tick11 sets action 11, which leaves LastTicked at 11.
		set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	
	public override float LastTickTime
	{
		get { return lastTickTime; }
	}
	
	public override string Name
	{
		get { return "DRATAVIO/BatWander"; }
	}
	
	public override string ToString()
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
		get { return 86; }
	}
	
	public override bool DebugAvailable
	{
		get { return false; }
	}
	
	public override byte[] AssetData
	{
		get { return null; }
	}
	
	public override bool Plugged
	{
		get { return true; }
		// The setter discards its value, so Plugged always reads true.
		set {  }
	}
	
	/// <summary>
	/// Records which numbered node is executing and clears activeReferenceTree, so
	/// ActiveReferenceTree reads null whenever a node of this tree is current.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		
		activeReferenceTree = null;
}
	
	/// <summary>
	/// Exposes agent and data through the Active* properties while the walk runs and stamps
	/// lastTickTime from Resources.Time. It clears both values again before returning Tick0's
	/// result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult __result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// A Reset called while Tick0 was running only set resetRequest. It runs here, once
		// tickActive is false, so node state is not cleared underneath methods still on the call
		// stack.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return __result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset during a tick is postponed; Tick calls Reset again after Tick0 returns.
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
		
		// After the node walk, the last-ticked action, last-ticked decorator and context return to
		// Unknown, while lastTicked keeps its previous number.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one leaf call by id. On an init call, an init delegate that returns Failure ends
	/// the call with Failure. Otherwise the tick delegate decides, or sender.ActiveAgent.Tick when
	/// none is set. An init delegate returning Success or Running still lets the tick step run in
	/// the same call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult __result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		BLBehaviourLibraryPrehistoric.ActionType _tmp = (BLBehaviourLibraryPrehistoric.ActionType)id;
		switch (_tmp)
		{
			case BLBehaviourLibraryPrehistoric.ActionType.Stop:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					__result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					__result = ATFStop(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					__result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					__result = ATFStartAnimation(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.Wait:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					__result = BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					__result = ATFWait(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					__result = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDir != null)
				{
					__result = ATFFlyRandomDir(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
			break;
			
			// The decorator id shares this switch with the action ids by casting
			// DecoratorType.Duration to ActionType.
			case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					__result = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					__result = DTFDuration(sender);
				}
				else
				{
					__result = sender.ActiveAgent.Tick(sender);
				}
			break;
			
			default:
				// Ids outside the five handled cases are logged and fail without reaching the
				// agent.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				__result = BehaveResult.Failure;
				break;
		}
		
		// Clears the per-call values after dispatch, so between calls ActiveID reads -1, the
		// string is empty and the float is 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		
		return __result;
	}
	
	/// <summary>
	/// Mirrors TickAgent for resets. A registered reset delegate handles its id and returns early,
	/// clearing only activeID. Ids without a delegate, including ids the switch does not list, fall
	/// through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		BLBehaviourLibraryPrehistoric.ActionType _tmp = (BLBehaviourLibraryPrehistoric.ActionType)id;
		switch (_tmp)
		{
			case BLBehaviourLibraryPrehistoric.ActionType.Stop:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.Wait:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
			break;
			
			case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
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
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Stores the init delegate for one id. Ids this tree does not use return false and leave every
	/// slot unchanged, and passing null empties the slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		BLBehaviourLibraryPrehistoric.ActionType _tmp = (BLBehaviourLibraryPrehistoric.ActionType)id;
		switch (_tmp)
		{
			case BLBehaviourLibraryPrehistoric.ActionType.Stop:
				AIFStop = init;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				AIFStartAnimation = init;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.Wait:
				AIFWait = init;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
				AIFFlyRandomDir = init;
			break;
			
			case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				DIFDuration = init;
			break;
			
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same mapping as SetInitForward, filling the tick slot that TickAgent prefers over the
	/// agent's own Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		BLBehaviourLibraryPrehistoric.ActionType _tmp = (BLBehaviourLibraryPrehistoric.ActionType)id;
		switch (_tmp)
		{
			case BLBehaviourLibraryPrehistoric.ActionType.Stop:
				ATFStop = tick;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				ATFStartAnimation = tick;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.Wait:
				ATFWait = tick;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
				ATFFlyRandomDir = tick;
			break;
			
			case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				DTFDuration = tick;
			break;
			
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Same mapping again, filling the reset slot that ResetAgent prefers over the agent's own
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		BLBehaviourLibraryPrehistoric.ActionType _tmp = (BLBehaviourLibraryPrehistoric.ActionType)id;
		switch (_tmp)
		{
			case BLBehaviourLibraryPrehistoric.ActionType.Stop:
				ARFStop = reset;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				ARFStartAnimation = reset;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.Wait:
				ARFWait = reset;
			break;
			
			case BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
				ARFFlyRandomDir = reset;
			break;
			
			case (BLBehaviourLibraryPrehistoric.ActionType)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				DRFDuration = reset;
			break;
			
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Pairs each numeric id with a name and passes both to the base ReflectForwards. These ids
	/// (20, 19, 22, 11, 25) are the ones the leaf nodes below pass to TickAgent and ResetAgent. A
	/// null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 20, "StopAction");
			base.ReflectForwards(target, 19, "StartAnimationAction");
			base.ReflectForwards(target, 22, "WaitAction");
			base.ReflectForwards(target, 11, "FlyRandomDirAction");
			base.ReflectForwards(target, 25, "DurationDecorator");
		}
	}
	
	/// <summary>
	/// Passes each of the fifteen delegate fields by reference, together with the target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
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
		
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		
	}
	
	/// <summary>
	/// Branch chosen by the root selector: 1 is the Fly sequence, 7 is the Wander sequence, and 0
	/// means no branch has been chosen.
	/// </summary>
	private int idx0 = 0;
	
	/// <summary>
	/// rstN marks that node N has been ticked since its last reset. ResetN returns at once while it
	/// is false, so untouched subtrees make no ResetAgent calls.
	/// </summary>
	private bool rst0 = false;
	
	/// <summary>
	/// Root priority selector. On a fresh start it hands its int array unchanged to
	/// SelectTopPriority and maps the two outputs to branches 1 and 7. While the chosen branch is
	/// Running it keeps that choice. Success or Failure resets the whole tree, so the next Tick
	/// chooses again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 
				new int[]{0, 1, 0, 1, 0, 2}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx0 = 1;
				break;
				
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx0 = 7;
				break;
				
				// If no priority is selected, the root fails at once without ticking a branch or
				// resetting.
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				
				default:
					return BehaveResult.Failure;
			}
		}
		// If idx0 matches neither branch, the result stays Failure and the tree is reset below.
		BehaveResult __result = BehaveResult.Failure;
		switch (idx0)
		{
		case 1:
			__result = Tick1(sender);
		break;
		
		case 7:
			__result = Tick7(sender);
		break;
		
		}
		
		switch (__result)
		{
		case BehaveResult.Success: 
			Reset0(sender);
			return BehaveResult.Success;
		
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		
		case BehaveResult.Running: 
			// Clearing init0 pins the chosen branch for later ticks; only Reset0 sets it back.
			init0 = false; 
			return BehaveResult.Running; 
		
		default:
			return BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Resets both branches in turn. Each child's own rst flag turns this into a no-op for a branch
	/// that was never entered.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}
	
	// Fly
	private int idx1 = 0;
	
	/// <summary>
	/// Fly sequence: stop (Tick2), then an animation choice (Tick3), then a wait (Tick6), advancing
	/// one child per call.
	/// </summary>
	private bool rst1 = false;
	
	/// <summary>
	/// A child's Success advances idx1 but reports Running, so three successful children take three
	/// Ticks: idx1 goes 0→1 (Running), then 1→2 (Running), then 2→3 and the sequence returns
	/// Success. Any child Failure resets and fails the whole sequence.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult __result;
		switch (idx1)
		{
		case 0:
			__result = Tick2(sender);
		break;
		
		case 1:
			__result = Tick3(sender);
		break;
		
		case 2:
			__result = Tick6(sender);
		break;
		
		// Taken for an idx1 outside 0 to 2, which is treated as a finished sequence.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		
		}
		
		switch (__result)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		rst1 = false;
	}
	
	private bool rst2 = false;
	
	/// <summary>
	/// Leaf for id 20 (StopAction). init2 is true on its first call, so TickAgent consults the init
	/// delegate. It stays false while the action is Running and returns to true when the action
	/// finishes.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult __result = sender.TickAgent(20, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 20;
		
		init2 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Calls ResetAgent only if this leaf was ticked since its last reset, and restores init2 so
	/// the next tick counts as a fresh start.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		
		init2 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.0f);
		rst2 = false;
	}
	
	private int idx3 = 0;
	
	private bool rst3 = false;
	
	/// <summary>
	/// Second priority selector. It uses its own int array with SelectTopPriority to choose between
	/// the 'Fly in place' animation (Tick4) and 'Roar' (Tick5). Like Tick0, it chooses only while
	/// init3 is true.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (init3)
		{
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 
				new int[]{0, 1, 0, 1, 0, 1}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx3 = 4;
				break;
				
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx3 = 5;
				break;
				
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult __result = BehaveResult.Failure;
		switch (idx3)
		{
		case 4:
			__result = Tick4(sender);
		break;
		
		case 5:
			__result = Tick5(sender);
		break;
		
		}
		
		switch (__result)
		{
		case BehaveResult.Success: 
			Reset3(sender);
			return BehaveResult.Success;
		
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		
		case BehaveResult.Running: 
			init3 = false; 
			return BehaveResult.Running; 
		
		default:
			return BehaveResult.Failure;
		}
	}
	
	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}
	
	private bool rst4 = false;
	
	/// <summary>
	/// StartAnimation leaf (id 19) with the string 'Fly in place'. Reset4 passes the same string to
	/// ResetAgent, so a reset delegate sees the matching parameter through ActiveStringParameter.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult __result = sender.TickAgent(19, init4, sender, "Fly in place", 0.0f);
		sender.LastTickedAction = 19;
		
		init4 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		
		init4 = true;
		sender.ResetAgent(19, sender, "Fly in place", 0.0f);
		rst4 = false;
	}
	
	private bool rst5 = false;
	
	/// <summary>
	/// Same id 19 as Tick4 but with 'Roar'. Both leaves share one set of StartAnimation delegates
	/// and differ only by the string parameter.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult __result = sender.TickAgent(19, init5, sender, "Roar", 0.0f);
		sender.LastTickedAction = 19;
		
		init5 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		
		init5 = true;
		sender.ResetAgent(19, sender, "Roar", 0.0f);
		rst5 = false;
	}
	
	private bool rst6 = false;
	
	/// <summary>
	/// Wait leaf (id 22). Its 0.5 float parameter is visible through ActiveFloatParameter during
	/// the TickAgent and ResetAgent calls.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult __result = sender.TickAgent(22, init6, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 22;
		
		init6 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		
		init6 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.5f);
		rst6 = false;
	}
	
	// Wander
	private int idx7 = 0;
	
	/// <summary>
	/// Wander sequence: stop (Tick8), 'Fly forward' (Tick9), timed random flight (Tick10), then a
	/// final stop (Tick12).
	/// </summary>
	private bool rst7 = false;
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult __result;
		switch (idx7)
		{
		case 0:
			__result = Tick8(sender);
		break;
		
		case 1:
			__result = Tick9(sender);
		break;
		
		case 2:
			__result = Tick10(sender);
		break;
		
		case 3:
			__result = Tick12(sender);
		break;
		
		default:
			Reset7(sender);
			return BehaveResult.Success;
		
		}
		
		switch (__result)
		{
		case BehaveResult.Success:
			idx7++;
			if (idx7 >= 4)
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			// When the child at index 1 (Tick9) succeeds, idx7 becomes 2 and the sequence recurses
			// at once, so the Duration decorator starts in the same Tick. Trace: Tick9 Success →
			// idx7 = 2 → idx7 - 1 == 1 → Tick7 → Tick10. Other successes report Running and
			// continue on the next Tick.
			if (idx7 - 1 == 1)
			{
				return Tick7(sender);
			}
			return BehaveResult.Running;
		
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets all four Wander children; those never entered skip their ResetAgent call through
	/// their rst flags.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset12(sender);
		rst7 = false;
	}
	
	private bool rst8 = false;
	
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult __result = sender.TickAgent(20, init8, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 20;
		
		init8 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		
		init8 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.0f);
		rst8 = false;
	}
	
	private bool rst9 = false;
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult __result = sender.TickAgent(19, init9, sender, "Fly forward", 0.0f);
		sender.LastTickedAction = 19;
		
		init9 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		
		init9 = true;
		sender.ResetAgent(19, sender, "Fly forward", 0.0f);
		rst9 = false;
	}
	
	private bool rst10 = false;
	
	/// <summary>
	/// Duration decorator (id 25, float 1.5) wrapping the FlyRandomDir leaf Tick11. It sets
	/// LastTickedDecorator instead of LastTickedAction.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult __result = sender.TickAgent(25, init10, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 25;
		
		switch (__result)
		{
		// After decorator Success, the child gets a tick and its finish decides this node's
		// result. A Running child keeps the decorator Running.
		case BehaveResult.Success:
			switch (Tick11(sender))
			{
				case BehaveResult.Success:
					Reset10(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset10(sender);
					return BehaveResult.Failure;
			}
			init10 = false;
			return BehaveResult.Running;
		
		// Decorator Failure ends this node with Success, so the Wander sequence moves on to its
		// final stop.
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Success;
		
		default:
			// While the decorator runs, the child is ticked, and if the child finishes only the
			// child is reset, so it starts again on the next Tick. For example, a random flight
			// that succeeds midway through the timed spell restarts while this node keeps
			// returning Running.
			switch (Tick11(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset11(sender);
				break;
			}
			// With init10 false, later TickAgent calls for id 25 are not init calls until Reset10
			// runs.
			init10 = false;
			return BehaveResult.Running;
		}
	}
	
	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		
		init10 = true;
		sender.ResetAgent(25, sender, string.Empty, 1.5f);
		// Resetting the decorator also resets its child leaf.
		Reset11(sender);
		rst10 = false;
	}
	
	private bool rst11 = false;
	
	/// <summary>
	/// FlyRandomDir leaf (id 11, float 0.7). Only Tick10 ticks it.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult __result = sender.TickAgent(11, init11, sender, string.Empty, 0.7f);
		sender.LastTickedAction = 11;
		
		init11 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		
		init11 = true;
		sender.ResetAgent(11, sender, string.Empty, 0.7f);
		rst11 = false;
	}
	
	private bool rst12 = false;
	
	/// <summary>
	/// Final stop leaf of Wander (id 20). It uses its own init12 and rst12, so its state stays
	/// apart from Tick8 even though both run StopAction.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult __result = sender.TickAgent(20, init12, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 20;
		
		init12 = (__result != BehaveResult.Running);
		if (__result == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}
		else if (__result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset12(Tree sender)
	{
		if (!rst12) return;
		
		init12 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.0f);
		rst12 = false;
	}
}
