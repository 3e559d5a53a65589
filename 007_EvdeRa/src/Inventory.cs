using UnityEngine;

/// <summary>
/// The game's windows over the world (inventory, crafting, death, shop…), on the "Settings"
/// object. While a window is open the game is paused.
/// </summary>
public class Inventory : MonoBehaviour
{
	public static Inventory Instance;
	public static bool isPaused;

	public StorageLockedRows playerLockedRows;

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

	public void startLoopShowHand(bool show)
	{
	}
}
