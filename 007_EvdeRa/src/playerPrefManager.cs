/*
 * Static helpers that store PlayerPrefs values keyed by an enum's name. Bools are saved as 1 or 0,
 * and strings go through UserDataPrefs instead of PlayerPrefs.
 */
using UnityEngine;

public class playerPrefManager {
	public playerPrefManager(){}

	public static PlayerPrefEnums [] needInitEveryDay = {
		PlayerPrefEnums.PlayerPref_GJLB_Day,
		PlayerPrefEnums.PlayerPref_YGYW_Day,
		PlayerPrefEnums.PlayerPref_SYLB_Day
	};

	public static void saveIntData(PlayerPrefEnums key, int value)
	{
		PlayerPrefs.SetInt(key.ToString(),value);
	}

	public static int getIntData(PlayerPrefEnums key, int defaultValue=0)
	{
		return PlayerPrefs.GetInt(key.ToString(),defaultValue);
	}

	public static void saveBoolData(PlayerPrefEnums key, bool b)
	{
		PlayerPrefs.SetInt(key.ToString(), b?1:0);
	}

	public static bool getBoolData(PlayerPrefEnums key)
	{
		int b = PlayerPrefs.GetInt(key.ToString(),0);
		// Only 1 reads as true; any other stored value, e.g. 2, reads false.
		return b == 1;
	}

	public static string getStringData(PlayerPrefEnums key,string defaultValue="")
	{
		return UserDataPrefs.GetInstance().GetString(key.ToString(),defaultValue);
	}
	
	public static void saveStringData(PlayerPrefEnums key, string value)
	{
		UserDataPrefs.GetInstance().SetString(key.ToString(), value);
	}

	public static void deleteKey(PlayerPrefEnums key)
	{
		PlayerPrefs.DeleteKey (key.ToString());
	}

	public static void deleteAll()
	{
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// Sets each daily flag back to false; the caller decides when a new day begins.
	/// </summary>
	public static void initEveryDay()
	{
		for(int i=0;i<needInitEveryDay.Length;i++)
		{
			saveBoolData(needInitEveryDay[i],false);
		}
	}
}
