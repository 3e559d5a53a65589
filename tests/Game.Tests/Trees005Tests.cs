/*
 * Runs six flying and prehistoric creature trees through the shared wait, chase and attack, and
 * death phases. A separate test checks that the Hydra attack tree plays its three fire-breath
 * animations, each followed by an attack.
 */
using Behave.Runtime;
using Xunit;
using Lib = BLBehaviourLibraryPrehistoric;

public class Trees005Tests : GameTest
{
    [Theory]
    [InlineData(Lib.TreeType.FLYING_BatBehaviour)]
    [InlineData(Lib.TreeType.FLYING_DragonBehaviour)]
    [InlineData(Lib.TreeType.FLYING_LavaDragonBehaviour)]
    [InlineData(Lib.TreeType.PREHISTORIC_BasiliskBehaviour)]
    [InlineData(Lib.TreeType.PREHISTORIC_HydraBehaviour)]
    [InlineData(Lib.TreeType.PREHISTORIC_TRexBehaviour)]
    public void CreatureWandersChasesAttacksAndDies(Lib.TreeType type)
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = Lib.InstantiateTree(type, agent);
        RecordingAgent.InOrder(agent.Run(tree, 4), "WhileTargetNotInRange", "Stop", "Wait");
        agent.InRange = true;
        RecordingAgent.InOrder(agent.Run(tree, 10), "WhileTargetInRange", "SeekTarget", "Stop", "Attack");
        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 8), "Stop", "DieEffect", "NotifyDeath", "AdjustExperience", "Destroy");
    }

    [Fact]
    public void HydraAttacksAfterEachOfItsAnimations()
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = Lib.InstantiateTree(Lib.TreeType.PREHISTORIC_HydraAttack, agent);
        // Each attack must come after its own animation and before the next one starts.
        RecordingAgent.InOrder(agent.Run(tree, 10), "StartAnimation:Breath Fire 1", "Attack", "StartAnimation:Breath Fire 2", "Attack", "StartAnimation:Breath Fire 3", "Attack");
    }
}
