/*
 * Runs a fixed sequence of eight agent actions as one behaviour tree, and keeps its place between
 * calls so that a long-running action resumes on the next Tick. Tick records the agent and data,
 * then Tick0 picks the current child by idx0 and calls one of Tick1 to Tick8, each of which asks
 * sender.TickAgent to run a single action id. TickAgent sends that id to an init delegate, a tick
 * delegate or, when there is no tick delegate, to the agent's own Tick; ResetAgent does the same
 * for resets. The delegates come from reflection over the agent in the constructor or from the
 * SetInitForward, SetTickForward and SetResetForward methods. A Reset called while a tick is in
 * progress is held in resetRequest and carried out when Tick returns.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Each instance holds the progress of one run of the sequence in instance fields, so separate runs
/// need separate instances.
/// </summary>
public class BTBehaviourLibraryPrehistoricT31 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Id of the action being dispatched; it is set only while TickAgent or ResetAgent runs and is
	/// -1 otherwise, so a delegate can read it through ActiveID.
	/// </summary>
	int                         activeID = -1;
	/// <summary>
	/// The float and string parameters carry the current node's arguments for the same window, and
	/// TickAgent sets them back to 0 and empty on exit.
	/// </summary>
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	/// <summary>
	/// Agent and data are held only for the duration of a Tick or Reset call and are nulled
	/// afterwards.
	/// </summary>
	IAgent                      activeAgent = null;
	object                      activeData = null;
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	/// <summary>
	/// Set on the sender by the node methods after each dispatch, and put back to Unknown by Reset.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was written last.
	/// </summary>
	int                         lastTicked = -1;
	/// <summary>
	/// True only while Tick0 is executing; Reset checks it to postpone itself instead of resetting
	/// nodes that are in the middle of a tick.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the postponed Reset after clearing
	/// tickActive.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// Copy of the init flag from the most recent TickAgent call, exposed through TickInit; it is
	/// not cleared after the call.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// One first-tick flag per leaf. It stays true until that leaf's action returns Running, then
	/// turns false so the init delegate is skipped on continuing ticks, and the leaf's reset sets
	/// it back to true.
	/// </summary>
	bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true;

	// Tick forwards
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStopFlying;
	TickForward ATFStopFlying;
	ResetForward ARFStopFlying;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;

	//End of tick forwards

	int idx0;
	/// <summary>
	/// An rst flag marks a node that has been ticked since its last reset, so each Reset method
	/// does its work once and repeated resets do nothing.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8;

	/// <summary>
	/// Calls Core.Init, initialises the base tree with the agent and, when reflectAgent is true,
	/// binds forwards from the agent object by reflection.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT31(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT31(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Calls only Core.Init. No agent is set and no forwards are bound, so until forwards are
	/// assigned each action id falls through to sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT31() { Core.Init(); }

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	/// <summary>
	/// Stored as the library's context enum; Reset puts it back to Unknown.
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
	/// The setter also overwrites lastTicked, and so does the LastTickedDecorator setter below.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "PHENIX/BatDeath"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 72; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Plugged always reads true, and any value assigned to it is discarded.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Records which node is executing, for ActiveComponent. No node in this tree refers to another
	/// tree, so ActiveReferenceTree is cleared every time.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// Entry point for each update. The agent, data and Resources.Time are recorded, the root
	/// sequence is advanced once, and the per-call state is cleared before any postponed reset
	/// runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		// Tick0 may advance through several children within this single call; see Tick0.
		BehaveResult res = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Reset was requested from inside the tick, for example by a delegate. It is carried out
		// now that tickActive is false, so Reset does not postpone itself again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// Returns the whole tree to its first child and resets every node that was touched. It then
	/// clears the last-ticked markers and the context.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// A reset during Tick0 would change idx0 and the flags underneath the running node, so
		// here it is only recorded.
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
	/// Runs one action id for a node, in this order. When init is true, the init delegate can veto
	/// the call with Failure. Otherwise the tick delegate's result is used if one is set, and
	/// failing that sender.ActiveAgent.Tick decides. An init delegate that returns Success or
	/// Running does not end the call, so the tick step still runs.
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
				// Example: on the first tick of id 20 (init true), an init delegate returning
				// Success is followed by ATFStop. On later ticks while the action runs (init
				// false), only ATFStop is called.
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
					// There is no tick delegate for this id, so the sender's active agent ticks it
					// while activeID and the parameters are still set.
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

			case 6:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null)
				{
					res = ATFDieEffect(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 15:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFNotifyDeath != null)
				{
					res = ATFNotifyDeath(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 1:
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFAdjustExperience != null)
				{
					res = ATFAdjustExperience(sender);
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

			case 5:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFDestroy != null)
				{
					res = ATFDestroy(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			// Ids this tree does not know are logged and reported as Failure. That fails the
			// calling leaf and, through Tick0, the whole sequence.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		// Cleared after every dispatch, so ActiveID is -1 between node calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return res;
	}
	/// <summary>
	/// Resets one action id. If a reset delegate is set, it handles the id and the method returns
	/// early; otherwise sender.ActiveAgent.Reset does.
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

			case 21:
				if(ARFStopFlying != null)
				{
					ARFStopFlying(sender);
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

			case 6:
				if(ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;

			case 15:
				if(ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;

			case 1:
				if(ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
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

			case 5:
				if(ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			// Reached when the id has no reset delegate. This includes ids outside the switch,
			// which, unlike in TickAgent, are not logged.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init delegate for a known id and returns true. An unknown id leaves every field
	/// unchanged and returns false. Passing null empties the slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 20:
				AIFStop = init;
				break;
			case 21:
				AIFStopFlying = init;
				break;
			case 19:
				AIFStartAnimation = init;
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
			case 22:
				AIFWait = init;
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
	/// Uses the same mapping of ids to fields as SetInitForward, for tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 20:
				ATFStop = tick;
				break;
			case 21:
				ATFStopFlying = tick;
				break;
			case 19:
				ATFStartAnimation = tick;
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
			case 22:
				ATFWait = tick;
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
	/// Uses the same mapping again, for reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 20:
				ARFStop = reset;
				break;
			case 21:
				ARFStopFlying = reset;
				break;
			case 19:
				ARFStartAnimation = reset;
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
			case 22:
				ARFWait = reset;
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
	/// Asks the base Tree to bind forwards from target for each of the eight action ids, passing
	/// each id together with its name string. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 20, "StopAction");
			ReflectForwards(target, 21, "StopFlyingAction");
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 6, "DieEffectAction");
			ReflectForwards(target, 15, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 22, "WaitAction");
			ReflectForwards(target, 5, "DestroyAction");
		}
	}

	/// <summary>
	/// Passes each of the 24 forward fields by reference, with target, to Resources.ClearDelegate,
	/// so the helper can replace each one.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
	}

	/// <summary>
	/// Root sequence. It runs the child at idx0. On Success it moves idx0 forward; on Failure it
	/// resets everything and fails; on Running it keeps idx0, so the same child continues on the
	/// next Tick.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult tickResult;
		// idx0 maps directly to Tick1 through Tick8, in order.
		switch (idx0)
		{
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick2(sender);
				break;
			case 2:
				tickResult = Tick3(sender);
				break;
			case 3:
				tickResult = Tick4(sender);
				break;
			case 4:
				tickResult = Tick5(sender);
				break;
			case 5:
				tickResult = Tick6(sender);
				break;
			case 6:
				tickResult = Tick7(sender);
				break;
			case 7:
				tickResult = Tick8(sender);
				break;
			// An index past the last child is treated as a finished sequence: the tree resets and
			// reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			// The last child is done. Reset0 puts idx0 back to 0, so the next Tick starts the
			// sequence again.
			if (idx0 >= 8)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			// After the first and second children succeed, the next child starts in the same call.
			// Example: ids 20 and 21 succeed and id 19 returns Running, so Tick0 returns Running
			// with idx0 at 2. Had id 19 succeeded instead, idx0 would be 3 and Running would be
			// returned without ticking id 6 until the next Tick.
			if (idx0 == 1)
			{
				return Tick0(sender);
			}
			if (idx0 == 2)
			{
				return Tick0(sender);
			}
			// From the fourth child on, each success hands the next child to the following Tick
			// call.
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// A failing child resets the entire sequence, including children that had already
			// succeeded, and the failure is passed up.
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Does nothing when the root has not been ticked since its last reset. Otherwise idx0 returns
	/// to 0 and each child is reset; each child's reset acts only if its own rst flag is set.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action id 20. It calls TickAgent on the sender rather than on this tree, so
	/// whichever tree is the sender dispatches the action through its own forwards.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult tickChildResult = sender.TickAgent(20, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 20;
		// init1 is true after Success or Failure and false only while the action is Running, so
		// the init delegate fires once per attempt at the action.
		init1 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				// A finished action is reset at once, so ResetAgent for id 20 is sent even after a
				// success.
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the leaf only if it was ticked. init1 goes back to true, and the reset is dispatched
	/// through the sender with the same parameters as the tick.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(20, sender, string.Empty, 0f);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult tickChildResult = sender.TickAgent(21, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 21;
		init2 = tickChildResult != BehaveResult.Running;
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(21, sender, string.Empty, 0f);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// The string "Death" is passed as the action's string parameter, and Reset3 passes the
		// same string, so tick and reset see matching arguments.
		BehaveResult tickChildResult = sender.TickAgent(19, init3, sender, "Death", 0f);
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
		sender.ResetAgent(19, sender, "Death", 0f);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult tickChildResult = sender.TickAgent(6, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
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
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult tickChildResult = sender.TickAgent(15, init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 15;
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
		sender.ResetAgent(15, sender, string.Empty, 0f);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult tickChildResult = sender.TickAgent(1, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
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
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		// The float parameter 1f is passed here and again in Reset7; the other leaves in this tree
		// pass 0.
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
	/// Last child of the sequence. Its success brings idx0 to 8, which makes Tick0 reset the tree
	/// and return Success.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult tickChildResult = sender.TickAgent(5, init8, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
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
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst8 = false;
	}
}
