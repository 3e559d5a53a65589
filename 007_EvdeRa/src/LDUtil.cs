using UnityEngine;

/// <summary>
/// Session-wide helpers: the signed-in account and the reports sent for it.
/// </summary>
public class LDUtil : MonoBehaviour
{
	public static LDUtil instance;

	/// <summary>The signed-in account's id; empty when none is.</summary>
	public static string UserID
	{
		get { return PlayerPrefs.GetString("AccountID", string.Empty); }
		set { PlayerPrefs.SetString("AccountID", value); }
	}

	/// <summary>This device's id, made once and kept in the prefs.</summary>
	public static string UID
	{
		get
		{
			if (!PlayerPrefs.HasKey("DeviceUID")) PlayerPrefs.SetString("DeviceUID", UIInputSeed.GetUniqueKey(32));
			return PlayerPrefs.GetString("DeviceUID");
		}
	}

	public static bool HasNet()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	void Awake()
	{
		instance = this;
	}

	/// <summary>Reports an exception the game caught in its log.</summary>
	public void insertExceptionLog(string logString, string stackTrace)
	{
		LDReYun.SendExceptionMsg(logString, stackTrace);
	}
}
