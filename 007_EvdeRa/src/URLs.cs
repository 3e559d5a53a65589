using System;

/// <summary>
/// The game's web addresses, on the server set by GAME_SERVER_URL.
/// </summary>
public class URLs
{
	public static string Server { get { return Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://server.example/"; } }
	/// <summary>Answers {"time": "..."} with the server's time now.</summary>
	public static string getTimeURL { get { return Server + "getTime"; } }
	public static string getNews { get { return Server + "getNews"; } }
	// Accounts: register, log in (by id or nickname), password, the accounts of this device.
	public static string Reg { get { return Server + "reg"; } }
	public static string Login { get { return Server + "login"; } }
	public static string LoginWithNickname { get { return Server + "loginWithNickname"; } }
	public static string SetPwd { get { return Server + "setPwd"; } }
	public static string HasAccountPw { get { return Server + "hasAccountPw"; } }
	public static string GetUsersID { get { return Server + "getUsersID"; } }
	public static string GetUsersName { get { return Server + "getUsersName"; } }
	public static string AccountLogin { get { return Server + "accountLogin"; } }
	public static string GetAccountsList { get { return Server + "getAccountsList"; } }
	public static string SetAccountSecret { get { return Server + "setAccountSecret"; } }
	public static string ChangeAccountSecret { get { return Server + "changeAccountSecret"; } }
	// Cloud backup: upload, its time, download it whole or one world or character of it.
	public static string UploadToCloud { get { return Server + "uploadToCloud"; } }
	public static string getUploadRecord { get { return Server + "getUploadRecord"; } }
	public static string DownloadFromCloudPath { get { return Server + "downloadFromCloud"; } }
	public static string GetWorldList { get { return Server + "getWorldList"; } }
	public static string GetCharacterList { get { return Server + "getCharacterList"; } }
	public static string DownloadWorld { get { return Server + "downloadWorld"; } }
	public static string DownloadCharacter { get { return Server + "downloadCharacter"; } }
	/// <summary>Reports the festival items a player holds (form: userId, contents).</summary>
	public static string syncActivityItems { get { return Server + "syncActivityItems"; } }
	/// <summary>Confirms a VIP order with the server (form: orderId): answers {"result": "1"} once it is paid.</summary>
	public static string VIPSetPayURL { get { return Server + "VIPSetPay"; } }
	/// <summary>Gift codes: answers {"Code": n, "Awards": [{"Award": "x|id|count"}]}.</summary>
	public static string webCodeUrl { get { return Server + "exchange"; } }
}
