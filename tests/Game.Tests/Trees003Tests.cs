/*
 * Runs four boss trees with their own idle and move animation names through waiting while the
 * target is out of range, chasing and attacking once it is in range, and a death sequence that
 * adjusts experience before the boss is destroyed.
 */
using Behave.Runtime;
using Xunit;
using E = BLBehaviourLibraryEpic;

public class Trees003Tests : GameTest
{
    [Theory]
    [InlineData(E.TreeType.EPIC_AragogBehaviour, "idle", "run")]
    [InlineData(E.TreeType.EPIC_BarlogBehaviour, "idle", "run")]
    [InlineData(E.TreeType.EPIC_ShivaBehaviour, "Idle", "Walk")]
    [InlineData(E.TreeType.EPIC_WerewolfBehaviour, "idle", "run")]
    public void BossWandersChasesAttacksAndDies(E.TreeType type, string idle, string run)
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = E.InstantiateTree(type, agent);
        RecordingAgent.InOrder(agent.Run(tree, 4), "WhileTargetNotInRange", "Stop", "StartAnimation:" + idle, "Wait");
        // With the target in range, the in-range decorator runs the move animation, the seek and
        // the attack.
        agent.InRange = true;
        RecordingAgent.InOrder(agent.Run(tree, 5), "WhileTargetInRange", "StartAnimation:" + run, "SeekTarget", "Stop", "Attack");
        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 8), "Stop", "DieEffect", "NotifyDeath", "AdjustExperience", "Destroy");
    }
}
