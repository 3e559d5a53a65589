using UnityEngine;

/// <summary>
/// The player's inventory screens.
/// </summary>
public class Inventory : MonoBehaviour
{
	public static Inventory Instance;
	/// <summary>Whether an inventory window is open over the game.</summary>
	public bool isWindowOpen;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>Closes the inventory windows and returns to the game.</summary>
	public void GameMode()
	{
		isWindowOpen = false;
	}
}
