// Stand-in for NGUI's UIWidget: the base of what a screen draws, holding its colour.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;

    /// <summary>Size in units of the widget's scale (a sprite is one unit; a label its printed text).</summary>
    public virtual Vector2 relativeSize { get { return Vector2.one; } }
}
