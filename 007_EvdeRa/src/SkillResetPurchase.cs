/*
 * Sells a skill reset whose price comes from a number experiment and is paid in diamonds or
 * inventory items. OnEnable activates the experiment and copies its value into the stats' reset
 * cost. RefreshAsk then builds the ask item, which is free until a first reset is recorded.
 * CanPurchase checks funds, Purchase spends them and resets skills, and CheckPurchase also reports
 * the ask count to the experiment's variant.
 */
using UnityEngine;

public class SkillResetPurchase : ItemExperiment
{
    public StatsCollector stats;
    public NumberExperiment number;
    public UILabel price;
    public UILabel freeLabel;
    public string askName;
    public byte askData;
    int askCount;

    void Awake()
    {
        // The null-coalescing assignment keeps an inspector-assigned collector and otherwise looks
        // it up through the Settings tag.
        stats = stats ?? GameObject.FindGameObjectWithTag("Settings").GetComponent<StatsCollector>();
    }

    public void OnEnable()
    {
        number.Activate();
        stats.ResetSkillCost = (int)number.Value;
        _offerItem = InvDatabase.CreateItem("Skill Reset", 0, 1);
    }

    void OnDisable()
    {
        number.Deactivate();
    }

    public override void RefreshAsk()
    {
        // A stored 0, or a missing key through the default, means no reset has been bought yet. In
        // that case the ask is priced at zero and the free label is shown.
        var firstReset = CharPrefs.Current().GetInt("FirstResetSkill", 0) == 0;
        if (firstReset)
        {
            askCount = 0;
            price.text = "0";
        }
        else
        {
            askCount = stats.ResetSkillCost;
            price.text = askCount.ToString();
        }

        freeLabel.gameObject.SetActive(firstReset);
        _askItem = InvDatabase.CreateItem(askName, askData, askCount);
    }

    protected override void Start()
    {
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
    }

    public override bool CanPurchase()
    {
        if (number.Value < 0)
        {
            Debug.LogWarning("Value: " + number.Value);
            return false;
        }
        // This passes when the inventory holds enough of the ask item, or when the ask is diamonds
        // and the diamond balance covers askCount.
        if (inventory.CanRemove(askName, askData, askCount) || (askName == "Diamond" && DiamondManager.value >= askCount))
        {
            return true;
        }
        if (askName == "Diamond")
        {
            stats.GetComponent<Inventory>().ShowMoreDiamond(askCount);
        }
        else
        {
            Notify.Notification("You don't have enough " + askName + ".", Color.red, 2f);
        }
        return false;
    }

    public override void Purchase()
    {
        if (askName == "Diamond")
        {
            // The spend completes through a callback. The flag, sound and skill reset run only
            // when isSuccess is true, so a failed spend changes nothing here.
            DiamondManager.Spend(askCount, DiamondManager.DiamondUses.DIAMONDUSES_RESETSKILL, askCount.ToString(), (bool isSuccess) =>
            {
                if (isSuccess)
                {
                    var level = CharPrefs.Current().GetInt("Current Level");
                    UmengStatistics.BuyOfTotal("技能点", 1, askCount);
                    if (!NGUITools.mute)
                    {
                        GameObject.FindWithTag("PurchaseSounds").audio.Play();//消除技能点

                    }
                    // Marks the free reset as used, so the next RefreshAsk charges
                    // stats.ResetSkillCost.
                    CharPrefs.Current().SetInt("FirstResetSkill", 1);
                    stats.ResetSkillsPurchase();
                }
            });


        }
        else
        {
            inventory.Remove(askName, askData, askCount);
            if (!NGUITools.mute)
            {
                GameObject.FindWithTag("PurchaseSounds").audio.Play();//消除技能点

            }


            CharPrefs.Current().SetInt("FirstResetSkill", 1);
            stats.ResetSkillsPurchase();
        }
    }
    public override void CheckPurchase()
    {
        Purchase();
        var variant = number.Variant;
        if (variant != null && variant.DidInit)
        {
            // Reports askCount from the ask item, which is 0 when the reset was free.
            variant.TrackGoal("Purchased", _askItem.count);
        }
    }
}
