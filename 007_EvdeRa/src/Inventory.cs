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

	/// <summary>Closes the windows and goes back to the game.</summary>
	public void GameMode()
	{
		foreach (GameObject window in windows) window.SetActive(false);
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
