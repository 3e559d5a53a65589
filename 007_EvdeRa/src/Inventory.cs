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
	/// <summary>The death window, open while die is set.</summary>
	public GameObject dieGameObject;
	public bool die;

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
		if (dieGameObject != null)
			dieGameObject.SetActive(false);
		die = false;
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

	/// <summary>
	/// Message at the player's death: opens the death window with the message (a level lost) and,
	/// without premium, the experience a free respawn drops (PlayerHealth takes that line out again).
	/// </summary>
	public void DiePanel(string message)
	{
		die = true;
		isPaused = true;
		dieGameObject.SetActive(true);
		UILabel label = dieGameObject.transform.Find("NonRewardedPanel/DeathPanel/CenterAnchor/Panel").GetChild(0).GetComponent<UILabel>();
		label.text = message;
		if (!IfPremium.Enabled())
			label.text += "\n\n                         " + T.UI("Drop Experience") + (GameObject.FindWithTag("Player").GetComponent<Experience>().curExp / 2);
	}

	/// <summary>Tells the player that count diamonds are needed.</summary>
	public void ShowMoreDiamond(int count)
	{
		Notify.Notification(T.UI("You need {0} diamonds.", count), Color.red, 2f);
	}
}
