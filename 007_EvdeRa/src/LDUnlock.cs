/*
 * Puts a diamond cost on creating extra worlds and characters. BuyWorld and BuyCharacter check the
 * name and compare existing counts with counts saved in player prefs. They then either create for
 * free or set cost and buyType and open the cost panel. SpendDiamond later charges that cost and,
 * on success, creates the world or the profile; when diamonds run short it opens the buy-diamond
 * menu and may add a first-purchase bonus hint. Because cost and buyType are shared, a Buy method
 * must run before SpendDiamond.
 */
using UnityEngine;
using System.Linq;

public class LDUnlock : MonoBehaviour {
	// Use this for initialization

	public UIButtonTween ubt;
    public UIButtonTween ubtNewGame;
    public UIButtonTween ubtCharactor;
    public GameObject costPanel;
    public GameObject newGamePanel;
    public GameObject newCharacterPanel;
    public WorldManager worldManager;
    public UILabel des;
    public GameObject inventoryScript;
	public GameObject buyDiamondPanel;
    public MenuActions menuActions;
    public UILabel errorLabel, charNameLable;
    public UILabel uidLable;
    public UIButtonTween uitween;
    /// <summary>
    /// Set by BuyWorld or BuyCharacter and read by SpendDiamond; a free world uses 0.
    /// </summary>
    public int cost;
    private int buyType;//0 为世界，1位角色
    public static LDUnlock instance;
    public GameObject failurePanel;
    public UILabel AccountID;
	public UILabel FP_des;
    public UILabel Des;
    public TextAsset filterStringText;

	void Start () {
        instance = this;
        uidLable.text = "设备号:" + LDUtil.UID;
        // Loads the word filter that FilterHelper.Checking uses in BuyWorld and BuyCharacter.
        FilterHelper.initStringFilter(filterStringText);
	}

    void OnEnable()
    {

        if (PlayerPrefs.GetString("AccountID",string.Empty) != string.Empty )
        {
            AccountID.text = "尘封号:" + PlayerPrefs.GetString("AccountID", string.Empty);
        }else
        {
            AccountID.gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
	void Update () 
    {
	    
	}

    void BuyWorld()
    {
		string outTip = string.Empty;
		if (!FilterHelper.Checking (MenuActions.instance.worldName.text, ref outTip)) {
			Notify.Notification(outTip, Color.red, 2f);
			Dbg.ERROR_MSG(outTip);
			return;
		}
		uitween.enabled = true;
		uitween.OnClick();
        int worldNum = worldManager.List().Count;
        //新玩家老玩家处理逻辑不同
        int num = CharPrefs.GetCharacters().ToArray().Length - worldManager.List().Count;
        // When there are more characters than worlds, the saved character count is reset to 0 and
        // the saved world count is set to the number of characters.
        if (num > 0)
        {
            playerPrefManager.saveIntData(PlayerPrefEnums.PlayerPref_CharacterNum, 0);
            playerPrefManager.saveIntData(PlayerPrefEnums.PlayerPref_WorldNum, CharPrefs.GetCharacters().ToArray().Length);
        }
        // Falls back to the current world count when nothing is saved.
        int PlayerPref_WorldNum = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_WorldNum, worldNum);
        // A fee applies only when there is more than one world and at least the saved count; for
        // example, 3 worlds with a saved count of 3 cost 200.
        if (worldNum > 1 && worldNum >= PlayerPref_WorldNum)
        {
            ubt.tweenTarget = costPanel;
            // The price follows the saved world count: 50, 100, 200, 500 and 1000 for counts 1 to
            // 5, then 1500.
            switch (PlayerPref_WorldNum)
            {
                case 1:
                    cost = 50;
                    break;
                case 2:
                    cost = 100;
                    break;
                case 3:
                    cost = 200;
                    break;
                case 4:
                    cost = 500;
                    break;
                case 5:
                    cost = 1000;
                    break;
                default:
                    cost = 1500;
                    break;
            }
            buyType = 0;
            des.text = string.Format(T.translate(SheetTitle.UI, "Whether to {0}unlock the world spend diamonds"), cost) + T.translate(SheetTitle.UI, "World");
            ubt.Play(true);

        }
        else
        {
            cost = 0;
            // Free path: the world is created at once with a cost of 0.
            menuActions.createWorld(cost);
        }
    }
    void SpendDiamond()
    {
        // The world or profile is created only inside the Spend callback and only when the
        // callback reports success; buyType chooses which one.
        if (DiamondManager.value >= cost)
        {

            DiamondManager.Spend(cost, DiamondManager.DiamondUses.DIAMONDUSES_ADDWORLD,
			                     cost.ToString(),

                delegate(bool isSuccess)
                {

                    if (isSuccess)
                    {
                        if (buyType == 0)
                        {
                            menuActions.createWorld(cost);
							UmengStatistics.BuyOfTotal("世界",1,cost);
                        }
                        else
                        {
                            CreateProfile(cost);
							UmengStatistics.BuyOfTotal("角色",1,cost);
                        }
                        return;
                    }
                });
        }
        else
        {
			//钻石不足提示玩家
			MenuBuyDiamond.Instance.Init(cost);

			// Uses the same PlayerPref_FirstPurchase digits as the purchase window. An even units
			// digit offers the 100 bonus when the cost is 100, and an even tens digit offers the
			// 700 bonus for costs from 500 to 999.
			int FPcount = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);
			FP_des.text = string.Empty;
			Des.transform.localPosition = new Vector3(0f, 7.5f, 0f); 
			//首次购买300钻石礼包
			if (cost == 100)
			{
				if (FPcount % 2 == 0)
				{
					FP_des.gameObject.SetActive(true);
					FP_des.text = "首次购买另赠" + 100 + "钻石";
					Des.transform.localPosition = new Vector3(0f, 30f, 0f);
				}
				else
				{
					FP_des.gameObject.SetActive(false);
					Des.transform.localPosition = new Vector3(0f, 7.5f, 0f);
					FP_des.text = string.Empty;
				}
			}
			//首次购买1000钻石礼包
			if(cost >= 500 && cost < 1000)
			{
				if (FPcount/10 % 2 == 0)
				{
					FP_des.gameObject.SetActive(true);
					FP_des.text = "首次购买另赠" + 700 + "钻石";
					Des.transform.localPosition = new Vector3(0f, 30f, 0f);
				}
				else
				{
					FP_des.gameObject.SetActive(false);
					Des.transform.localPosition = new Vector3(0f, 7.5f, 0f);
					FP_des.text = string.Empty;
				}
			}
			// The listed carrier types always hide the bonus hint, overriding the checks above.
			if(GameCommon.curQDType == EQDTYPE.ET_migu
			   || GameCommon.curQDType == EQDTYPE.ET_unicom
			   || GameCommon.curQDType == EQDTYPE.ET_MM
			   || GameCommon.curQDType == EQDTYPE.ET_egame
			   || GameCommon.curQDType == EQDTYPE.ET_leshi
			   || GameCommon.curQDType == EQDTYPE.ET_jinli)
			{
				FP_des.gameObject.SetActive(false);
				Des.transform.localPosition = new Vector3(0f, 7.5f, 0f);
				FP_des.text = string.Empty;
			}
        }
    }

    /// <summary>
    /// Creates and selects the named character, then loads the play scene; the saved character
    /// count rises only when no exception was thrown.
    /// </summary>
    public void CreateProfile(int cost)
    {
        try
        {
            CharPrefs.Create(charNameLable.text);
            PlayerPrefs.SetString("DefaultCharacter", charNameLable.text);
            Dbg.DEBUG_MSG("Saved default profile with name: " + PlayerPrefs.GetString("DefaultCharacter"));
            menuActions.LoadPlayScene();
        }
        catch (System.Exception e)
        {
            // On failure the error is logged, the new-game tween plays and the play scene still
            // loads, but the count is not increased.
            Dbg.ERROR_MSG(e);
            ubtNewGame.Play(true);
            menuActions.LoadPlayScene();
            return;
        }

        int playerPref_charNum = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_CharacterNum, 0);
        playerPrefManager.saveIntData(PlayerPrefEnums.PlayerPref_CharacterNum, playerPref_charNum + 1);
        PlayerPrefs.Save();
    }

    void BuyCharacter()
    {
        string outTip = string.Empty;
		// An empty or filtered name shows the filter's tip, and an existing character file shows a
		// duplicate message.
		if (string.IsNullOrEmpty (charNameLable.text) || !FilterHelper.Checking (charNameLable.text, ref outTip)) {
			errorLabel.text = outTip;
			return;
		}

        else if (System.IO.File.Exists(CharPrefs.GetCharPath(charNameLable.text)))
        {
            errorLabel.text = T.UI("Character: [FF0000]{0}[-], already exists!", charNameLable.text);
            return;
        }
        int worldNum = worldManager.List().Count;
        int PlayerPref_WorldNum = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_WorldNum, worldNum);

        int num = CharPrefs.GetCharacters().ToArray().Length - worldManager.List().Count;
        if (num > 0)
        {
            playerPrefManager.saveIntData(PlayerPrefEnums.PlayerPref_CharacterNum, 0);
        }
        int playerPref_characterNum = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_CharacterNum, 0);
        // Charges when there is more than one character and at least saved worlds plus saved
        // characters. For example, 4 characters and 4 worlds with saved counts 2 and 1 give 4 >=
        // 3, and the saved world count sets the cost to 100.
        if (CharPrefs.GetCharacters().ToArray().Length > 1 && CharPrefs.GetCharacters().ToArray().Length >= PlayerPref_WorldNum + playerPref_characterNum)
        {
            ubt.tweenTarget = costPanel;
            switch (PlayerPref_WorldNum)
            {
                case 1:
                    cost = 50;
                    break;
                case 2:
                    cost = 100;
                    break;
                case 3:
                    cost = 200;
                    break;
                case 4:
                    cost = 500;
                    break;
                case 5:
                    cost = 1000;
                    break;
                default:
                    cost = 1500;
                    break;
            }
            buyType = 1;
            des.text = string.Format(T.translate(SheetTitle.UI, "Whether to {0}unlock the world spend diamonds"), cost) + T.translate(SheetTitle.UI, "role");
            ubt.Play(true);
            ubtCharactor.Play(true);
        }
        else
        {
            print(newCharacterPanel.gameObject);
            // Free path: creation is passed to newCharacterPanel by message.
            newCharacterPanel.SendMessage("CreateProfile");
        }
    }

}
