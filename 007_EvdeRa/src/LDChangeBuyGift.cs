/*
 * Drives a shop purchase panel: a caller picks a payment type through ChangeGiftType. That call
 * looks up the order data, lays out the title, the description and up to five item slots, and
 * wires the pay buttons. InitGift fills the panel for each type and calls changeBtnView, which
 * picks a one-button or two-button layout by package and channel and may swap the order data for
 * the 30 price entry before the order ID is stored in the static LDGameState.CurrentOrder. When
 * items are shown, the buttons route to checkCountMessage or checkCountNet, which check storage
 * for the stored pay type before calling the SDK; otherwise the buttons message the SDK object
 * directly. OnDisable restores the non-VIP layout and hides the first-purchase line.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 商店体验场景按钮处理
/// </summary>
public class LDChangeBuyGift : MonoBehaviour {
	
	/// <summary>
	/// These two constants are method names that UIButtonMessage sends to the SDK service object by
	/// string, so they must match the receiving method names exactly; a typo fails only at click
	/// time.
	/// </summary>
	private const string messagePay = "messagePay";//SDKService.Instance.messagePay()短信计费
	private const string netPay = "netPay";//SDKService.Instance.NetPay(LDGameState.CurrentOrder)网游计费
	public UILabel des;
	public UILabel title;
    /// <summary>
    /// Slots are indexed directly up to 4 by InitGift and ChangeGiftDisplay, so the list needs at
    /// least five entries or those indexers throw.
    /// </summary>
    public List<GiftItem> GiftItems;
	/// <summary>
	/// Order data for the current pay type; changeBtnView may replace it with the 30 price entry,
	/// and then the displayed price and the stored order ID both come from that replacement.
	/// </summary>
	private  GameCommon.MyCommonData Data;	
	/// <summary>
	/// Set for each pay type and passed to ChangeGiftDisplay as the slot count, except in the
	/// spawner and TNT cases, which pass -1 to select the middle slot.
	/// </summary>
	private int ItemCount;  //购买物品的数量
    /// <summary>
    /// Hidden for the VIP layout and shown again for every other layout by CustomVipSize.
    /// </summary>
    public UISlicedSprite Shadow1;
    //区分三大item图集
    public UIAtlas GUI;
    public UIAtlas Blocks;
    public UIAtlas LDGUI;
    //对比11.11首冲配置表所加
    public UILabel FP_des;
    //购买界面按钮
    public UIButtonMessage messagePayBtn;
    public UIButtonMessage netPayBtn;
    /// <summary>
    /// Single-button alternative to the message/net pair; changeBtnView decides whether it or the
    /// pair is visible and which method it calls.
    /// </summary>
    public UIButtonMessage OnePayBtn;
    /// <summary>
    /// Relabelled only for the egame and MM channels at the end of changeBtnView.
    /// </summary>
    public UILabel OnePayLab;
    //保存当前支付方式，替代掉LDGameState.CurrentOrder，防止更新消息。
    private GameCommon.payType mCurPayType;

	public LDChangeBuyGift()
    {
	}

	void OnEnable() {
	}
    /// <summary>
    /// Undoes state that InitGift and ChangeGiftType leave behind: without it a VIP layout or a
    /// first-purchase line from the last opening would carry into the next one.
    /// </summary>
    void OnDisable()
    {
        FP_des.gameObject.SetActive(false);
        CustomVipSize(false);
    }

    /// <summary>
    /// 特殊处理vip
    /// </summary>
    /// <param name="IsVipWindow"></param>
    void CustomVipSize(bool IsVipWindow)
    {
        // The VIP branch moves slot 0 and its icon, raises the title and shrinks the description;
        // the else branch restores the default positions and scale, which is why OnDisable calls
        // this with false.
        if (IsVipWindow)
        {
            Shadow1.gameObject.SetActive(false);
            GiftItems[0].transform.localPosition = new Vector3(-180, 17, 0);
            title.transform.localPosition = new Vector3(0, 100, 0);
            des.transform.localScale = new Vector3(22, 22, 1);
            des.transform.localPosition = new Vector3(15, 5, 1);
            GiftItems[0].Icon.transform.localPosition = new Vector3(50, 0, 0);
        }
        else
        {
            Shadow1.gameObject.SetActive(true);
            GiftItems[0].transform.localPosition = new Vector3(-160, 0, 0);
            title.transform.localPosition = new Vector3(0, 115,0);
            des.transform.localScale = new Vector3(30, 30, 1);
            des.transform.localPosition = new Vector3(0, 0, 1);
            GiftItems[0].Icon.transform.localPosition = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// 初始化礼包数据
    /// </summary>
    /// <param name="_giftType">gift type是支付代号</param>
	void InitGift(GameCommon.payType _giftType,bool isShowItem,bool isLackDiamond = false)
    {
	   	// Looks up order data by the pay type's integer value; the rest of the method reads its
	   	// price, name, realOrderID and diamondCount.
	   	Data = GameCommon.getDataByOrder((int)_giftType);
        // Must run before CurrentOrder is stored: for the ThreeNet package it may swap Data for
        // the 30 price entry. Example: a price of 50 exceeds 30, so the 30 entry's realOrderID
        // becomes the current order and its price appears in the text.
        changeBtnView(isShowItem);
        LDGameState.CurrentOrder = Data.realOrderID;
        // Kept so that isHasCount checks storage for the type chosen here rather than reading the
        // shared order ID.
        mCurPayType = _giftType;
		// Each case first calls ChangeGiftDisplay, which hides every slot and re-shows only the
		// slots its count selects, and then fills those slots with overrideAtt; slots that are not
		// filled keep old contents but stay hidden.
		switch(_giftType)
        {
         case GameCommon.payType.XinShouLiBao:
           
            ItemCount = 5;
             // isShowItem picks the heading: a situation-specific title when items are shown, a
             // generic buy title otherwise; the same pattern repeats in most item cases below.
             if (isShowItem)
             {
                 ChangeGiftDisplay(T. UI("Buy Coal"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
             }
             else
             {
                 ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
             }
            // The atlas is assigned per slot because items come from different atlases: tools and
            // loot from GUI, placed blocks such as Anvil, Bed, spawners and TNT from Blocks, and
            // the VIP badge from LDGUI.
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronShovel", "1", "铁铲", "Iron Shovel");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("IronAxe", "1", "铁斧", "Iron Axe");
				
            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("Bread", "1", "面包", "Bread");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("LootCoal", "5", "煤矿石", "Coal Ore");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("Diamand", "10", "钻石", "Diamond");
            break;
           case GameCommon.payType.VIP:
			// Count 1 shows only slot 0. Its count and label are cleared and its sprite set
			// directly instead of through overrideAtt, and then the VIP layout is applied. The
			// title is built by concatenating the raw price and name, not through the translated
			// format.
			ItemCount = 1;
			ChangeGiftDisplay("花费"+Data.price+"元获取"+Data.name,
			                  "★每日领取海量钻石   \n★每日领取VIP专属     \n★特殊道具购买权限   \n★每日副本时间加倍   ", ItemCount);
			    GiftItems[0].Count.text=string.Empty;
				GiftItems[0].Label.text =string.Empty;
                GiftItems[0].Icon.atlas = LDGUI;
                GiftItems[0].Icon.spriteName = "Index_GoldVIP";
            CustomVipSize(true);
				break;
           case GameCommon.payType.ZhanShenBaoZang:
            ItemCount = 5;

            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Power shortage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("ArmorIron", "1", "战士盔甲", "Warrior Armor");
				          
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("PantsWarrior", "1", "战士裤子", "Warrior Pants");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("BootsWarrior", "1", "战士长靴", "Warrior Boots");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("ShieldSaw", "1", "维京盾牌", "Saw Shield");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("HelmetIron", "1", "骷髅头盔", "Skeletone Helmet");

            break;
           case GameCommon.payType.YuanGuYiWu:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");

            break;
           case GameCommon.payType.GongJiangLiBao:
            // Count 2 makes ChangeGiftDisplay show slots 1 and 3, which are exactly the two slots
            // filled below; slots 0, 2 and 4 stay hidden.
            ItemCount = 2;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Equipment damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[1].Icon.atlas = Blocks;
            GiftItems[1].overrideAtt("Anvil", "1", "砧骨", "Anvil");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("Hammer", "2", "铁锤", "Iron Hammer");

            break;
            case GameCommon.payType.ShunYiLiBao:
            // Same two-slot layout as the case above, again using slots 1 and 3.
            ItemCount = 2;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Enter new scene"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[1].Icon.atlas = Blocks;
            GiftItems[1].overrideAtt("Bed", "1", "床", "Bed");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("Teleport", "2", "传送杖", "Teleport");

            break;
           case GameCommon.payType.LangRenShuaGuaiXiang:
                // Title and description are swapped compared with other cases: the cost line is
                // the title and the item text is the description. Passing -1 shows only slot 2,
                // the slot filled below.
                ItemCount = 1;
                ChangeGiftDisplay(String.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), T. UI("It can continually refresh the Werewoolf Spawner\nuse only at night"), -1);

                GiftItems[2].Icon.atlas = Blocks;
                GiftItems[2].overrideAtt("AntiqueSpawner", "1", "狼人刷怪箱", "Antique Spawner",27);
            break;
           case GameCommon.payType.HeiLangRenShuaGuaiXiang:
                // Same single middle-slot layout as the previous spawner case with a different
                // display name; this overrideAtt call passes no fifth argument.
                ItemCount = 1;
                ChangeGiftDisplay(String.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), T. UI("It can continually refresh the WerewoolfBlack Spawner\nuse only at night"), -1);

                GiftItems[2].Icon.atlas = Blocks;
                GiftItems[2].overrideAtt("AntiqueSpawner", "1", "黑狼人刷怪箱", "Antique Spawner");

            break;
            case GameCommon.payType.PoHuaiZhiWang:
                // ItemCount is 1 but -1 is passed, so the middle slot 2 shows rather than slot 0.
                ItemCount = 1;
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), -1);
                GiftItems[2].Icon.atlas = Blocks;
                GiftItems[2].overrideAtt("TNT","1","炸药","TNT");

            break;
             case GameCommon.payType.GiftBagNewComer:
            // The gift-bag cases from here through GiftBagEveryDay fill the same five tool slots
            // with the same counts and titles; only the order data looked up for each type
            // differs.
            ItemCount = 5;
            if (isShowItem)
             {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
             }
             else
             {
                 ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
             }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");
			break;
           case GameCommon.payType.GiftBagCraft :
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");
				break;
           case GameCommon.payType.GiftBagPotion:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");
				break;
           case GameCommon.payType.GiftBagTime:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");
				break;
           case GameCommon.payType.GiftBagMaterials:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");
				break;
           case GameCommon.payType.GiftBagDragonKnight:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");    
				break;
           case GameCommon.payType.GiftBagTransfer:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");
				break;
           case GameCommon.payType.GiftBagEveryDay:
            ItemCount = 5;
            if (isShowItem)
            {
                ChangeGiftDisplay(T. UI("Tool damage"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            else
            {
                ChangeGiftDisplay(T. UI("Buy Items"), string.Format(T. UI("Cost {0} get {1}"), Data.price, Data.name), ItemCount);
            }
            GiftItems[0].Icon.atlas = GUI;
            GiftItems[0].overrideAtt("IronHammer", "3", "铁锤", "Iron Hammer");
				
            GiftItems[1].Icon.atlas = GUI;
            GiftItems[1].overrideAtt("Hoe", "3", "锄头", "Hoe");

            GiftItems[2].Icon.atlas = GUI;
            GiftItems[2].overrideAtt("IronAxe", "3", "铁斧", "Iron Axe");

            GiftItems[3].Icon.atlas = GUI;
            GiftItems[3].overrideAtt("IronShovel", "3", "铁铲", "Iron Shovel");

            GiftItems[4].Icon.atlas = GUI;
            GiftItems[4].overrideAtt("IronPickAxe", "3", "铁镐", "Iron Dig");

            break;
            case GameCommon.payType.Diamond_100:
                // Count 0 hides every slot. When diamonds are lacking, the first-purchase line is
                // activated if the units digit of the pref is even (buyed % 2); its text is set
                // either way, and this branch never deactivates it. Example: buyed = 10 gives 0,
                // so the line shows.
                if (isLackDiamond)
                {

                    ChangeGiftDisplay(T.UI("Diamond is insufficient"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                    int buyed = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);
                    if (buyed % 2 == 0)
                    {

                        this.FP_des.gameObject.SetActive(true);
                    }
                    FP_des.text = String.Format(T.UI("Buy first time get {0} more diamonds"), 100);
                }
                else
                {
                    ChangeGiftDisplay(T.UI("Buy Diamonds"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                }
                break;
            case GameCommon.payType.Diamond_700:
                if (isLackDiamond)
                {
                    ChangeGiftDisplay(T.UI("Diamond is insufficient"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                    int buyed = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);
                    // Tests the tens digit, buyed / 10 % 2. With buyed = 10 this is 1, so the 700
                    // line is not activated, while the 100 case shows its line for the same value.
                    // The bonus here comes from Data.diamondCount instead of a literal.
                    if (buyed / 10 % 2 == 0)
                    {
                        this.FP_des.gameObject.SetActive(true);
                    }
                    FP_des.text = String.Format(T.UI("Buy first time get {0} more diamonds"), Data.diamondCount);
                }
                else
                {
                    ChangeGiftDisplay(T.UI("Buy Diamonds"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                }
                break;
            case GameCommon.payType.Diamond_2550:
                if (isLackDiamond)
                {
                    ChangeGiftDisplay(T.UI("Diamond is insufficient"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                    int buyed = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);
                    // Tests the hundreds digit: buyed = 10 gives 10 / 100 = 0, which is even, so
                    // the line is activated.
                    if (buyed / 100 % 2 == 0)
                    {
                        this.FP_des.gameObject.SetActive(true);
                    }
                    FP_des.text = String.Format(T.UI("Buy first time get {0} more diamonds"), Data.diamondCount);
                }
                else
                {
                    ChangeGiftDisplay(T.UI("Buy Diamonds"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                }
                break;
            // These three orders have no first-purchase line, so it is hidden explicitly in case
            // an earlier order left it active.
            case GameCommon.payType.Diamond_300:
            case GameCommon.payType.Diamond_450:
            case GameCommon.payType.Diamond_1650:
                if (isLackDiamond)
                {
                    ChangeGiftDisplay(T.UI("Diamond is insufficient"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);

                }
                else
                {
                    ChangeGiftDisplay(T.UI("Buy Diamonds"), string.Format(T.UI("Cost {0} get {1}"), Data.price, Data.name), 0);
                }
                this.FP_des.gameObject.SetActive(false);
                break;

        }
	}
	/// <summary>
	/// 更改gift显示
	/// </summary>
	/// <param name="_title">标题名称</param>
	/// <param name="_des">详细信息</param>
	/// <param name="_spriteCount">道具数量</param>
    void ChangeGiftDisplay(string _title, string _des, int _spriteCount)
    {
		// Title and description are always replaced, and slot visibility is rebuilt from scratch
		// by hiding every slot first.
		title.text = _title;
		des.text = _des;
        foreach (GiftItem item in GiftItems)
        {
            item.gameObject.SetActive(false);
        }

        if (_spriteCount == -1)//TnT和狼人箱子
        {
            GiftItems[2].gameObject.SetActive(true);
        }
        else if (_spriteCount == 2)//工匠礼包
        {
            GiftItems[1].gameObject.SetActive(true);
            GiftItems[3].gameObject.SetActive(true);
        }
        else
        {
            // Any other count shows the first _spriteCount slots in order: 0 shows none, 1 shows
            // slot 0, 5 shows slots 0 to 4; a count above the list size throws.
            for (int i = 0; i < _spriteCount; i++)
            {
                GiftItems[i].gameObject.SetActive(true);
            }
        }
	}

	/// <summary>
	/// 更改gift类型，用于UGUI点击事件
	/// </summary>
    public  void ChangeGiftType(GameCommon.payType _giftType,bool isShowItems = true,bool isLackDiamond = false)
    {
		// InitGift runs first, so Data, the current order, the stored pay type and button
		// visibility are set before the positions below override its layout.
		InitGift(_giftType,isShowItems , isLackDiamond);
        // Asks the inventory singleton to show the charge option window once the panel content is
        // in place.
        Inventory.Instance.ShowChargeOptionWindow();
        // Without items, every slot is hidden again even though InitGift showed some, leaving only
        // text; VIP alone gets its badge slot back along with its layout.
        if (!isShowItems)
        {
            foreach (GiftItem item in GiftItems)
            {
                item.gameObject.SetActive(false);
            }
            if (_giftType == GameCommon.payType.VIP)
            {
                GiftItems[0].gameObject.SetActive(true);
                CustomVipSize(true);
            }
            else
            {
                // The title sits lower (y 70) in the text-only layout; the description stays at y
                // 0 unless a first-purchase line pushes it up to 20.
                title.transform.localPosition = new Vector3(0, 70, 0);
                // Read once and tested per order by digit: units for 100, tens for 700, hundreds
                // for 2550. Example: buyed = 101 gives 1, 0 and 1, so only the 700 line would
                // show.
                int buyed = playerPrefManager.getIntData(PlayerPrefEnums.PlayerPref_FirstPurchase, 0);
                des.transform.localPosition = new Vector3(0, 0, 0);
                if (_giftType == GameCommon.payType.Diamond_100)
                {
                    if (buyed % 2 == 0)
                    {
                        this.FP_des.gameObject.SetActive(true);
                        des.transform.localPosition = new Vector3(0, 20, 0);
                        FP_des.text = String.Format(T.UI("Buy first time get {0} more diamonds"), 100);
                    }
                    else
                    {
                        des.transform.localPosition = new Vector3(0, 0, 0);
                    }
                }
                if (_giftType == GameCommon.payType.Diamond_700)
                {
                    if (buyed / 10 % 2 == 0)
                    {
                        this.FP_des.gameObject.SetActive(true);
                        des.transform.localPosition = new Vector3(0, 20, 0);
                        FP_des.text = String.Format(T.UI("Buy first time get {0} more diamonds"), 700);
                    }
                    else
                    {
                        des.transform.localPosition = new Vector3(0, 0, 0);
                    }
                }
                if (_giftType == GameCommon.payType.Diamond_2550)
                {
                    if (buyed / 100 % 2 == 0)
                    {
                        this.FP_des.gameObject.SetActive(true);
                        des.transform.localPosition = new Vector3(0, 20, 0);
                        FP_des.text = String.Format(T.UI("Buy first time get {0} more diamonds"), 2550);
                    }
                    else
                    {
                        des.transform.localPosition = new Vector3(0, 0, 0);
                    }
                }

                //咪咕等渠道使用新界面
                if (GameCommon.curQDType == EQDTYPE.ET_migu || GameCommon.curQDType == EQDTYPE.ET_unicom || GameCommon.curQDType == EQDTYPE.ET_MM
                    || GameCommon.curQDType == EQDTYPE.ET_egame || GameCommon.curQDType == EQDTYPE.ET_leshi || GameCommon.curQDType == EQDTYPE.ET_jinli)
                {
                    // For these channels the first-purchase line is hidden and the description
                    // recentred, overriding the digit checks above.
                    des.transform.localPosition = new Vector3(0, 0, 0);
                    FP_des.gameObject.SetActive(false);
                }
       
            }
            // In the text-only layout both buttons message the SDK object directly by method name,
            // with no storage check.
            messagePayBtn.target = SDKService.Instance.gameObject;
            messagePayBtn.functionName = messagePay;
            netPayBtn.target = SDKService.Instance.gameObject;
            netPayBtn.functionName = netPay;
        }
        else
        {
            // With items shown, the positions are reset after InitGift, which also overrides the
            // title and description positions that CustomVipSize set for VIP. The buttons call
            // this component's methods, which check storage first.
            title.transform.localPosition = new Vector3(0, 115,0);
            des.transform.localPosition = new Vector3(0, 65, 0);
            messagePayBtn.target = this.gameObject;
            messagePayBtn.functionName = "checkCountMessage";
            netPayBtn.target = this.gameObject;
            netPayBtn.functionName = "checkCountNet";
        }
        
	}

    /// <summary>
    /// 检查包裹是否能装下，并短信计费
    /// </summary>
    public void checkCountMessage()
    {
        // Pays only when LoadGiftItem reports room for the stored pay type; otherwise a red notice
        // shows for 2 seconds and no pay call is made.
        if (isHasCount())
            SDKService.Instance.messagePay();
        else
        {
            Notify.Notification("背包空间不足", Color.red, 2.0f);
        }
    }

    /// <summary>
    /// 检查包裹是否能装下，并网游计费
    /// </summary>
    public void checkCountNet()
    {
        // LDGameState.CurrentOrder is a shared static read at click time, holding whatever
        // realOrderID InitGift stored last.
        if (isHasCount())
            SDKService.Instance.NetPay(LDGameState.CurrentOrder);
        else
        {
            Notify.Notification("背包空间不足", Color.red, 2.0f);
        }
    }

    /// <summary>
    /// 是否还有空间可以装下 对应的商品
    /// </summary>
    /// <returns></returns>
    bool isHasCount()
    {
        // Uses mCurPayType rather than the order ID, so the check follows the type passed to
        // InitGift even when Data was swapped for the 30 price entry.
        return LoadGiftItem.Instance.checkStorage(mCurPayType);
    }
    /// <summary>
    /// 购买界面按钮显示取决于是启动界面还是包内打开
    /// </summary>
    /// <param name="isShowItems"></param>
    void changeBtnView(bool isShowItems)
    {
        // OnePayBtn's target mirrors ChangeGiftType's choice for the pair: the SDK object without
        // items, this component with items.
        if (!isShowItems)
            OnePayBtn.target = SDKService.Instance.gameObject;
        else
            OnePayBtn.target = this.gameObject;
        // Layout depends on the package type; for a package type other than these three, button
        // visibility is left as it was.
        if (GameCommon.quDaoID == PackageType.ThreeNet)
        {
            if (Convert.ToDouble(Data.price) > Convert.ToDouble(30))
            {
                Data = GameCommon.getDataByRMB(30);
            }
            if (!isShowItems)
                OnePayBtn.functionName = messagePay;
            else
                OnePayBtn.functionName = "checkCountMessage";

            // These channels use the single button and hide the pair; other channels get the pair
            // with fixed positions and scale.
            if (GameCommon.curQDType == EQDTYPE.ET_migu || GameCommon.curQDType == EQDTYPE.ET_unicom || GameCommon.curQDType == EQDTYPE.ET_MM
                    || GameCommon.curQDType == EQDTYPE.ET_egame || GameCommon.curQDType == EQDTYPE.ET_leshi || GameCommon.curQDType == EQDTYPE.ET_jinli)
            {
                messagePayBtn.gameObject.SetActive(false);
                netPayBtn.gameObject.SetActive(false);
                OnePayBtn.gameObject.SetActive(true);
            }
            else
            {

                OnePayBtn.gameObject.SetActive(false);
                messagePayBtn.gameObject.SetActive(true);
                netPayBtn.gameObject.SetActive(true);
                messagePayBtn.gameObject.transform.localPosition = new Vector3(1.72f, -0.002f, 0);
                messagePayBtn.gameObject.transform.localScale = new Vector3(0.003f, 0.003f, 0.003f);
                netPayBtn.gameObject.transform.localPosition = new Vector3(0.5f, 0.03241228f);
            }
        }
        else if (GameCommon.quDaoID == PackageType.ThreeNet_And_QD)
        {
            // Here Data is not replaced. Above 30 the single button uses net pay; otherwise both
            // buttons show. Example: price 50 gives the single net-pay button, and price 30, which
            // is not above 30, gives the pair.
            if (Convert.ToDouble(Data.price) > 30)
            {
                messagePayBtn.gameObject.SetActive(false);
                netPayBtn.gameObject.SetActive(false);
                OnePayBtn.gameObject.SetActive(true);
                if (!isShowItems)
                    OnePayBtn.functionName = netPay;
                else
                    OnePayBtn.functionName = "checkCountNet";
            }
            else
            {

                OnePayBtn.gameObject.SetActive(false);
                messagePayBtn.gameObject.SetActive(true);
                netPayBtn.gameObject.SetActive(true);
                messagePayBtn.gameObject.transform.localPosition = new Vector3(1.72f, -0.002f, 0);
                messagePayBtn.gameObject.transform.localScale = new Vector3(0.003f, 0.003f, 0.003f);
                netPayBtn.gameObject.transform.localPosition = new Vector3(0.5f, 0.03241228f);
            }
        }
        else if (GameCommon.quDaoID == PackageType.QD)
        {
            // The QD package always uses the single net-pay button, whatever the price.
            messagePayBtn.gameObject.SetActive(false);
            netPayBtn.gameObject.SetActive(false);
            OnePayBtn.gameObject.SetActive(true); 
            if (!isShowItems)
                OnePayBtn.functionName = netPay;
            else
                OnePayBtn.functionName = "checkCountNet";
        }
        // Only the egame and MM channels relabel the single button; other channels keep its
        // existing label.
        bool isEgame = false;
        if (GameCommon.curQDType == EQDTYPE.ET_egame || GameCommon.curQDType == EQDTYPE.ET_MM)
        {
            isEgame = true;
        }
        if (isEgame)
        {
            OnePayLab.text = "购买";
        }
    }
   
	
}
