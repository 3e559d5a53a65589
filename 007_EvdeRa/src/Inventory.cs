using UnityEngine;

/// <summary>
/// The game's windows over the world (inventory, crafting, death, shop…), on the "Settings"
/// object. While a window is open the game is paused.
/// </summary>
public class Inventory : MonoBehaviour
{
	public static Inventory Instance;
	public static bool isPaused;

	public GameObject bedNamePanel;

	void Awake()
	{
		Instance = this;
	}

	public bool isWindowOpen()
	{
		return isPaused;
	}

	/// <summary>Opens the window that renames a bed.</summary>
	public void ShowBedNamePanel()
	{
		bedNamePanel.SetActive(true);
		isPaused = true;
	}

	/// <summary>Closes the windows and returns to the game.</summary>
	public void GameMode()
	{
		if (bedNamePanel != null)
			bedNamePanel.SetActive(false);
		isPaused = false;
	}
}
