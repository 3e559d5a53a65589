using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Short notices to the player, shown in a colour for some seconds.
/// </summary>
public class Notify : MonoBehaviour
{
	/// <summary>The notices waiting for their time (the device shows them then), and the block the one being set is for.</summary>
	public static SortedList<DateTime, DelayedMessage> message = new SortedList<DateTime, DelayedMessage>();
	public static Syravia.MathLib.Vector3i location;

	public static void Notification(string text, Color color, float seconds)
	{
		Debug.Log("Notify: " + text);
	}

	/// <summary>Queues a notice for that time (a later tick when the time is taken).</summary>
	public static DelayedMessage DelayedNotification(DateTime time, string text, Color color, float seconds)
	{
		DelayedMessage delayed = new DelayedMessage(text, color, seconds);
		while (message.ContainsKey(time)) time = time.AddTicks(1);
		message.Add(time, delayed);
		return delayed;
	}

	public static void RemoveDelayedNotification(DelayedMessage delayed)
	{
		int index = message.IndexOfValue(delayed);
		if (index >= 0) message.RemoveAt(index);
	}

	public class DelayedMessage
	{
		public readonly string text;
		public readonly Color color;
		public readonly float seconds;

		public DelayedMessage(string text, Color color, float seconds)
		{
			this.text = text;
			this.color = color;
			this.seconds = seconds;
		}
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
