using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The account service of the signed-in account: registering, logging in, the password, and the
/// accounts of this device. Each call answers its callback with the server's table.
/// </summary>
public class AccountSystem : MonoBehaviour
{
	static AccountSystem instance;
	public static bool IsLogin;
	public static bool isLoginning;
	/// <summary>Set when a download replaced the saves, so the game reloads the user's data.</summary>
	public static bool needReloadUserData;
	/// <summary>This device's account ids; null until they were fetched.</summary>
	public static List<string> account_List;
	/// <summary>The lock the account server set on this login (20000 and above: locked).</summary>
	public int loginLock;

	public static AccountSystem GetInstance()
	{
		if (instance == null) instance = new GameObject("AccountSystem").AddComponent<AccountSystem>();
		return instance;
	}

	static string Secret(string pwd)
	{
		return Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(pwd)));
	}

	/// <summary>Registers a new account on this device; the table holds its "userId".</summary>
	public void Reg(LDUtil.NetCallBack ncb)
	{
		isLoginning = true;
		NetResquest(URLs.Reg + "?uid=" + LDUtil.UID, ncb, GameCommon.TIMEOUT, false);
	}

	/// <summary>Logs in by id and password; empty ones mean the stored account.</summary>
	public void Login(LDUtil.NetCallBack ncb, string userId, string pwd)
	{
		isLoginning = true;
		if (string.IsNullOrEmpty(userId)) userId = LDUtil.UserID;
		if (string.IsNullOrEmpty(pwd)) pwd = LDUtil.Pwd;
		NetResquest(URLs.Login + "?userId=" + Uri.EscapeDataString(userId) + "&pwd=" + Secret(pwd) + "&uid=" + LDUtil.UID, SignIn(ncb), GameCommon.TIMEOUT, false);
	}

	public void LoginWithNickname(string nickName, string pwd, LDUtil.NetCallBack ncb)
	{
		isLoginning = true;
		NetResquest(URLs.LoginWithNickname + "?nickName=" + Uri.EscapeDataString(nickName) + "&pwd=" + Secret(pwd) + "&uid=" + LDUtil.UID, SignIn(ncb), GameCommon.TIMEOUT, false);
	}

	/// <summary>A login answer: when signed in, the account's VIP day (0: not VIP) and lock come from it before ncb, and the socket connection opens after.</summary>
	LDUtil.NetCallBack SignIn(LDUtil.NetCallBack ncb)
	{
		return table =>
		{
			bool signedIn = table["result"].ToString() == "1";
			if (signedIn)
			{
				LDDailyAwards.currentVIPDay = int.Parse(table["vipDay"].ToString());
				LDDailyAwards.Valid = LDDailyAwards.currentVIPDay > 0;
				LDGameState.GetVIPinfo = true;
				loginLock = int.Parse(table["loginLock"].ToString());
			}
			ncb(table);
			if (signedIn) BSClient.getInstance().reconnect();
		};
	}

	/// <summary>Sets the signed-in account's password (oldPwd empty when it has none).</summary>
	public void setPwd(string oldPwd, string pwd, LDUtil.NetCallBack ncb)
	{
		NetResquest(URLs.SetPwd + "?userId=" + LDUtil.UserID + "&oldPwd=" + Secret(oldPwd) + "&pwd=" + Secret(pwd), ncb, GameCommon.TIMEOUT, false);
	}

	/// <summary>Asks whether an account has a password ("0": none, it may log in straight away).</summary>
	public void HasAccountPw(string userId, LDUtil.NetCallBack ncb)
	{
		NetResquest(URLs.HasAccountPw + "?userId=" + Uri.EscapeDataString(userId), ncb, GameCommon.TIMEOUT, false);
	}

	/// <summary>Fetches this device's account ids; account_List is there when ncb runs.</summary>
	public void GetUsersID(LDUtil.NetCallBack ncb)
	{
		NetResquest(URLs.GetUsersID + "?uid=" + LDUtil.UID, table =>
		{
			if (account_List == null) account_List = new List<string>();
			ncb(table);
		}, GameCommon.TIMEOUT, false);
	}

	/// <summary>Fetches the signed-in account's nickname into LDUtil.UserName.</summary>
	public void GetUsersName()
	{
		NetResquest(URLs.GetUsersName + "?userId=" + LDUtil.UserID, table =>
		{
			if (table["result"].ToString() == "1") LDUtil.UserName = table["nickName"].ToString();
		}, GameCommon.TIMEOUT, false);
	}

	public void NetResquest(string url, LDUtil.NetCallBack ncb, float waitSeconds, bool showNotifys, WWWForm form = null)
	{
		if (LDUtil.HasNet())
			StartCoroutine(LDUtil.GetJson(url, ncb, waitSeconds, form));
		else
			Notify.Notification(T.UI("Please connect to the network"), Color.red, 2.0f);
	}
}
