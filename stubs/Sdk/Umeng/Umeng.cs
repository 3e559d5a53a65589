// Stand-in for the Umeng analytics SDK (Umeng.Analytics, Umeng.GA): records nothing and sends nothing.
using System.Collections.Generic;

namespace Umeng
{
	public class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { }
		public static void Event(string eventId) { }
		public static void Event(string eventId, string label) { }
		public static void Event(string eventId, Dictionary<string, string> attributes) { }
	}

	public class GA : Analytics
	{
		public enum PaySource { APPbckpay, VideoBckpay }

		public static void Pay(double cash, PaySource source, string item, int amount, double price) { }
		public static void Buy(string item, int amount, double price) { }
		public static void SetUserLevel(int level) { }
		public static void StartLevel(string level) { }
		public static void FinishLevel(string level) { }
	}
}
