/*
 * Runs a fixed behaviour tree on the Behave runtime. Tick enters Tick0, a priority selector that
 * asks the agent to pick one of three sequences (Tick1, Tick8 or Tick12). Each sequence steps
 * through nodes that call TickAgent on the sender tree with an action or decorator id plus string
 * and float parameters. TickAgent sends each id to delegates installed through SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards, and falls back to the agent's own Tick. Node
 * progress lives in per-node fields: idxN is the current child, initN says whether the next call
 * is that node's first, and rstN says whether ResetN has anything to undo.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT27 : Tree
{
	/// <summary>
	/// Both activeComponent and activeID are -1 when nothing is active; TickAgent and the
	/// early-return paths of ResetAgent put activeID back to -1.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// LastTickedAction and LastTickedDecorator are returned to Unknown by Reset.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	float activeFloatParameter = 0.0f;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	
	/// <summary>
	/// Holds the value of Resources.Time read at the start of the most recent Tick, exposed through
	/// LastTickTime.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Holds the id last written through either LastTickedAction or LastTickedDecorator, whichever
	/// setter ran most recently.
	/// </summary>
	int lastTicked = 0;
	/// <summary>
	/// True only while Tick is running Tick0; Reset reads it to defer a reset requested from inside
	/// a tick.
	/// </summary>
	bool tickActive = false;
	bool resetRequest = false;
	/// <summary>
	/// Mirrors the init argument of the current TickAgent call, exposed as TickInit.
	/// </summary>
	bool init = false;
	/// <summary>
	/// Each initN starts true, meaning the next call of node N is its first; a node sets it false
	/// while it reports Running and true again once it finishes or is reset.
	/// </summary>
	bool init0 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init7 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;
	bool init13 = true;
	bool init14 = true;
	bool init15 = true;
	bool init16 = true;
	
	
	/// <summary>
	/// Order matters: Core.Init runs before Init(agent), and the agent's methods are reflected into
	/// the forward delegates only after both, and only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT27(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT27(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only runs Core.Init; no agent is bound and no forward delegates are set, so callers must
	/// provide them later.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT27()
	{
		Core.Init();	
	}


	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// The setter casts the raw int to ContextType without checking that it is a defined value.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
	public override float Frequency { get { return 3; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction 
	{ 
		get { return (int)lastTickedAction; } 
		// Writes lastTicked as well, so LastTicked reports this action id until a decorator or
		// action is set again.
		set 
		{ 
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		} 
	}
	public override int LastTickedDecorator 
	{ 
		get { return (int)lastTickedDecorator; }
		// Like the action setter, this also overwrites lastTicked, here with the decorator id.
		set 
		{ 
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} 
	}
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "FLYING/LavaDragonWander"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 96; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Records which node is running; the switch has only a default arm, so every call sets
	/// activeReferenceTree to null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
			default: activeReferenceTree = null; break;
		}
	}
	
	
	/// <summary>
	/// Publishes agent and data for the length of one pass through Tick0, then clears them so they
	/// are not held between ticks.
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
		// A Reset requested while tickActive was true only set resetRequest, so it is carried out
		// here, after tickActive has been cleared, with the same agent, sender and data.
		if(resetRequest) Reset(agent, sender, data);
		// The result of Tick0 is still returned even when the deferred reset has just run.
		return result;
	}
	
	/// <summary>
	/// Walks the reset chain from Reset0 and clears the last ticked action, decorator and context;
	/// agent and data are exposed only while the chain runs.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting in the middle of Tick0 would clear node state that is still on the call stack,
		// so the request is stored and Tick performs it afterwards.
		if(tickActive) {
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
	/// Forward delegates for each action and the Duration decorator, grouped as one set per id. The
	/// AIF and DIF fields are called only when TickAgent gets init = true. The ATF and DTF fields
	/// are called on every tick. The ARF and DRF fields are called from ResetAgent. Any of them may
	/// be null.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFEnableBreath;
	TickForward ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;


	/// <summary>
	/// Stores the call's id, init flag and parameters so the forward delegates can read them
	/// through ActiveID, TickInit and the Active parameter properties, then dispatches on id.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Replaced in every switch arm, so the initial Success is never returned as it stands.
		BehaveResult running = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
				// An init delegate that returns anything but Failure does not end the call: with
				// init = true, a non-Failure init result falls through to the tick delegate in the
				// same call. With no tick delegate, the agent's own Tick runs instead. A Failure
				// from the init delegate skips the tick delegate entirely.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) running = BehaveResult.Failure;
				else if (ATFStop != null) running = ATFStop(sender);
				else running = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) running = BehaveResult.Failure;
				else if (ATFStartAnimation != null) running = ATFStartAnimation(sender);
				else running = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) running = BehaveResult.Failure;
				else if (ATFWait != null) running = ATFWait(sender);
				else running = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) running = BehaveResult.Failure;
				else if (ATFEnableBreath != null) running = ATFEnableBreath(sender);
				else running = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) running = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null) running = ATFWalkRandomDir(sender);
				else running = sender.ActiveAgent.Tick(sender);
				break;
			// ActionType and DecoratorType values share one switch, so their numeric values must
			// not collide, or the cases would not compile.
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) running = BehaveResult.Failure;
				else if (DTFDuration != null) running = DTFDuration(sender);
				else running = sender.ActiveAgent.Tick(sender);
				break;
			// An id outside the six known ones is logged and treated as Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				running = BehaveResult.Failure;
				break;
		}
		// The active id and parameters are cleared after every dispatch, so the Active properties
		// only carry values while a delegate is running.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return running;
	}

	/// <summary>
	/// Calls the matching reset delegate if one is installed; otherwise, and for ids not listed, it
	/// resets through sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
				// This path returns straight after the delegate and clears only activeID; the
				// string and float parameters keep their values until the next TickAgent or
				// ResetAgent call.
				if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
				if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
				if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
				if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				else break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				else break;
		}
		// Reached when no reset delegate is set for the id, and also for any id missing from the
		// switch.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	

	/// <summary>
	/// Installs or replaces the init delegate for one id; assigning null removes it. The return
	/// value reports whether the id is one of the six handled here.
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
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
				AIFEnableBreath = init;
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
				AIFWalkRandomDir = init;
				break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				DIFDuration = init;
				break;
			// Unknown ids leave every field untouched and return false.
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same routing as SetInitForward, but for the delegates TickAgent calls on every tick.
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
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
				ATFEnableBreath = tick;
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
				ATFWalkRandomDir = tick;
				break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same routing again, for the delegates ResetAgent calls.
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
			case (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath:
				ARFEnableBreath = reset;
				break;
			case (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
				ARFWalkRandomDir = reset;
				break;
			case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// For each handled id, hands the base overload the target together with a name string for that
	/// action or decorator; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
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
	/// Passes each of the 18 forward fields by reference to Resources.ClearDelegate along with
	/// target.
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

	#region Nodes

	/// <summary>
	/// Priority selector at the root of the tree. It chooses a branch only when init0 is true, then
	/// keeps ticking that same branch while it reports Running. A Success or Failure from the
	/// branch resets the whole subtree, so the next Tick chooses again.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// The agent's SelectTopPriority receives this fixed array of nine ints in three
			// groups. Its answer maps PriorityOutput1, 2 and 3 to the node numbers 1, 8 and 12.
			// Unknown, or any other value, fails at once without ticking a branch.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {
				0, 1, 2,
				0, 1, 2,
				0, 1, 2 }))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx0 = 8;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
					idx0 = 12;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch(idx0)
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
		// Any value other than Success, Failure or Running is reported as Failure, without
		// resetting.
		switch(result)
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Clearing init0 pins the chosen branch: the next Tick skips selection and resumes
				// idx0.
				init0 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Puts the selector back to its unselected state and cascades into all three branches; each
	/// branch's own rst flag decides whether it does any work.
	/// </summary>
	void Reset0(Tree sender)
	{
		// The rst0 guard makes repeated resets cheap and stops branches that were never ticked
		// from calling ResetAgent.
		if(!rst0) return; init0 = true; idx0 = 0; Reset1(sender); Reset8(sender); Reset12(sender); rst0 = false;
	}
	int idx0 = 0;
	bool rst0 = false;
	
	
	/// <summary>
	/// Sequence of six nodes run in order: Tick2 to Tick7. idx1 keeps the current child across
	/// ticks; any Failure resets the sequence and fails, and finishing the sixth child succeeds.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult running;
		switch(idx1)
		{
			case 0: running = Tick2(sender); break;
			case 1: running = Tick3(sender); break;
			case 2: running = Tick4(sender); break;
			case 3: running = Tick5(sender); break;
			case 4: running = Tick6(sender); break;
			case 5: running = Tick7(sender); break;
			// An idx1 past the last child means the sequence already finished; it resets and
			// reports Success.
			default: Reset1(sender); return BehaveResult.Success;
		}
		switch(running)
		{
			case BehaveResult.Success:
				idx1++;
				// For example, Tick7 succeeding raises idx1 from 5 to 6, which ends the sequence
				// with Success.
				if(idx1 >= 6) { Reset1(sender); return BehaveResult.Success; }
				// The next child is started in the same call only when the child that just
				// succeeded was not the first. After Tick2 succeeds (idx1 - 1 = 0), Running is
				// returned and Tick3 starts on the next Tick. After Tick3 succeeds (idx1 - 1 = 1),
				// Tick1 recurses and ticks Tick4 at once.
				switch(idx1-1)
				{
					case 1: return Tick1(sender);
					case 2: return Tick1(sender);
					case 3: return Tick1(sender);
					case 4: return Tick1(sender);
					case 5: return Tick1(sender);
					default: return BehaveResult.Running;
				}
			// Failure from any child resets all six children and sends Failure up to Tick0, which
			// then resets itself.
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets idx1 back to 0 so a new run begins at Tick2, and resets each child whose rst flag is
	/// set.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return; idx1 = 0; Reset2(sender); Reset3(sender); Reset4(sender); Reset5(sender); Reset6(sender); Reset7(sender); rst1 = false;
	}
	int idx1 = 0;
	bool rst1 = false;
	/// <summary>
	/// Node that issues the Stop action. Like the other single-action nodes, it passes its init
	/// flag to TickAgent, records the action as last ticked, and resets itself as soon as the
	/// result is Success or Failure.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		// After Running, init2 becomes false, so the next call is not treated as the action's
		// first; after Success or Failure it stays true.
		init2 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{
		// Resets init2 before calling ResetAgent, so the action restarts cleanly on its next tick.
		if(!rst2) return; init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst2 = false;
	}
	/// <summary>
	/// Set on every tick of node 2 and cleared by Reset2, so ResetAgent for Stop is only called if
	/// the node ran since its last reset.
	/// </summary>
	bool rst2 = false;
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// StartAnimation action with the string parameter "Idle" and a float parameter of 0.
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init3, sender, "Idle", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init3 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{
		if(!rst3) return; init3 = true;
		// The reset passes the same id and parameters as the tick, so the reset delegate sees
		// identical Active values.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Idle", 0);
		rst3 = false;
	}
	bool rst3 = false;
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Wait action with a float parameter of 6.5 and no string parameter.
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init4, sender, string.Empty, 6.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init4 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(!rst4) return; init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 6.5f);
		rst4 = false;
	}
	bool rst4 = false;
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// EnableBreath action whose only argument is the string "True"; its float parameter is 0.
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, init5, sender, "True", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath;
		init5 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if(!rst5) return; init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.EnableBreath, sender, "True", 0);
		rst5 = false;
	}
	bool rst5 = false;
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Another Wait, this time with a float parameter of 1.
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 1);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init6 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset6(Tree sender)
	{
		if(!rst6) return; init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1);
		rst6 = false;
	}
	bool rst6 = false;
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// StartAnimation again, with "Stand"; it is the last child, so its Success completes the
		// Tick1 sequence.
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init7, sender, "Stand", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init7 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{
		if(!rst7) return; init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0);
		rst7 = false;
	}
	bool rst7 = false;
	
	/// <summary>
	/// Three-node sequence: Stop, then StartAnimation "Stand", then Wait with 1.5. It uses the same
	/// idx, rst and Reset pattern as Tick1.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult running;
		switch(idx8)
		{
			case 0: running = Tick9(sender); break;
			case 1: running = Tick10(sender); break;
			case 2: running = Tick11(sender); break;
			default: Reset8(sender); return BehaveResult.Success;
		}
		switch(running)
		{
			case BehaveResult.Success:
				idx8++;
				if(idx8 >= 3) { Reset8(sender); return BehaveResult.Success; }
				// As in Tick1, success of the first child (idx8 - 1 = 0) returns Running. Success
				// of the second (idx8 - 1 = 1) recurses so that Tick11 starts in the same call.
				switch(idx8-1)
				{
					case 1: return Tick8(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	void Reset8(Tree sender)
	{
		// Sets idx8 back to 0 and resets the three children in order.
		if(!rst8) return; idx8 = 0; Reset9(sender); Reset10(sender); Reset11(sender); rst8 = false;
	}
	int idx8 = 0;
	bool rst8 = false;
	/// <summary>
	/// Stop action, same as node 2 but with its own init9 and rst9 state.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init9, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init9 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset9(Tree sender)
	{
		if(!rst9) return; init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst9 = false;
	}
	bool rst9 = false;
	/// <summary>
	/// StartAnimation with "Stand", float parameter 0.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init10, sender, "Stand", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init10 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset10(Tree sender)
	{
		if(!rst10) return; init10 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0);
		rst10 = false;
	}
	bool rst10 = false;
	/// <summary>
	/// Wait with a float parameter of 1.5; its Success ends the Tick8 sequence.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init11, sender, string.Empty, 1.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init11 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset11(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset11(Tree sender)
	{
		if(!rst11) return; init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1.5f);
		rst11 = false;
	}
	bool rst11 = false;
	
	/// <summary>
	/// Three-node sequence: Stop, then StartAnimation "Walk", then the Duration decorator in
	/// Tick15, which wraps Tick16.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult running;
		switch(idx12)
		{
			case 0: running = Tick13(sender); break;
			case 1: running = Tick14(sender); break;
			case 2: running = Tick15(sender); break;
			default: Reset12(sender); return BehaveResult.Success;
		}
		switch(running)
		{
			case BehaveResult.Success:
				idx12++;
				if(idx12 >= 3) { Reset12(sender); return BehaveResult.Success; }
				// Success of Tick13 returns Running for this tick. Success of Tick14 goes straight
				// on into Tick15 through recursion.
				switch(idx12-1)
				{
					case 1: return Tick12(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	void Reset12(Tree sender)
	{
		// Sets idx12 back to 0; Reset15 in turn also resets the decorated Tick16.
		if(!rst12) return; idx12 = 0; Reset13(sender); Reset14(sender); Reset15(sender); rst12 = false;
	}
	int idx12 = 0;
	bool rst12 = false;
	/// <summary>
	/// Stop action with its own init13 and rst13 state.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init13, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		init13 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset13(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset13(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset13(Tree sender)
	{
		if(!rst13) return; init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
		rst13 = false;
	}
	bool rst13 = false;
	/// <summary>
	/// StartAnimation with "Walk", float parameter 0.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init14, sender, "Walk", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init14 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset14(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset14(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	void Reset14(Tree sender)
	{
		if(!rst14) return; init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Walk", 0);
		rst14 = false;
	}
	bool rst14 = false;
	/// <summary>
	/// Duration decorator with a float parameter of 2, wrapped around Tick16. The decorator is
	/// ticked first, and its result decides how the child is handled. The decorator's id is
	/// recorded as LastTickedDecorator rather than as an action.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init15, sender, string.Empty, 2);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
		// init15 is set false only on Running paths. It goes back to true only through Reset15, so
		// the decorator sees init = true once per run.
		switch(running)
		{ 
			// When the decorator reports Success, the node's result follows the child. Success or
			// Failure of the child resets both nodes; Running keeps both alive.
			case BehaveResult.Success: 
				switch(Tick16(sender))
				{ 
					case BehaveResult.Success: Reset15(sender); return BehaveResult.Success; 
					case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure; 
					default: init15 = false; return BehaveResult.Running; 
				}
			// A Failure from the decorator resets it and the child, yet the node reports Success,
			// so the Tick12 sequence still completes.
			case BehaveResult.Failure: Reset15(sender); return BehaveResult.Success;
			// While the decorator reports Running, the child is ticked each time. A child that
			// finishes is reset so it can start again on the next tick, and the node keeps
			// reporting Running whatever the child returned.
			default:
				switch(Tick16(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset16(sender);
						break;
				}
				init15 = false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent, then the child; both steps are skipped unless rst15
	/// is set.
	/// </summary>
	void Reset15(Tree sender)
	{
		if(!rst15) return; init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 2);
		Reset16(sender);
		rst15 = false;
	}
	bool rst15 = false;
	/// <summary>
	/// WalkRandomDir action with a float parameter of 0.5, ticked only from Tick15.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult running = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, init16, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir;
		init16 = running != BehaveResult.Running;
		if (running == BehaveResult.Success) { Reset16(sender); return BehaveResult.Success; }
		if (running == BehaveResult.Failure) { Reset16(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Also called from Tick15 whenever the child finishes while the decorator is still Running, so
	/// init16 is true again for the child's next tick.
	/// </summary>
	void Reset16(Tree sender)
	{
		if(!rst16) return; init16 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, sender, string.Empty, 0.5f);
		rst16 = false;
	}
	bool rst16 = false;
	
	#endregion	
}
