/*
 * Runs a fixed behaviour tree by hand-written tick and reset methods, one pair per node index,
 * starting at Tick0 and Reset0. Tick sets the current agent and data, then Tick0 works down the
 * tree: three sequences, a priority selector and a decorator. Leaves call sender.TickAgent and
 * sender.ResetAgent with an action or decorator id. TickAgent picks the delegate registered for
 * that id, or falls back to the sender's agent. Per-node idx, init and rst fields carry progress
 * between ticks, so a Running leaf is resumed rather than restarted. Reset calls made while a tick
 * is in progress are deferred until Tick returns.
 */
using System;

using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryEpicT8 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Holds -1 except while TickAgent or ResetAgent is handling a call; during that call it holds
	/// the id being handled.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	IAgent                      activeAgent = null;
	object                      activeData = null;
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryEpic.ContextType activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;

	BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	int                         lastTicked = -1;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to defer itself.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// Debug breaks in the TickN methods set this to false on the sender; while it stays false,
	/// later breaks no longer pause.
	/// </summary>
	bool m_Plugged = true;

	/// <summary>
	/// Set when Reset is called during a tick; Tick then runs the real Reset after Tick0 returns.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// Last init flag passed to TickAgent, exposed through TickInit.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// Stays false for the parameterless constructor, so SetActiveComponent then skips
	/// Debugging.Update.
	/// </summary>
	bool m_DidRegisterDebug = false;
	/// <summary>
	/// Per-leaf first-tick flags. They are true until the leaf returns Running and become true
	/// again once it finishes or is reset, so the init delegate fires once per run.
	/// </summary>
	bool init2 = true, init3 = true, init5 = true, init6 = true, init7 = true, init8 = true, init9 = true, init11 = true, init12 = true, init13 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// Each of the six ids has three delegates: one called on the first tick of a run, one called
	/// every tick, and one called on reset. A null delegate makes TickAgent or ResetAgent use
	/// sender.ActiveAgent instead.
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;

	//End of tick forwards

	int idx0, idx1, idx4, idx6, idx10;
	/// <summary>
	/// The idx fields hold the current child of each sequence or selector. Each rstN flag is set
	/// when node N ticks and cleared by ResetN, so resetting an untouched subtree does nothing.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10, rst11, rst12, rst13;

	/// <summary>
	/// Order matters: Core.Init comes first, debug registration happens before base.Init, and
	/// delegates are reflected from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryEpicT8(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryEpicT8(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Skips debug registration and base.Init, so the tree has no agent until something else
	/// initialises it.
	/// </summary>
	internal BTBehaviourLibraryEpicT8() { Core.Init(); }

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryEpic.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryEpic.ContextType) value; } }
	public override float Frequency { get { return 3f; } }

	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	public override int LastTicked { get { return lastTicked; } }
	/// <summary>
	/// Setting either last-ticked property also overwrites lastTicked, so lastTicked reflects
	/// whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "EPIC/BarlogChase"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 142; } }

	/// <summary>
	/// Unregisters even when the parameterless constructor never registered.
	/// </summary>
	~BTBehaviourLibraryEpicT8()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }

	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(8, this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	/// <summary>
	/// Clears activeReferenceTree on every node change and pushes the new position to the debugger
	/// only when this instance registered.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;

		if ( m_DidRegisterDebug )
		{
			Debugging.Update(this);
		}

	}

	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only during Tick0, and they
	/// are cleared afterwards. lastTickTime records Resources.Time at the start of the tick.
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

		// A Reset requested from inside the tick, for example by a delegate, runs here with the
		// same arguments once tickActive is false again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// Resets the whole tree through Reset0, then clears the last-ticked action, decorator and
	/// context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Inside a tick the reset is only recorded; running Reset0 now would clear idx and init
		// state that Tick0 is still using.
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
		lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	}


	/// <summary>
	/// The six cases share one pattern. On an init tick, a failing init delegate gives Failure and
	/// skips the tick delegate. Otherwise the tick delegate's result is used, or the agent's Tick
	/// when no tick delegate is set. Unknown ids are logged and fail.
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
			case 13:
				// With init true and the init delegate returning anything other than Failure, the
				// tick delegate still runs in the same call.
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
					// No tick delegate, so the agent decides the result; the active id and
					// parameters are readable through the tree during that call.
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 10:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					res = ATFSeekTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 15:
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

			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			case 6:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			case 19:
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

			// Any id other than 13, 10, 15, 2, 6 or 19 lands here.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// For ids that IsAction accepts, a debugger override named after the action replaces the
		// computed result. The delegates or agent have already run by then.
		if(BLBehaviourLibraryEpic.IsAction(id))
		{
			string name = ((BLBehaviourLibraryEpic.ActionType)id).ToString();
			if(Debugging.HasOverride(sender, name))
			{
				return Debugging.GetOverride(sender, name);
			}
		}

		return res;
	}
	/// <summary>
	/// Calls the id's reset delegate if one is set; otherwise, and for unknown ids, it falls
	/// through to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 13:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;

			case 10:
				if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;

			case 15:
				if(ARFStop != null)
				{
					ARFStop(sender);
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

			case 6:
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;

			case 19:
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			// Also reached for any id without a case, since this switch has no default.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the delegate for a known id, replacing any previous one, and returns false without
	/// storing anything for other ids. SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 13:
				AIFStartAnimation = init;
				break;
			case 10:
				AIFSeekTarget = init;
				break;
			case 15:
				AIFStop = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 6:
				AIFEvadeTarget = init;
				break;
			case 19:
				DIFDuration = init;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 13:
				ATFStartAnimation = tick;
				break;
			case 10:
				ATFSeekTarget = tick;
				break;
			case 15:
				ATFStop = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 6:
				ATFEvadeTarget = tick;
				break;
			case 19:
				DTFDuration = tick;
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
			case 13:
				ARFStartAnimation = reset;
				break;
			case 10:
				ARFSeekTarget = reset;
				break;
			case 15:
				ARFStop = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 6:
				ARFEvadeTarget = reset;
				break;
			case 19:
				DRFDuration = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Binds delegates from the target by the names paired with each id; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 10, "SeekTargetAction");
			ReflectForwards(target, 15, "StopAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 6, "EvadeTargetAction");
			ReflectForwards(target, 19, "DurationDecorator");
		}
	}

	/// <summary>
	/// Passes each of the 18 delegate fields by reference, together with target, to
	/// Resources.ClearDelegate.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
	}

	/// <summary>
	/// Root sequence over Tick1, Tick4 and Tick10, with idx0 holding the current child.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		// A break unplugs the sender and returns Running only when it was still plugged. Once
		// unplugged, the node carries on normally.
		if (Debugging.ShouldBreak(this, 0))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickResult;
		switch (idx0)
		{
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick4(sender);
				break;
			case 2:
				tickResult = Tick10(sender);
				break;
			default:
				// An idx0 past the last child means the sequence already finished, so it resets
				// and reports Success.
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		// Example: Tick1 succeeds with idx0 at 0, so idx0 becomes 1 and Running is returned. Tick4
		// then starts on the next Tick call, not in this one.
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 3)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets all three children whether or not they ran; each child's rst flag makes untouched
	/// ones return at once.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset10(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of Tick2 then Tick3; like Tick0, it waits one tick between children.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		if (Debugging.ShouldBreak(this, 1))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickResult;
		switch (idx1)
		{
			case 0:
				tickResult = Tick2(sender);
				break;
			case 1:
				tickResult = Tick3(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx1++;
			if (idx1 >= 2)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset1(Tree sender)
	{
		if(!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 13 with string "run".
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		if (Debugging.ShouldBreak(this, 2))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickChildResult = sender.TickAgent(13, init2, sender, "run", 0f);
		sender.LastTickedAction = 13;
		// The leaf stays in its init state until it first reports Running. After that, later ticks
		// pass init false until it finishes or resets.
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

	/// <summary>
	/// Resets the agent side of action 13 with the same parameters used when ticking it.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(13, sender, "run", 0f);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		if (Debugging.ShouldBreak(this, 3))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		// Action 10 receives float parameter 2 and an empty string.
		BehaveResult tickChildResult = sender.TickAgent(10, init3, sender, string.Empty, 2f);
		sender.LastTickedAction = 10;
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
		sender.ResetAgent(10, sender, string.Empty, 2f);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of Tick5, Tick6 and Tick9.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		if (Debugging.ShouldBreak(this, 4))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickResult;
		switch (idx4)
		{
			case 0:
				tickResult = Tick5(sender);
				break;
			case 1:
				tickResult = Tick6(sender);
				break;
			case 2:
				tickResult = Tick9(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 3)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			// Here the next child starts in the same tick. Example: Tick5 succeeds, idx4 becomes
			// 1, and Tick4 recurses into Tick6 at once. After Tick6 succeeds, Tick9 likewise runs
			// immediately.
			if (idx4 == 1)
			{
				return Tick4(sender);
			}
			if (idx4 == 2)
			{
				return Tick4(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset9(sender);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		if (Debugging.ShouldBreak(this, 5))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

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

	/// <summary>
	/// Priority selector. It picks a branch on its first tick and keeps that branch while the
	/// branch reports Running.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		if (Debugging.ShouldBreak(this, 6))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickChildResult;
		if (init6)
		{
			// The selection comes from the agent. Output 1 picks Tick7 and output 2 picks Tick8;
			// any other value fails without ticking a branch.
			switch ((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1))
			{
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
					idx6 = 7;
					break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
					idx6 = 8;
					break;
				case BLBehaviourLibraryEpic.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// If idx6 holds neither 7 nor 8, the result stays Failure.
		tickChildResult = BehaveResult.Failure;
		switch (idx6)
		{
			case 7:
				tickChildResult = Tick7(sender);
				break;
			case 8:
				tickChildResult = Tick8(sender);
				break;
		}
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			// Clearing init6 keeps the chosen branch for the next ticks instead of asking the
			// agent again.
			case BehaveResult.Running:
				init6 = false;
				return BehaveResult.Running;
		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Setting init6 back to true makes the next tick re-run the selection.
	/// </summary>
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		init6 = true;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		if (Debugging.ShouldBreak(this, 7))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		// Action 13 with "attack2", the branch for priority output 1.
		BehaveResult tickChildResult = sender.TickAgent(13, init7, sender, "attack2", 0f);
		sender.LastTickedAction = 13;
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
		sender.ResetAgent(13, sender, "attack2", 0f);
		rst7 = false;
	}

	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		if (Debugging.ShouldBreak(this, 8))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		// Action 13 with "attack1", the branch for priority output 2.
		BehaveResult tickChildResult = sender.TickAgent(13, init8, sender, "attack1", 0f);
		sender.LastTickedAction = 13;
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
		sender.ResetAgent(13, sender, "attack1", 0f);
		rst8 = false;
	}

	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		if (Debugging.ShouldBreak(this, 9))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		// Action 2 with no parameters; its success ends Tick4 with Success.
		BehaveResult tickChildResult = sender.TickAgent(2, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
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
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst9 = false;
	}

	/// <summary>
	/// Sequence of Tick11 then Tick12.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		if (Debugging.ShouldBreak(this, 10))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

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
			// After Tick11 succeeds, Tick12 starts in the same tick. When Tick12 succeeds, idx10
			// reaches 2 and the node resets and succeeds.
			if (idx10 == 1)
			{
				return Tick10(sender);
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

	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		if (Debugging.ShouldBreak(this, 11))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickChildResult = sender.TickAgent(13, init11, sender, "run", 0f);
		sender.LastTickedAction = 13;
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
		sender.ResetAgent(13, sender, "run", 0f);
		rst11 = false;
	}

	/// <summary>
	/// Decorator 19, with float 1, wrapping Tick13. Each tick asks the decorator first, and its
	/// answer decides how Tick13's result is used.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		if (Debugging.ShouldBreak(this, 12))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		// init12 is not set from this result; it is cleared only on the Running paths below and
		// restored by Reset12.
		BehaveResult tickResult = sender.TickAgent(19, init12, sender, string.Empty, 1f);
		sender.LastTickedDecorator = 19;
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
			// A failing decorator ends the node with Success and does not tick Tick13.
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Success;
			// While the decorator is Running, Tick13 keeps ticking. Each time it finishes, only
			// Tick13 is reset so it can start over, and the node stays Running.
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

	/// <summary>
	/// Resets decorator 19 before its child, Tick13.
	/// </summary>
	void Reset12(Tree sender)
	{
		if(!rst12) return;
		init12 = true;
		sender.ResetAgent(19, sender, string.Empty, 1f);
		Reset13(sender);
		rst12 = false;
	}

	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);

		if (Debugging.ShouldBreak(this, 13))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		// Action 6 with float parameter 1 and an empty string.
		BehaveResult tickChildResult = sender.TickAgent(6, init13, sender, string.Empty, 1f);
		sender.LastTickedAction = 6;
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

	/// <summary>
	/// Also called alone by Tick12 to restart Tick13 while the decorator keeps running.
	/// </summary>
	void Reset13(Tree sender)
	{
		if(!rst13) return;
		init13 = true;
		sender.ResetAgent(6, sender, string.Empty, 1f);
		rst13 = false;
	}
}
