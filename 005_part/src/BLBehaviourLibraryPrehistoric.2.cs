/*
 * Declares the ids that the tree in BTBehaviourLibraryPrehistoricT69 dispatches on. The ActionType
 * and DecoratorType values match the case labels of its TickAgent and Set*Forward switches, with
 * 25 in both enums, and its selectors cast agent answers to PriorityType.
 */
using Behave.Runtime;

public class BLBehaviourLibraryPrehistoric : BTBehaviourLibraryPrehistoricT69
{
    public enum ActionType
    {
        Unknown = 0,
        StopAction = 20,
        StartAnimationAction = 19,
        WaitAction = 22,
        WalkRandomDirAction = 23,
        DurationDecorator = 25,
    }

    public enum ContextType
    {
        Unknown = -1,
    }

    public enum DecoratorType
    {
        Unknown = 0,
        DurationDecorator = 25,
    }

    public enum PriorityType
    {
        Unknown,
        PriorityOutput1,
        PriorityOutput2,
        PriorityOutput3,
    }

    private BLBehaviourLibraryPrehistoric(Behave.Runtime.IAgent agent, bool reflectAgent): base(agent, reflectAgent) { }
    private BLBehaviourLibraryPrehistoric(Behave.Runtime.IAgent agent): base(agent, true) { }
    private BLBehaviourLibraryPrehistoric() { }
}
