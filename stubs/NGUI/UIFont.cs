// Stand-in for NGUI's UIFont: the font labels print with.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    [SerializeField] Font mDynamicFont;

    /// <summary>The engine font it prints with (a blank font of its own name when none was given).</summary>
    public Font dynamicFont
    {
        get
        {
            if (mDynamicFont == null) mDynamicFont = new Font { name = name };
            return mDynamicFont;
        }
    }
}
