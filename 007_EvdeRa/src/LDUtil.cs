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
