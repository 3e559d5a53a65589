/*
 * Builds eight gift bags of items, shows the selected bag in the shop UI, checks inventory room
 * before a purchase and hands the bag's items to the inventory after payment. Awake fills
 * sGiftBagItemMsgDic with keys giftBag0 to giftBag7, and two of those bags are drawn at random
 * from a seed equal to the day of the year. Each Load method fills the item slots, the price label
 * and orderId and sets state, which SlotStorage and CanCollectGiftBag then use to pick the bag.
 * Payment type values map to the same bags by subtracting 15, so state, giftBag key and payment
 * type must stay aligned.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LoadGiftItem : MonoBehaviour
{
    public GameObject dailyDealView;

    /// <summary>
    /// Display slots for bag items. InitGift fills them in order, so there must be at least as many
    /// slots as the largest bag has rows, which is six.
    /// </summary>
    public List<GiftItem> list;

    public GameObject GiftItemIcon1;
    public GameObject GiftItemIcon2;
    private UISlicedSprite Icon1Sprite;
    private UISlicedSprite Icon2Sprite;
    public UIAtlas GUI;
    public UIAtlas Blocks;

    private Dictionary<int, string[]> Info = new Dictionary<int, string[]>();
    private Dictionary<int, string[]> Des = new Dictionary<int, string[]>();
    private Dictionary<int, string[]> enName = new Dictionary<int, string[]>();
    private Dictionary<int, int[]> data = new Dictionary<int, int[]>();

    //==================== gift items ======================
    public enum selectList
    {
        state1,
        state2,
        state3,
        state4,
        state5,
        state6,
        state7,
        state8
    }
    /// <summary>
    /// The bag currently selected. Its ordinal is the giftBag key index, so state1 reads giftBag0
    /// and state8 reads giftBag7.
    /// </summary>
    public LoadGiftItem.selectList state = LoadGiftItem.selectList.state1;
    //==================== gift items ======================

    //==================== gift items icons ======================
    private Dictionary<int, byte[]> itemData = new Dictionary<int, byte[]>();
    //==================== gift items icons ======================

    //==================== gift items imp ======================
    public InventoryCollector inventoryCollector;
    public sortButton sort;

    //判断新手礼包是否已经购买
    private string isTrue;

    //礼包名字
    public UISprite giftName;
    public Notify notify;
    private UIButtonMessage button;
    public UILabel buyLabel;
    public UILabel desLabel;
    public UISprite onlyBuyOnce;
    public sortButton sortTab;
    /// <summary>
    /// Real order id of the bag loaded last, taken from GameCommon order data. SlotStorage passes
    /// it to LDIAP when it creates an order.
    /// </summary>
    private int orderId;
    /// <summary>
    /// Set in Awake and returned by Instance.
    /// </summary>
    private static LoadGiftItem _instance;
    public static LoadGiftItem Instance { get { return _instance; } }

    //购买完成过后要放入次to itemDB
    public Dictionary<string, InvGameItem> ItemDic = new Dictionary<string, InvGameItem>();
    /// <summary>
    /// Bag contents keyed giftBag0 to giftBag7, each a list of rows built by AddToItemDic. InitData
    /// rebuilds all of them, and the two Change methods rebuild giftBag4 and giftBag7.
    /// </summary>
    private Dictionary<string, List<GiftItem.GiftItemMsg>> sGiftBagItemMsgDic = new Dictionary<string, List<GiftItem.GiftItemMsg>>();
    /// <summary>
    /// Items built during the latest CanCollectGiftBag run, keyed by English name. The map is
    /// cleared whenever that check fails.
    /// </summary>
    public Dictionary<string, InvGameItem> tempItemDic = new Dictionary<string, InvGameItem>();
    //==================== gift items imp ======================
    void Awake()
    {
        // InitData runs here so the bags exist before Start calls init, which loads a bag into the
        // UI. LDTimeManager._instance must already be set at this point.
        InitData();
        _instance = this;

        Icon1Sprite = GiftItemIcon1.GetComponent<UISlicedSprite>();
        Icon2Sprite = GiftItemIcon2.GetComponent<UISlicedSprite>();
    }

    void Start()
    {     
        init();
    }

	/// <summary>
	/// Starts a purchase of the bag currently shown. Except on the ThreeNet channel, it refuses
	/// while WaitingWindow is visible. Every state takes the same path: clear ItemDic, check
	/// inventory room for the bag named by state, then ask LDIAP to create an order for orderId. If
	/// there is no room, it shows a red notice and creates no order.
	/// </summary>
	public void SlotStorage() {
		if (GameCommon.quDaoID != PackageType.ThreeNet && WaitingWindow.isShow ()) {
			Notify.Notification (T.UI ("An order is being processed..."), Color.red, 2f);
			return;
		}
		switch (state) {
		case selectList.state1:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state2:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state3:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state4:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state5:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state6:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state7:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		case selectList.state8:
					ItemDic.Clear();
					if (checkStorage(GameCommon.payType.None))
					{
                    LDIAP.Instance.CreatOrder(orderId);
					}
					else
					{
						Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
					}
			break;
		}
	}
    /// <summary>
    /// If a payment type other than None is passed, state first moves to that type's value minus
    /// 15, so 17 becomes state3. With None, the state set by the last Load method is kept. The
    /// result is the one CanCollectGiftBag returns.
    /// </summary>
    public bool checkStorage(GameCommon.payType payType=GameCommon.payType.None)
    {
        if(payType!=GameCommon.payType.None)
        {
            state = (LoadGiftItem.selectList)(payType - 15);
        }
        return CanCollectGiftBag();
    }

    #region gift items imp
    /// <summary>
    /// Tests for room by really collecting each item and then removing what it added. If any
    /// non-Diamond item cannot be collected, everything added so far is removed, tempItemDic is
    /// cleared and false is returned. Reaching a Diamond row removes the trial items and returns
    /// true at once, without testing later rows. After the last row collects, the trial items are
    /// also removed.
    /// </summary>
    bool CanCollectGiftBag()
    {
        List<GiftItem.GiftItemMsg> needAddGiftBagItems = new List<GiftItem.GiftItemMsg>();
        needAddGiftBagItems.AddRange(sGiftBagItemMsgDic["giftBag" + ((int)state).ToString()]);
        List<InvDatabase.GameItem> tempList = new List<InvDatabase.GameItem>();
        tempItemDic.Clear();
        int i = -1;
        foreach (GiftItem.GiftItemMsg GiftItemInfo in needAddGiftBagItems)
        {
            ++i;
            InvDatabase.GameItem gItem = new InvDatabase.GameItem();
            gItem.name = GiftItemInfo.strEnName;
            // int.Parse throws if a row's count column is not a number.
            gItem.count = int.Parse(GiftItemInfo.strCount);
            gItem.data = GiftItemInfo.cbData;
            InvGameItem newItem = InvDatabase.CreateItem(gItem);
            // The created item's count is multiplied by its durability. For example, count 3 with
            // durability 2 is tested as 6.
            newItem.count = newItem.count * newItem.durability;
            // Add throws if a bag lists the same English name twice.
            tempItemDic.Add(GiftItemInfo.strEnName, newItem);
            if (newItem.itemName != "Diamond")
            {
                if (!inventoryCollector.CanCollect(newItem))
                {
                    foreach (InvDatabase.GameItem gItemInfo in tempList)
                    {
                        inventoryCollector.Remove(gItemInfo.name, gItemInfo.data, gItemInfo.count);
                    }
                    tempItemDic.Clear();
                    return false;
                }
                else
                {
					tempList.Add(gItem);
					// Collect is evaluated first, so it runs for every non-Diamond row. Only on
					// the last row does a successful collect end the test, with the trial items
					// removed and true returned.
					if (inventoryCollector.Collect(newItem)&&i==needAddGiftBagItems.Count-1)
					{
                        foreach (InvDatabase.GameItem gItemInfo in tempList)
                        {
                            inventoryCollector.Remove(gItemInfo.name, gItemInfo.data, gItemInfo.count);
                        }
					    return true;
					}
                }
            }
            else
            {
                foreach (InvDatabase.GameItem gItemInfo in tempList)
                {
                    inventoryCollector.Remove(gItemInfo.name, gItemInfo.data, gItemInfo.count);
                }
                return true;
            }
        }
        // Reached for an empty bag, or when the last row's Collect call returns false after
        // CanCollect has passed.
        return true;
    }
    #endregion gift items imp

    /// <summary>
    /// Picks the first bag to show. Once the newcomer bag has been bought, respwan returns true and
    /// the craft bag is shown; otherwise the newcomer bag is shown. updateDayGift then shows or
    /// hides the everyday tab.
    /// </summary>
    public void init()
    {

        if (sortTab.respwan())
        {
            LoadCraftGift();
            onlyBuyOnce.gameObject.SetActive(false);
            sortTab.gift2Box.isChecked = true;
        }
        else
        {
            LoadNewComerGift();
            onlyBuyOnce.gameObject.SetActive(true);
        }

        sortTab.updateDayGift();
    }
	// Update is called once per frame
	void Update () {
      
    }

    //买新手包调用
    public void LoadNewComerGift()
    {
        // Newcomer bag: giftBag0 through InitGift(1), order data 15 and the purchase-limit badge.
        // The daily-deal banner is never shown for this bag.
        dailyDealView.SetActive(false);

        BagTransform(false);

        InitGift(1);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(15);
        // The translated format gets the order's price, so a price of 0.99 reads "$0.99 Buy".
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "NewCommer";
        orderId = order.realOrderID;
        desLabel.text = string.Empty;
        onlyBuyOnce.gameObject.SetActive(true);
        onlyBuyOnce.spriteName = "PurchaseLimit";
        // state must name the same bag that was just displayed, or SlotStorage checks room for a
        // different bag.
        state = selectList.state1;
    }
    /// <summary>
    /// Each Load method follows one pattern. It shows dailyDealView only when
    /// LDUtil.dailyDealOrderId equals the bag's order number (16 here). It fills the slots through
    /// InitGift with a number one above the giftBag key, shows the price from GameCommon order
    /// data, keeps realOrderID for SlotStorage and sets state to match the bag.
    /// </summary>
    public void LoadCraftGift()
    {
        if (LDUtil.dailyDealOrderId == 16)
        {
            dailyDealView.SetActive(true);
        }
        else
        {
            dailyDealView.SetActive(false);
        }

        BagTransform(false);

        InitGift(2);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(16);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "Craft";
        orderId = order.realOrderID;
        desLabel.text = string.Empty;
        onlyBuyOnce.gameObject.SetActive(false);

        state = selectList.state2;
    }
    /// <summary>
    /// Potion bag: order number 17, giftBag2, state3.
    /// </summary>
    public void LoadPotionGift()
    {
        if (LDUtil.dailyDealOrderId == 17)
        {
            dailyDealView.SetActive(true);
        }
        else
        {
            dailyDealView.SetActive(false);
        }

        BagTransform(false);
        
        InitGift(3);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(17);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "Potion";
        orderId = order.realOrderID;
        desLabel.text = string.Empty;
        onlyBuyOnce.gameObject.SetActive(false);

        state = selectList.state3;
    }
    /// <summary>
    /// Time bag: order number 18, giftBag3, state4. BagTransform is called only after state has
    /// been set.
    /// </summary>
    public void LoadTimeGift()
    {
        if (LDUtil.dailyDealOrderId == 18)
        {
            dailyDealView.SetActive(true);
        }
        else
        {
            dailyDealView.SetActive(false);
        }

        InitGift(4);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(18);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "Time";
        orderId = order.realOrderID;
        desLabel.text = string.Empty;
        onlyBuyOnce.gameObject.SetActive(false);

        state = selectList.state4;

        BagTransform(true);
    }
    /// <summary>
    /// Rolls the day's materials bag again before InitGift, so the slots show the current day's
    /// three items. Order number 19, giftBag4, state5.
    /// </summary>
    public void LoadMaterialsGift()
    {
        if (LDUtil.dailyDealOrderId == 19)
        {
            dailyDealView.SetActive(true);
        }
        else
        {
            dailyDealView.SetActive(false);
        }

        ChangeMaterialsGift();

        InitGift(5);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(19);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "Materials";
        orderId = order.realOrderID;
        desLabel.text = T.UI("每天刷新一次礼包物品");
        onlyBuyOnce.gameObject.SetActive(false);

        state = selectList.state5;

        BagTransform(true);
    }
    /// <summary>
    /// Dragon knight bag: order number 20, giftBag5, state6.
    /// </summary>
    public void LoadDragonKnightGift()
    {
        if (LDUtil.dailyDealOrderId == 20)
        {
            dailyDealView.SetActive(true);
        }
        else
        {
            dailyDealView.SetActive(false);
        }

        InitGift(6);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(20);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "DragonKnight";
        orderId = order.realOrderID;
        desLabel.text = string.Empty;
        onlyBuyOnce.gameObject.SetActive(false);

        state = selectList.state6;

        BagTransform(true);
    }
    /// <summary>
    /// Transfer bag: order number 21, giftBag6, state7.
    /// </summary>
    public void LoadTransferGift()
    {
        if (LDUtil.dailyDealOrderId == 21)
        {
            dailyDealView.SetActive(true);
        }
        else
        {
            dailyDealView.SetActive(false);
        }

        InitGift(7);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(21);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "Transfer";
        orderId = order.realOrderID; 
        desLabel.text = string.Empty;
        onlyBuyOnce.gameObject.SetActive(false);

        state = selectList.state7;

        BagTransform(true);
    }
    /// <summary>
    /// Never shows the daily-deal banner. It rerolls giftBag7 for the day, uses order 22 and shows
    /// the per-day limit badge.
    /// </summary>
    public void LoadEveryDayGift()
    {
        dailyDealView.SetActive(false);

        ChangeEveryDayGift();

        InitGift(8);
        GameCommon.MyCommonData order = GameCommon.getDataByOrder(22);
        buyLabel.text = string.Format(T.UI("${0} Buy"), order.price);
        giftName.spriteName = "EveryDaty";
        orderId = order.realOrderID;
        desLabel.text = T.UI("每天刷新一次礼包物品");
        onlyBuyOnce.gameObject.SetActive(true);
        onlyBuyOnce.spriteName = "PurchaseDayLimit";

        state = selectList.state8;

        BagTransform(true);
    }
    /// <summary>
    /// Takes a 1-based bag number, so 3 reads giftBag2. It fills the first slots with the bag's
    /// rows, hides the rest and repositions the parent UITable so hidden slots leave no gaps. If
    /// list has fewer slots than the bag has rows, indexing throws.
    /// </summary>
    public void InitGift(int giftIndex)
    {
        giftIndex = giftIndex - 1;
        List<GiftItem.GiftItemMsg> msgList = sGiftBagItemMsgDic["giftBag" + giftIndex.ToString()];

        for (int i = 0; i < msgList.Count; ++i)
        {
            list[i].overrideAtt(msgList[i]);
            list[i].gameObject.SetActive(true);
        }

        //hide the unused list items
        for (int i = msgList.Count; i < list.Count; ++i)
        {
            list[i].gameObject.SetActive(false);
        }
        // list[0] is indexed even when list is empty, so list needs at least one slot.
        if (list[0] != null)
        {
            UITable tableScrollview = list[0].transform.GetComponentInParent<UITable>();
            if (tableScrollview)
            {
                tableScrollview.Reposition();
            }
        }
    }

    //----------------------需要在这里配表-------------------------------------
    public void InitData()
    {
        // Rebuilds all eight bags from scratch.
        sGiftBagItemMsgDic.Clear();
        DateTime d = LDTimeManager._instance.getDateTime();
        int dayofweek = d.DayOfYear;
		// Seeding Random with the day of the year makes the random draws below repeat within one
		// day and change on the next.
		UnityEngine.Random.seed = dayofweek;

        // Each row holds the sprite name, Chinese name, English name and count as text. The
        // English name is what CreateItem receives and what the Diamond checks compare.
        string[,] item_1 = { { "HuntingKnife", "猎刀", "Hunting Knife", "1" }, { "Goblin PickAxe", "哥布林地精镐 ", "Goblin PickAxe", "1" }, { "ShieldBones", "骷髅盾牌 ", "Bones Shield", "1" }, { "DiamandLoot", "钻石 ", "Diamond", "20" } };

        AddToItemDic(item_1, 0);

        string[,] item_2 = { { "IronHammer", "铁锤 ", "Iron Hammer", "3" }, { "Hoe", "锄头 ", "Hoe", "3" }, { "IronAxe", "铁斧 ", "Iron Axe", "3" }, { "IronShovel", "铁铲 ", "Iron Shovel", "3" }, { "IronPickAxe", "铁镐 ", "Iron Dig", "3" } };

        AddToItemDic(item_2, 1);

        string[,] item_3 = { { "StrengthPotion", "强化药水 ", "Strength Potion", "3" }, { "LuckPotion", "幸运药水 ", "Luck Potion", "3" }, { "ExperiencePotion", "经验药水 ", "Experience Potion", "3" } };

        AddToItemDic(item_3, 2);

        string[,] item_4 = { { "PetRevive", "宠物之灵 ", "Pet Revive", "3" }, { "ReviveAmulet", "复活金牌 ", "Revive Amulet", "3" }, { "DiamondHammer", "钻石锤 ", "Diamond Hammer", "3" }, { "SpeedTimeSandglass", "时间加速漏斗 ", "Speed Time Sandglass", "3" } };

        AddToItemDic(item_4, 3);

        // The materials and everyday bags are three rows drawn from larger lists rather than fixed
        // rows.
        string[,] item_5 = new string[3, 4];
        RandomMaterialsGift(out item_5);
        AddToItemDic(item_5, 4);

        string[,] item_6 = { { "DragonArmor", "龙甲 ", "Dragon Armor", "1" }, { "DragonHelmet", "龙盔 ", "Dragon Helmet", "1" }, { "DragonBoots", "龙靴 ", "Dragon Boots", "1" }, { "DragonPants", "龙裤 ", "Dragon Pants", "1" }, { "ShieldDragon", "龙盾 ", "Dragon Shield", "1" }, { "RingDragon", "龙戒 ", "Dragon Ring", "1" } };

        AddToItemDic(item_6, 5);
        string[,] item_7 = { { "RadarBedPoint", "床 ", "Bed", "5" }, { "Teleport", "传送杖 ", "Teleport", "10" } };

        AddToItemDic(item_7, 6);

        string[,] item_9 = new string[3, 4];
        RandomEveryDayGift(out item_9);
        AddToItemDic(item_9, 7);
    }
    /// <summary>
    /// Turns each row into a GiftItemMsg and stores the list under giftBag plus giftId. Any earlier
    /// list under that key is replaced, so a reroll overwrites the previous draw.
    /// </summary>
    void AddToItemDic(string[,] itemsArr, int giftId = 0)
    {
        List<GiftItem.GiftItemMsg> giftBag = new List<GiftItem.GiftItemMsg>();
        for (int i = 0; i < itemsArr.GetLength(0); i++)
        {
            GiftItem.GiftItemMsg itemMsg = new GiftItem.GiftItemMsg();
            itemMsg.strSpriteName = itemsArr[i, 0];
            itemMsg.strChinese = itemsArr[i, 1];
            itemMsg.strEnName = itemsArr[i, 2];
            itemMsg.strCount = itemsArr[i, 3];
            giftBag.Add(itemMsg);
        }
        string giftBagName = "giftBag" + giftId;
        if (sGiftBagItemMsgDic.ContainsKey(giftBagName))
        {
            sGiftBagItemMsgDic.Remove(giftBagName);
        }
        sGiftBagItemMsgDic.Add(giftBagName, giftBag);
    }

    /// <summary>
    /// Draws three distinct rows out of seven by redrawing each index until it differs from those
    /// already taken. The source list needs at least three rows, or the loops never end. Which rows
    /// come out depends on the Random seed set by the caller.
    /// </summary>
    private void RandomEveryDayGift(out string[,] giftBag)
    {
        giftBag = new string[3, 4];
        string[,] Items = { { "StrengthPotion", "强化药水 ", "Strength Potion", "1" }, { "LuckPotion", "幸运药水 ", "Luck Potion", "1" }, { "ExperiencePotion", "经验药水 ", "Experience Potion", "1" }, { "PetRevive", "宠物之灵 ", "Pet Revive", "1" }, { "ReviveAmulet", "复活金牌 ", "Revive Amulet", "1" }, { "DiamondHammer", "钻石锤 ", "Diamond Hammer", "1" }, { "SpeedTimeSandglass", "时间加速漏斗 ", "Speed Time Sandglass", "1" } };

        int[] arr = new int[3];
        arr[0] = UnityEngine.Random.Range(0, Items.GetLength(0));
        do
        {
            arr[1] = UnityEngine.Random.Range(0, Items.GetLength(0));
        } while (arr[1] == arr[0]);
        do
        {
            arr[2] = UnityEngine.Random.Range(0, Items.GetLength(0));
        } while (arr[2] == arr[0] || arr[2] == arr[1]);
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                giftBag[i, j] = Items[arr[i], j];
            }
        }
    }

    /// <summary>
    /// Same distinct three-row draw over twelve rows. Several rows share a sprite name but differ
    /// in English name and count, so two picks can show the same icon.
    /// </summary>
    private void RandomMaterialsGift(out string[,] giftBag)
    {
        giftBag = new string[3, 4];
        string[,] Items = { { "LootUnobtainium", "难得素 ", "Unobtainium", "3" }, { "Energy", "电击系 ", "Electrite", "1" }, { "HeartLoot", "龙心 ", "Dragon Heart", "1" }, { "Replicon", "诱变剂 ", "Replicon", "1" }, { "GoldAragogEye", "阿拉戈克金眼 ", "Gold Aragog Eye", "1" }, { "SacredFireStone", "神火石 ", "SacredFireStone", "1" }, { "LootUnobtainium", "凤羽(蓝) ", "PhenixFeather_Blue", "4" }, { "Energy", "海洋之心(蓝) ", "HeartOfTheOcean_Blue", "4" }, { "HeartLoot", "兽灵珠(蓝) ", "AnimalBead_Blue", "4" }, { "Replicon", "五彩钻(蓝) ", "MulticolouredDiamond_Blue", "4" }, { "GoldAragogEye", "陨石(蓝) ", "Meteorites_Blue", "4" }, { "SacredFireStone", "龙鳞 ", "Dragonscale", "5" } };

        int[] arr = new int[3];
        arr[0] = UnityEngine.Random.Range(0, Items.GetLength(0));
        do
        {
            arr[1] = UnityEngine.Random.Range(0, Items.GetLength(0));
        } while (arr[1] == arr[0]);
        do
        {
            arr[2] = UnityEngine.Random.Range(0, Items.GetLength(0));
        } while (arr[2] == arr[0] || arr[2] == arr[1]);
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                giftBag[i, j] = Items[arr[i], j];
            }
        }
    }
    /// <summary>
    /// Reseeds with the day of the year before drawing, so the everyday bag depends only on the
    /// date and not on earlier Random calls.
    /// </summary>
    private void ChangeEveryDayGift()
    {
        DateTime d = LDTimeManager._instance.getDateTime();
        int dayofweek = d.DayOfYear;
		UnityEngine.Random.seed = dayofweek;
        string[,] item_9 = new string[3, 4];
        RandomEveryDayGift(out item_9);
        AddToItemDic(item_9, 7);
    }
    /// <summary>
    /// Reseeds the same way before drawing the materials bag, then replaces giftBag4 with the draw.
    /// </summary>
    private void ChangeMaterialsGift()
    {
        DateTime d = LDTimeManager._instance.getDateTime();
        int dayofweek = d.DayOfYear;
		UnityEngine.Random.seed = dayofweek;
        string[,] item_5 = new string[3, 4];
        RandomMaterialsGift(out item_5);
        AddToItemDic(item_5, 4);
    }

    /*******
     * 
     * 购买成功以后调用的方法  传数字意味着直接往外掏东西
     * 传orderID是因为购买花钱以后直接调用
     * **********/

    //花钱
    public void Click(int orderId)
    {
        // Purchase callbacks pass the order number as an int. It is cast straight to payType, so
        // the number must equal the enum value.
        GameCommon.payType type = (GameCommon.payType)orderId;
        Click(type);
    }

    //领取
    public void Click(GameCommon.payType _orderId)
    {
        // Grants the bag for a payment type. Newcomer reads giftBag0, and the other seven types
        // read their value minus 15, so 22 reads giftBag7. If an item cannot be collected, the
        // rows granted before it are removed and the method returns with no notice and no state
        // change.
        switch (_orderId)
        {
            case GameCommon.payType.GiftBagNewComer:
                {
                    List<GiftItem.GiftItemMsg> data = new List<GiftItem.GiftItemMsg>();
                    data = sGiftBagItemMsgDic["giftBag" + 0];

                    for (int i = 0; i < data.Count; i++)
                    {
                        // Diamond rows go to DiamondManager.GetDiamond rather than the inventory,
                        // and the row's count is not passed.
                        if (data[i].strEnName == "Diamond")
                        {
                            DiamondManager._instance.GetDiamond();
                        }
                        else
                        {
                            InvGameItem item = InvDatabase.CreateItem(data[i].strEnName, data[i].cbData, int.Parse(data[i].strCount));
                            // The count is multiplied by durability, matching the room check.
                            item.count *= item.durability;
                            if (!inventoryCollector.Collect(item))
                            {
                                for (int j = 0; j < i; j++)
                                {
                                    // The rollback removes by English name with data 0 and the
                                    // row's count.
                                    inventoryCollector.Remove(data[j].strEnName, 0, int.Parse(data[j].strCount));

                                    Dbg.DEBUG_MSG("++++++");
                                }

                                return;
                            }
                        }
                    }




                    Notify.Notification(T.UI("Get Success"), Color.green, 2f);
                    //改变值为已经购买 还能买每日礼包
                    //选中第二个礼包
                    isTrue = "true";
                    // The saved isTrue preference makes sortButton.respwan hide the newcomer tab
                    // from now on, including in later sessions. The shop then switches to the
                    // craft bag.
                    PlayerPrefs.SetString("isTrue", "true");
                    sortTab.respwan();
                    sortTab.gift2Box.isChecked = true;
                    LoadCraftGift();
                }
                break;
            case GameCommon.payType.GiftBagCraft:
            case GameCommon.payType.GiftBagPotion:
            case GameCommon.payType.GiftBagTime:
            case GameCommon.payType.GiftBagMaterials:
            case GameCommon.payType.GiftBagDragonKnight:
            case GameCommon.payType.GiftBagTransfer:
            case GameCommon.payType.GiftBagEveryDay:
                    
                    List<GiftItem.GiftItemMsg> data1 = new List<GiftItem.GiftItemMsg>();
                    // The payment value minus 15 gives the giftBag index, so craft at 16 reads
                    // giftBag1.
                    data1 = sGiftBagItemMsgDic["giftBag" + ((int)_orderId-15)];

                    for (int i = 0; i < data1.Count; i++)
                    {
                        InvGameItem item = InvDatabase.CreateItem(data1[i].strEnName, data1[i].cbData, int.Parse(data1[i].strCount));
                        item.count = item.count * item.durability;
                        if (!inventoryCollector.Collect(item))
                        {                            
                            for (int j = 0; j < i; j++)
                            {
                                inventoryCollector.Remove(data1[j].strEnName, 0, int.Parse(data1[j].strCount));

                                Dbg.DEBUG_MSG("++++++");
                            }

                            return;
                        }
                    }




                    // Only the everyday bag records its purchase day. updateDayGift compares that
                    // day with today and hides the tab until the day of the year is larger, and
                    // the shop then moves to the craft bag.
                    if (_orderId == GameCommon.payType.GiftBagEveryDay)
                    {
                        {
                            DateTime d = LDTimeManager._instance.getDateTime();
                            int dayofweek = d.DayOfYear;
                            PlayerPrefs.SetInt("lastBuyDayGift", dayofweek);
                            sortTab.updateDayGift();
                            sortTab.gift2Box.isChecked = true;
                            LoadCraftGift();
                        }
                    }
                break;
           
        }

    }

    // 购买礼包改变部分显示
    private void BagTransform(bool _IsTransf)
    {
        if (_IsTransf)
        {
            switch (state)
            {
                case LoadGiftItem.selectList.state1:
                    break;
                case LoadGiftItem.selectList.state2:
                    break;
                case LoadGiftItem.selectList.state3:
                    break;
                case LoadGiftItem.selectList.state4:
                    break;
                case LoadGiftItem.selectList.state5:
                    break;
                case LoadGiftItem.selectList.state6:
                    break;
                case LoadGiftItem.selectList.state7:
                    break;
                case LoadGiftItem.selectList.state8:
                    break;
                default:
                    break;
            }
        }
        else
        {
        }
    }

    /// <summary>
    /// Lets outside code refresh whether the everyday tab is visible after the date or the purchase
    /// record changes.
    /// </summary>
    public void UpdateDisplay()
    {
        sortTab.updateDayGift();
    }
}
