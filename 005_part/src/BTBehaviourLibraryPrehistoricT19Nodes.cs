/*
 * Evaluates the tree's node graph as one private Tick/Reset method pair per node, with index and
 * flag fields holding where each composite stopped between calls. The root runs a StopAction node
 * and then a priority node, which asks the agent to pick one of two sequences. Each sequence
 * starts an animation, runs AttackWizardAction with "Fireball" and a WaitAction; the second then
 * runs the nested subtree. A node returning Running keeps its index, so the next tick resumes
 * there, while Success or Failure resets it. Each rstN flag makes the matching Reset do nothing
 * unless that node was ticked since its last reset.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricT19 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the root's next child (0 StopAction node, 1 priority node); kept across ticks while
	/// a child is Running.
	/// </summary>
	int idx0 = 0; // SequenceNode
	bool rst0 = false;
	
	private BehaveResult Tick0(Tree sender) // RootNode
	{
		// Marks the root as ticked so Reset0 is allowed to rewind it.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender); // ActionNode
				break;
			case 1:
				result = Tick2(sender); // PriorityNode
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		// Success moves to the next child within the same call by recursion. For example, child 0
		// succeeding sets idx0 to 1 and ticks the priority node at once; child 1 succeeding makes
		// idx0 2, so the root resets and succeeds.
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return Tick0(sender);
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			// Running leaves idx0 unchanged, so the next Tick resumes at the same child.
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds the root and both children; each child's own rst flag stops it from resetting work
	/// that was never started.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	bool rst1 = false;
	
	private BehaveResult Tick1(Tree sender) // ActionNode (StopAction)
	{
		rst1 = true;
		SetActiveComponent(1);
		// init1 is true on a fresh start and false while resuming an action that last returned
		// Running.
		BehaveResult result = sender.TickAgent(id: 20, init: init1, sender: sender, stringParameter: String.Empty, floatParameter: 0.0f); // StopAction
		sender.LastTickedAction = 20;
		// Stays false only while the action reports Running, so a resumed action is not
		// initialised again.
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			// Finishing in either direction resets the node, which sets init1 back to true and
			// calls ResetAgent for the action.
			Reset1(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		init1 = true;
		// Uses the same ID and parameters as the tick call above.
		sender.ResetAgent(id: 20, sender: sender, stringParameter: String.Empty, floatParameter: 0.0f); // StopAction
		rst1 = false;
	}
	
	/// <summary>
	/// Child sequence chosen by the priority node (3 or 7); 0 until a choice is made and again
	/// after a reset.
	/// </summary>
	int idx2 = 0; // PriorityNode
	bool rst2 = false;
	
	private BehaveResult Tick2(Tree sender) // PriorityNode
	{
		rst2 = true;
		SetActiveComponent(2);
		// A branch is chosen only when init2 is true, that is, on the first tick after a reset;
		// while the chosen branch is Running, the choice is kept. PriorityOutput1 picks sequence 3
		// and PriorityOutput2 picks sequence 7. Any other result, including Unknown, fails without
		// ticking either branch.
		if (init2)
		{
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new Int32[]{0, 1, 0, 1, 2, 5, 6, 7}))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx2 = 3;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx2 = 7;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx2)
		{
			case 3:
				result = Tick3(sender); // SequenceNode
				break;
			case 7:
				result = Tick7(sender); // SequenceNode
				break;
		}
		switch (result)
		{
			// Success or Failure resets the node, setting init2 back to true so the next tick asks
			// the agent for a new choice.
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Clearing init2 makes later ticks skip selection and resume the branch stored in
				// idx2.
				init2 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset7(sender);
		rst2 = false;
	}
	
	int idx3 = 0; // SequenceNode
	bool rst3 = false;
	
	private BehaveResult Tick3(Tree sender) // SequenceNode
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result;
		switch (idx3)
		{
			case 0:
				result = Tick4(sender); // ActionNode
				break;
			case 1:
				result = Tick5(sender); // ActionNode
				break;
			case 2:
				result = Tick6(sender); // ActionNode
				break;
			default:
				Reset3(sender);
				return BehaveResult.Success;
		}
		// Success advances through the three children in one call where possible. For example, if
		// all three succeed at once, idx3 goes 1, 2, then 3, which resets the sequence and returns
		// Success.
		switch (result)
		{
			case BehaveResult.Success:
				idx3++;
				if (idx3 >= 3)
				{
					Reset3(sender);
					return BehaveResult.Success;
				}
				return Tick3(sender);
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
	}
	
	bool rst4 = false;
	
	private BehaveResult Tick4(Tree sender) // ActionNode (StartAnimationAction)
	{
		rst4 = true;
		SetActiveComponent(4);
		// Same pattern as Tick1, with action ID 19 and string parameter "Attack1"; Reset4 repeats
		// the same ID and parameters.
		BehaveResult result = sender.TickAgent(id: 19, init: init4, sender: sender, stringParameter: "Attack1", floatParameter: 0.0f); // StartAnimationAction
		sender.LastTickedAction = 19;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		init4 = true;
		sender.ResetAgent(id: 19, sender: sender, stringParameter: "Attack1", floatParameter: 0.0f); // StartAnimationAction
		rst4 = false;
	}
	
	bool rst5 = false;
	
	private BehaveResult Tick5(Tree sender) // ActionNode (AttackWizardAction)
	{
		rst5 = true;
		SetActiveComponent(5);
		// AttackWizardAction receives "Fireball" as its string parameter, and Reset5 passes the
		// same value.
		BehaveResult result = sender.TickAgent(id: 4, init: init5, sender: sender, stringParameter: "Fireball", floatParameter: 0.0f); // AttackWizardAction
		sender.LastTickedAction = 4;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(id: 4, sender: sender, stringParameter: "Fireball", floatParameter: 0.0f); // AttackWizardAction
		rst5 = false;
	}
	
	bool rst6 = false;
	
	private BehaveResult Tick6(Tree sender) // ActionNode (WaitAction)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Float parameter 0.1 is passed both here and in Reset6.
		BehaveResult result = sender.TickAgent(id: 22, init: init6, sender: sender, stringParameter: String.Empty, floatParameter: 0.1f); // WaitAction
		sender.LastTickedAction = 22;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent(id: 22, sender: sender, stringParameter: String.Empty, floatParameter: 0.1f); // WaitAction
		rst6 = false;
	}
	
	int idx7 = 0; // SequenceNode
	bool rst7 = false;
	
	private BehaveResult Tick7(Tree sender) // SequenceNode
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		switch (idx7)
		{
			case 0:
				result = Tick8(sender); // ActionNode
				break;
			case 1:
				result = Tick9(sender); // ActionNode
				break;
			case 2:
				result = Tick10(sender); // ActionNode
				break;
			case 3:
				result = Tick11(sender); // SubTreeNode
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
		}
		// Four children: idx7 reaching 4 means the nested subtree has also succeeded.
		switch (result)
		{
			case BehaveResult.Success:
				idx7++;
				if (idx7 >= 4)
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				return Tick7(sender);
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7)
			return;
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst7 = false;
	}
	
	bool rst8 = false;
	
	private BehaveResult Tick8(Tree sender) // ActionNode (StartAnimationAction)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Same action ID as Tick4 but with "Attack2" as the string parameter.
		BehaveResult result = sender.TickAgent(id: 19, init: init8, sender: sender, stringParameter: "Attack2", floatParameter: 0.0f); // StartAnimationAction
		sender.LastTickedAction = 19;
		init8 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset8(Tree sender)
	{
		if (!rst8)
			return;
		init8 = true;
		sender.ResetAgent(id: 19, sender: sender, stringParameter: "Attack2", floatParameter: 0.0f); // StartAnimationAction
		rst8 = false;
	}
	
	bool rst9 = false;
	
	private BehaveResult Tick9(Tree sender) // ActionNode (AttackWizardAction)
	{
		rst9 = true;
		SetActiveComponent(9);
		// Same action and string as Tick5, but it has its own init9 and rst9 flags, so the two
		// nodes are tracked separately.
		BehaveResult result = sender.TickAgent(id: 4, init: init9, sender: sender, stringParameter: "Fireball", floatParameter: 0.0f); // AttackWizardAction
		sender.LastTickedAction = 4;
		init9 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset9(Tree sender)
	{
		if (!rst9)
			return;
		init9 = true;
		sender.ResetAgent(id: 4, sender: sender, stringParameter: "Fireball", floatParameter: 0.0f); // AttackWizardAction
		rst9 = false;
	}
	
	bool rst10 = false;
	
	private BehaveResult Tick10(Tree sender) // ActionNode (WaitAction)
	{
		rst10 = true;
		SetActiveComponent(10);
		// Same action and parameters as Tick6, tracked by its own init10 and rst10 flags.
		BehaveResult result = sender.TickAgent(id: 22, init: init10, sender: sender, stringParameter: String.Empty, floatParameter: 0.1f); // WaitAction
		sender.LastTickedAction = 22;
		init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		else if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	private void Reset10(Tree sender)
	{
		if (!rst10)
			return;
		init10 = true;
		sender.ResetAgent(id: 22, sender: sender, stringParameter: String.Empty, floatParameter: 0.1f); // WaitAction
		rst10 = false;
	}
	
	bool rst11 = false;
	
	/// <summary>
	/// Ticks ref11 with the sender's active agent and data, so the nested tree runs on the same
	/// agent. Running leaves rst11 set, so a later Reset7 also resets ref11.
	/// </summary>
	private BehaveResult Tick11(Tree sender) // SubTreeNode
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, (Object)sender.ActiveData);
		switch (result)
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset11(Tree sender)
	{
		if (!rst11)
			return;
		// Passes the reset to the nested tree with the sender's current agent and data.
		ref11.Reset(sender.ActiveAgent, sender, (Object)sender.ActiveData);
		rst11 = false;
	}
}
