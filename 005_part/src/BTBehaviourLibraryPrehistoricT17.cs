/*
 * Runs one fixed behaviour tree, named "FLYING/LavaDragonAttackFly", as paired Tick/Reset methods.
 * Tick0 is a two-step sequence: action 20 first, then Tick2, a seven-step sequence of agent
 * actions that ends in the sub-tree ref9. Each leaf calls sender.TickAgent with a numeric id and
 * parameters. TickAgent maps that id to an init forward, a tick forward, or the sender's
 * ActiveAgent.Tick. The forwards are stored through SetInitForward, SetTickForward and
 * SetResetForward, handed over by ReflectForwards in the constructor and passed to
 * Resources.ClearDelegate by ResetForwards. Progress carries across Tick calls in the idx, init
 * and rst fields, and Reset rewinds them, waiting until the current Tick has finished.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT17 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Id of the agent call in progress inside TickAgent or ResetAgent; -1 when none is running.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	IAgent                      activeAgent = null;
	object                      activeData = null;
	/// <summary>
	/// Non-null only while component 9 is active, when it points at ref9; see SetActiveComponent.
	/// </summary>
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	/// <summary>
	/// The action and decorator setters both also write lastTicked, so it holds whichever of the
	/// two was set most recently, as an int.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	int                         lastTicked = -1;
	/// <summary>
	/// True for the duration of Tick; Reset checks it and postpones itself instead of rewinding
	/// state in the middle of a walk.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// Set when Reset arrives during a Tick; Tick performs the reset after Tick0 returns.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// Copy of the init flag most recently passed to TickAgent, exposed as TickInit.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// One flag per leaf node (1 and 3 to 8). True means the next TickAgent call for that leaf is a
	/// fresh start, so its init forward may run; the flag turns false while the leaf reports
	/// Running.
	/// </summary>
	bool init1 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true;

	// Tick forwards
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFEnableBreath;
	TickForward ATFEnableBreath;
	ResetForward ARFEnableBreath;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFFlyRandomDirHorisontal;
	TickForward ATFFlyRandomDirHorisontal;
	ResetForward ARFFlyRandomDirHorisontal;
	TickForward AIFFlyRandomDir;
	TickForward ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;

	//End of tick forwards

	int idx0, idx2;
	/// <summary>
	/// rstN records that node N has ticked since its last reset, so ResetN calls into the agent or
	/// sub-tree only for nodes that actually ran.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9;
	/// <summary>
	/// Sub-tree ticked as node 9 and reset by Reset9.
	/// </summary>
	BTBehaviourLibraryPrehistoricT25 ref9 = new BTBehaviourLibraryPrehistoricT25();

	/// <summary>
	/// Initialises Core and binds the tree to agent through base.Init. When reflectAgent is true,
	/// it also calls ReflectForwards(agent), which passes each id and its name to the base
	/// overload.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT17(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT17(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Skips base.Init and reflection; the forwards stay null until they are set through the
	/// Set*Forward methods or ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT17() { Core.Init(); }

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Stored as the context enum; any int is cast without a range check.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value; } }
	public override float Frequency { get { return 3f; } }

	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting the action also overwrites lastTicked, which the LastTickedDecorator setter writes
	/// as well.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "FLYING/LavaDragonAttackFly"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 420; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reads true; the setter ignores its value.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records which node is executing. Component 9 is the reference node, so only that id exposes
	/// ref9 as ActiveReferenceTree, and every other id clears it.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 9:
				activeReferenceTree = ref9;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Publishes agent and data for the walk, stamps lastTickTime from Resources.Time and runs the
	/// root. It then clears agent, data and tickActive before acting on a reset that was requested
	/// mid-tick, so that the deferred Reset sees tickActive false and proceeds.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult res = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// Rewinds the whole tree through Reset0. If it is called during Tick, it only sets
	/// resetRequest and returns, so the walk still on the stack keeps its indices; Tick calls back
	/// here once tickActive is false.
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

		activeData = null;
		activeAgent = null;
		// After rewinding, the last-ticked markers and the context go back to Unknown.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}


	/// <summary>
	/// Dispatches one leaf call by id. Example for id 22 with init true: if AIFWait returns
	/// Running, the result is Running and ATFWait is not called. If AIFWait returns anything else,
	/// ATFWait runs in the same call. With no ATFWait, the sender's ActiveAgent.Tick handles the
	/// call. The active id and parameters are readable during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 20:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFStop != null)
				{
					res = ATFStop(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 19:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFStartAnimation != null)
				{
					res = ATFStartAnimation(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 8:
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFEnableBreath != null)
				{
					res = ATFEnableBreath(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 22:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFWait != null)
				{
					res = ATFWait(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFAttack != null)
				{
					res = ATFAttack(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 9:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFEvadeTarget != null)
				{
					res = ATFEvadeTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 12:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFFlyRandomDirHorisontal != null)
				{
					res = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 11:
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFFlyRandomDir != null)
				{
					res = ATFFlyRandomDir(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 29:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (DTFIfRandom != null)
				{
					res = DTFIfRandom(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 25:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (DTFDuration != null)
				{
					res = DTFDuration(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			// Any id without a case logs through Resources.LogError and yields Failure.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		// Cleared after the call, so the Active* properties report nothing outside an agent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return res;
	}
	/// <summary>
	/// Runs the stored reset forward for id and returns at once. Otherwise, including for ids
	/// without a case, the call falls through to the sender's ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 20:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;

			case 19:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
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

			case 22:
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;

			case 2:
				if(ARFAttack != null)
				{
					ARFAttack(sender);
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
				if(ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				break;

			case 11:
				if(ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;

			case 29:
				if(DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;

			case 25:
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init forward for a known id and returns true; unknown ids return false and change
	/// nothing. Storing null turns the init step off, so TickAgent goes straight to the tick
	/// forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 20:
				AIFStop = init;
				break;
			case 19:
				AIFStartAnimation = init;
				break;
			case 8:
				AIFEnableBreath = init;
				break;
			case 22:
				AIFWait = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 9:
				AIFEvadeTarget = init;
				break;
			case 12:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 11:
				AIFFlyRandomDir = init;
				break;
			case 29:
				DIFIfRandom = init;
				break;
			case 25:
				DIFDuration = init;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same id mapping for the per-tick forward; when it is null, TickAgent hands the step to the
	/// sender's ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 20:
				ATFStop = tick;
				break;
			case 19:
				ATFStartAnimation = tick;
				break;
			case 8:
				ATFEnableBreath = tick;
				break;
			case 22:
				ATFWait = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 9:
				ATFEvadeTarget = tick;
				break;
			case 12:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 11:
				ATFFlyRandomDir = tick;
				break;
			case 29:
				DTFIfRandom = tick;
				break;
			case 25:
				DTFDuration = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same id mapping for the reset forward used by ResetAgent; when it is null, ResetAgent falls
	/// back to ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 20:
				ARFStop = reset;
				break;
			case 19:
				ARFStartAnimation = reset;
				break;
			case 8:
				ARFEnableBreath = reset;
				break;
			case 22:
				ARFWait = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 9:
				ARFEvadeTarget = reset;
				break;
			case 12:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 11:
				ARFFlyRandomDir = reset;
				break;
			case 29:
				DRFIfRandom = reset;
				break;
			case 25:
				DRFDuration = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Hands each of the ten ids this tree dispatches, paired with a name, to the base
	/// ReflectForwards overload; a null target does nothing. The ids have to match the cases in
	/// TickAgent and the Set*Forward methods.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 29, "IfRandomDecorator");
			ReflectForwards(target, 25, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes all thirty forward fields by ref, together with target, to Resources.ClearDelegate;
	/// this list has to stay in step with the fields declared above.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}

	/// <summary>
	/// Root sequence of two children. On Success, idx0 advances, and if a child remains the method
	/// recurses, so node 1 succeeding starts Tick2 in the same tick. Running keeps idx0 for the
	/// next Tick. Failure and completion both rewind through Reset0.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		// Marks the root as touched so that Reset0 has work to do.
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult tickResult;
		switch (idx0)
		{
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick2(sender);
				break;
			// An index past the last child rewinds and reports Success, the same as completing the
			// sequence.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			// idx0 reaching 2 means both children succeeded.
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 == 1)
			{
				return Tick0(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Does nothing unless the root ticked since its last reset. Otherwise it rewinds idx0 and
	/// resets both children, each of which skips itself if it has not run.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action 20 with no parameters. LastTickedAction is written on sender after the call
	/// returns.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickChildResult = sender.TickAgent(20, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 20;
		// If the action is still Running, init1 becomes false, so the next tick passes init false
		// and TickAgent skips the init forward. A finished result re-arms the flag through Reset1.
		init1 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Acts only if node 1 ticked since its last reset: it re-arms init1 and asks sender to reset
	/// action 20 with the same parameters the tick used.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(20, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// Inner sequence over nodes 3 to 9, following the same rules as Tick0. Example: with idx2 at
	/// 0, node 3 succeeds (idx2 becomes 1), node 4 succeeds (idx2 becomes 2) and node 5 returns
	/// Running. Running is returned, and the next Tick resumes node 5 with init5 false.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult tickResult;
		switch (idx2)
		{
			case 0:
				tickResult = Tick3(sender);
				break;
			case 1:
				tickResult = Tick4(sender);
				break;
			case 2:
				tickResult = Tick5(sender);
				break;
			case 3:
				tickResult = Tick6(sender);
				break;
			case 4:
				tickResult = Tick7(sender);
				break;
			case 5:
				tickResult = Tick8(sender);
				break;
			case 6:
				tickResult = Tick9(sender);
				break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx2++;
			// idx2 reaching 7 means all seven children, including the sub-tree, succeeded.
			if (idx2 >= 7)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			if (idx2 == 1)
			{
				return Tick2(sender);
			}
			if (idx2 == 2)
			{
				return Tick2(sender);
			}
			if (idx2 == 3)
			{
				return Tick2(sender);
			}
			if (idx2 == 4)
			{
				return Tick2(sender);
			}
			if (idx2 == 5)
			{
				return Tick2(sender);
			}
			if (idx2 == 6)
			{
				return Tick2(sender);
			}
			return BehaveResult.Running;
		// Failure example: node 6 fails, and Reset6 has already run inside Tick6. Reset2 then sets
		// idx2 to 0. Nodes 3 to 5 were reset when they succeeded, and nodes 7 to 9 never ticked,
		// so their resets return at once.
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx2 and resets all seven children in order; each child's own rst flag keeps this
	/// from calling into agents for nodes already reset or never run.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for action 19 with the string parameter "Fly breath fire"; Reset3 passes the same id
	/// and parameters.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult tickChildResult = sender.TickAgent(19, init3, sender, "Fly breath fire", 0f);
		sender.LastTickedAction = 19;
		init3 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(19, sender, "Fly breath fire", 0f);
		rst3 = false;
	}

	/// <summary>
	/// Action 8 with the string "True". Node 8 later calls the same id with "False", so only the
	/// parameter tells the two calls apart; each node keeps its own init flag.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult tickChildResult = sender.TickAgent(8, init4, sender, "True", 0f);
		sender.LastTickedAction = 8;
		init4 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(8, sender, "True", 0f);
		rst4 = false;
	}

	/// <summary>
	/// Action 22 with float parameter 0.1. Node 7 calls the same id with 1, and each node keeps its
	/// own init and rst flags.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult tickChildResult = sender.TickAgent(22, init5, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 22;
		init5 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset5(Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.1f);
		rst5 = false;
	}

	/// <summary>
	/// Action 2 with no parameters; a Failure here ends the whole sequence through Tick2 and Tick0.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult tickChildResult = sender.TickAgent(2, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		init6 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst6 = false;
	}

	/// <summary>
	/// Second use of id 22, this time with float parameter 1.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult tickChildResult = sender.TickAgent(22, init7, sender, string.Empty, 1f);
		sender.LastTickedAction = 22;
		init7 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(22, sender, string.Empty, 1f);
		rst7 = false;
	}

	/// <summary>
	/// Second use of id 8, this time with the string "False".
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult tickChildResult = sender.TickAgent(8, init8, sender, "False", 0f);
		sender.LastTickedAction = 8;
		init8 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent(8, sender, "False", 0f);
		rst8 = false;
	}

	/// <summary>
	/// Runs ref9 directly with the sender's current agent and data rather than through TickAgent,
	/// so this node has no init flag. SetActiveComponent(9) has just exposed ref9 as
	/// ActiveReferenceTree.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult tickResult = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
		{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref9 with the sender's agent and data, but only if node 9 ticked since its last
	/// reset.
	/// </summary>
	void Reset9(Tree sender)
	{
		if(!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}
}
