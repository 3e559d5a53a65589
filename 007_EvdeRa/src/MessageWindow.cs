using UnityEngine;

/// <summary>
/// The message window shown over the main GUI once a session (the news).
/// </summary>
public class MessageWindow : MonoBehaviour
{
	public static bool hasShowed;
	public GameObject mainGUI;

	/// <summary>Closes the window (its button) and shows the main GUI.</summary>
	public void Close()
	{
		hasShowed = true;
		gameObject.SetActive(false);
		mainGUI.SetActive(true);
	}
}
