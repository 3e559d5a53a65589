// Stand-ins for the engine's UI (uGUI) components: plain components holding their values.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
    public class InputField : MonoBehaviour { public string text = ""; }
    public class Image : MonoBehaviour { }
    public class Slider : MonoBehaviour { public float value; }
}
