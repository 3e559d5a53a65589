// Stand-in for NGUI's UIScrollBar: holds how far it is scrolled.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
    [SerializeField] float mScroll = 0f;

    /// <summary>Scroll position, 0 to 1.</summary>
    public float scrollValue { get { return mScroll; } set { mScroll = Mathf.Clamp01(value); } }

    /// <summary>Redraws the bar at its value (nothing is drawn here).</summary>
    public void ForceUpdate() { }
}
