/*
 * Picks one of three attack plans for an agent and runs it through embedded copies of
 * BTBehaviourLibraryPrehistoricT65. Node 0 is a priority selector that leads to one of three
 * branches: a single copy (node 1), a sequence of two copies (node 2 over nodes 3 and 4), or a
 * sequence of three (node 5 over nodes 6 to 8). Each copy is ticked with this tree's sender, agent
 * and data, so its leaves call sender.TickAgent. When this tree is that sender, those calls land
 * in its TickAgent, which handles ids 19 and 2. Progress is held in idx, init and rst fields and
 * rewound by Reset0.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT68 : Tree
{
	// Tree state variables.
	int                         activeComponent = -1;
	/// <summary>
	/// Holds -1 outside a dispatch; TickAgent and ResetAgent set it to the id only for the call.
	/// </summary>
	int                         activeID = -1;
	float                       activeFloatParameter;
	string                      activeStringParameter = string.Empty;
	/// <summary>
	/// Bound only during Tick or Reset; embedded copies receive the agent through
	/// sender.ActiveAgent instead of reading this field.
	/// </summary>
	IAgent                      activeAgent = null;
	object                      activeData = null;
	Tree                        activeReferenceTree = null;
	BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;

	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	float                       lastTickTime = 0f;
	int                         lastTicked = -1;
	/// <summary>
	/// True while Tick0 runs, which includes the ticks of every embedded copy it reaches.
	/// </summary>
	bool                        tickActive = false;

	/// <summary>
	/// Set by a Reset that arrives while tickActive is true; Tick performs the reset once its pass
	/// is done.
	/// </summary>
	bool                        resetRequest = false;
	bool                        init = true;
	/// <summary>
	/// True when node 0 must make a new priority choice on its next tick.
	/// </summary>
	bool init0 = true;

	// Tick forwards
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;

	//End of tick forwards

	int idx0, idx2, idx5;
	/// <summary>
	/// idx0 holds the chosen child node (1, 2 or 5), while idx2 and idx5 are positions in the two
	/// sequences. Each rstN records that node N has been ticked since its last reset.
	/// </summary>
	bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8;
	/// <summary>
	/// There is one instance per reference node because each copy stores its progress in its own
	/// fields; sharing one instance would mix the progress of different positions. The
	/// parameterless constructor gives copies without an agent or forwards of their own.
	/// </summary>
	BTBehaviourLibraryPrehistoricT65 ref1 = new BTBehaviourLibraryPrehistoricT65();
	BTBehaviourLibraryPrehistoricT65 ref3 = new BTBehaviourLibraryPrehistoricT65();
	BTBehaviourLibraryPrehistoricT65 ref4 = new BTBehaviourLibraryPrehistoricT65();
	BTBehaviourLibraryPrehistoricT65 ref6 = new BTBehaviourLibraryPrehistoricT65();
	BTBehaviourLibraryPrehistoricT65 ref7 = new BTBehaviourLibraryPrehistoricT65();
	BTBehaviourLibraryPrehistoricT65 ref8 = new BTBehaviourLibraryPrehistoricT65();

	/// <summary>
	/// Core.Init runs before base.Init; with reflectAgent the agent is used as the target for
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT68(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPrehistoricT68(IAgent agent) : this(agent,true) { }
	/// <summary>
	/// Creates the tree without binding an agent or forwards.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT68() { Core.Init(); }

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
	/// <summary>
	/// The setter also updates lastTicked, so LastTicked follows the most recent action or
	/// decorator set.
	/// </summary>
	public override int LastTickedAction {get { return (int)lastTickedAction;} set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)(lastTickedAction); } }
	public override int LastTickedDecorator {get { return (int)lastTickedDecorator;} set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)(lastTickedDecorator); } }
	public override float LastTickTime {get { return lastTickTime; }}

	public override string Name { get { return "PREHISTORIC/TRexChooseAttack"; } }
	public override string ToString() {return Name;}

	public override int ActiveComponent { get {  return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override int DataSize {	get { return 402; } }

	public override bool DebugAvailable { get { return false; } }

	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Maps a reference node id to its embedded copy, so ActiveReferenceTree shows which copy is
	/// running; any other id clears it.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 1:
				activeReferenceTree = ref1;
				break;
			case 3:
				activeReferenceTree = ref3;
				break;
			case 4:
				activeReferenceTree = ref4;
				break;
			case 6:
				activeReferenceTree = ref6;
				break;
			case 7:
				activeReferenceTree = ref7;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Binds agent and data for one pass through Tick0, then unbinds them; a reset requested during
	/// the pass runs afterwards with the same arguments.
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
	/// Deferred while tickActive is true. Otherwise it rebinds agent and data so the copies' resets
	/// can reach sender.ActiveAgent, then clears the last-ticked values and the context.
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
	/// Leaves inside the embedded copies call sender.TickAgent with ids 19 and 2, so when this tree
	/// is their sender they land here. The order is the same as in the copies: the init forward on
	/// a fresh start, then the tick forward, then the agent's own Tick.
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

		// Clears the per-call parameters so they are only visible while a leaf is being
		// dispatched.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		return res;
	}
	/// <summary>
	/// A set reset forward replaces the agent's Reset for its id; every other id falls through to
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch(id)
		{
			case 19:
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
			sender.ActiveAgent.Reset(sender);
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for ids without a slot and leaves the delegates as they were.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 19:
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

	/// <summary>
	/// Same id table as SetInitForward, for the tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 19:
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

	/// <summary>
	/// Same id table again, for the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 19:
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
	/// Passes ids 19 and 2 with their names to the base overload; a null target is ignored.
	/// </summary>
	public override void ReflectForwards( object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 19, "StartAnimationAction");
			ReflectForwards(target, 2, "AttackAction");
		}
	}

	/// <summary>
	/// Passes each of the six forward slots to Resources.ClearDelegate with the target.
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
	/// Acts as a priority selector over three plans, and SelectTopPriority is asked only on a fresh
	/// start. PriorityOutput1, 2 and 3 map to nodes 1, 2 and 5, and anything else fails. Example:
	/// PriorityOutput3 sets idx0 to 5, and while node 5 runs init0 is false, so later ticks go
	/// straight to Tick5. When node 5 finishes, Reset0 sets init0 back and the next tick chooses
	/// again.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult tickChildResult;
		if (init0)
		{
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx0 = 2;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
					idx0 = 5;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		tickChildResult = BehaveResult.Failure;
		switch (idx0)
		{
			case 1:
				tickChildResult = Tick1(sender);
				break;
			case 2:
				tickChildResult = Tick2(sender);
				break;
			case 5:
				tickChildResult = Tick5(sender);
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
				// Keeps the chosen branch for the following ticks.
				init0 = false;
				return BehaveResult.Running;
		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Rewinds the selection and every branch; the rst guards make the calls for branches that were
	/// never chosen do nothing.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks copy ref1 with the sender's agent and data, so the copy's leaves work on the same
	/// agent as this tree. A Running result passes up unchanged.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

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
	/// Resets the copy only if this node was ticked; the copy's own Reset then rewinds its nodes
	/// and its started leaves.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(!rst1) return;
		ref1.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst1 = false;
	}

	/// <summary>
	/// Runs a two-step sequence of copies ref3 then ref4. A Success from ref3 sets idx2 to 1 and
	/// returns Running, so ref4 starts on the next tick. A Failure from either copy resets the
	/// sequence, and node 0 then fails as well.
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

	/// <summary>
	/// Puts the sequence back to its first child and resets both copies behind their guards.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	/// <summary>
	/// Ticks the first copy of the two-step plan.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult tickResult = ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (tickResult)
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
		ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst3 = false;
	}

	/// <summary>
	/// Ticks the second copy of the two-step plan; its Success completes node 2.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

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
	/// Uses the same pattern over three copies: idx5 runs 0, 1, 2, and the plan succeeds when idx5
	/// reaches 3. Example: ref6 Success gives Running with idx5 at 1. ref7 Running gives Running
	/// with idx5 unchanged. ref7 Success moves idx5 to 2, and ref8 Success then resets node 5 and
	/// returns Success.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult tickResult;
		switch (idx5)
		{
			case 0:
				tickResult = Tick6(sender);
				break;
			case 1:
				tickResult = Tick7(sender);
				break;
			case 2:
				tickResult = Tick8(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Success;
		}

		switch (tickResult)
		{
		case BehaveResult.Success:
			idx5++;
			if (idx5 >= 3)
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Puts the three-step sequence back to its start and resets each copy that ran.
	/// </summary>
	void Reset5(Tree sender)
	{
		if(!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks the first copy of the three-step plan.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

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

	void Reset6(Tree sender)
	{
		if(!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Ticks the middle copy of the three-step plan.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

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
	/// Ticks the last copy of the three-step plan.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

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
}
