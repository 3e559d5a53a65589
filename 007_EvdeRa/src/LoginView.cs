/*
 * Drives an account screen. On enable it picks which account buttons to show, then either
 * refreshes the upload record for a user who is already logged in or starts a registration or a
 * silent login. Input from the change-account, set-password and change-password panels is checked
 * locally and sent through AccountSystem. Each reply returns to a callback here, which copies the
 * result into LDUtil's static account fields, resets per-user state and closes the panels. The
 * fields userId and password hold pending credentials between a request and its reply; NetResquest
 * and GetJson provide a timed WWW request that hands a parsed JSON table or raw bytes to a
 * callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using System.Text.RegularExpressions;
using System.IO;

/// <summary>
/// The static _inst is reassigned on every OnEnable, so it points at the most recently enabled
/// view.
/// </summary>
public class LoginView : MonoBehaviour {
	public UILabel currentAccountID;
	
	public GameObject changeAccountIDPanel;
	public UIInput changeAccountId;
	public UIInput changeAccountScret;
	public UIInput changeAccountNickname;

	public GameObject setSecretPanel;
	public UILabel setSecretPanelAccountID;
	public UIInput secretInput;
	public UIInput secretVerifyInput;

	public GameObject changeSecretPanel;
	public UIInput changeSecretOldInput;
	public UIInput changeSecretNewInput;
	public UIInput changeSecretVerifyInput;

	public GameObject notificationPanel;
	public GameObject loginingPanel;
	public UILabel loginUilabel;
	public GameObject changeAccountBtn;
	public GameObject setSecretBtn;
	public GameObject changeSecretBtn;

	public static LoginView _inst;
	
	/// <summary>
	/// Objects switched off by HidePanel when a request fails, times out or finds no network.
	/// </summary>
	public List<GameObject> notifyGameobjectList;
	
	public GameObject setSecretSuccessPanel;
	public UILabel setSecretSuccessUilabel;

	public GameObject getWorldListFailPanel;
	public UILabel getWorldListFailTitle;
	public UILabel getWorldListFailUilabel;

	/// <summary>
	/// Pending credentials, filled from LDUtil on enable or from the input panels, and copied back
	/// to LDUtil by the success paths.
	/// </summary>
	private string userId;
	private string password;
	private string userName;
	public GameObject cloudPanel;

	/// <summary>
	/// Button visibility is decided twice: first by enableUserSystem alone, then, only when online
	/// and logged in, by whether a password is stored. With the user system off, all three buttons
	/// stay hidden in every branch. When offline, nothing after the first block runs, so
	/// setSecretBtn keeps whatever state it had.
	/// </summary>
	void OnEnable(){
		if (!GameConfigManager.enableUserSystem) {
			changeAccountBtn.SetActive(false);
			setSecretBtn.SetActive(false);
			changeSecretBtn.SetActive(false);
		} else {
			changeAccountBtn.SetActive(true);
			changeSecretBtn.SetActive(true);
		}

		// Cached for GetUserFolder, which resolves user folders against it.
		pathBasicStr = Application.persistentDataPath;
		_inst = this;
		currentAccountID.text = LDUtil.UserID;
        userId = LDUtil.UserID;
        password = LDUtil.Pwd;
         
        // Logged in with a stored password offers change-password, and logged in without one
        // offers set-password; both branches then refresh the upload record.
        if(LDUtil.HasNet()) {
            if(AccountSystem.IsLogin) {
                if(!string.IsNullOrEmpty(LDUtil.Pwd)) {
                    if (!GameConfigManager.enableUserSystem) {
                        changeAccountBtn.SetActive(false);
                        setSecretBtn.SetActive(false);
                        changeSecretBtn.SetActive(false);
                    } else {
                        setSecretBtn.SetActive(false);
                        changeSecretBtn.SetActive(true);
                        changeAccountBtn.SetActive(true);
                    }
                    AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
                    loginingPanel.SetActive(false);
                    notificationPanel.SetActive(false);
				} else {
					if (!GameConfigManager.enableUserSystem) {
						changeAccountBtn.SetActive(false);
						setSecretBtn.SetActive(false);
						changeSecretBtn.SetActive(false);
					} else {
						setSecretBtn.SetActive(true);
						changeSecretBtn.SetActive(false);
						changeAccountBtn.SetActive(true);
					}
					AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
					loginingPanel.SetActive(false);
					notificationPanel.SetActive(false);
				}
			}else {
				// Not logged in: the blocking panel is shown. With no stored ID a new account is
				// registered; otherwise a login is made with empty credentials and LoginResult
				// handles the reply.
				notificationPanel.SetActive(true);
				loginingPanel.SetActive(true);
				loginUilabel.text = "正在登录，请稍候…";
				if (string.IsNullOrEmpty(LDUtil.UserID))
				{
					AccountSystem.GetInstance().Reg(RegResult);
				}else {
					AccountSystem.GetInstance().Login(LoginResult, string.Empty, string.Empty);
				}
			}
		}
	}
	
	public delegate void NetCallBack(Dictionary<string, object> table);
	
	/// <summary>
	/// Any result other than "1" closes the panels with an error toast. On success the new ID
	/// becomes current and the set-password panel opens over the notification panel, which is still
	/// active, so a fresh account is prompted for a password at once.
	/// </summary>
	public void RegResult(Dictionary<string, object> table){
		if (table["result"].ToString() != "1"){
			loginingPanel.SetActive(false);
			notificationPanel.SetActive(false);
			Notify.Notification("获取账号失败，请稍候再试", Color.red, 2.0f);
			return;
		}
		
		LDUtil.UserID = table["userId"].ToString();
		userId = LDUtil.UserID;
		AccountSystem.IsLogin = true;
		AccountSystem.isLoginning = false;
		currentAccountID.text = LDUtil.UserID;
		loginingPanel.SetActive(false);
		
		setSecretPanel.SetActive(true);
		setSecretPanelAccountID.text = LDUtil.UserID;
		secretInput.label.text = string.Empty;
		secretVerifyInput.label.text = string.Empty;
		AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
    }
	
	/// <summary>
	/// Reply to ChangeAccountID. Here userId and password hold the values typed into the panel,
	/// which are not yet in LDUtil.
	/// </summary>
	public void changeAccountResult(Dictionary<string, object> table){
		WaitingWindow.Instance.stop ();
        if(table["result"].ToString() != "1") {
            loginingPanel.SetActive(false);
            notificationPanel.SetActive(false);
            Notify.Notification("登录账号失败，请稍候再试", Color.red, 2.0f);
            return;
        }
        // When switching to a different account, a folder named after the new ID is created under
        // the persistent data path; if GetUserFolder returns null, no folder is made.
        if(!userId.Equals(LDUtil.UserID)) {
            string userFolder = GetUserFolder(userId);
            if(userFolder != null) {
                DirectoryInfo dti = new DirectoryInfo(userFolder);
                if(!dti.Exists) {
                    dti.Create();
                }
            }
        }
        // These resets run before LDUtil.UserID is reassigned below.
        DiamondManager.diamondInited = false;
        UserDataPrefs.ReleaseInstance();
        LDUtil.UserID = userId;
		LDUtil.UserName = table["nickName"].ToString();
        LDUtil.Pwd = password;
        LDUtil.ignoreProfileWarn = false;
        if (table["nickName"].ToString() != null)
        {
            LDUtil.UserName = table["nickName"].ToString();
        }
        if (table["lastDownload"].ToString() != null)
        {
            // lastDownload must be an integer string. Otherwise long.Parse throws FormatException,
            // and everything after it, including IsLogin, is left unset.
            long value = long.Parse(table["lastDownload"].ToString());
            DownLoadCD._downtime = value;
            if (DownLoadCD.instance)
            {
                DownLoadCD.instance.DownLoadCdInit();
            }
        }
        if (table["isDiscount"].ToString() != null)
        {
            // isDiscount "1" stores -1. Any other isDiscount value parses discountId, so
            // isDiscount "0" with discountId "7" gives dailyDealOrderId 7, and discountId must
            // then be present.
            if (table["isDiscount"].ToString() == "1")
            {
                LDUtil.dailyDealOrderId = -1;
            }else if (table["discountId"].ToString() != null)
            {
                LDUtil.dailyDealOrderId = int.Parse(table["discountId"].ToString());
            }
        }
        AccountSystem.IsLogin = true;
        AccountSystem.isLoginning = false;
        // The buttons switch only when a password was supplied; otherwise the visibility set in
        // OnEnable stays.
        if(!string.IsNullOrEmpty(password)) {
            setSecretBtn.SetActive(false);
            changeSecretBtn.SetActive(true);
        }
		currentAccountID.text = LDUtil.UserID;
        notificationPanel.SetActive(false);
        loginingPanel.SetActive(false);
        AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
        // getUploadRecordResult sends the same message again once the upload record arrives.
        cloudPanel.SendMessage("updateSyncPanel");
    }
    
    /// <summary>
    /// Reply to ChangeAccountByNickname. The account ID is only known now, so userId is taken from
    /// the reply before the folder check. Unlike the other login replies, lastDownload is parsed
    /// without a guard, and diamondInited is cleared after the account fields are set.
    /// </summary>
    public void NicknameLoginCallBack(Dictionary<string, object> table) {
        WaitingWindow.Instance.stop();
        if (table["result"].ToString() != "1") {
            loginingPanel.SetActive(false);
            notificationPanel.SetActive(false);
            Notify.Notification("登录账号失败，请稍候再试", Color.red, 2.0f);
            return;
        }
		
        userId = table["userId"].ToString();
        if(!userId.Equals(LDUtil.UserID)) {
            string userFolder = GetUserFolder(userId);
            if(userFolder != null) {
                DirectoryInfo dti = new DirectoryInfo(userFolder);
                if(!dti.Exists) {
                    dti.Create();
                }
            }
        }
		
        UserDataPrefs.ReleaseInstance();
        LDUtil.UserID = userId;
        LDUtil.UserName = table["nickName"].ToString();
        LDUtil.Pwd = password;
        DownLoadCD._downtime = long.Parse(table["lastDownload"].ToString());
        if (DownLoadCD.instance)
        {
            DownLoadCD.instance.DownLoadCdInit();
        }
        if (table["isDiscount"].ToString() != null)
        {
            if (table["isDiscount"].ToString() == "1")
            {
                LDUtil.dailyDealOrderId = -1;
            }
            else if (table["discountId"].ToString() != null)
            {
                LDUtil.dailyDealOrderId = int.Parse(table["discountId"].ToString());
            }
        }
        DiamondManager.diamondInited = false;
        AccountSystem.IsLogin = true;
        AccountSystem.isLoginning = false;
        if (!string.IsNullOrEmpty(password))
        {
            setSecretBtn.SetActive(false);
            changeSecretBtn.SetActive(true);
        }
        currentAccountID.text = LDUtil.UserID;
        notificationPanel.SetActive(false);
        loginingPanel.SetActive(false);
        AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
        cloudPanel.SendMessage("updateSyncPanel");
    }
    private string pathBasicStr;

    /// <summary>
    /// Returns the absolute folder for id under pathBasicStr, or null when the combined path leaves
    /// that base. For example, base "/data/files" with id "42" gives "/data/files/42", while id
    /// "../x" resolves to "/data/x", fails the prefix test and returns null. An empty id resolves
    /// to the base itself, which lacks the trailing separator, so it also returns null.
    /// </summary>
    private string GetUserFolder(string id) {
        string baseFull = Path.GetFullPath(string.IsNullOrEmpty(pathBasicStr) ? "." : pathBasicStr);
        string full = Path.GetFullPath(Path.Combine(baseFull, id));
        // The added separator stops a sibling such as "/data/files2" from matching the base
        // "/data/files".
        string prefix = baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + Path.DirectorySeparatorChar;
        if(!full.StartsWith(prefix, System.StringComparison.Ordinal)) {
            return null;
        }
        return full;
    }

    /// <summary>
    /// Leaves the current user's folder empty: an existing folder is deleted recursively and
    /// recreated, and a missing one is created. Nothing happens when GetUserFolder returns null.
    /// </summary>
    public void backupProfile(string var) {
        string userFolder = GetUserFolder(userId);
        if(userFolder == null) {
            return;
        }
        DirectoryInfo dti = new DirectoryInfo(userFolder);
        if(!dti.Exists) {
            dti.Create();
        } else {
            dti.Delete(true);
            dti.Create();
        }
    }
    
    
    /// <summary>
    /// Reply to the login started in OnEnable. userId and password hold what OnEnable read from
    /// LDUtil, unless a panel has changed them since.
    /// </summary>
    public void LoginResult(Dictionary<string, object> table){
        if(table["result"].ToString() != "1") {
            loginingPanel.SetActive(false);
            notificationPanel.SetActive(false);
            Notify.Notification("登录账号失败，请稍候再试", Color.red, 2.0f);
            return;
        }
		
        LDUtil.UserID = userId;
        LDUtil.UserName = table["nickName"].ToString();
        LDUtil.Pwd = password;
        
        AccountSystem.IsLogin = true;
        AccountSystem.isLoginning = false;
        if(!string.IsNullOrEmpty(password)) {
            setSecretBtn.SetActive(false);
            changeSecretBtn.SetActive(true);
        }
        
        if (table["nickName"].ToString() != null)
        {
            LDUtil.UserName = table["nickName"].ToString();
        }
        // lastDownload and the discount fields are handled as in changeAccountResult, with the
        // same FormatException on non-numeric values.
        if (table["lastDownload"].ToString() != null)
        {
            long value = long.Parse(table["lastDownload"].ToString());
            DownLoadCD._downtime = value;
            if (DownLoadCD.instance)
            {
                DownLoadCD.instance.DownLoadCdInit();
            }
        }
        if (table["isDiscount"].ToString() != null)
        {
            if (table["isDiscount"].ToString() == "1")
            {
                LDUtil.dailyDealOrderId = -1;
            }
            else if (table["discountId"].ToString() != null)
            {
                LDUtil.dailyDealOrderId = int.Parse(table["discountId"].ToString());
            }
        }
        currentAccountID.text = LDUtil.UserID;

        notificationPanel.SetActive(false);
        loginingPanel.SetActive(false);
		if (string.IsNullOrEmpty (LDUtil.Pwd)) {
			AccountModel.GetInstance ().getUploadRecord (getUploadRecordResult);
		} else {
			AccountModel.GetInstance ().getUploadRecord (getUploadRecordResult);
		}

        cloudPanel.SendMessage("updateSyncPanel");
    }
    
	/// <summary>
	/// Prefills only the account field and clears the secret and nickname fields.
	/// </summary>
	private void OpenChangeAccountPanelWithAccount(string account){
		notificationPanel.SetActive (true);
		changeAccountIDPanel.SetActive (true);
		changeAccountId.label.text = account;
		changeAccountScret.label.text = string.Empty;
        changeAccountNickname.label.text = string.Empty;
	}
	
	public void OpenChangeAccountPanel(){
		notificationPanel.SetActive (true);
		changeAccountIDPanel.SetActive (true);
		changeAccountId.label.text = string.Empty;
		changeAccountScret.label.text = string.Empty;
        changeAccountNickname.label.text = string.Empty;
    }
	
	private void OpenSetSecretPanel(){
		notificationPanel.SetActive (true);
		setSecretPanel.SetActive (true);
		setSecretPanelAccountID.text = LDUtil.UserID;
		secretInput.label.text = string.Empty;
		secretVerifyInput.label.text = string.Empty;
	}
	
	/// <summary>
	/// Unlike the other openers, this one leaves the old, new and verify inputs holding whatever
	/// they last contained.
	/// </summary>
	private void OpenChangeSecretPanel(){
		notificationPanel.SetActive (true);
		changeSecretPanel.SetActive (true);
	}
	
	/// <summary>
	/// Closes every login panel without touching credentials or LDUtil.
	/// </summary>
	private void CancelLogin(){
		changeAccountIDPanel.SetActive (false);
		setSecretPanel.SetActive (false);
		changeSecretPanel.SetActive (false);
		loginingPanel.SetActive (false);
		notificationPanel.SetActive (false);
	}
	
	/// <summary>
	/// Commits the pending userId and password to LDUtil and leaves change-password as the only
	/// password button. It is called only after a setPwd reply with result 1.
	/// </summary>
	private void LoginSuccess(){
		LDUtil.UserID = userId;
		LDUtil.Pwd = password;
		changeAccountIDPanel.SetActive (false);
		setSecretPanel.SetActive (false);
		changeSecretPanel.SetActive (false);
		loginingPanel.SetActive (false);
		notificationPanel.SetActive (false);
		setSecretBtn.SetActive (false);
		changeSecretBtn.SetActive (true);
		currentAccountID.text = LDUtil.UserID;
	}

	/// <summary>
	/// Besides closing the panels, removes three of this view's handlers from LoginSuccessDelegate;
	/// removing a handler that was never added does nothing. SetSecretFail below does the same but
	/// leaves changeSecretPanel alone.
	/// </summary>
	private void LoginFail(){
		changeAccountIDPanel.SetActive (false);
		setSecretPanel.SetActive (false);
		changeSecretPanel.SetActive (false);
		loginingPanel.SetActive (false);
        notificationPanel.SetActive(false);
        AccountModel.GetInstance().LoginSuccessDelegate -= LoginSuccess;
		AccountModel.GetInstance().LoginSuccessDelegate -= LoginFail;		
		AccountModel.GetInstance().LoginSuccessDelegate -= SetSecretFail;
	}

	private void SetSecretFail(){
		changeAccountIDPanel.SetActive (false);
		setSecretPanel.SetActive (false);
		loginingPanel.SetActive (false);
        notificationPanel.SetActive(false);
        AccountModel.GetInstance().LoginSuccessDelegate -= LoginSuccess;
		AccountModel.GetInstance().LoginSuccessDelegate -= LoginFail;		
		AccountModel.GetInstance().LoginSuccessDelegate -= SetSecretFail;
	}
	
	/// <summary>
	/// The checks run in order and stop at the first failure with a toast: empty, mismatch with the
	/// verify field, characters other than digits, ASCII letters and underscore, then length
	/// outside 6 to 12. For example, "abc_12" passes, "abc12" fails on length, and "abc-1234" fails
	/// on characters.
	/// </summary>
	private void SetSecretFunc(){
		if (secretInput.label.text == string.Empty){
			Notify.Notification("请输入密码！", Color.red, 2.0f);
			return;
		}
		
		if (secretInput.label.text != secretVerifyInput.label.text){
			Notify.Notification("两次输入密码不一致", Color.red, 2.0f);
			return;
		}
		
		string secret = secretInput.label.text;
		
		bool result = Regex.IsMatch(secret, @"^[0-9a-zA-Z_]+$");
		if (!result){
			Notify.Notification("密码只能是：数字，字母", Color.red, 2.0f);
			return;
		}
		
		if (secret.Length < 6 || secret.Length > 12){
			Notify.Notification("密码长度6-12位", Color.red, 2.0f);
			return;
		}
		
		setSecretPanel.SetActive (false);
		loginingPanel.SetActive (true);
		loginUilabel.text = "正在登录，请稍候…";
		// Stored before the request so that LoginSuccess can commit it once the server accepts;
		// the empty first argument is the old password.
		password = secret;
		AccountSystem.GetInstance().setPwd(string.Empty, secret, SetAccountSecretOver);
	}
	
	/// <summary>
	/// result must be numeric, since Convert.ToInt32 throws on anything else. Codes -1 and 10001
	/// get their own toasts, and any other failing code just closes the panels.
	/// </summary>
	private void SetAccountSecretOver(Dictionary<string, object> table){
		int result = System.Convert.ToInt32(table["result"].ToString());
		if (result == 1){
			LoginSuccess();
			AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
			notificationPanel.SetActive (true);
			setSecretSuccessPanel.SetActive (true);
			setSecretSuccessUilabel.text = "设置成功，请牢记密码";
		}else {
			changeAccountIDPanel.SetActive (false);
			setSecretPanel.SetActive (false);
			loginingPanel.SetActive (false);
            notificationPanel.SetActive(false);
            if (result == -1){
				Notify.Notification("账号或密码错误", Color.red, 2.0f);
			}else if (result == 10001){
				Notify.Notification("账号不存在", Color.red, 2.0f);
			}
		}
	}
	
	/// <summary>
	/// No separate empty check is needed: the pattern requires at least one character, so an empty
	/// new password fails the character test.
	/// </summary>
	private void ChangeSecretFunc(){
		if (changeSecretNewInput.label.text != changeSecretVerifyInput.label.text){
			Notify.Notification("两次输入密码不一致", Color.red, 2.0f);
			return;
		}
		
		string secret = changeSecretNewInput.label.text;
		bool result = Regex.IsMatch(secret, @"^[0-9a-zA-Z_]+$");
		if (!result){
			Notify.Notification("密码只能是：数字，字母", Color.red, 2.0f);
			return;
		}
		
		if (secret.Length < 6 || secret.Length > 12){
			Notify.Notification("密码长度6-12位", Color.red, 2.0f);
			return;
		}
		
		changeSecretPanel.SetActive (false);
		loginingPanel.SetActive (true);
		loginUilabel.text = "正在修改密码，请稍候…";
		password = secret;
		// The old password is sent as typed, with no local check; the server's result code decides
		// the outcome.
		AccountSystem.GetInstance().setPwd(changeSecretOldInput.label.text, secret, ChangeSecretOver);
	}
	
	/// <summary>
	/// Result handling matches SetAccountSecretOver, except that failure also closes the
	/// change-password panel.
	/// </summary>
	private void ChangeSecretOver(Dictionary<string, object> table){
		int result = System.Convert.ToInt32(table["result"].ToString());
		if (result == 1){
			LoginSuccess();
			AccountModel.GetInstance().getUploadRecord(getUploadRecordResult);
			notificationPanel.SetActive (true);
			setSecretSuccessPanel.SetActive (true);
			// The success text shows the "AccountSecret" pref, which LoginSuccess has just written.
			setSecretSuccessUilabel.text = "设置成功，请牢记密码：\n" + PlayerPrefs.GetString("AccountSecret", string.Empty);
		}else {
			changeAccountIDPanel.SetActive (false);
			setSecretPanel.SetActive (false);
			loginingPanel.SetActive (false);
            changeSecretPanel.SetActive(false);
			notificationPanel.SetActive(false);
            if (result == -1){
				Notify.Notification("账号或密码错误", Color.red, 2.0f);
			}else if (result == 10001){
				Notify.Notification("账号不存在", Color.red, 2.0f);
			}
		}
	}
	
	/// <summary>
	/// The reply goes to changeAccountResult, which reads the userId and password fields set here.
	/// </summary>
	private void ChangeAccountID(){
		WaitingWindow.Instance.show(5.0f, "正在请求数据...", false);
        userId = changeAccountId.label.text;
        password = changeAccountScret.label.text;
        if (userId == string.Empty){
            Notify.Notification("账号为空", Color.red, 2.0f);
            return;
        }
        if (password == string.Empty){
            Notify.Notification("密码为空", Color.red, 2.0f);
            return;
        }
        changeAccountIDPanel.SetActive(false);
        loginingPanel.SetActive(true);
        loginUilabel.text = "正在登录，请稍候…";
        AccountSystem.GetInstance().Login(changeAccountResult, userId, password);
	}
    
    /// <summary>
    /// Reads the nickname together with the shared secret field; the reply goes to
    /// NicknameLoginCallBack, which takes the account ID from the server.
    /// </summary>
    private void ChangeAccountByNickname() {
        WaitingWindow.Instance.show(5.0f, "正在请求数据...", false);
        userName = changeAccountNickname.label.text;
        password = changeAccountScret.label.text;
        if (userName == string.Empty)
        {
            Notify.Notification("昵称为空", Color.red, 2.0f);
            return;
        }
        if (password == string.Empty)
        {
            Notify.Notification("密码为空", Color.red, 2.0f);
            return;
        }
        changeAccountIDPanel.SetActive(false);
        loginingPanel.SetActive(true);
        loginUilabel.text = "正在登录，请稍候…";
        AccountSystem.GetInstance().LoginWithNickname(userName, password, NicknameLoginCallBack);
    }
    
	/// <summary>
	/// Each test helper starts a coroutine that waits two seconds and then calls the callback with
	/// a hand-built table, imitating a server reply.
	/// </summary>
	public void TestGetAccount(LDUtil.NetCallBack GetAccounIDDone){
		StartCoroutine(GetAccountAfterDelay(GetAccounIDDone));
	}
	
	private IEnumerator GetAccountAfterDelay(LDUtil.NetCallBack GetAccounIDDone){
		yield return new WaitForSeconds(2);
		
		// This table carries only an "id" key and no "result".
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("id", "4657896255");
		GetAccounIDDone(dic);
	}
	
	public void TestSetAccountSecret(LDUtil.NetCallBack SetAccounSecretDone){
		StartCoroutine(SetAccountSecretAfterDelay(SetAccounSecretDone));
	}
	
	private IEnumerator SetAccountSecretAfterDelay(LDUtil.NetCallBack SetAccounSecretDone){
		yield return new WaitForSeconds(2);
		
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("result", "1");
		// Besides reporting result "1", overwrites entries 1 and 2 of serverWorldList.
		AccountModel.GetInstance().serverWorldList[1] = "我的世界好大好大啊啊啊啊啊呵呵呵";
		AccountModel.GetInstance().serverWorldList[2] = "MyWorld";
		SetAccounSecretDone(dic);
	}

	public void TestLogin(LDUtil.NetCallBack LoginDone){
		StartCoroutine(LoginAfterDelay(LoginDone));
	}
	
	private IEnumerator LoginAfterDelay(LDUtil.NetCallBack LoginDone){
		yield return new WaitForSeconds(2);
		
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("result", "1");
		AccountModel.GetInstance().serverWorldList[1] = "我的世界好大好大啊啊啊啊啊呵呵呵";
		AccountModel.GetInstance().serverWorldList[2] = "MyWorld";
		LoginDone(dic);
	}
	
	/// <summary>
	/// Starts GetJson only when LDUtil.HasNet reports a connection. Otherwise the notify objects
	/// are hidden, a toast is shown, and the callback is never called.
	/// </summary>
	public void NetResquest(string url, NetCallBack ncb, float waitSeconds, bool showNotifys = false, WWWForm form = null, bool clearUI = false, byte[] postData = null, bool isDownload = false){
		if (LDUtil.HasNet())
		{
			StartCoroutine(GetJson(url, ncb, waitSeconds, showNotifys, form, clearUI, postData, isDownload));
		}else {
		    HidePanel();
			Notify.Notification(T.UI("Please connect to the network"), Color.red, 2.0f);
		}
	}
	
	IEnumerator GetJson(string url, NetCallBack ncb, float waitSeconds, bool showNotifys, WWWForm form = null, bool clearUI = false, byte[] postData = null, bool isDownload = false){
		// With no callback, no request is made at all.
		if(ncb == null)
		{
			yield break;
		}
		WWW www ;
		// A form takes precedence over postData. postData alone is posted with a text/plain
		// Content-Type, and with neither a plain GET is sent.
		if (form == null)
		{
		    if (postData != null) {
		        Dictionary<string, string> headers = new Dictionary<string, string>();
                headers["Content-Type"] = "text/plain";
                www = new WWW(url, postData, headers);
            } else {
                www = new WWW(url);
            }
		}else {
			www = new WWW(url, form);
		}
		// Polls once per frame until the download completes or waitSeconds of real time pass;
		// realtimeSinceStartup ignores Time.timeScale. For example, a start at 100.0 s with
		// waitSeconds 8 gives up at the first frame after 108.0 s.
		float waitTime = Time.realtimeSinceStartup;
		while (www.progress < 1.0f && Time.realtimeSinceStartup - waitTime < waitSeconds){
			yield return 1;
		}

        // Runs whatever the outcome and before the callback.
        if(clearUI)
        {
            Inventory.Instance.GameMode();
        }

        if (www.progress >= 1.0f){
			if (www.error == null){
				// Downloads hand over the raw bytes under "data". Otherwise the text is parsed as
				// JSON, and a reply whose top level is not a JSON object reaches the callback as
				// null.
				if (isDownload){
					Dictionary<string, object> table = new Dictionary<string, object>();
					table["data"] = www.bytes;
					ncb(table);
				}else {
					Dictionary<string, object> table = Json.Deserialize(www.text) as Dictionary<string, object>;
					Dbg.DEBUG_MSG(www.text + "," + url);
					ncb(table);
				}
			}else {
				// On an error or a timeout the callback is not invoked, and CancelInvoke drops any
				// pending Invoke on this component, such as a queued OpenLoginPanel.
				Notify.Notification(T.UI("Network connection exception, please try again later"), Color.red, 2.0f);
				Dbg.DEBUG_MSG(www.error + "," + url);
				HidePanel();
				CancelInvoke();
			}
		}else {
			Notify.Notification(T.UI("The request timed out. Please try again later"), Color.red, 2.0f);
			Dbg.DEBUG_MSG(www.progress + "," + url);
			HidePanel();
			CancelInvoke();
		}
		
		// A full garbage collection runs after every request, whether it succeeded or failed.
		System.GC.Collect();
	}
	
	private void HidePanel(){
		foreach (GameObject go in notifyGameobjectList)
		{
			go.SetActive(false);
		}
	}
    
    /// <summary>
    /// Result "1" stores the reply's "time" string; otherwise an empty string is stored. In both
    /// cases the cloud panel is told to refresh.
    /// </summary>
    void getUploadRecordResult(Dictionary<string, object> table) {
        if(table["result"].ToString() == "1") {
            AccountModel.GetInstance().SetUploadTime(table["time"].ToString());
        } else {
            AccountModel.GetInstance().SetUploadTime(string.Empty);
        }
        cloudPanel.SendMessage("updateSyncPanel", cloudPanel);
    }
    
    
	/// <summary>
	/// Opens the login panel half a second later by method name; a failed request in that window
	/// cancels it through CancelInvoke.
	/// </summary>
	public void OpenLgoinPanelFun(){
		Invoke ("OpenLoginPanel",0.5f);
	}
	/// <summary>
	/// Checks the "Buttons/Upload" checkbox found under this object's parent; if that path is
	/// missing, Find returns null and this line throws.
	/// </summary>
	public void OpenLoginPanel(){
		Transform popTrs = transform.parent;
		popTrs.Find("Buttons/Upload").GetComponent<UICheckbox>().isChecked = true;
	}
}
