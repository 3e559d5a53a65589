// Stand-in for Behave.Debugger.Debugging, the tree tool's live debugger: no debugger window attaches here, so no breakpoint or result override is ever set.
using System.Threading;
using Behave.Runtime;

namespace Behave.Debugger
{
    public static class Debugging
    {
        static int lastID;

        public static void Register(Tree tree, IAgent agent) { RegisterReferenceTree(tree); }
        public static void RegisterReferenceTree(Tree tree) { tree.ID = Interlocked.Increment(ref lastID); }
        public static void Unregister(Tree tree) { }
        public static void Update(Tree tree) { }
        public static bool ShouldBreak(Tree tree, int component) { return false; }
        public static bool HasOverride(Tree tree, string label) { return false; }
        public static BehaveResult GetOverride(Tree tree, string label) { return BehaveResult.Failure; }
    }
}
