// Stand-ins for NGUI's UISprite, UISlicedSprite and UIFilledSprite: which sprite of which atlas is shown.
using UnityEngine;

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite
{
    [SerializeField] float mFillAmount = 1f;

    /// <summary>How much of the sprite is shown, 0 to 1.</summary>
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}
