/*
 * Runs a three-step sequence: action 13 with string "Jump", then action 11, then action 5. After
 * the first and second successes Tick0 calls itself, so steps that finish immediately all run
 * within one Tick call. TickAgent turns each action id into calls of the init and tick forwards
 * bound by ReflectForwards or the Set*Forward methods, or of the agent's own Tick; ResetAgent does
 * the same for resets. Reset waits until a running tick has finished, and every component reports
 * to the debugger and may pause there.
 */
using System;

using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryEpicT19 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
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
	bool                        tickActive = false;

	bool m_Plugged = true;

	bool                        resetRequest = false;
	bool                        init = true;
	bool m_DidRegisterDebug = false;
	/// <summary>
	/// True means the leaf's next TickAgent call is a fresh start, so its init forward runs; false
	/// while that leaf is Running.
	/// </summary>
	bool init1 = true, init2 = true, init3 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFShivaEarthQuake;
	TickForward ATFShivaEarthQuake;
	ResetForward ARFShivaEarthQuake;
	TickForward AIFEarthQuakeEffect;
	TickForward ATFEarthQuakeEffect;
	ResetForward ARFEarthQuakeEffect;

	//End of tick forwards

	int idx0;
	/// <summary>
	/// idx0 is the current step, 0 to 2; rstN marks components ticked since their last reset, so
	/// ResetN acts only on them.
	/// </summary>
	bool rst0, rst1, rst2, rst3;

	internal BTBehaviourLibraryEpicT19(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		// Registration comes before base.Init; only instances built through this constructor get
		// debugger updates from SetActiveComponent.
		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryEpicT19(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Registers nothing with the debugger and skips base.Init, so SetActiveComponent never calls
	/// Debugging.Update.
	/// </summary>
	internal BTBehaviourLibraryEpicT19() { Core.Init(); }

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
	/// Assigning this or LastTickedDecorator also sets lastTicked, which Reset leaves untouched.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "EPIC/ShivaSpecialAttack1"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 48; } }

	~BTBehaviourLibraryEpicT19()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }

	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(19, this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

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
	/// Agent and data are exposed only while Tick0 runs; a Reset called during it is replayed after
	/// they are cleared.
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
	/// During a tick only resetRequest is set; otherwise the sequence is reset and the last ticked
	/// action, decorator and context go back to Unknown.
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
		lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryEpic.ContextType.Unknown;
	}


	/// <summary>
	/// On a fresh start an init forward's Failure ends the call; otherwise the tick forward, or
	/// without one the agent's Tick, gives the result. The parameters are readable through the
	/// Active properties only during the call, and a debugger override for the action name replaces
	/// the result at the end.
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

			case 11:
				if (init && AIFShivaEarthQuake != null && AIFShivaEarthQuake(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFShivaEarthQuake != null)
				{
					res = ATFShivaEarthQuake(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 5:
				if (init && AIFEarthQuakeEffect != null && AIFEarthQuakeEffect(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
				}
				else if (ATFEarthQuakeEffect != null)
				{
					res = ATFEarthQuakeEffect(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			// Ids other than 13, 11 and 5 are logged and fail.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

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
	/// A bound reset forward handles the id and returns at once; otherwise the agent is reset,
	/// which also covers unknown ids.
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

			case 11:
				if(ARFShivaEarthQuake != null)
				{
					ARFShivaEarthQuake(sender);
					activeID = -1;
					return;
				}
				break;

			case 5:
				if(ARFEarthQuakeEffect != null)
				{
					ARFEarthQuakeEffect(sender);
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
	/// Stores nothing and returns false for ids other than 13, 11 and 5; SetTickForward and
	/// SetResetForward use the same mapping.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 13:
				AIFStartAnimation = init;
				break;
			case 11:
				AIFShivaEarthQuake = init;
				break;
			case 5:
				AIFEarthQuakeEffect = init;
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
			case 11:
				ATFShivaEarthQuake = tick;
				break;
			case 5:
				ATFEarthQuakeEffect = tick;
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
			case 11:
				ARFShivaEarthQuake = reset;
				break;
			case 5:
				ARFEarthQuakeEffect = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Binds each of the three action ids to forwards found on target under the given action name;
	/// a null target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 11, "ShivaEarthQuakeAction");
			ReflectForwards(target, 5, "EarthQuakeEffectAction");
		}
	}

	/// <summary>
	/// Passes the nine forward fields by reference to Resources.ClearDelegate with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFShivaEarthQuake, target);
		Resources.ClearDelegate<TickForward>(ref ATFShivaEarthQuake, target);
		Resources.ClearDelegate<ResetForward>(ref ARFShivaEarthQuake, target);
		Resources.ClearDelegate<TickForward>(ref AIFEarthQuakeEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFEarthQuakeEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEarthQuakeEffect, target);
	}

	/// <summary>
	/// Sequence root. A child's Success increments idx0; at 1 or 2 Tick0 calls itself to start the
	/// next child at once, at 3 it resets and succeeds. Example: Jump succeeds and action 11
	/// returns Running, so the tick returns Running with idx0 at 1 and the next tick resumes at
	/// action 11. If all three succeed at once, one Tick returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		// First hit unplugs the sender and pauses with Running; once unplugged, ticking goes on.
		// The recursive calls repeat this check and SetActiveComponent(0).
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
				tickResult = Tick2(sender);
				break;
			case 2:
				tickResult = Tick3(sender);
				break;
			// An idx0 outside 0 to 2 resets and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 3)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 == 1)
			{
				return Tick0(sender);
			}
			if (idx0 == 2)
			{
				return Tick0(sender);
			}
			return BehaveResult.Running;
		// A Failure at any step resets every step, so the next tick starts again at step 0.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Acts only if Tick0 ran since the last reset; each child reset is guarded by its own flag.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action 13 with "Jump"; init1 is false while it is Running, so the init forward runs
	/// once per attempt.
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

		BehaveResult tickChildResult = sender.TickAgent(13, init1, sender, "Jump", 0f);
		sender.LastTickedAction = 13;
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

	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		// Reset passes the same "Jump" string, so a reset forward can read it through
		// ActiveStringParameter.
		sender.ResetAgent(13, sender, "Jump", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 11; its Success makes Tick0 go straight on to step 2.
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

		BehaveResult tickChildResult = sender.TickAgent(11, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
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
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for action 5, the last step; its Success brings idx0 to 3 and completes the sequence.
	/// </summary>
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

		BehaveResult tickChildResult = sender.TickAgent(5, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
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
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst3 = false;
	}
}
