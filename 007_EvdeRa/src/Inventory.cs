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

	/// <summary>The tutorial's pointing hands over the quick slots.</summary>
	public GameObject Hand_QuickSlots;
	public GameObject Hand_QuickSlots2;
	public GameObject Hand_QuickSlots3;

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

	/// <summary>Starts or stops the first hand blinking over the quick slots.</summary>
	public void startLoopShowHand(bool start)
	{
		CancelInvoke("BlinkHand");
		if (start) InvokeRepeating("BlinkHand", 0f, 0.5f);
	}

	void BlinkHand()
	{
		Hand_QuickSlots.SetActive(!Hand_QuickSlots.activeSelf);
	}
}
