// Stand-in for Behave.Runtime.IAgent: what a tree asks of the object it runs for.
namespace Behave.Runtime
{
    public interface IAgent
    {
        BehaveResult Tick(Tree sender);
        void Reset(Tree sender);
        int SelectTopPriority(Tree sender, params int[] IDs);
    }
}
