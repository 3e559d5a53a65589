/*
 * Builds the VIP daily-reward list in Start. Each string in rewardItemIdList becomes the items of
 * the row at the same index, and that row is labelled with its day number. The paging buttons
 * switch between two page halves, and RefreshLocked marks days already claimed with each row's
 * locked sprite.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Vip显示界面
/// </summary>
public class VipRewardWindow : MonoBehaviour
{
    //item列表
    public List<string> rewardItemIdList;

    //每行的item
    public List<VipDayItem> itemSlotList;

    //上半个组
    public GameObject upPage;

    //下半个组
    public GameObject downPage;

    //上切换按钮
    public GameObject pageUpButton;

    //下切换按钮
    public GameObject pageDownButton;

    //遮罩状态
    public static bool mask = false ;          

    void Start()
    {
        InitRewardWindow();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void InitRewardWindow()
    {
        //初始化item
        for (int i = 0; i < rewardItemIdList.Count; i++)
        {
            // Each entry is a comma-separated list of pairs, each an item key and a count joined
            // by an underscore. For example, a_3,b_1 gives two items with counts 3 and 1; the key
            // is mapped to a name through localEnName.
            string[] strItemList = rewardItemIdList[i].Split(',');
            List<InvGameItem> itemList = new List<InvGameItem>();
            itemList.Clear();
            for (int j = 0; j < strItemList.Length; j++)
            {
                string name = strItemList[j].Split('_')[0];
                string count = strItemList[j].Split('_')[1];
                InvDatabase.GameItem gameItem = new InvDatabase.GameItem();
                gameItem.name = new DictionaryManager().localEnName[name];
                gameItem.count = int.Parse(count);
                // The created item's count is then multiplied by its durability, which
                // VipRewardSlot divides back out for display.
                InvGameItem item = InvDatabase.CreateItem(gameItem);
                //单个item数量*个数，应为显示倍数 * 个数，InvGameItem会减去个数
                item.count = item.count * item.durability;
                itemList.Add(item);
            }
            itemSlotList[i].Init(itemList);
            itemSlotList[i].transform.Find("Label").GetComponent<UILabel>().text ="第"+(i+1) + "天";
        }
    }


    /// <summary>
    /// 上一页按钮
    /// </summary>
    public void PageUpButton()
    {
        pageUpButton.SetActive(false);
        downPage.SetActive(false);
        upPage.SetActive(true);
        pageDownButton.SetActive(true);
    }
    /// <summary>
    /// 下一页按钮
    /// </summary>
    public void PageDownButton()
    {
        pageDownButton.SetActive(false);
        upPage.SetActive(false);
        downPage.SetActive(true);
        pageUpButton.SetActive(true);
    }

    /// <summary>
    /// 是否已领取判断并锁定
    /// </summary>
    public void RefreshLocked()
    {
        // Acts only for VIP days 1 to 30: rows before the current day show the lock, the current
        // day's row follows mask, and later rows are left unchanged. On day 3, rows 0 and 1 lock
        // and row 2 uses mask.
        if (LDGameState.VIP && LDDailyAwards.currentVIPDay > 0 && LDDailyAwards.currentVIPDay < 31)
            for (int i = 0; i < itemSlotList.Count; i++)
            {
                if (i < LDDailyAwards.currentVIPDay)
                {
                    if (i == LDDailyAwards.currentVIPDay - 1)
                        itemSlotList[i].lockedSprite.SetActive(mask);
                    else
                        itemSlotList[i].lockedSprite.SetActive(true);
                }
                   
            }
    }
}
