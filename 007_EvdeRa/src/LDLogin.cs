using EvdeRa;

/// <summary>
/// Logs the signed-in account in and out of the game's socket server.
/// </summary>
public class LDLogin
{
	static LDLogin instance;
	/// <summary>The server's reply to the last login; null until one came.</summary>
	public CMD_Login_LoginDown loginResult;

	public static LDLogin getInstance()
	{
		if (instance == null) instance = new LDLogin();
		return instance;
	}

	public void SLogin()
	{
		CMD_Login_LoginUp up = new CMD_Login_LoginUp();
		up.userId = System.Convert.ToInt32(LDUtil.UserID);
		up.uid = LDUtil.UID;
		up.version = 279;
		up.channel = GameCommon.ANDROID_CHANNEL_ID;
		BSClient.getInstance().AddToCommandList(up, RLogin, true);
	}

	void RLogin(BaseDownCMD cmd)
	{
		loginResult = cmd as CMD_Login_LoginDown;
	}

	public void SLogout()
	{
		CMD_Login_LogoutUp up = new CMD_Login_LogoutUp();
		up.userId = System.Convert.ToInt32(LDUtil.UserID);
		up.uid = LDUtil.UID;
		up.version = 279;
		up.channel = GameCommon.ANDROID_CHANNEL_ID;
		BSClient.getInstance().AddToCommandList(up, null, false);
	}
}
