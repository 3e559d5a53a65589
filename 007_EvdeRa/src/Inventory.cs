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
	/// <summary>The death window (one of windows), opened by DiePanel.</summary>
	public GameObject dieGameObject;
	public bool die;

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
}
