// Stand-in for NGUI's UICamera: the UI event source; holds the touch being handled and the selected object.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>One mouse button or finger: how far it moved since it was pressed.</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
    }

    public float touchDragThreshold = 40f;

    /// <summary>The camera, touch and touch id of the event being handled (mouse buttons are -1 to -3).</summary>
    public static UICamera current;
    public static MouseOrTouch currentTouch;
    public static int currentTouchID = -1;

    static GameObject mSel;

    /// <summary>The object with the input focus; changing it sends OnSelect(false) to the old one and OnSelect(true) to the new.</summary>
    public static GameObject selectedObject
    {
        get { return mSel; }
        set
        {
            if (mSel == value) return;
            if (mSel != null) mSel.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
            mSel = value;
            if (mSel != null) mSel.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
        }
    }
}
