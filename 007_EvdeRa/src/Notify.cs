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

	/// <summary>A notice that, however often it is sent, shows at most once in its seconds.</summary>
	public class TimedMessage
	{
		readonly string text;
		readonly Color color;
		readonly float seconds;
		float shownAt = float.NegativeInfinity;

		public TimedMessage(string text, Color color, float seconds)
		{
			this.text = text;
			this.color = color;
			this.seconds = seconds;
		}

		public void Send()
		{
			if (Time.time - shownAt < seconds)
				return;
			shownAt = Time.time;
			Notification(text, color, seconds);
		}
	}
}
