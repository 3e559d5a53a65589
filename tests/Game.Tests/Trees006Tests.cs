/*
 * Runs the bear and panther trees through wandering with idle and walk animations, chasing with
 * the run animation, attacking and evading, and dying with an experience adjustment.
 */
using Behave.Runtime;
using Xunit;
using W = BLBehaviourLibraryWildAngry;

public class Trees006Tests : GameTest
{
    [Theory]
    [InlineData(W.TreeType.WILD_BearBehaviour)]
    [InlineData(W.TreeType.WILD_PantherBehaviour)]
    public void AnimalWandersChasesAttacksAndDies(W.TreeType type)
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = W.InstantiateTree(type, agent);
        RecordingAgent.InOrder(agent.Run(tree, 10), "Stop", "StartAnimation:idle", "Wait", "StartAnimation:walk", "WalkRandomDir", "Stop");
        agent.InRange = true;
        // After the attack, the tree is expected to evade the target.
        RecordingAgent.InOrder(agent.Run(tree, 10), "StartAnimation:run", "SeekTarget", "Stop", "Attack", "EvadeTarget");
        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 10), "Stop", "DieEffect", "NotifyDeath", "AdjustExperience", "Destroy");
    }
}
