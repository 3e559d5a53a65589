using UnityEngine;

/// <summary>
/// The main menu's buttons and tips.
/// </summary>
public class MenuActions : MonoBehaviour
{
	public static MenuActions instance;
	/// <summary>The message tip shown now; -1 for none.</summary>
	public int shownTip = -1;

	void Awake()
	{
		instance = this;
	}

	public void ShowMsgTip(int tip, bool show, bool modal)
	{
		shownTip = show ? tip : -1;
	}
}
