using System;
using Behave.Runtime;
using Xunit;
using P = BLBehaviourLibraryPrehistoric;

public class Trees005Tests : GameTest
{
    [Theory]
    [InlineData(P.TreeType.FLYING_BatBehaviour)]
    [InlineData(P.TreeType.FLYING_DragonBehaviour)]
    [InlineData(P.TreeType.FLYING_LavaDragonBehaviour)]
    [InlineData(P.TreeType.PREHISTORIC_BasiliskBehaviour)]
    [InlineData(P.TreeType.PREHISTORIC_BugBehaviour)]
    [InlineData(P.TreeType.PREHISTORIC_HydraBehaviour)]
    [InlineData(P.TreeType.PREHISTORIC_SnakeBehaviour)]
    [InlineData(P.TreeType.PREHISTORIC_TRexBehaviour)]
    public void CreatureWandersChasesAttacksAndDies(P.TreeType type)
    {
        RecordingAgent agent = RecordingAgent.Create();
        Tree tree = P.InstantiateTree(type, agent);
        RecordingAgent.InOrder(agent.Run(tree, 4), "WhileTargetNotInRange", "Stop", "Wait");
        agent.InRange = true;
        RecordingAgent.InOrder(agent.Run(tree, 10), "WhileTargetInRange", "SeekTarget", "Stop", "Attack");
        agent.Alive = false;
        RecordingAgent.InOrder(agent.Run(tree, 8), "Stop", "DieEffect", "NotifyDeath", "AdjustExperience", "Destroy");
    }

    [Fact]
    public void EveryTreeTypeRoundTrips()
    {
        RecordingAgent agent = RecordingAgent.Create();
        foreach (P.TreeType type in Enum.GetValues(typeof(P.TreeType)))
            if (type != P.TreeType.Unknown) Assert.Equal(type, P.Type(P.InstantiateTree(type, agent)));
        Assert.Null(P.InstantiateTree(P.TreeType.Unknown, agent));
    }
}
