/*
 * Runs a fixed seven-step sequence: a stop action, a die effect, a two-way priority choice between
 * the "death1" and "death2" animations, a death notification, an experience adjustment, a wait
 * with float parameter 5, and a destroy action. Tick sets the agent and data for the call and
 * enters Tick0, which runs one step per call and moves on only when that step returns Success.
 * Each leaf calls sender.TickAgent with an action id. TickAgent routes the id to a bound forward
 * delegate or to the agent's own Tick. Reset requests made during a tick are held until the tick
 * ends. The rstN flags make each ResetN run only once after its node was entered.
 */
using System;

using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryEpicT9 : Tree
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

	/// <summary>
	/// Both LastTicked setters also write lastTicked, so it holds whichever action or decorator
	/// value was set most recently.
	/// </summary>
	BLBehaviourLibraryEpic.ActionType lastTickedAction = BLBehaviourLibraryEpic.ActionType.Unknown;
	BLBehaviourLibraryEpic.DecoratorType lastTickedDecorator = BLBehaviourLibraryEpic.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	int                         lastTicked = -1;
	bool                        tickActive = false;

	/// <summary>
	/// The debugger break code clears Plugged on the sender. A node returns Running only when
	/// Plugged was still true, so a break pauses one tick and the next tick proceeds.
	/// </summary>
	bool m_Plugged = true;

	/// <summary>
	/// Set by Reset when it is called while a tick is in progress. Tick checks it after Tick0
	/// returns and performs the reset then.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// Copy of the init flag passed to the latest TickAgent call, exposed as TickInit.
	/// </summary>
	bool                        init = true;
	/// <summary>
	/// Only the agent constructors register with Debugging. SetActiveComponent checks this flag so
	/// that trees built with the parameterless constructor never call Debugging.Update.
	/// </summary>
	bool m_DidRegisterDebug = false;
	/// <summary>
	/// initN is true when the next TickAgent call for leaf N is its first since a reset, which
	/// makes TickAgent run the init forward. It stays false while the leaf keeps returning Running.
	/// </summary>
	bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true, init9 = true;

	// Tick forwards
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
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

	int idx0, idx3;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a ResetN on a node that was not
	/// entered returns immediately.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9;

	/// <summary>
	/// Registers with the debugger before base.Init so the tree is known to it from the start. With
	/// reflectAgent true, the agent's methods named after the actions are bound as forwards.
	/// </summary>
	internal BTBehaviourLibraryEpicT9(IAgent agent, bool reflectAgent)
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

	internal BTBehaviourLibraryEpicT9(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Creates a tree with no agent, no debugger registration and no forwards; m_DidRegisterDebug
	/// stays false.
	/// </summary>
	internal BTBehaviourLibraryEpicT9() { Core.Init(); }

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
	/// The int is cast to the library's action enum and also stored as lastTicked.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "EPIC/BarlogDeath"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 81; } }

	/// <summary>
	/// Removes this tree from the debugger when the object is finalized.
	/// </summary>
	~BTBehaviourLibraryEpicT9()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }

	/// <summary>
	/// Asks the library for the asset bytes of tree index 9, passing this instance.
	/// </summary>
	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(9, this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	/// <summary>
	/// Records the node currently being ticked and drops any reference tree. The debugger is
	/// refreshed only if this instance registered.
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
	/// The agent and data are visible through ActiveAgent and ActiveData only for the duration of
	/// Tick0. tickActive makes a reentrant Reset defer itself.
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

		// Runs the deferred reset after tickActive is cleared, so Reset0 does not run while a node
		// is in the middle of a tick. The tick's own result is still returned.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// During a tick this only sets resetRequest. Otherwise it clears the whole tree through Reset0
	/// and forgets the last ticked action, the last ticked decorator and the context.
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
	/// Example for id 13 with init true: AIFStartAnimation runs first. If it returns Failure, the
	/// result is Failure and nothing else runs. Otherwise, in the same call, ATFStartAnimation
	/// supplies the result if it is bound, or else the sender's agent Tick does.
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

			case 4:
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

			case 9:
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

			case 16:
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

			case 3:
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

			// Ids that this tree does not use are logged and fail.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		// Parameters are cleared so that they are visible only during the forward or agent call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// When the debugger holds an override for this action's name, that result is returned
		// instead. The action itself has already run.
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
	/// Calls the bound ARF delegate if there is one, otherwise the agent's Reset. On the delegate
	/// path only activeID is cleared before returning; the string and float parameters stay set
	/// until the next call.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 15:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;

			case 4:
				if(ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;

			case 13:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;

			case 9:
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

			case 16:
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;

			case 3:
				if(ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			// Reached for ids without a bound reset forward and for unknown ids.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Binds the init forward for an action id. It returns false for ids this tree does not use.
	/// Passing null unbinds the delegate, so TickAgent falls back to the next option.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 15:
				AIFStop = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 13:
				AIFStartAnimation = init;
				break;
			case 9:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 16:
				AIFWait = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same mapping as SetInitForward, for the per-tick forward that replaces the agent's Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 15:
				ATFStop = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 13:
				ATFStartAnimation = tick;
				break;
			case 9:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 16:
				ATFWait = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same mapping again, for the forward that replaces the agent's Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 15:
				ARFStop = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 13:
				ARFStartAnimation = reset;
				break;
			case 9:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 16:
				ARFWait = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Binds all seven actions by method name through the base overload. A null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 15, "StopAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 3, "DestroyAction");
		}
	}

	/// <summary>
	/// Lets Resources.ClearDelegate process each of the 21 forward fields against the given target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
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
	/// Sequence root. Example: with idx0 = 2, Tick3 succeeds, idx0 becomes 3 and the result is
	/// Running, so the next tick runs Tick6. After Tick9 succeeds, idx0 reaches 7 and the tree
	/// resets and returns Success. A failure at any step resets the whole sequence and returns
	/// Failure.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		// Debugger breakpoint: clears Plugged and pauses for one tick only if it had been set.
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
			// idx0 out of range resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 7)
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
	/// Resets every child step and the animation selector. The rst flags make this return quickly
	/// when the nodes were never entered.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf that runs action 15, bound by reflection to "StopAction", with no parameters.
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

		BehaveResult tickChildResult = sender.TickAgent(15, init1, sender, string.Empty, 0f);
		// Records on the sender which action ran last; the LastTickedAction setter also updates
		// LastTicked.
		sender.LastTickedAction = 15;
		// Any finished result (Success or Failure) restores init so that the next run calls the
		// init forward again.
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
		sender.ResetAgent(15, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 4 ("DieEffectAction").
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

		BehaveResult tickChildResult = sender.TickAgent(4, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 4;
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
		sender.ResetAgent(4, sender, string.Empty, 0f);
		rst2 = false;
	}

	/// <summary>
	/// Priority selector. It asks the agent's SelectTopPriority for a choice only when init3 is
	/// set. While the chosen child keeps returning Running, the choice in idx3 is kept.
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

		BehaveResult tickChildResult;
		if (init3)
		{
			switch ((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1, 0, 1))
			{
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
					idx3 = 4;
					break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
					idx3 = 5;
					break;
				case BLBehaviourLibraryEpic.PriorityType.Unknown:
					// Unknown or any other output fails at once, before any child is ticked.
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// If idx3 holds neither 4 nor 5, tickChildResult stays Failure and the selector resets.
		tickChildResult = BehaveResult.Failure;
		switch (idx3)
		{
			case 4:
				tickChildResult = Tick4(sender);
				break;
			case 5:
				tickChildResult = Tick5(sender);
				break;
		}
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Stops the selection from running again on the next tick while the chosen leaf is
				// still running.
				init3 = false;
				return BehaveResult.Running;
		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Clears the selection and resets both animation leaves, whichever one ran.
	/// </summary>
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}

	/// <summary>
	/// Action 13 ("StartAnimationAction") with "death1" as ActiveStringParameter. Tick5 uses the
	/// same id with "death2", so the same forwards serve both leaves and must read the clip name
	/// from the parameter.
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

		BehaveResult tickChildResult = sender.TickAgent(13, init4, sender, "death1", 0f);
		sender.LastTickedAction = 13;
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
		// The same string is passed on reset so that the reset forward sees which clip it is
		// stopping.
		sender.ResetAgent(13, sender, "death1", 0f);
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

		BehaveResult tickChildResult = sender.TickAgent(13, init5, sender, "death2", 0f);
		sender.LastTickedAction = 13;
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
		sender.ResetAgent(13, sender, "death2", 0f);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for action 9 ("NotifyDeathAction").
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

		BehaveResult tickChildResult = sender.TickAgent(9, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 9;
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
		sender.ResetAgent(9, sender, string.Empty, 0f);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for action 1 ("AdjustExperienceAction").
	/// </summary>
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

		BehaveResult tickChildResult = sender.TickAgent(1, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 1;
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
		sender.ResetAgent(1, sender, string.Empty, 0f);
		rst7 = false;
	}

	/// <summary>
	/// Leaf for action 16 ("WaitAction"). The float 5 reaches the forward or agent as
	/// ActiveFloatParameter.
	/// </summary>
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

		BehaveResult tickChildResult = sender.TickAgent(16, init8, sender, string.Empty, 5f);
		sender.LastTickedAction = 16;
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
		sender.ResetAgent(16, sender, string.Empty, 5f);
		rst8 = false;
	}

	/// <summary>
	/// Final step: action 3 ("DestroyAction"). Its Success makes Tick0 finish the sequence.
	/// </summary>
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

		BehaveResult tickChildResult = sender.TickAgent(3, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 3;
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
		sender.ResetAgent(3, sender, string.Empty, 0f);
		rst9 = false;
	}
}
