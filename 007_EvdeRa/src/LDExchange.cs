/*
 * Redeems a gift code typed into a label. ButtonClick checks the network and free bag space.
 * GetInfo validates the code and builds a URL signed with the inherited MD5_32 and SetURL. The
 * network callback DicAward reports the result and splits each award into fields, and getItemName
 * turns those fields into inventory items or diamonds and shows them. The role id is static and
 * persisted under the PlayerPrefs key "LdRole", created from Unix milliseconds when absent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class LDExchange:ExchangeBase
{
	private string GiftCode;
	private string time;
	private string Sign;

	/// <summary>
	/// Values of the response's "Code"; any other value, e.g. 2, leaves the notification message
	/// empty.
	/// </summary>
	private enum CallBackValue:int
	{
		Success=1, Inexistence =3, Used=4, Past=5, Abandoned=6, Recived =7
	}
	
	private string data;
	private List<string[]> list;
	private byte dat;
	public InventoryCollector inventoryCollector;
	private bool isBreak;
	private int count;
	private InvGameItem gameItem ;
	public List<InvGameItem> ListgameItem;

	private int id;
	private string url;

	public UILabel DuiHuanLabel;

	private string gamekey = "YOUR_GAME_KEY";

	private string gameid = "YOUR_GAME_ID";
	private int channelId = GameCommon.ANDROID_CHANNEL_ID;


	private int ServerID =10080;

	/// <summary>
	/// If no role is stored, getRoleID may create one and the value is read again; without network,
	/// roleID stays "0".
	/// </summary>
	void Start ()
	{
		roleID=PlayerPrefs.GetString("LdRole","0");
		if (roleID.Equals ("0") || roleID.Equals (string.Empty)) {
			getRoleID ();
			roleID=PlayerPrefs.GetString("LdRole","0");
		}
	}

	void OnEnable()
	{
		if(DuiHuanLabel)
		{
			DuiHuanLabel.text = string.Empty;
		}
	}
	
	public string GetTime()
	{
		TimeSpan span = DateTime.UtcNow - new DateTime(1970,1,1,0,0,0,0);
		string time = string.Empty;
		// Convert.ToInt64 rounds the seconds to nearest, e.g. 1700000000.6 becomes "1700000001".
		time = Convert.ToInt64(span.TotalSeconds).ToString();
		return time;
		
	}
	
	public string getSign()
	{
		Dbg.ERROR_MSG (LDUtil.GetCurrentTime ());
		// Uses the time field set in GetInfo, so it must run after GetTime in that method; the
		// channel is GameCommon.curQDType, not channelId.
		string sign = MD5_32(roleID, ServerID, (int)GameCommon.curQDType, GiftCode,  time);
		return sign;
		
	}

	/// <summary>
	/// Static, so every instance shares the same role id.
	/// </summary>
	private static string roleID = "0";
	public void getRoleID()
	{
		if (LDUtil.HasNet()) 
		{		
				// Only creates an id when none is stored, e.g. "1700000000123" from Unix
				// milliseconds, and persists it.
				if (PlayerPrefs.GetString("LdRole").Equals("0")||PlayerPrefs.GetString("LdRole").Equals(string.Empty))
				{
						TimeSpan span = DateTime.UtcNow - new DateTime(1970,1,1,0,0,0,0);
						string time = string.Empty;
						time = Convert.ToInt64(span.TotalMilliseconds).ToString();
						roleID = time.ToString();
						PlayerPrefs.SetString("LdRole", roleID);
				}
		}
	}	
	
	public void GetInfo()
	{
		if (GameObject.Find ("safeboxCurrent")!=null)
		{
			return;
		}
		
		 GiftCode= DuiHuanLabel.text.Trim ();
		Dbg.ERROR_MSG (DuiHuanLabel.text);
		

		isBreak = false;
		Regex reg = new Regex("^[A-Za-z0-9]+$");
		// Checks run in order: illegal characters, then length under 8, then empty. The regex
		// rejects "", so the Length != 0 tests leave empty input for the last branch. "ab-12345"
		// fails the first check, "abc123" the second.
		if (!reg.IsMatch(GiftCode) && GiftCode.Length != 0)
		{
			Notify.Notification("输入有非法字符!", Color.red, 2f);
			isBreak = true;
		}
		else if(GiftCode.Length<8 && GiftCode.Length != 0)
		{
			Notify.Notification("兑换码长度不符!", Color.red, 2f);
			isBreak = true;
		}
		else if(GiftCode.Length == 0)
		{
			Notify.Notification("请输入兑换码!", Color.red, 2f);
			isBreak = true;
		}
		
		 // The URL is still built when isBreak is set; ButtonClick relies on isBreak to skip
		 // sending it.
		 time = GetTime ();
				
		if(roleID.Equals("0") || roleID==string.Empty)
		{
			getRoleID();
		}
		Sign = getSign ();

		url = SetURL(roleID, ServerID, (int)GameCommon.curQDType, GiftCode, Sign, time);
	}
	
	public void ButtonClick()
	{

		if (GameObject.Find ("safeboxCurrent")!=null)
		{
			return;
		}
		
		if (!LDUtil.HasNet())
		{
			Notify.Notification("请链接网络！", Color.red, 2f);
			isBreak = true;
			return;
		}
		// GetString defaults to empty here, which makes GetInfo call getRoleID.
		roleID = PlayerPrefs.GetString("LdRole");
		GetInfo();
		
		Dbg.DEBUG_MSG ("url=" + url);
		
		// Needs at least three empty slots, checked only when validation passed.
		if (inventoryCollector.EmptyCount () < 3&&!isBreak)
		{
			Notify.Notification("背包空间不足", Color.red, 2f);
			return;
		}
		
		if(!isBreak)
		{
			try
			{			
				// DicAward receives the parsed response; an exception thrown during this call is
				// swallowed.
				LDUtil.instance.NetResquest(url, DicAward, GameCommon.TIMEOUT, true, null, true);
				Dbg.DEBUG_MSG("url=" + url);
				isBreak = false;
			}
			catch(Exception)
			{}
		}

	}
	
	public void DicAward(Dictionary<string, object> dic)
	{
				int code = Convert.ToInt16 (dic ["Code"]);
				string message = string.Empty;
				Color color = Color.red;
				
				switch (code) {
				case(int)CallBackValue.Success:
						message = "领取成功!";
			color = Color.green;
						break;
				case(int)CallBackValue.Inexistence:
						message = "此兑换码不存在!";
						break;
				case(int)CallBackValue.Used:
						message = "此兑换码已经使用过!";
						break;
				case(int)CallBackValue.Past:
						message = "此兑换码已经过期!";
						break;
				case(int)CallBackValue.Abandoned:
						message = "此兑换码已经作废!";
						break;
				case(int)CallBackValue.Recived:
						message = "您已经领取同批次的兑换码!";
						break;
				}
		
				Notify.Notification (message, color, 2f);
				try {
						// Each "Awards" entry must hold an "Award" string whose fields at indexes
						// 1 and 2 are the item id and count. Only a missing key is caught here.
						List<object> li = dic ["Awards"] as List<object>;
		
						list = new List<string[]> ();

						foreach (object temp in li) {
								Dictionary<string,object> diS = temp as Dictionary<string,object>;
						
								
								string result = diS ["Award"].ToString();
								Dbg.DEBUG_MSG(result);

								string[] award = result.Split ('|');
			
								list.Add (award);
						}
			
						getItemName ();
						
						// Asks the Player-tagged object to save character data after items are
						// granted.
						GameObject.FindWithTag("Player").BroadcastMessage("SaveCharacterData");


				} catch (KeyNotFoundException e) {
						Dbg.DEBUG_MSG ("Exception=" + e.Message);
						Dbg.DEBUG_MSG ("解析异常");
		   		} finally {
						
				}
		
	}

	public void getItemName()
	{
		ListgameItem.Clear ();
		for (int i = 0; i <list.Count; i++) {
			InvDatabase.GameItem item = new InvDatabase.GameItem();
			// An id such as "912" becomes an Antique Spawner with data byte 12. Other ids are
			// looked up by name in localEnName.
			if(list[i][1].StartsWith("9"))
			{
				item.name="Antique Spawner";
				item.count = Convert.ToInt16(list[i][2]);
				item.data = Convert.ToByte(list[i][1].Substring(1));
			}
			else
			{
				item.name = new  DictionaryManager().localEnName[list[i][1]];
				item.count = Convert.ToInt16(list[i][2]);
				item.data = 0;
			}

			gameItem = InvDatabase.CreateItem (item);
			// The created item's durability multiplies its count.
			gameItem.count*=gameItem.durability;

			Dbg.DEBUG_MSG (gameItem);
			
			// Diamonds bypass the bag and go to DiamondManager. Other items are listed only if
			// Collect accepts them.
			if(item.name!="Diamond")
			{
				if (inventoryCollector.Collect(gameItem))
				{	
					ListgameItem.Add(gameItem);
				}
				else
				{
					Notify.Notification("背包空间不足!", Color.red, 2f);
				}
			}
			else
			{
				ListgameItem.Add(gameItem);
				DiamondManager.Award(item.count, DiamondManager.DiamondSource.DIAMONDSOURCE_CDKEY);

			}
			
	
		}
		SetIcon ();
		
		// list is cleared after use; ListgameItem is cleared when the next redemption starts.
		list.Clear ();
		
	}

	public void SetIcon()
	{
		Inventory.Instance.ShowExchangeItemView (ListgameItem);
	}
}
