/*
 * One reward row: Init gives list entries 0, 1 and 2 to its three slots, so each list needs three
 * items.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 单行item事件
/// </summary>
public class VipDayItem : MonoBehaviour {

    public VipRewardSlot slot1;

    public VipRewardSlot slot2;

    public VipRewardSlot slot3;

    public GameObject lockedSprite;

    public void Init(List<InvGameItem> list)
    {
        slot1.Init(list[0]);
        slot2.Init(list[1]);
        slot3.Init(list[2]);
    }

}
