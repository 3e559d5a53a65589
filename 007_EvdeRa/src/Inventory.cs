using UnityEngine;

/// <summary>
/// The game's windows over the world (inventory, crafting, death, shop…), on the "Settings"
/// object; the world waits while one is open.
/// </summary>
public class Inventory : MonoBehaviour
{
	public static Inventory Instance;
	public static bool isPaused;

	public GameObject[] windows = new GameObject[0];
	public GameObject bedNamePanel;
	public GameObject achievePanel;

	void Awake()
	{
		Instance = this;
	}

	public bool isWindowOpen()
	{
		return isPaused;
	}

	/// <summary>Closes the windows and goes back to the game.</summary>
	public void GameMode()
	{
		foreach (GameObject window in windows) window.SetActive(false);
		isPaused = false;
	}

	/// <summary>Opens the window that renames a bed.</summary>
	public void ShowBedNamePanel()
	{
		bedNamePanel.SetActive(true);
		isPaused = true;
	}

	/// <summary>Opens the achievements window.</summary>
	public void ShowAchievePanel()
	{
		achievePanel.SetActive(true);
		isPaused = true;
	}

	/// <summary>Closes every window before the player leaves for another world.</summary>
	public void KillGUI()
	{
		GameMode();
	}
}
