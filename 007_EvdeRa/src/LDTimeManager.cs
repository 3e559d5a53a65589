/*
 * Keeps a clock that follows the server's time. When the component is enabled and when it starts,
 * a coroutine fetches URLs.getTimeURL, reads the JSON "time" field, sets
 * LDGameState.hasGetServerTime, and calls playerPrefManager.initEveryDay once for each new date
 * stored in PlayerPrefs. It then passes the result to syncTime as milliseconds since a local-time
 * 1970 epoch. If the request fails, it uses local DateTime.Now instead. Update then moves the
 * stored time forward by each frame's unscaled delta, and getDateTime returns that running value.
 * On first activation, OnEnable and Start both run, so two requests start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class LDTimeManager : MonoBehaviour {
	DateTime time;
	long lastSyncTime;
	float lastSyncTimeFromStart;
	public static LDTimeManager _instance;
	void Start () {
		//设置引用
		_instance = this;
		//mono启动协程
		StartCoroutine(LoadTimeFromServer());
	}

	void OnEnable ()
	{
		StartCoroutine(LoadTimeFromServer());
	}
	
	IEnumerator LoadTimeFromServer()
	{
		DateTime nowTime = DateTime.Now;
		WWW www = new WWW(URLs.getTimeURL);
		while (!www.isDone)
		{
			yield return www;
		}
		
		if (www.error == null && !string.IsNullOrEmpty(www.text))
		{
			Dictionary<string, object> table = Json.Deserialize(www.text) as Dictionary<string, object>;
			string str = table["time"].ToString();
			nowTime = Convert.ToDateTime(str);
			LDGameState.hasGetServerTime = true;
			// The first server time of a new day clears the once-a-day flags.
			if (PlayerPrefs.GetString("EveryDayInitDate") != nowTime.ToString("yyyy-MM-dd"))
			{
				playerPrefManager.initEveryDay();
				PlayerPrefs.SetString("EveryDayInitDate", nowTime.ToString("yyyy-MM-dd"));
			}
		}
		// ConvertDataTimeToLong and syncTime use the same local-time epoch, so this round trip
		// gives back nowTime rounded down to the millisecond.
		long longTime = ConvertDataTimeToLong(nowTime);
		syncTime(longTime);
		yield return null;
	}
	
	public	void syncTime(long serverTime)
	{
		lastSyncTime = serverTime;
		lastSyncTimeFromStart = Time.realtimeSinceStartup;
		DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970,1,1));
		time = startTime.AddMilliseconds(serverTime);
		long test = time.Ticks;
	}
	
	public DateTime getDateTime()
	{
		// A non-zero lastSyncTime means syncTime has run; until then the local clock is returned.
		if(lastSyncTime > 0)
			return time;
		else
			return DateTime.Now;
	}

	void Update()
	{
		if (lastSyncTime == 0)
			return;
		// unscaledDeltaTime ignores Time.timeScale, so pausing the game by setting the scale to
		// zero does not stop this clock.
		time = time.AddSeconds(Time.unscaledDeltaTime);
	}

	/// <summary>
	/// datetime与long 互转
	/// </summary>
	/// <returns>The data time to long.</returns>
	/// <param name="dt">Dt.</param>
	public static long ConvertDataTimeToLong(DateTime dt)
	{
		DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970,1,1));
		TimeSpan toNow = dt.Subtract(dtStart);
		long timeStamp = toNow.Ticks;
		// Dropping the last four decimal digits of the tick count divides it by 10,000 and
		// truncates, turning 100 ns ticks into milliseconds; for example, 15,000,000 ticks becomes
		// 1500. It needs dt to be at least 1 ms after the epoch, otherwise the trimmed string is
		// empty or only a sign and long.Parse throws.
		timeStamp = long.Parse(timeStamp.ToString().Substring(0,timeStamp.ToString().Length - 4));
		return timeStamp;
	}
	
	//6->16位
	public static DateTime ConvertLongToDateTime(long d) {
		DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970,1,1));
		// Appending "0000" multiplies the millisecond count by 10,000 to get ticks again; for
		// example, 1500 becomes 15,000,000, which is 1.5 seconds.
		long lTime = long.Parse(d + "0000");
		TimeSpan toNow = new TimeSpan(lTime);
		DateTime dtResult = dtStart.Add(toNow);
		
		return dtResult;
	}
}
