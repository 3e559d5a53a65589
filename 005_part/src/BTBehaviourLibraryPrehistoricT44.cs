/*
 * Runs one fixed behaviour tree for an agent. The root is a two-step sequence that first asks the
 * agent to pick one of three sub-sequences and then ticks decorator 27 around action 21. The
 * sub-sequences are: actions 20, 19 and 22; action 19 then decorator 25 around action 12; and
 * action 19 then decorator 25 around action 11, with every action 19 ticked with the string "Fly".
 * Each TickN/ResetN pair is one node whose progress lives in the idx, init and rst fields, so a
 * Running node resumes on the next Tick, and each sequence advances at most one step per Tick.
 * Leaves and decorators go through sender.TickAgent and sender.ResetAgent to bound forward
 * delegates or, when none is bound, to the agent.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT44 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent, exposed by ActiveID; both methods put it
	/// back to -1 before returning.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	IAgent                      activeAgent = null;
	object                      activeData = null;
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	/// <summary>
	/// Both LastTickedAction and LastTickedDecorator write this field, so it holds whichever of the
	/// two was assigned most recently.
	/// </summary>
	int                         lastTicked = -1;
	bool                        tickActive = false;

	/// <summary>
	/// Raised by a Reset that arrives during the walk, so no node is torn down mid-tick; Tick
	/// performs the reset once Tick0 has returned.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// Last init argument given to TickAgent and exposed by TickInit; it keeps that value after the
	/// dispatch.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// Sequence nodes 0, 2, 6 and 10 have no flag and track progress in idx fields. A node with a
	/// flag clears it while Running, and its ResetN sets it back.
	/// </summary>
	bool init1 = true, init3 = true, init4 = true, init5 = true, init7 = true, init8 = true, init9 = true, init11 = true, init12 = true, init13 = true, init14 = true, init15 = true;

	// Tick forwards
	TickForward AIFStop;
	/// <summary>
	/// Three slots per id: the AIF/DIF delegate runs only on a first tick and can end it with
	/// Failure, the ATF/DTF delegate runs on every tick, and the ARF/DRF delegate on reset; a null
	/// tick or reset slot hands that work to the agent.
	/// </summary>
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFFlyRandomDirHorisontal;
	TickForward ATFFlyRandomDirHorisontal;
	ResetForward ARFFlyRandomDirHorisontal;
	TickForward AIFFlyRandomDir;
	TickForward ATFFlyRandomDir;
	ResetForward ARFFlyRandomDir;
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfGrounded;
	TickForward DTFIfGrounded;
	ResetForward DRFIfGrounded;

	//End of tick forwards

	int idx0, idx1, idx2, idx6, idx10;
	/// <summary>
	/// idx0, idx2, idx6 and idx10 hold each sequence's step and idx1 the child picked by node 1.
	/// rstN is set when TickN runs and cleared by ResetN, so a reset only touches nodes ticked
	/// since the last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10, rst11, rst12, rst13, rst14, rst15;

	/// <summary>
	/// Binds the base tree to the agent and, when reflectAgent is true, passes the agent to
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT44(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT44(IAgent agent) : this(agent,true) { }
	internal BTBehaviourLibraryPrehistoricT44() { Core.Init(); }

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value; } }
	public override float Frequency { get { return 3f; } }

	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "PHENIX/PhenixWanderFly"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 128; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Called on entry to each TickN so ActiveComponent names the node being ticked;
	/// activeReferenceTree is cleared and no node here sets it.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// Publishes agent, data and Resources.Time for the walk and clears agent and data afterwards,
	/// so ActiveAgent and ActiveData are only set while Tick0 runs.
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

		// tickActive is already false here, so a Reset requested during the walk runs now instead
		// of being deferred again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// During a Tick this only records the request and returns. Otherwise it unwinds the root with
	/// agent and data published, then puts the last action, decorator and context back to Unknown;
	/// lastTicked keeps its value.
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
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}


	/// <summary>
	/// When init is true, a bound init delegate returning Failure ends the call with Failure;
	/// otherwise the tick delegate's result is used, or the agent's own Tick when none is bound.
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
				// An init delegate returning anything but Failure lets this same call continue to
				// the tick delegate or agent, so a first tick can already finish.
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			case 22:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			case 12:
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			case 21:
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFStopFlying != null)
				{
					res = ATFStopFlying(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 25:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			case 27:
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (DTFIfGrounded != null)
				{
					res = DTFIfGrounded(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			// Ids other than 11, 12, 19, 20, 21, 22, 25 and 27 are logged and fail.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		// Cleared so the id and parameters are only visible during the dispatch; init is left as
		// passed.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return res;
	}
	/// <summary>
	/// A bound reset delegate handles a known id and returns early, clearing activeID but leaving
	/// the string and float parameters set until the next dispatch.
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

			case 22:
				if(ARFWait != null)
				{
					ARFWait(sender);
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

			case 21:
				if(ARFStopFlying != null)
				{
					ARFStopFlying(sender);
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

			case 27:
				if(DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			// Reached with no reset delegate bound or with an unknown id, which is not logged
			// here; the agent resets itself.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate in the init slot for id and returns true; an unknown id stores nothing
	/// and returns false. A null delegate empties the slot, so that id's first tick skips the init
	/// check.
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
			case 22:
				AIFWait = init;
				break;
			case 12:
				AIFFlyRandomDirHorisontal = init;
				break;
			case 11:
				AIFFlyRandomDir = init;
				break;
			case 21:
				AIFStopFlying = init;
				break;
			case 25:
				DIFDuration = init;
				break;
			case 27:
				DIFIfGrounded = init;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward; a null delegate sends that id's ticks to the agent's
	/// Tick, and SetResetForward does the same for resets.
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
			case 22:
				ATFWait = tick;
				break;
			case 12:
				ATFFlyRandomDirHorisontal = tick;
				break;
			case 11:
				ATFFlyRandomDir = tick;
				break;
			case 21:
				ATFStopFlying = tick;
				break;
			case 25:
				DTFDuration = tick;
				break;
			case 27:
				DTFIfGrounded = tick;
				break;
			default:
				return false;
		}

		return true;
	}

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
			case 22:
				ARFWait = reset;
				break;
			case 12:
				ARFFlyRandomDirHorisontal = reset;
				break;
			case 11:
				ARFFlyRandomDir = reset;
				break;
			case 21:
				ARFStopFlying = reset;
				break;
			case 25:
				DRFDuration = reset;
				break;
			case 27:
				DRFIfGrounded = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
			ReflectForwards(target, 11, "FlyRandomDirAction");
			ReflectForwards(target, 21, "StopFlyingAction");
			ReflectForwards(target, 25, "DurationDecorator");
			ReflectForwards(target, 27, "IfGroundedDecorator");
		}
	}

	/// <summary>
	/// Passes all twenty-four slots by reference with target to Resources.ClearDelegate; target is
	/// not checked for null here.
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
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
		Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
	}

	/// <summary>
	/// Root sequence: step 0 is the choice in Tick1 and step 1 the check in Tick14, with idx0
	/// keeping the step to resume. A failing step resets everything and fails; an idx0 outside 0
	/// and 1 resets and reports Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult tickResult;
		switch (idx0)
		{
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick14(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			// A finished step hands over on the following Tick: if Tick1 succeeds on the first
			// Tick, idx0 becomes 1 and Running is returned, and Tick14 is ticked on the second.
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// Priority choice made only on a first tick: the agent's SelectTopPriority result maps
	/// PriorityOutput1, 2 and 3 to Tick2, Tick6 and Tick10 through idx1, and any other result fails
	/// without ticking a child.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickChildResult;
		if (init1)
		{
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx1 = 2;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx1 = 6;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
					idx1 = 10;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// Preset to Failure so an idx1 matching no child fails the node.
		tickChildResult = BehaveResult.Failure;
		switch (idx1)
		{
			case 2:
				tickChildResult = Tick2(sender);
				break;
			case 6:
				tickChildResult = Tick6(sender);
				break;
			case 10:
				tickChildResult = Tick10(sender);
				break;
		}
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			// The chosen sequences return Running between steps, so keeping init1 false holds the
			// choice until the whole sub-sequence finishes or fails.
			case BehaveResult.Running:
				init1 = false;
				return BehaveResult.Running;
		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Clears the choice and resets all three children; each child's guard skips those never
	/// ticked.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset6(sender);
		Reset10(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence of actions 20, 19 and 22, one step per Tick, with idx2 marking the step to resume.
	/// A failing step resets and fails the sequence; an idx2 past 2 resets and reports Success.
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
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx2++;
			// Worked through: Tick3 succeeds and idx2 becomes 1 (Running), then Tick4 makes it 2
			// (Running), then Tick5 makes it 3, which resets and returns Success, so the three
			// actions take at least three Ticks.
			if (idx2 >= 3)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for action 20 with parameter 0. init3 is false only while the action is Running, so
	/// after any finished result the next dispatch passes init true again.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult tickChildResult = sender.TickAgent(20, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 20;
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
		sender.ResetAgent(20, sender, string.Empty, 0f);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action 19 with the string "Fly"; init4 follows the same Running rule as init3.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult tickChildResult = sender.TickAgent(19, init4, sender, "Fly", 0f);
		sender.LastTickedAction = 19;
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

	/// <summary>
	/// Resets with the same id, string and float used in Tick4; keep them in step when changing
	/// either.
	/// </summary>
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(19, sender, "Fly", 0f);
		rst4 = false;
	}

	/// <summary>
	/// Leaf for action 22 with parameter 1.5; finishing it completes the sequence in Tick2.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult tickChildResult = sender.TickAgent(22, init5, sender, string.Empty, 1.5f);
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
		sender.ResetAgent(22, sender, string.Empty, 1.5f);
		rst5 = false;
	}

	/// <summary>
	/// Sequence of action 19 then the decorated action in Tick8, one step per Tick, with idx6
	/// marking the step to resume.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult tickResult;
		switch (idx6)
		{
			case 0:
				tickResult = Tick7(sender);
				break;
			case 1:
				tickResult = Tick8(sender);
				break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx6++;
			if (idx6 >= 2)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset6(Tree sender)
	{
		if(!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		BehaveResult tickChildResult = sender.TickAgent(19, init7, sender, "Fly", 0f);
		sender.LastTickedAction = 19;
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
		sender.ResetAgent(19, sender, "Fly", 0f);
		rst7 = false;
	}

	/// <summary>
	/// Decorator 25 with parameter 2 around action 12. A decorator Success ticks the child and
	/// passes a finished child result up; a decorator Failure skips the child and returns Success,
	/// so Tick6 counts this step as done.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult tickResult = sender.TickAgent(25, init8, sender, string.Empty, 2f);
		sender.LastTickedDecorator = 25;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
						Reset8(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8(sender);
						return BehaveResult.Failure;
				}
				// Child still running: init8 goes false so the next dispatch of decorator 25 is
				// not a first tick.
				init8 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Success;
			// Any other decorator result, such as Running, still ticks the child; a finished child
			// is reset alone and the node stays Running, so action 12 restarts on the next Tick
			// while the decorator keeps its state.
			default:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset9(sender);
						break;
				}
				init8 = false;
				return BehaveResult.Running;
		}
	}

	void Reset8(Tree sender)
	{
		if(!rst8) return;
		init8 = true;
		sender.ResetAgent(25, sender, string.Empty, 2f);
		Reset9(sender);
		rst8 = false;
	}

	/// <summary>
	/// Leaf for action 12 with parameter 0.5; a finished result resets it so its next dispatch is a
	/// first tick.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult tickChildResult = sender.TickAgent(12, init9, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 12;
		init9 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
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

	void Reset9(Tree sender)
	{
		if(!rst9) return;
		init9 = true;
		sender.ResetAgent(12, sender, string.Empty, 0.5f);
		rst9 = false;
	}

	/// <summary>
	/// Sequence of action 19 then the decorated action in Tick12, built like Tick6 but with its own
	/// idx10 and flags.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		BehaveResult tickResult;
		switch (idx10)
		{
			case 0:
				tickResult = Tick11(sender);
				break;
			case 1:
				tickResult = Tick12(sender);
				break;
			default:
				Reset10(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx10++;
			if (idx10 >= 2)
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset10(Tree sender)
	{
		if(!rst10) return;
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		rst10 = false;
	}

	/// <summary>
	/// Leaf for action 19 with the string "Fly", separate from the leaves in Tick4 and Tick7 so
	/// each keeps its own init and rst state.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		BehaveResult tickChildResult = sender.TickAgent(19, init11, sender, "Fly", 0f);
		sender.LastTickedAction = 19;
		init11 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset11(Tree sender)
	{
		if(!rst11) return;
		init11 = true;
		sender.ResetAgent(19, sender, "Fly", 0f);
		rst11 = false;
	}

	/// <summary>
	/// Decorator 25 with parameter 2 around action 11, branching like Tick8.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult tickResult = sender.TickAgent(25, init12, sender, string.Empty, 2f);
		sender.LastTickedDecorator = 25;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick13(sender))
				{
					case BehaveResult.Success:
						Reset12(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset12(sender);
						return BehaveResult.Failure;
				}
				init12 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Success;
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
		if(!rst12) return;
		init12 = true;
		sender.ResetAgent(25, sender, string.Empty, 2f);
		Reset13(sender);
		rst12 = false;
	}

	/// <summary>
	/// Leaf for action 11 with parameter 0.5; init13 is false only while it is Running.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		BehaveResult tickChildResult = sender.TickAgent(11, init13, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 11;
		init13 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset13(Tree sender)
	{
		if(!rst13) return;
		init13 = true;
		sender.ResetAgent(11, sender, string.Empty, 0.5f);
		rst13 = false;
	}

	/// <summary>
	/// Root step 1: decorator 27 with parameter 0 around action 21, branching like Tick8. A
	/// decorator Failure returns Success, which makes idx0 reach 2 and ends the root sequence with
	/// Success without ticking action 21.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);

		BehaveResult tickResult = sender.TickAgent(27, init14, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 27;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick15(sender))
				{
					case BehaveResult.Success:
						Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset14(sender);
						return BehaveResult.Failure;
				}
				init14 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Success;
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
		if(!rst14) return;
		init14 = true;
		sender.ResetAgent(27, sender, string.Empty, 0f);
		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// Leaf for action 21 with parameter 0; a finished result passes straight up through Tick14 to
	/// the root.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);

		BehaveResult tickChildResult = sender.TickAgent(21, init15, sender, string.Empty, 0f);
		sender.LastTickedAction = 21;
		init15 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset15(Tree sender)
	{
		if(!rst15) return;
		init15 = true;
		sender.ResetAgent(21, sender, string.Empty, 0f);
		rst15 = false;
	}
}
