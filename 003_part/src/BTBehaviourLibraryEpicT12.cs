/*
 * Runs a small behaviour tree one step per call. The tree is a two-step sequence: the first step
 * uses priority to pick one of two leaves that run action 13, with parameter "Attack2" or
 * "Attack1". The second step runs action 2. Tick and Reset enter through Tick0 and Reset0, which
 * recurse into numbered node methods. Each node keeps its cursor, init and reset flags in fields,
 * so a node that returns Running resumes on the next call. Leaves never act themselves; they call
 * TickAgent and ResetAgent on the sender tree, which routes each action ID to a forward delegate
 * or to the sender's active agent. The instance can run as a root, or be ticked by another tree
 * that passes itself as sender.
 */
using System;

using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// The node numbers 0 to 4 used by the TickN and ResetN methods are the component IDs reported
/// through SetActiveComponent and checked by Debugging.ShouldBreak.
/// </summary>
public class BTBehaviourLibraryEpicT12 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// activeID holds the action ID only while TickAgent or ResetAgent is running, and is -1
	/// otherwise.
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
	/// tickActive is true only while Tick is on the stack. Reset reads it to tell a nested reset
	/// from an outside one.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// Plugged is cleared by the debug-break check in every node. A cleared flag lets the next
	/// break on that tree continue instead of pausing.
	/// </summary>
	bool m_Plugged = true;

	/// <summary>
	/// resetRequest records a Reset that arrived during Tick, so that Tick can run it once
	/// evaluation has unwound.
	/// </summary>
	bool                        resetRequest = false;
	/// <summary>
	/// init holds the init flag of the current TickAgent call and is exposed as TickInit.
	/// </summary>
	bool                        init = true;
	bool m_DidRegisterDebug = false;
	/// <summary>
	/// init1 to init4 are true when the matching node must start fresh on its next tick. They turn
	/// false while the node keeps returning Running.
	/// </summary>
	bool init1 = true, init2 = true, init3 = true, init4 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	/// <summary>
	/// Forwards for action 13 (init, tick, reset), followed by the same three for action 2. A null
	/// forward makes TickAgent and ResetAgent fall back to the sender's active agent.
	/// </summary>
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;

	//End of tick forwards

	int idx0, idx1;
	/// <summary>
	/// idx0 is the sequence cursor of node 0, and idx1 is the leaf chosen by node 1. An rstN flag
	/// is set when node N is ticked and cleared when it is reset, so ResetN does work only for
	/// nodes that ran since the last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4;

	/// <summary>
	/// Full setup: registers with the debugger before base.Init. When reflectAgent is true, it
	/// binds the agent's forward methods by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryEpicT12(IAgent agent, bool reflectAgent)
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

	internal BTBehaviourLibraryEpicT12(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Instances built this way skip Debugging.Register and base.Init, so m_DidRegisterDebug stays
	/// false and SetActiveComponent never calls Debugging.Update.
	/// </summary>
	internal BTBehaviourLibraryEpicT12() { Core.Init(); }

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
	/// The setter also copies the value into lastTicked. LastTickedDecorator does the same, so
	/// lastTicked holds whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryEpic.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryEpic.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "EPIC/ShivaAttack"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 56; } }

	/// <summary>
	/// The finalizer unregisters from the debugger whichever constructor was used.
	/// </summary>
	~BTBehaviourLibraryEpicT12()
	{
		Debugging.Unregister(this);
	}

	public override bool DebugAvailable { get { return true; } }

	public override byte[] AssetData { get { return BLBehaviourLibraryEpic.TreeAssetData(12, this); } }
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	/// <summary>
	/// No node here is a reference tree, so activeReferenceTree is always cleared.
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
	/// Agent and data are visible through ActiveAgent and ActiveData only for the length of Tick0,
	/// and are cleared afterwards.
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

		// A Reset that arrived during Tick0 was only recorded. It runs now, after tickActive is
		// false, so it is not deferred again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return res;
	}

	/// <summary>
	/// If a tick is in progress, the reset is recorded and skipped, so node state is not torn down
	/// under a running Tick0.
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
	/// Results come from the init forward and then the tick forward. For example, with init true,
	/// if AIFAttack returns Failure the result is Failure and ATFAttack is not called; if it
	/// returns anything else, ATFAttack runs in the same call.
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
				// The init forward runs only when init is true, meaning on the first tick after
				// the calling node was reset or finished.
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
					// With no tick forward bound, the sender's agent ticks the action, reading the
					// ID and parameters from the sender's Active properties.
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

			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = BehaveResult.Failure;
				break;
		}

		// The per-call fields are cleared before the debug override check, so they reflect only
		// the dispatch above.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// For action IDs, a debugger override replaces the computed result. The forwards or the
		// agent have still already run.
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
	/// A bound reset forward handles the reset alone and returns at once. Otherwise the reset falls
	/// through to the sender's agent.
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
		}

		{
			// Reached for IDs with no reset forward and for unknown IDs alike.
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for IDs this tree does not handle, so the caller can tell the delegate was not
	/// stored. SetTickForward and SetResetForward follow the same rule.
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
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Binds forwards for action 13 and action 2 from target by the given method names. A null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 13, "StartAnimationAction");
			ReflectForwards(target, 2, "AttackAction");
		}
	}

	/// <summary>
	/// Each forward is passed to Resources.ClearDelegate along with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
		Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
		Resources.ClearDelegate<TickForward>(ref AIFAttack, target);
		Resources.ClearDelegate<TickForward>(ref ATFAttack, target);
		Resources.ClearDelegate<ResetForward>(ref ARFAttack, target);
	}

	/// <summary>
	/// Sequence of node 1 then node 4. A child's success advances idx0 but returns Running, so even
	/// instant successes take two ticks: idx0 goes 0 to 1 on the first tick, then 1 to 2 on the
	/// second, which resets and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		// When a breakpoint is set on this node and the sender was plugged, it unplugs the sender
		// and returns Running to pause. If the sender was already unplugged, evaluation goes on.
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
		// A cursor outside 0..1 ends the sequence as a success after resetting it.
		switch (idx0)
		{
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick4(sender);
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
	/// Resets both children, and through them their leaves, then marks node 0 clean so repeated
	/// calls do nothing.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	/// <summary>
	/// Priority selector: the choice is made only while init1 is true, and then kept while the
	/// chosen leaf returns Running. The chosen leaf's failure fails the node; the other leaf is not
	/// tried.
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

		BehaveResult tickChildResult;
		if (init1)
		{
			// SelectTopPriority's result maps PriorityOutput1 to leaf 2 and PriorityOutput2 to
			// leaf 3. Unknown and any other value fail without ticking a leaf.
			switch ((BLBehaviourLibraryEpic.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1))
			{
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput1:
					idx1 = 2;
					break;
				case BLBehaviourLibraryEpic.PriorityType.PriorityOutput2:
					idx1 = 3;
					break;
				case BLBehaviourLibraryEpic.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// Starts as Failure so that an idx1 matching neither leaf fails the node.
		tickChildResult = BehaveResult.Failure;
		switch (idx1)
		{
			case 2:
				tickChildResult = Tick2(sender);
				break;
			case 3:
				tickChildResult = Tick3(sender);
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
			case BehaveResult.Running:
				// Clearing init1 keeps the current choice in idx1, so the next tick resumes the
				// same leaf without asking for priority again.
				init1 = false;
				return BehaveResult.Running;
		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Restoring init1 makes the next tick of node 1 ask for priority again.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf for action 13 with parameter "Attack2". It reads and updates init2 so the action sees
	/// init only on its first tick of a run.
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

		// The call goes to the sender, so an outer tree that passes itself as sender handles it
		// with its own forwards and agent.
		BehaveResult tickChildResult = sender.TickAgent(13, init2, sender, "Attack2", 0f);
		sender.LastTickedAction = 13;
		// For example, Running leaves init2 false, so the next tick does not re-run the init
		// forward; Success or Failure set it true again.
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
	/// Calls ResetAgent for the same action and parameter on the sender, and only if this leaf
	/// ticked since the last reset.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(13, sender, "Attack2", 0f);
		rst2 = false;
	}

	/// <summary>
	/// Same as node 2, but passes "Attack1" and uses init3 and rst3.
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

		BehaveResult tickChildResult = sender.TickAgent(13, init3, sender, "Attack1", 0f);
		sender.LastTickedAction = 13;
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
		sender.ResetAgent(13, sender, "Attack1", 0f);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action 2 with an empty string parameter. It uses init4 and rst4 the same way nodes
	/// 2 and 3 use theirs.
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

		BehaveResult tickChildResult = sender.TickAgent(2, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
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
	/// Reached from Reset0 both when the sequence ends and when it is reset from outside.
	/// </summary>
	void Reset4(Tree sender)
	{
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		rst4 = false;
	}
}
