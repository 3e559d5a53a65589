/*
 * Keeps the player's account login state as a lazily created singleton. It builds query-string
 * requests for the account, world list, character list and upload record calls, each sent through
 * LoginView._inst.NetResquest with GameCommon.TIMEOUT. The static userId and password start from
 * PlayerPrefs and are overwritten before each login or secret change. They are written back to
 * PlayerPrefs only when IsLogin is set to true. A successful Login sets IsLogin and then requests
 * both lists, whose handlers fill the five-slot lists and set IsLogin again, so
 * LoginSuccessDelegate listeners can fire more than once for one login.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Account model.（账号数据模型）
/// </summary>
public class AccountModel
{
	/// <summary>
	/// The login success delegate.（登录成功回调）
	/// </summary>
	public Action LoginSuccessDelegate;
	/// <summary>
	/// The login fail delegate.（登录失败回调）
	/// </summary>
	public Action LoginFailDelegate;

	/// <summary>
	/// Five slots, each filled at the server's 1-based "index" minus one; a null slot means the
	/// server slot is empty. Slots are only overwritten, never cleared here, so a previous
	/// account's entries stay until they are replaced.
	/// </summary>
	public List<string> serverWorldList = new List<string>() { null, null, null, null, null };
	public string uploadWorldName = string.Empty;
	/// <summary>
	/// Same five-slot layout as serverWorldList, filled from the character list response.
	/// </summary>
	public List<string> serverCharacterList = new List<string>() { null, null, null, null, null };
	public string uploadCharacterName = string.Empty;

	private AccountModel()
	{
	}
	/// <summary>
	/// Created on the first call to GetInstance; the private constructor leaves that as the only
	/// way to get an instance.
	/// </summary>
	private static AccountModel _inst = null;
	/// <summary>
	/// Read from PlayerPrefs once, when the type is first initialised; being static, these are
	/// shared by every caller.
	/// </summary>
	public static string userId = PlayerPrefs.GetString("AccountID", string.Empty);
	public static string password = PlayerPrefs.GetString("AccountSecret", string.Empty);
	/// <summary>
	/// 返回操作对象.
	/// </summary>
	/// <returns>操作指针对象</returns>
	public static AccountModel GetInstance()
	{
		if (_inst == null)
		{
			_inst = new AccountModel();
		}
		return _inst;
	}

	/// <summary>
	/// doc:获取账号ID
	/// </summary>
	public void GetAccountID(LoginView.NetCallBack GetAccounIDDone)
	{
		// Identifies the device by LDUtil.UserID; the response goes straight to the caller's
		// callback without being parsed here.
		string url = URLs.GetAccountsList + "?";
		url = url + "udid=" + LDUtil.UserID;
		url += "&protocal=279";
		url += "&ver=13.5.1";

		LoginView._inst.NetResquest(url, GetAccounIDDone, GameCommon.TIMEOUT);
	}

	/// <summary>
	/// doc:设置账号密码
	/// </summary>
	public void SetAccountSecret(string accountID, string accountKey, LoginView.NetCallBack SetAccountSecretDone)
	{
		// Stored before the server answers; they reach PlayerPrefs only the next time IsLogin is
		// set to true.
		userId = accountID;
		password = accountKey;
		string url = URLs.SetAccountSecret + "?";
		url = url + "userId=" + LDUtil.UserID;
		url = url + "&uid=" + LDUtil.UID;
		// The secret is sent as Base64 of its UTF-8 bytes, e.g. "abc" becomes "YWJj".
		url = url + "&pwd=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(accountKey));

		LoginView._inst.NetResquest(url, SetAccountSecretDone, GameCommon.TIMEOUT);
	}

	/// <summary>
	/// doc:修改账号密码
	/// </summary>
	public void ChangeSecret(string accountID, string oldKey, string newKey, LoginView.NetCallBack ChangeSecretDone)
	{
		userId = accountID;
		password = newKey;
		string url = URLs.ChangeAccountSecret + "?";
		// Unlike the other calls, this one names the account by the accountID argument rather than
		// by LDUtil.UserID.
		url = url + "accountId=" + accountID;
		url = url + "&oldPwd=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(oldKey));
		url = url + "&pwd=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(newKey));

		LoginView._inst.NetResquest(url, ChangeSecretDone, GameCommon.TIMEOUT);
	}

	private bool isLogin;
	public bool IsLogin
	{
		get
		{
			return this.isLogin;
		}

		set
		{
			// Every assignment runs the side effects, even when the value is unchanged. True saves
			// the current userId and password to PlayerPrefs and raises LoginSuccessDelegate;
			// false only raises LoginFailDelegate.
			this.isLogin = value;
			if (value)
			{
				PlayerPrefs.SetString("AccountID", userId);
				PlayerPrefs.SetString("AccountSecret", password);
				if(LoginSuccessDelegate!=null)
				{
					LoginSuccessDelegate();
				}
			}
			else
			{
				if(LoginFailDelegate!=null)
				{
					LoginFailDelegate();
				}
			}
		}
	}
	
	/// <summary>
	/// doc:登录账号
	/// </summary>
	public void Login(Action SuccessFunc, Action FailFunc)
	{
		// Uses LDUtil's identifiers and the secret saved in PlayerPrefs, not the static password
		// field.
		Login(LDUtil.UserID, LDUtil.UID, PlayerPrefs.GetString("AccountSecret", string.Empty), SuccessFunc, FailFunc);
	}

	public void Login(string userId, string uid, string pwd, Action SuccessFunc, Action FailFunc)
	{
		// Qualified with the type name because the userId parameter hides the static field.
		AccountModel.userId = userId;
		password = pwd;
		string url = URLs.AccountLogin + "?";
		url = url + "userId=" + userId;
		url = url + "&uid=" + uid;
		url = url + "&pwd=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(password));
		url += "&protocal=279";
		url += "&ver=13.5.1";
		
		// LoginResult runs first, so IsLogin and the follow-up list requests are already set when
		// the caller's action runs. The action is chosen by comparing result with the string "1".
		LoginView._inst.NetResquest(url, table => {
			LoginResult(table);
			Action done = table["result"].ToString() == "1" ? SuccessFunc : FailFunc;
			if (done != null)
			{
				done();
			}
		}, GameCommon.TIMEOUT);
	}

	private void LoginResult(Dictionary<string, object> table)
	{
		// Convert.ToInt32 throws on a non-numeric result, which ends the callback before the
		// caller's action is chosen.
		var result = Convert.ToInt32(table["result"].ToString());
		if (result == 1)
		{
			LDUtil.UserName = table["nickName"].ToString();
			IsLogin = true;
			GetServerWorldList();
			GetServerCharacterList();
			if (table["lastDownload"].ToString() != null)
			{
				// lastDownload is parsed as a long into DownLoadCD._downtime; long.Parse throws if
				// the value is not an integer.
				long tempNum = long.Parse(table["lastDownload"].ToString());
				DownLoadCD._downtime = tempNum;
			}

			if (table["isDiscount"].ToString() != null)
			{
				// An isDiscount of "1" sets dailyDealOrderId to -1. Any other value uses
				// discountId as the order id, e.g. isDiscount "0" with discountId "7" gives 7.
				if (table["isDiscount"].ToString() == "1")
				{
					LDUtil.dailyDealOrderId = -1;
				}
				else if (table["discountId"].ToString() != null)
				{
					LDUtil.dailyDealOrderId = int.Parse(table["discountId"].ToString());
				}
			}
		}
		else
		{
			LoginView._inst.loginingPanel.SetActive(false);
			LoginView._inst.notificationPanel.SetActive(true);
			LoginView._inst.getWorldListFailPanel.SetActive(true);
			// On failure, the credentials last saved by a successful login replace the ones Login
			// just wrote.
			userId = PlayerPrefs.GetString("AccountID", string.Empty);
			password = PlayerPrefs.GetString("AccountSecret", string.Empty);
			LoginView._inst.getWorldListFailTitle.text = "切换账号失败";
			// Codes 2, 3 and 4 pick their own messages; every other code falls to the default
			// text. Each branch sets IsLogin to false, which raises LoginFailDelegate.
			switch (result)
			{
				case 1:
					{
						IsLogin = false;
						LoginView._inst.getWorldListFailUilabel.text = "账号不存在。";
					}
					break;
				case 2:
					{
						IsLogin = false;
						LoginView._inst.getWorldListFailUilabel.text = "两次输入不一致。";
					}
					break;
				case 3:
					{
						IsLogin = false;
						LoginView._inst.getWorldListFailUilabel.text = "密码不正确。";
					}
					break;
				case 4:
					{
						IsLogin = false;
						LoginView._inst.getWorldListFailUilabel.text = "数据库错误。";
					}
					break;
				default:
					{
						IsLogin = false;
						LoginView._inst.getWorldListFailUilabel.text = "网络连接超时。";
					}
					break;
			}
		}
	}

	public void GetServerWorldList()
	{
		string url = URLs.GetWorldList + "?";
        url = url + "userId=" + LDUtil.UserID;
		url = url + "&uid=" + LDUtil.UID;
		url += "&protocal=279";
		url += "&ver=13.5.1";
		
		LoginView._inst.NetResquest(url, GetServerWorldListResult, GameCommon.TIMEOUT);
	}

	private void GetServerWorldListResult(Dictionary<string, object> table)
	{
		if (table["result"].ToString() == "1")
		{
			var _worlds = table["serverWorld"] as List<System.Object>;
			if (_worlds != null && _worlds.Count > 0)
			{
				for (int i = 0; i < _worlds.Count; i++)
				{
					var dic = _worlds[i] as Dictionary<string, object>;
					
					// The server's 1-based index picks the slot, e.g. index 3 fills
					// serverWorldList[2]; an index outside 1 to 5 throws
					// ArgumentOutOfRangeException.
					serverWorldList[System.Convert.ToInt32(dic["index"].ToString()) - 1] = dic["worldName"].ToString();
				}
			}
			// Setting IsLogin again raises LoginSuccessDelegate, which lets DownloadWorld redraw
			// the list once the data has arrived.
			IsLogin = true;
		}
		else
		{
			// On failure the list keeps its previous contents, and only the shared failure panel
			// is shown.
			LoginView._inst.notificationPanel.SetActive(true);
			LoginView._inst.getWorldListFailPanel.SetActive(true);
			LoginView._inst.getWorldListFailTitle.text = "获取世界列表失败";
			LoginView._inst.getWorldListFailUilabel.text = "服务器连接超时，请联系QQ客服群：\n123456789";
		}
	}

	public void GetServerCharacterList()
	{
		string url = URLs.GetCharacterList + "?";
		url = url + "userId=" + LDUtil.UserID;
		url = url + "&uid=" + LDUtil.UID;
		url += "&protocal=279";
		url += "&ver=13.5.1";

		LoginView._inst.NetResquest(url, GetServerCharacterListResult, GameCommon.TIMEOUT);
	}

	private void GetServerCharacterListResult(Dictionary<string, object> table)
	{
		if (table["result"].ToString() == "1")
		{
			var _characters = table["serverCharacter"] as List<System.Object>;
			if (_characters != null && _characters.Count > 0)
			{
				for (int i = 0; i < _characters.Count; i++)
				{
					var dic = _characters[i] as Dictionary<string, object>;

					// Same 1-based slot mapping as the world list, e.g. index 1 fills
					// serverCharacterList[0].
					serverCharacterList[System.Convert.ToInt32(dic["index"].ToString()) - 1] = dic["characterName"].ToString();
				}
			}
			IsLogin = true;
		}
		else
		{
			LoginView._inst.notificationPanel.SetActive(true);
			LoginView._inst.getWorldListFailPanel.SetActive(true);
			LoginView._inst.getWorldListFailTitle.text = "获取角色列表失败";
			LoginView._inst.getWorldListFailUilabel.text = "服务器连接超时，请联系QQ客服群：\n123456789";
		}
	}

	/// <summary>
	/// Sets the upload time.
	/// </summary>
	public void SetUploadTime()
	{
		// Stores local time in the fixed yyyy/MM/dd HH:mm:ss pattern; the overload below stores
		// whatever string it is given.
		PlayerPrefs.SetString("LastUploadTime", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
	}
	public void SetUploadTime(string time)
	{
		PlayerPrefs.SetString("LastUploadTime",time);
	}
	/// <summary>
	/// Gets the upload time.
	/// </summary>
	public string GetUploadTime()
	{
		return PlayerPrefs.GetString("LastUploadTime", string.Empty);
	}

	/// <summary>
	/// Determines whether this instance is can up load.
	/// </summary>
	/// <returns><c>true</c> if this instance is can up load; otherwise, <c>false</c>.</returns>
	public bool IsCanUpLoad()
	{
		// Returns true unconditionally, so callers' upload checks always pass.
		return true;
	}

	/// <summary>
	/// Sets the download time.
	/// </summary>
	public void SetDownloadTime()
	{
		// Uses DateTime's default culture format, not the fixed pattern used for the upload time.
		PlayerPrefs.SetString("LastDownloadTime", DateTime.Now.ToString());
	}

	/// <summary>
	/// Determines whether this instance is can down load.
	/// </summary>
	/// <returns><c>true</c> if this instance is can down load; otherwise, <c>false</c>.</returns>
	public bool IsCanDownLoad()
	{
		// Returns true unconditionally, so the cooldown checks in DownloadWorld always pass.
		return true;
	}

	/// <summary>
	/// Gets the upload record.
	/// </summary>
	/// <param name="ncb">Ncb.</param>
	public void getUploadRecord(LoginView.NetCallBack ncb)
	{
		string url = URLs.getUploadRecord + "?";
		url = url + "userId=" + LDUtil.UserID;
		url = url + "&uid=" + LDUtil.UID;
		url += "&protocal=279";
		url += "&ver=13.5.1";

		// The caller's callback receives the raw response; getUploadRecordResult is not passed
		// here.
		LoginView._inst.NetResquest(url, ncb, GameCommon.TIMEOUT);
	}

	/// <summary>
	/// Gets the upload record.
	/// </summary>
	/// <param name="table">Table.</param>
	private void getUploadRecordResult(Dictionary<string, object> table)
	{
		// Copies the server's time string into LastUploadTime only when result is "1"; other
		// results leave the stored time unchanged.
		if (table["result"].ToString() == "1")
		{
			SetUploadTime(table["time"].ToString());
		}
	}
}
