/*
 * Runs a fixed tree of eleven nodes: two-step sequences nested inside four decorators, leading
 * down to four reference trees held as fields. Tick keeps the agent and data in fields while node
 * 0 runs. Each decorator node calls sender.TickAgent or sender.ResetAgent with an id, and the
 * sender runs the bound init, tick or reset delegate for that id, or its agent. Reference-tree
 * nodes call Tick and Reset on their tree with the sender's active agent and data. Every node also
 * reports to the Debugging service, which can end a tick early or replace action results.
 */
using System;

using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryEpicT1 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// activeID and the two parameter fields are valid only during a TickAgent or ResetAgent call
	/// and are restored to -1, 0 and empty afterwards.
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
	/// <summary>
	/// Written by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id
	/// was assigned last.
	/// </summary>
	int                         lastTicked = -1;
	bool                        tickActive = false;

	/// <summary>
	/// Backs Plugged. Node methods set the sender's Plugged to false when the debugger asks for a
	/// break.
	/// </summary>
	bool m_Plugged = true;

	bool                        resetRequest = false;
	bool                        init = true;
	/// <summary>
	/// Set only by the agent constructor, after Debugging.Register. SetActiveComponent sends
	/// Debugging.Update only when it is true.
	/// </summary>
	bool m_DidRegisterDebug = false;
	/// <summary>
	/// One flag per decorator node (1, 3, 5, 7). Each stays true until its node first passes
	/// without finishing and returns to true in the matching ResetN.
	/// </summary>
	bool init1 = true, init3 = true, init5 = true, init7 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// The fields come in groups of three per id: init (AIF/DIF), tick (ATF/DTF) and reset
	/// (ARF/DRF), with A for actions and D for decorators. A null field makes TickAgent or
	/// ResetAgent fall back to the sender's agent.
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFSpawnChild;
	TickForward ATFSpawnChild;
	ResetForward ARFSpawnChild;
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;
	TickForward AIFJumpTowardTarget;
	TickForward ATFJumpTowardTarget;
	ResetForward ARFJumpTowardTarget;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileNotCreative;
	TickForward DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;

	//End of tick forwards

	int idx0, idx2, idx4;
	/// <summary>
	/// rst flags mark nodes entered since their last reset, so ResetN does nothing for nodes that
	/// never ran. idx0, idx2 and idx4 hold the current child of the three sequences.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9, rst10;
	/// <summary>
	/// Nodes 6 and 9 use two separate T6 instances, so each position keeps its own running state.
	/// </summary>
	BTBehaviourLibraryEpicT6 ref6 = new BTBehaviourLibraryEpicT6();
	BTBehaviourLibraryEpicT2 ref8 = new BTBehaviourLibraryEpicT2();
	BTBehaviourLibraryEpicT6 ref9 = new BTBehaviourLibraryEpicT6();
	BTBehaviourLibraryEpicT4 ref10 = new BTBehaviourLibraryEpicT4();

	/// <summary>
	/// Registers this tree and the agent with Debugging before binding the agent. When reflectAgent
	/// is true it then fills the forwards from the agent's handlers.
	/// </summary>
	internal BTBehaviourLibraryEpicT1(IAgent agent, bool reflectAgent)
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

	internal BTBehaviourLibraryEpicT1(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Neither registers with Debugging nor binds an agent, and m_DidRegisterDebug stays false.
	/// </summary>
	internal BTBehaviourLibraryEpicT1() { Core.Init(); }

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
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "EPIC/AragogBehaviour"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 512; } }

	/// <summary>
	/// Unregisters this tree from Debugging when the object is finalised.
	/// </summary>
	~BTBehaviourLibraryEpicT1()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }

	/// <summary>
	/// Obtained from the library by tree number together with this instance.
	/// </summary>
	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(1, this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	/// <summary>
	/// Records the node being entered and points activeReferenceTree at the reference tree that
	/// node 6, 8, 9 or 10 owns. For every other node the field is null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 6:
				activeReferenceTree = ref6;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			case 9:
				activeReferenceTree = ref9;
				break;
			case 10:
				activeReferenceTree = ref10;
				break;
			default:
				activeReferenceTree = null;
				break;
		}

		// A reference tree is handed to Debugging.RegisterReferenceTree each time its node is
		// entered while its ID is still 0.
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Debugging.RegisterReferenceTree(activeReferenceTree);
		}

		if ( m_DidRegisterDebug )
		{
			Debugging.Update(this);
		}

	}

	/// <summary>
	/// tickActive is raised before evaluation so that a Reset called from a handler is only
	/// recorded. Agent and data are set to null again afterwards, and a recorded reset runs once
	/// the tick has ended.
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
	/// Outside a tick, this resets from node 0 down, with agent and data in place for the
	/// ResetAgent calls, then sets the last-ticked and context markers to Unknown.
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
	/// With init true and an init delegate bound, a Running result from it makes the call return
	/// Running without calling the tick delegate. A Success or Failure falls through to the tick
	/// delegate, or to sender.ActiveAgent.Tick when none is bound. Example: id 21 with init true,
	/// DIFWhileAlive returning Failure and DTFWhileAlive returning Success gives Success.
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

			case 15:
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

			case 16:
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

			case 17:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFWalkRandomDir != null)
				{
					res = ATFWalkRandomDir(sender);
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

			case 12:
				if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFSpawnChild != null)
				{
					res = ATFSpawnChild(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 8:
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFLookAtTarget != null)
				{
					res = ATFLookAtTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 7:
				if (init && AIFJumpTowardTarget != null && AIFJumpTowardTarget(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (ATFJumpTowardTarget != null)
				{
					res = ATFJumpTowardTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 10:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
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

			case 6:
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

			case 4:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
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

			case 9:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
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
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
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

			case 3:
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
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

			case 21:
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (DTFWhileAlive != null)
				{
					res = DTFWhileAlive(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 23:
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (DTFWhileNotCreative != null)
				{
					res = DTFWhileNotCreative(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 26:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					res = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 19:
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

			case 25:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running)
				{
					res = BehaveResult.Running;
				}
				else if (DTFWhileTargetInRange != null)
				{
					res = DTFWhileTargetInRange(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}
				break;

			case 20:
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

			default:
				// An id not handled above is logged and returned as Failure.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// For action ids only, a Debugging override for the sender and the action's enum name
		// replaces the result. The delegate or agent has still run for this call.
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
	/// A bound reset delegate handles the id and the method returns with only activeID cleared.
	/// Otherwise, including ids not listed, the sender's agent resets and all three active fields
	/// are cleared.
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

			case 15:
				if(ARFStop != null)
				{
					ARFStop(sender);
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

			case 17:
				if(ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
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

			case 12:
				if(ARFSpawnChild != null)
				{
					ARFSpawnChild(sender);
					activeID = -1;
					return;
				}
				break;

			case 8:
				if(ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;

			case 7:
				if(ARFJumpTowardTarget != null)
				{
					ARFJumpTowardTarget(sender);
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

			case 6:
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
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

			case 3:
				if(ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;

			case 21:
				if(DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;

			case 23:
				if(DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;

			case 26:
				if(DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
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

			case 25:
				if(DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;

			case 20:
				if(DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
		}

		{
			// Reached when no reset delegate is bound or the id is unknown.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false and stores nothing for an id outside the twenty listed. A repeated id replaces
	/// the earlier delegate.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 13:
				AIFStartAnimation = init;
				break;
			case 15:
				AIFStop = init;
				break;
			case 16:
				AIFWait = init;
				break;
			case 17:
				AIFWalkRandomDir = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 12:
				AIFSpawnChild = init;
				break;
			case 8:
				AIFLookAtTarget = init;
				break;
			case 7:
				AIFJumpTowardTarget = init;
				break;
			case 10:
				AIFSeekTarget = init;
				break;
			case 6:
				AIFEvadeTarget = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 9:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			case 21:
				DIFWhileAlive = init;
				break;
			case 23:
				DIFWhileNotCreative = init;
				break;
			case 26:
				DIFWhileTargetNotInRange = init;
				break;
			case 19:
				DIFDuration = init;
				break;
			case 25:
				DIFWhileTargetInRange = init;
				break;
			case 20:
				DIFIfRandom = init;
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
			case 15:
				ATFStop = tick;
				break;
			case 16:
				ATFWait = tick;
				break;
			case 17:
				ATFWalkRandomDir = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 12:
				ATFSpawnChild = tick;
				break;
			case 8:
				ATFLookAtTarget = tick;
				break;
			case 7:
				ATFJumpTowardTarget = tick;
				break;
			case 10:
				ATFSeekTarget = tick;
				break;
			case 6:
				ATFEvadeTarget = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 9:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			case 21:
				DTFWhileAlive = tick;
				break;
			case 23:
				DTFWhileNotCreative = tick;
				break;
			case 26:
				DTFWhileTargetNotInRange = tick;
				break;
			case 19:
				DTFDuration = tick;
				break;
			case 25:
				DTFWhileTargetInRange = tick;
				break;
			case 20:
				DTFIfRandom = tick;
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
			case 15:
				ARFStop = reset;
				break;
			case 16:
				ARFWait = reset;
				break;
			case 17:
				ARFWalkRandomDir = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 12:
				ARFSpawnChild = reset;
				break;
			case 8:
				ARFLookAtTarget = reset;
				break;
			case 7:
				ARFJumpTowardTarget = reset;
				break;
			case 10:
				ARFSeekTarget = reset;
				break;
			case 6:
				ARFEvadeTarget = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 9:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			case 21:
				DRFWhileAlive = reset;
				break;
			case 23:
				DRFWhileNotCreative = reset;
				break;
			case 26:
				DRFWhileTargetNotInRange = reset;
				break;
			case 19:
				DRFDuration = reset;
				break;
			case 25:
				DRFWhileTargetInRange = reset;
				break;
			case 20:
				DRFIfRandom = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Pairs each of the twenty ids with a handler name for the base overload. The ids must match
	/// the cases in TickAgent, ResetAgent and the Set...Forward methods. A null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 15, "StopAction");
			ReflectForwards(target, 16, "WaitAction");
			ReflectForwards(target, 17, "WalkRandomDirAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 12, "SpawnChildAction");
			ReflectForwards(target, 8, "LookAtTargetAction");
			ReflectForwards(target, 7, "JumpTowardTargetAction");
			ReflectForwards(target, 10, "SeekTargetAction");
			ReflectForwards(target, 6, "EvadeTargetAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 9, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 21, "WhileAliveDecorator");
			ReflectForwards(target, 23, "WhileNotCreativeDecorator");
			ReflectForwards(target, 26, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 19, "DurationDecorator");
			ReflectForwards(target, 25, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 20, "IfRandomDecorator");
		}
	}

	/// <summary>
	/// Passes every one of the sixty forward fields by reference to Resources.ClearDelegate with
	/// the target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFStop, target);
		Resources.ClearDelegate<TickForward>(ref ATFStop, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
		Resources.ClearDelegate<TickForward>(ref AIFWait, target);
		Resources.ClearDelegate<TickForward>(ref ATFWait, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
		Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
		Resources.ClearDelegate<TickForward>(ref AIFSpawnChild, target);
		Resources.ClearDelegate<TickForward>(ref ATFSpawnChild, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSpawnChild, target);
		Resources.ClearDelegate<TickForward>(ref AIFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFLookAtTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFLookAtTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFJumpTowardTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFJumpTowardTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFJumpTowardTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFSeekTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFSeekTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref ATFEvadeTarget, target);
		Resources.ClearDelegate<ResetForward>(ref ARFEvadeTarget, target);
		Resources.ClearDelegate<TickForward>(ref AIFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref ATFDieEffect, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDieEffect, target);
		Resources.ClearDelegate<TickForward>(ref AIFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref ATFNotifyDeath, target);
		Resources.ClearDelegate<ResetForward>(ref ARFNotifyDeath, target);
		Resources.ClearDelegate<TickForward>(ref AIFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref ATFAdjustExperience, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAdjustExperience, target);
		Resources.ClearDelegate<TickForward>(ref AIFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref ATFDestroy, target);
		Resources.ClearDelegate<ResetForward>(ref ARFDestroy, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileAlive, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileAlive, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate<ResetForward>(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}

	/// <summary>
	/// The root sequence: node 1 first, then node 10. A child Success advances idx0 and returns
	/// Running, so node 10 starts on a later tick. When idx0 reaches 2 the sequence resets and
	/// returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		// When the debugger asks to break at this node, the sender is unplugged. If it had been
		// plugged, the tick ends here with Running; if it was already unplugged, evaluation
		// continues. Every node repeats this check with its own number.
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
				tickResult = Tick10(sender);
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
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets both children whether or not they ran; each child's rst flag makes that harmless.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator id 21 over node 2. On decorator Success the child's finish decides the result. On
	/// decorator Running the child is still ticked, and a finished child is only reset so it starts
	/// again next call. Any non-finishing pass clears init1.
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

		BehaveResult tickResult = sender.TickAgent(21, init1, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 21;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick2(sender))
				{
					case BehaveResult.Success:
						Reset1(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1(sender);
						return BehaveResult.Failure;
				}
				init1 = false;
				return BehaveResult.Running;
			// A decorator Failure becomes Success. Example: if id 21 fails at once, Tick1 returns
			// Success, Tick0 moves idx0 to 1 and returns Running, and the next tick runs node 10.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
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
	/// Resets the decorator through the sender with the same parameters used to tick it, then
	/// resets its child.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(21, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// A sequence of node 3, then reference node 9. It steps, finishes and fails the same way as
	/// node 0.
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

		BehaveResult tickResult;
		switch (idx2)
		{
			case 0:
				tickResult = Tick3(sender);
				break;
			case 1:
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
			if (idx2 >= 2)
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
		Reset9(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator id 23 over sequence node 4, with the same Success, Failure and Running handling as
	/// node 1.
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

		BehaveResult tickResult = sender.TickAgent(23, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 23;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
				}
				init3 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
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
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// A sequence of decorator nodes 5 and 7, each guarding one reference tree.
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
				tickResult = Tick7(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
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
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator id 26, whose float parameter 15 reaches the handler through ActiveFloatParameter.
	/// It guards reference node 6, and the same value is passed on reset.
	/// </summary>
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

		BehaveResult tickResult = sender.TickAgent(26, init5, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 26;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
						Reset5(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset5(sender);
						return BehaveResult.Failure;
				}
				init5 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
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
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(26, sender, string.Empty, 15f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Hands the whole tick to reference tree ref6, passing the sender and the sender's active
	/// agent and data. A finished result resets ref6 so it starts fresh next time. Running leaves
	/// its state in place.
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

		BehaveResult tickResult = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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

	/// <summary>
	/// Resets ref6 only if node 6 has run since its last reset.
	/// </summary>
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator id 25 with parameter 15, guarding reference node 8. It follows the same rules as
	/// node 5.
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

		BehaveResult tickResult = sender.TickAgent(25, init7, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 25;
		switch (tickResult)
		{
			case BehaveResult.Success:
				switch (Tick8(sender))
				{
					case BehaveResult.Success:
						Reset7(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7(sender);
						return BehaveResult.Failure;
				}
				init7 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
			default:
				switch (Tick8(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}

	void Reset7(Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(25, sender, string.Empty, 15f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks reference tree ref8 the same way node 6 ticks ref6.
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

		BehaveResult tickResult = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}

	/// <summary>
	/// Ticks ref9, a T6 instance separate from ref6, once node 3 has completed within sequence node
	/// 2.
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

	void Reset9(Tree sender)
	{
		if(!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}

	/// <summary>
	/// The root sequence's second step. It ticks ref10 only after node 1 has finished with Success.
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

		BehaveResult tickResult = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
		{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset10(Tree sender)
	{
		if(!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
}
