/*
 * Lists saved account IDs as buttons and logs in or registers through AccountSystem callbacks.
 * Refresh rebuilds the buttons from AccountSystem.account_List, or requests the IDs first when
 * that list is null; getUserIdsResult then calls Refresh again. Clicking an account checks whether
 * it has a password. Success in that callback, in RegResult or in LoginResult sets LDUtil's user
 * fields and AccountSystem's login flags and hides the login panels, while failures show a
 * notification.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Account storage screen.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Account Storage")]
public class UIAccountStorage : MonoBehaviour {
    public AccountDisplay template;
	public AccountDisplay newAccountTemplate;
    public UILabel newProfileNameInput;
    public UILabel errorLabel;
	public GameObject newAccount;
    public MenuActions menuActions;
	public UIAutoButtonKey defaultKey;

	public UIInput AccountID;
	public UIInput AccountPwd;
	public GameObject LoginAccountPanel,LoginingPanel;
	public UILabel loginUilabel;

	private string userId = string.Empty;
	private string password = string.Empty;

    public List<GameObject> slots = new List<GameObject>();

    /// <summary>
    /// Destroys every child of this object, including the spawned buttons, and empties slots so
    /// that Refresh starts from zero.
    /// </summary>
    public void ClearList()
    {
		Helper.DestroyChildren(gameObject, false);
        slots.Clear();
    }

    void OnEnable ()
    {
       Refresh();
       SetFocus();
    }

    public void SetFocus ()
    {
        Debug.Log("Setting focus to first profile");
        
        // Makes the first slot the default key and selects it. Nothing happens when the object is
        // inactive or no slot exists.
        if (!NGUITools.GetActive(gameObject)) return;

        if (slots.Count > 0)
        {
            var first = slots[0].GetComponentInChildren<UIAutoButtonKey>();
            UIAutoButtonKey.currentDefault = first;
            first.Select();
        }
    }

    public void Refresh()
    {
		ClearList();
		List<string> account_list = AccountSystem.account_List;
		if(account_list == null)
		{
			// With no cached list the IDs are fetched first, and getUserIdsResult calls Refresh
			// again once they arrive.
			AccountSystem.GetInstance().GetUsersID(getUserIdsResult);
		}
		else
		{
          Debug.Log("The accounts are " + account_list.Count());
	
          if (template != null)
          {
              var grid = transform;
							// Creates one button per account ID and then a final button for
							// creating a new account, all parented under this transform at zero
							// offset.
							for(int i=0; i<account_list.Count(); i++)
			         {
	                var obj = Instantiate(template) as AccountDisplay;

									obj.OnClick+=OnClickAccount;
		              obj.SetLabel(account_list[i]);
	
	                GameObject child = obj.gameObject;
	                slots.Add(child);
	
	                Transform tr = child.transform;
	                tr.parent = grid;
	                tr.localPosition = Vector3.zero;
	                tr.localRotation = Quaternion.identity;
	                tr.localScale = Vector3.one;
			         }

							//最后增加创建新账号
							AccountDisplay newObj = Instantiate(newAccountTemplate) as AccountDisplay;
							newObj.OnClick+=OnNewAccount;
							GameObject cObj = newObj.gameObject;
							slots.Add(cObj);
							
							Transform cTr = cObj.transform;
							cTr.parent = grid;
							cTr.localPosition = Vector3.zero;
							cTr.localRotation = Quaternion.identity;
							cTr.localScale = Vector3.one;
          }

          // Example with 3 accounts plus the new-account slot: upTarget is set for slots 1 to 3
          // and downTarget only for slots 0 and 1. The last account and the new-account slot
          // therefore have no down link. Every slot's left target is defaultKey.
          for (int i = 0; i < slots.Count; i++)
          {
              UIAutoButtonKey r = slots[i].GetComponent<ReferenceObject>().
                  GetComponent<UIAutoButtonKey>();

              if (i > 0)
              {
                  r.upTarget = slots[i - 1].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
              }

              if (i < slots.Count - 2)
              {
                  r.downTarget = slots[i + 1].GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
              }

              r.leftTarget = defaultKey;
          }

          UIAutoButtonKey first = slots.First().GetComponent<ReferenceObject>().GetComponent<UIAutoButtonKey>();
          // The first slot's up link points to itself.
          first.upTarget = first;
          	
          SendMessage("Reposition");
		}

    }

	private void OnClickAccount(string account)
	{
		Debug.Log("Clicked on account " + account);
		checkAccountHasPwd(account);
	}

	private void checkAccountHasPwd(string account)
	{
		userId = account;
		// The password is cleared, so a "0" result logs in with an empty password.
		password = string.Empty;
		AccountSystem.GetInstance().HasAccountPw(account, checkAccountPwdCallback);
	}

	private void checkAccountPwdCallback(Dictionary<string, object> table)
	{	
		// This check treats "0" as success, while RegResult and LoginResult use "1". In all three,
		// "10002" shows the wrong account or password message.
		if (table["result"].ToString() == "0"){
			LDUtil.UserID = userId;
			LDUtil.Pwd = password;
			AccountSystem.IsLogin = true;
			AccountSystem.isLoginning = false;
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);

            // SendMessage delivers OnClick to components on this object, and a missing receiver is
            // not an error.
            SendMessage("OnClick", UnityEngine.SendMessageOptions.DontRequireReceiver);
			AccountSystem.GetInstance().GetUsersName();
		}else if(table["result"].ToString() == "10002"){
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
			Notify.Notification("账号或密码错误",Color.red, 2);
		}else{
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
			Notify.Notification("登录失败，请稍后再试",Color.red, 2);
		}
	}

	private void OnNewAccount(string str)
	{
		AccountSystem.GetInstance().Reg(RegResult);
	}

	void OnCreateAccount()
	{
		AccountSystem.GetInstance().Reg(RegResult);
	}

	public void RegResult(Dictionary<string, object> table)
	{
		if (table["result"].ToString() == "1"){
			// Registration takes the new user ID from the server and starts with an empty name and
			// password.
			LDUtil.UserID = table["userId"].ToString();
			LDUtil.UserName = string.Empty;
			LDUtil.Pwd = string.Empty;
			AccountSystem.IsLogin = true;
			AccountSystem.isLoginning = false;
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
            SendMessage("OnClick", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}else if(table["result"].ToString() == "10002"){
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
			Notify.Notification("账号或密码错误",Color.red, 2);
		}else{
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
			Notify.Notification("登录失败，请稍后再试",Color.red, 2);
		}
	}

	public void getUserIdsResult(Dictionary<string, object> table)
	{
		if (table["result"].ToString() == "1"){
			List<object> list = table["list"] as List<object>;
			// The cached list is replaced rather than appended to, and the first returned ID
			// becomes the current user.
			AccountSystem.account_List.Clear();
			for(int i=0; i<list.Count; i++)
			{
				AccountSystem.account_List.Add(list[i].ToString());
			}
			// The first returned ID, if any, becomes the current user.
			if (AccountSystem.account_List.Count > 0)
			{
				LDUtil.UserID = AccountSystem.account_List[0];
				AccountSystem.GetInstance().GetUsersName();
			}
			Refresh();
			SetFocus();
		}
	}

	public void LoginResult(Dictionary<string, object> table)
	{
		if (table["result"].ToString() == "1"){
			LDUtil.UserID = userId;
			LDUtil.Pwd = password;
			AccountSystem.IsLogin = true;
			AccountSystem.isLoginning = false;
			LoginAccountPanel.SetActive(false);
			// Unlike the other success paths, this keeps LoginingPanel visible and shows a map
			// download message.
			LoginingPanel.SetActive(true);
			loginUilabel.text = "正在下载地图,请稍后...";
			AccountSystem.GetInstance().GetUsersName();
		}else if(table["result"].ToString() == "10002"){
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
			Notify.Notification("账号或密码错误",Color.red, 2);
		}else{
			LoginAccountPanel.SetActive(false);
			LoginingPanel.SetActive(false);
			Notify.Notification("登录失败，请稍后再试",Color.red, 2);
		}
	}

}
