// Stand-in for UnityEngine.EventSystems (imported by the game; no input device sends events).
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}
