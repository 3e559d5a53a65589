using System;
using UnityEngine;

/// <summary>
/// The main menu's buttons and tips.
/// </summary>
public class MenuActions : MonoBehaviour
{
	public static MenuActions instance;
	/// <summary>The message tip shown now; -1 for none.</summary>
	public int shownTip = -1;
	/// <summary>The message of the confirm window shown now; null for none.</summary>
	public string confirmMessage;
	Action onConfirm;
	/// <summary>The name typed for a new world.</summary>
	public UILabel worldName;
	public WorldManager worldManager;

	void Awake()
	{
		instance = this;
	}

	public void ShowMsgTip(int tip, bool show, bool modal)
	{
		shownTip = show ? tip : -1;
	}

	public void Confirm(string message, Action onOK)
	{
		confirmMessage = message;
		onConfirm = onOK;
	}

	/// <summary>Creates the world named in worldName (a new random seed) and makes it the world to play; the caller (LDUnlock) has paid cost.</summary>
	public void createWorld(int cost)
	{
		worldManager.Create(worldName.text, UnityEngine.Random.Range(0, int.MaxValue).ToString());
		PlayerPrefs.SetString("DefaultWorld", worldName.text);
		PlayerPrefs.Save();
	}

	/// <summary>Opens the default world and loads the play scene.</summary>
	public void LoadPlayScene()
	{
		TerrainLoader.GlobalPersistence = worldManager.Load(PlayerPrefs.GetString("DefaultWorld"));
		Application.LoadLevel("PlayingMobile");
	}

	/// <summary>The confirm window's OK button.</summary>
	void ConfirmOK()
	{
		confirmMessage = null;
		onConfirm();
	}
}
