/*
 * Sells a creative-mode unlock whose sku comes from the IAP inventory by skuType. A verified
 * completion marks the player premium, reveals and selects the creative button while unchecking
 * every sibling checkbox, hides this button, re-lays out the parent table and tracks a cash goal.
 */
using UnityEngine;
using System.Collections.Generic;

using Unibill.Impl;

public class PurchaseService : PurchaseIAP {
    public IAPInventory.ManagedType skuType;
    public GameObject creativeButton;

    /// <summary>
    /// Uses the same signature check as the pack by calling PurchasePack.verify. Failure flags the
    /// player as a pirate and stops the reward.
    /// </summary>
    private bool verifyReceipt(PurchaseEvent receipt) {
        var map = (Dictionary<string, object>) MiniJSON.Json.Deserialize (receipt.Receipt);
        string publicKey = "<RSAKeyValue><Modulus>YOUR_STORE_PUBLIC_KEY_MODULUS</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        if(!PurchasePack.verify((string)map["json"], (string)map["signature"], publicKey)) {
            P.SetPirate ();
            Analytics.LogEvent("Pirated Purchase", new string[] {
                "pack:"  + receipt.PurchasedItem.Id,
                "price:" + receipt.PurchasedItem.priceInLocalCurrency,
            });
            return false;
        }

        return true;
    }

    protected override void OnEnable() {
        // With no inventory instance the inspector sku is kept. The sku must be set here, before
        // base.OnEnable looks it up.
        if (IAPInventory.instance != null){
            sku = IAPInventory.instance[skuType];
        }
        
        base.OnEnable ();
    }

    protected override void Purchase(){
        Analytics.LogEvent ("Initiate creative purchase", new string[] {
            "sku:" + sku,
        });

        base.Purchase ();
    }

    protected override void OnPurchaseCompleted (PurchaseEvent receipt)
    {

        if (receipt.PurchasedItem.Id != sku) return;

        if (!verifyReceipt (receipt)) {
            return;
        }
        
        Analytics.LogEvent ("Purchase Creative", new string[] {
            "id:"    + receipt.PurchasedItem.Id,
            "price:" + receipt.PurchasedItem.priceInLocalCurrency,
        });

        PlayerPrefs.SetInt ("Premium", 1);
        PlayerPrefs.Save ();

        creativeButton.SetActive (true);
        // Unchecking all siblings first leaves the creative button as the only checked one.
        UICheckbox[] allCheckboxes = transform.parent.GetComponentsInChildren<UICheckbox> ();
        foreach(UICheckbox checkbox in allCheckboxes){
            checkbox.isChecked = false;                
        }
        creativeButton.GetComponent<UICheckbox> ().isChecked = true;
        this.gameObject.SetActive (false);
        
        // Reposition runs after this object is hidden, so the table closes the gap it left.
        transform.parent.GetComponent<UITable>().Reposition();

        var showAds = GameObject.FindGameObjectWithTag ("ShowAds");
        int price = (int)(receipt.PurchasedItem.priceInLocalCurrency * 100);
        if (showAds != null) {
            showAds.GetComponent<ABTestingVariant> ().TrackGoal ("Cash", price);
        }

        IfPremium.Activate ();
    }
}
