// Stand-in for NGUI's UIDraggablePanel: a panel scrolled by dragging, with its scroll bars.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    public UIScrollBar verticalScrollBar;

    /// <summary>Fits the bars to the panel's content (nothing is drawn here, so the bars keep their values).</summary>
    public void UpdateScrollbars(bool recalculateBounds) { }
}
