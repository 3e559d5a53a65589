using UnityEngine;

/// <summary>
/// Short notices to the player, shown in a colour for some seconds.
/// </summary>
public class Notify : MonoBehaviour
{
	public static void Notification(string text, Color color, float seconds)
	{
		Debug.Log("Notify: " + text);
	}
}
