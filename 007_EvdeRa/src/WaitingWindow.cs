/*
 * Keeps one lazily created window object holding a message; show activates it with a deadline, and
 * Update hides it once the game clock reaches that deadline.
 */
using UnityEngine;

/// <summary>
/// The "please wait" window: a message shown for some seconds.
/// </summary>
public class WaitingWindow : MonoBehaviour
{
	static WaitingWindow instance;
	public string message;
	float hideTime;

	public static WaitingWindow Instance
	{
		get
		{
			if (instance == null) instance = new GameObject("WaitingWindow").AddComponent<WaitingWindow>();
			return instance;
		}
	}

	public static bool isShow()
	{
		return instance != null && instance.gameObject.activeSelf;
	}

	public void show(float seconds, string text, bool closable)
	{
		message = text;
		// Deadline in Time.time seconds: with seconds 3 at time 10, Update hides the window from
		// time 13.
		hideTime = Time.time + seconds;
		gameObject.SetActive(true);
		Debug.Log(text);
	}

	public void stop()
	{
		gameObject.SetActive(false);
	}

	void Update()
	{
		if (Time.time >= hideTime) gameObject.SetActive(false);
	}
}
