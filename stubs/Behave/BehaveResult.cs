// Stand-in for the behaviour-tree runtime's results and forward delegates (Behave.Runtime).
namespace Behave.Runtime
{
    public enum BehaveResult { Running, Success, Failure }

    // An agent's Init/Tick handler of one action or decorator, bound to a tree by ReflectForwards.
    public delegate BehaveResult TickForward(Tree sender);

    // An agent's Reset handler of one action or decorator.
    public delegate void ResetForward(Tree sender);
}
