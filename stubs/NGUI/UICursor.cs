// Stand-in for NGUI's UICursor: the sprite that follows the touch (here only which one it shows).
public static class UICursor
{
    public static UIAtlas atlas;
    public static string spriteName;

    public static void Set(UIAtlas newAtlas, string newSprite) { atlas = newAtlas; spriteName = newSprite; }
    public static void Clear() { atlas = null; spriteName = null; }
}
