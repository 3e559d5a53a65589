/// <summary>
/// Holds static daily-award state: a flag read and written through Valid, plus current VIP and
/// normal day counters. It also defines awardItem, a read-only value that holds an item name, a
/// count, a today flag and a day.
/// </summary>
public class LDDailyAwards{
	private static bool valid;
	public static int currentVIPDay;
	public static int currentNormalDay;

	public static bool Valid
	{
		get
		{
			return valid;
		}
		set
		{
			valid = value;
		}
	}

	public struct awardItem{
		private string itemName;
		private int count;
		private bool isTodayAward;
		private int day;
		public awardItem(string _itemName,int _count,bool _isTodayAward,int _day)
		{
			itemName = _itemName;
			count = _count;
			isTodayAward = _isTodayAward;
			day = _day;
		}
		public string getItemName()
		{
			return itemName;
		}
		public int getCount()
		{
			return count;
		}
		public bool getIsTodayAward()
		{
			return isTodayAward;
		}
		public int getDay()
		{
			return day;
		}
	}
}
