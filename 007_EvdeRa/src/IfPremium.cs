using UnityEngine;

/// <summary>
/// Premium: the player has made a verified purchase (PlayerPrefs "Premium", set by the purchase
/// handlers, which then call Activate).
/// </summary>
public class IfPremium : MonoBehaviour
{
	public static bool Enabled()
	{
		return PlayerPrefs.GetInt("Premium", 0) == 1;
	}

	public static void Activate()
	{
		PlayerPrefs.SetInt("Premium", 1);
		PlayerPrefs.Save();
	}
}
