/*
 * Uses priority to pick one of four branches and runs it across ticks: a BTBehaviourLibraryEpicT18
 * tree, one BTBehaviourLibraryEpicT12 tree, a sequence of two T12 trees, or a sequence of three.
 * Each reference is a separate embedded instance, ticked with this tree as sender. Each keeps its
 * own progress, while its action calls come back through this tree's TickAgent and ResetAgent and
 * its forward delegates. Tick and Reset reach the nodes through Tick0 and Reset0. A Reset
 * requested during a tick waits until Tick returns. SetActiveComponent reports the running node
 * and its reference tree to the debugger.
 */
using System;

using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// Components 0 to 9 are the nodes: 0 is the selector, 3 and 6 are sequences, and the rest wrap
/// reference trees.
/// </summary>
public class BTBehaviourLibraryEpicT15 : Tree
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
	/// init0 is true when the root selector must choose a branch on its next tick. It turns false
	/// while the chosen branch keeps returning Running.
	/// </summary>
	bool init0 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// Forwards are grouped in threes (init, tick, reset) for actions 13, 2, 12, 8 and 7, followed
	/// by the two decorators. Embedded T12 trees reach them with IDs 13 and 2 through this tree's
	/// TickAgent.
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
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
	/// <summary>
	/// Decorator forwards for IDs 19 and 20 are dispatched by the same TickAgent and ResetAgent
	/// rules as the actions.
	/// </summary>
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;

	//End of tick forwards

	int idx0, idx3, idx6;
	/// <summary>
	/// idx0 holds the branch chosen by the selector. idx3 and idx6 are the cursors of the two
	/// sequences. The rstN flags mark nodes ticked since their last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9;
	/// <summary>
	/// Every reference node has its own instance. This is why ref4, ref5 and the others can sit at
	/// different points of the same tree shape at once.
	/// </summary>
	BTBehaviourLibraryEpicT18 ref1 = new BTBehaviourLibraryEpicT18();
	/// <summary>
	/// These embedded trees come from the parameterless constructor, so they do not register with
	/// the debugger themselves. SetActiveComponent registers them as reference trees instead.
	/// </summary>
	BTBehaviourLibraryEpicT12 ref2 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref4 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref5 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref7 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref8 = new BTBehaviourLibraryEpicT12();
	BTBehaviourLibraryEpicT12 ref9 = new BTBehaviourLibraryEpicT12();

	/// <summary>
	/// Registers with the debugger, runs base.Init, and, when reflectAgent is true, binds the
	/// agent's methods to all forwards by name.
	/// </summary>
	internal BTBehaviourLibraryEpicT15(IAgent agent, bool reflectAgent)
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

	internal BTBehaviourLibraryEpicT15(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Skips debug registration, so SetActiveComponent never calls Debugging.Update on an instance
	/// built this way.
	/// </summary>
	internal BTBehaviourLibraryEpicT15() { Core.Init(); }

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

	public override string Name { get { return "EPIC/ShivaChooseAttack"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 486; } }

	~BTBehaviourLibraryEpicT15()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }

	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(15, this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	/// <summary>
	/// Nodes 1, 2, 4, 5, 7, 8 and 9 wrap reference trees and publish them as ActiveReferenceTree.
	/// Nodes 0, 3 and 6 clear it.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 1:
				activeReferenceTree = ref1;
				break;
			case 2:
				activeReferenceTree = ref2;
				break;
			case 4:
				activeReferenceTree = ref4;
				break;
			case 5:
				activeReferenceTree = ref5;
				break;
			case 7:
				activeReferenceTree = ref7;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			case 9:
				activeReferenceTree = ref9;
				break;
			default:
				activeReferenceTree = null;
				break;
		}

		// A reference tree whose ID reads 0 is registered with the debugger when its node becomes
		// active, so it can be inspected.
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
	/// The agent and data set here are what each reference node forwards to its embedded tree
	/// through sender.ActiveAgent and sender.ActiveData.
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

		// A deferred reset runs here after tickActive is cleared, and reaches the embedded trees
		// through Reset0.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// A reset during a tick, for instance one raised from inside an embedded tree's callback, is
	/// recorded and handled when Tick returns.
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
	/// Dispatch for every action and decorator ID the embedded trees may request. For each ID, an
	/// init forward returning Failure wins; otherwise the tick forward runs; with no tick forward,
	/// the call falls back to the agent. An unbound ID logs an error and fails.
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

			case 12:
				if (init && AIFSpawnChild != null && AIFSpawnChild(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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
				if (init && AIFJumpTowardTarget != null && AIFJumpTowardTarget(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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

			// The decorator IDs follow the same init-then-tick rule as the actions.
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

			case 20:
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					res = BehaveResult.Failure;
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
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// Only IDs for which IsAction is true can have their result replaced by a debugger
		// override.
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
	/// A bound reset forward handles the reset and returns early. Otherwise the sender's agent
	/// resets, including for IDs not in the switch.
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

			case 19:
				if(DRFDuration != null)
				{
					DRFDuration(sender);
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
			// Fallback for IDs whose reset forward is unbound.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init forward for a known ID and returns true. Any other ID returns false and
	/// stores nothing.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 13:
				AIFStartAnimation = init;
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
			case 19:
				DIFDuration = init;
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
			case 19:
				DTFDuration = tick;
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
			case 19:
				DRFDuration = reset;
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
	/// Binds forwards for all seven IDs from target by method name. It does nothing when target is
	/// null.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 12, "SpawnChildAction");
			ReflectForwards(target, 8, "LookAtTargetAction");
			ReflectForwards(target, 7, "JumpTowardTargetAction");
			ReflectForwards(target, 19, "DurationDecorator");
			ReflectForwards(target, 20, "IfRandomDecorator");
		}
	}

	/// <summary>
	/// Passes each of the twenty-one forwards to Resources.ClearDelegate with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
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
		Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
		Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
		Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
		Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
		Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
	}

	/// <summary>
	/// Root priority selector. A branch is chosen only while init0 is true and is kept while it
	/// returns Running. If the chosen branch fails, the root fails; no other branch is tried.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		// A breakpoint on a plugged sender unplugs it and pauses with Running. An already
		// unplugged sender continues.
		if (Debugging.ShouldBreak(this, 0))
		{
			bool temp = sender.Plugged;
			sender.Plugged = false;
			if(temp)
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult tickChildResult;
		if (init0)
		{
			// SelectTopPriority's output maps to a node: Output1 to node 1, Output2 to node 2,
			// Output3 to node 3 and Output4 to node 6. Unknown or any other value fails the root.
			switch ((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 1, 0, 2, 3))
			{
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
					idx0 = 2;
					break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput3:
					idx0 = 3;
					break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput4:
					idx0 = 6;
					break;
				case BLBehaviourLibraryEpic.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// Failure is the result if idx0 names no branch.
		tickChildResult = BehaveResult.Failure;
		switch (idx0)
		{
			case 1:
				tickChildResult = Tick1(sender);
				break;
			case 2:
				tickChildResult = Tick2(sender);
				break;
			case 3:
				tickChildResult = Tick3(sender);
				break;
			case 6:
				tickChildResult = Tick6(sender);
				break;
		}
		switch (tickChildResult)
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Keeping idx0 while init0 is false makes the next tick resume the same branch.
				init0 = false;
				return BehaveResult.Running;
		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Resets all four branches. Each one does work only if its rst flag shows it ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks the embedded T18 tree. Its Success or Failure resets it and ends this node; Running
	/// passes through.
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

		// This tree is passed as sender, so the embedded tree's actions are dispatched here with
		// this tree's agent and data.
		BehaveResult tickResult = ref1.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
	/// Resets the embedded tree with the same agent and data it was ticked with, but only if it ran
	/// since the last reset.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst1 = false;
	}

	/// <summary>
	/// Node 2 behaves like node 1, but ticks the ref2 T12 tree.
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

		BehaveResult tickResult = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	/// <summary>
	/// Sequence of nodes 4 and 5. For example, if both succeed at once, the first tick moves idx3
	/// from 0 to 1 and returns Running, and the second moves it to 2, resets the sequence and
	/// returns Success.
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

		BehaveResult tickResult;
		// A cursor outside 0..1 resets the sequence and reports Success.
		switch (idx3)
		{
			case 0:
				tickResult = Tick4(sender);
				break;
			case 1:
				tickResult = Tick5(sender);
				break;
			default:
				Reset3(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			// Success advances to the next child, while Failure at any child resets the whole
			// sequence and fails it.
			idx3++;
			if (idx3 >= 2)
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Resetting the sequence rewinds idx3 and resets both embedded trees it may have started.
	/// </summary>
	void Reset3(Tree sender)
	{
		if(!rst3) return;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}

	/// <summary>
	/// First child of the node 3 sequence, ticking the ref4 tree.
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

		BehaveResult tickResult = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst4 = false;
	}

	/// <summary>
	/// Second child of the node 3 sequence, ticking the ref5 tree.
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

		BehaveResult tickResult = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}

	/// <summary>
	/// Sequence of nodes 7, 8 and 9. Even when every child succeeds at once, finishing takes three
	/// ticks: idx6 goes to 1, then 2, then 3, which resets it and returns Success.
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

		BehaveResult tickResult;
		switch (idx6)
		{
			case 0:
				tickResult = Tick7(sender);
				break;
			case 1:
				tickResult = Tick8(sender);
				break;
			case 2:
				tickResult = Tick9(sender);
				break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx6++;
			// idx6 reaching 3 means all three children have succeeded.
			if (idx6 >= 3)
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

	/// <summary>
	/// Rewinds idx6 and resets each of the three embedded trees that ran.
	/// </summary>
	void Reset6(Tree sender)
	{
		if(!rst6) return;
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst6 = false;
	}

	/// <summary>
	/// First child of the node 6 sequence, ticking the ref7 tree.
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

		BehaveResult tickResult = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
		ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst7 = false;
	}

	/// <summary>
	/// Second child of the node 6 sequence, ticking the ref8 tree.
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
	/// Last child of the node 6 sequence. Its success completes the sequence.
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

	/// <summary>
	/// Called from Tick9 when the embedded tree finishes, and from Reset6 when the sequence is
	/// reset.
	/// </summary>
	void Reset9(Tree sender)
	{
		if(!rst9) return;
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}
}
