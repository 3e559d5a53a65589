using UnityEngine;

/// <summary>
/// Fits its GUITexture (the loading logo) to the screen; there is no screen here, so it keeps the scale it was given.
/// </summary>
public class GUITextureScale : MonoBehaviour
{
}
