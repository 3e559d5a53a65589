using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using UnityEngine;

/// <summary>
/// Session-wide helpers: the signed-in account, web requests and the reports sent for it.
/// </summary>
public class LDUtil : MonoBehaviour
{
	public static LDUtil instance;

	public delegate void NetCallBack(Dictionary<string, object> table);

	/// <summary>Raised when the signed-in account's id or nickname is set.</summary>
	public static event Action UserIdChanged, NickNameChanged;

	/// <summary>The shop's daily deal for this account, as the login answered it; -1 for none.</summary>
	public static int dailyDealOrderId = -1;
	public static bool ignoreProfileWarn;
	/// <summary>The festivals running (drops, spawns); null when there is none.</summary>
	public static Festival festivalDrop, festivalSpawn;
	/// <summary>Whether the gift-code entry is shown.</summary>
	public bool showCDKey = true;

	/// <summary>The signed-in account's id; empty when none is.</summary>
	public static string UserID
	{
		get { return PlayerPrefs.GetString("AccountID", string.Empty); }
		set { PlayerPrefs.SetString("AccountID", value); if (UserIdChanged != null) UserIdChanged(); }
	}

	/// <summary>The signed-in account's password; empty when it has none.</summary>
	public static string Pwd
	{
		get { return PlayerPrefs.GetString("AccountSecret", string.Empty); }
		set { PlayerPrefs.SetString("AccountSecret", value); }
	}

	/// <summary>The signed-in account's nickname.</summary>
	public static string UserName
	{
		get { return PlayerPrefs.GetString("AccountName", string.Empty); }
		set { PlayerPrefs.SetString("AccountName", value); if (NickNameChanged != null) NickNameChanged(); }
	}

	public static bool EnableAutoUploadProfile
	{
		get { return PlayerPrefs.GetInt("AutoUploadProfile", 0) == 1; }
		set { PlayerPrefs.SetInt("AutoUploadProfile", value ? 1 : 0); }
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

	/// <summary>The time now by the server's clock (the device's until it is known).</summary>
	public static DateTime GetCurrentTime()
	{
		return LDTimeManager._instance != null ? LDTimeManager._instance.getDateTime() : DateTime.Now;
	}

	/// <summary>Moves saves kept outside any account (worlds, characters, Mines) into the signed-in account's folder.</summary>
	public static void FoldersClearUp()
	{
		foreach (string folder in new[] { "worlds", "characters", "Mines" })
		{
			string own = Path.Combine(Application.persistentDataPath, UserID + "/" + folder);
			if (!Directory.Exists(own)) IOUtils.moveFolder(Path.Combine(Application.persistentDataPath, folder), own);
		}
	}

	void Awake()
	{
		instance = this;
	}

	/// <summary>Offers VIP (the charge window with the VIP pack).</summary>
	public void AddVIPAsk()
	{
		Inventory.Instance.ChangeGiftType(GameCommon.payType.VIP, false, false);
	}

	/// <summary>Reports an exception the game caught in its log.</summary>
	public void insertExceptionLog(string logString, string stackTrace)
	{
		LDReYun.SendExceptionMsg(logString, stackTrace);
	}

	public void NetResquest(string url, NetCallBack ncb, float waitSeconds, bool showNotifys, WWWForm form = null, bool clearUI = false)
	{
		if (HasNet())
			StartCoroutine(GetJson(url, ncb, waitSeconds, form, clearUI));
		else
			Notify.Notification(T.UI("Please connect to the network"), Color.red, 2.0f);
	}

	/// <summary>
	/// Asks url (a GET; a POST with a form or raw data) and hands the JSON object it answers to ncb;
	/// clearUI returns the inventory screens to the game first. A failure or timeout is shown and ncb is not called.
	/// </summary>
	public static IEnumerator GetJson(string url, NetCallBack ncb, float waitSeconds, WWWForm form = null, bool clearUI = false, byte[] postData = null)
	{
		WWW www;
		if (form != null) www = new WWW(url, form);
		else if (postData != null) www = new WWW(url, postData, new Dictionary<string, string> { { "Content-Type", "application/octet-stream" } });
		else www = new WWW(url);
		float waitTime = Time.realtimeSinceStartup;
		while (!www.isDone && Time.realtimeSinceStartup - waitTime < waitSeconds)
			yield return null;
		if (clearUI)
			Inventory.Instance.GameMode();
		if (!www.isDone)
			Notify.Notification(T.UI("The request timed out. Please try again later"), Color.red, 2.0f);
		else if (www.error != null)
			Notify.Notification(T.UI("Network connection exception, please try again later"), Color.red, 2.0f);
		else
			ncb(Json.Deserialize(www.text) as Dictionary<string, object>);
	}

	/// <summary>A festival's dates.</summary>
	public class Festival
	{
		public DateTime startTime, endTime;

		public bool DuringFestival()
		{
			DateTime now = GetCurrentTime();
			return now >= startTime && now < endTime;
		}
	}
}
