/*
 * Sells a storage row unlock whose price comes from a number experiment and is paid in diamonds or
 * inventory items. OnEnable fixes the price and builds the offer and ask items. Start fills in the
 * storage and inventory references. CheckPurchase runs Purchase only when CanPurchase succeeds,
 * then hides this object. Purchase unlocks unlockCount slots, plays a sound, refreshes the
 * locked-row display, saves character prefs and logs an analytics event. On the diamond path these
 * steps happen only inside the spend callback.
 */
using UnityEngine;
using System;

public class StorageRowPurchase : ItemExperiment
{
    public StorageLockedRows rows;
    public InventoryStorage storage;
    public int unlockCount;
    public NumberExperiment number;
    public UILabel price;
    public string askName;
    public byte askData;
    int askCount;

    public void OnEnable()
    {
        number.Activate();

        // The price is fixed at enable time, and the int cast drops any fractional part of the
        // experiment value.
        askCount = (int)number.Value;
        price.text = "" + askCount;

        _offerItem = InvDatabase.CreateItem("Storage Row", 0, 1);
        _askItem = InvDatabase.CreateItem(askName, askData, askCount);
    }

    void OnDisable()
    {
        number.Deactivate();
    }

    protected override void Start()
    {
        // Falls back to the linked locked-rows component's storage when none is assigned.
        storage = storage ?? rows.storage;
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
    }

    public override bool CanPurchase()
    {
        // A negative experiment value blocks the purchase before funds are checked.
        if (number.Value < 0)
        {
            Debug.LogWarning("Value: " + number.Value);
            return false;
        }
      

        if (inventory.CanRemove(askName, askData, askCount) || (askName == "Diamond" && DiamondManager.value >= askCount) )
        {
            
            return true;
        }
        // On a shortfall, diamond asks open the more-diamonds prompt for the full askCount, and
        // other asks show a red notification.
        if (askName == "Diamond")
        {
            GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond(askCount);
       }
        else
        {
            Notify.Notification("You don't have enough " + askName + ".", Color.red, 2f);
            Debug.Log(askName);
        }
        return false;
    }

    public override void Purchase()
    {
        if (askName == "Diamond")
        {
            DiamondManager.Spend(askCount, DiamondManager.DiamondUses.DIAMONDUSES_EXPANDPACK,askCount+"",(bool isSuccess)=>{
                if(isSuccess){
                    // Runs only after a successful spend, and records the payment with the current
                    // local time as a string.
                    DiamondDataPrefs.GetInstance().payDiamond(askCount,DateTime.Now.ToString());
                    UmengStatistics.BuyOfTotal("背包",1,askCount);//背包扩充
                    try
                    {
                        // Resolved again in case storage is still null when the callback runs.
                        storage = storage ?? rows.storage;
                        storage.Unlock(unlockCount);
                        
                    }
                    catch (Exception exception)
                    {
                        // If unlocking throws, a failure notice is shown, and the sound, refresh,
                        // save and analytics steps are skipped.
                        Notify.Notification("扩充失败", Color.red, 2f);
                        return;
                    }
                    

                    if (!NGUITools.mute)
                    {
                        GameObject.FindWithTag("PurchaseSounds").audio.Play();
                    }
                    // Refresh shows the row that matches the new unlocked count.
                    if (rows != null)
                        rows.Refresh();
                    
                    CharPrefs.Current().Save();
                    Analytics.LogEvent("Purchased Storage Row"
                                       , "offerName:" + _offerItem.name
                                       , "offerData:" + _offerItem.data
                                       , "offerCount:" + _offerItem.count
                                       , "askName:" + _askItem.name
                                       , "askData:" + _askItem.data
                                       , "askCount:" + _askItem.count
                                      );
                    
                    
                }

            });
        }
        else
        {
            // Non-diamond asks are paid synchronously, so the unlock and the steps after it run
            // immediately rather than in a callback.
            inventory.Remove(askName, askData, askCount);
     
            try
            {
                storage = storage ?? rows.storage;
                storage.Unlock(unlockCount);
            }
            catch (Exception exception)
            {
                Notify.Notification("扩充失败", Color.red, 2f);
                return;
            }


            if (!NGUITools.mute)
            {
                GameObject.FindWithTag("PurchaseSounds").audio.Play();
            }
            if (rows != null)
                rows.Refresh();
            
            CharPrefs.Current().Save();
            Analytics.LogEvent("Purchased Storage Row"
                               , "offerName:" + _offerItem.name
                               , "offerData:" + _offerItem.data
                               , "offerCount:" + _offerItem.count
                               , "askName:" + _askItem.name
                               , "askData:" + _askItem.data
                               , "askCount:" + _askItem.count
                              );
            
        
        }
        
    }
    public override void CheckPurchase()
    {
        if (CanPurchase())
        {
            Purchase();
            // The offer is hidden once a purchase starts. For diamonds, the unlock may finish
            // later in the callback.
            gameObject.SetActive(false);
        }
    }
}
