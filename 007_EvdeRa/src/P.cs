using UnityEngine;

/// <summary>
/// Piracy mark: set when a purchase receipt fails its signature check, kept in PlayerPrefs "Pirate".
/// </summary>
public static class P
{
	public static void SetPirate()
	{
		PlayerPrefs.SetInt("Pirate", 1);
		PlayerPrefs.Save();
	}

	public static bool IsPirate()
	{
		return PlayerPrefs.GetInt("Pirate", 0) == 1;
	}
}
