using UnityEngine;

/// <summary>The window of a taken picture, from which it is shared.</summary>
public class PictureWindow : MonoBehaviour
{
	/// <summary>Sharing goes through the phone's share SDK, so only a phone build can share.</summary>
	public static bool isCanShare()
	{
		return Application.isMobilePlatform;
	}
}
