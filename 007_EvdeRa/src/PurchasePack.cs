/*
 * Sells a diamond pack whose amount may come from a number experiment and is shown in the count
 * label. On completion it handles only this sku and checks the receipt signature. It then awards
 * and records the diamonds, marks the player premium, and tracks cash goals for A/B tests unless
 * the player is flagged as a pirate.
 */
using UnityEngine;
using System.Collections.Generic;

using Unibill.Impl;

public class PurchasePack : PurchaseIAP {
    public UILabel countLabel;
    public int diamondCount;

    public NumberExperiment number;

    /// <summary>
    /// Reads the receipt as JSON with "json" and "signature" entries. A failed check flags the
    /// player as a pirate and logs the event before returning false.
    /// </summary>
    private bool verifyReceipt(PurchaseEvent receipt, int diamondCount) {
        var map = (Dictionary<string, object>) MiniJSON.Json.Deserialize (receipt.Receipt);
        string publicKey = "<RSAKeyValue><Modulus>YOUR_STORE_PUBLIC_KEY_MODULUS</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        if(!verify((string)map["json"], (string)map["signature"], publicKey)) {
            P.SetPirate ();
            Analytics.LogEvent("Pirated Purchase", new string[] {
                "pack:"  + receipt.PurchasedItem.Id,
                "price:" + receipt.PurchasedItem.priceInLocalCurrency,
            });
            return false;
        }

        return true;
    }

    /// Verifies the signature for the given message.
    public static bool verify(string message, string base64Signature, string publicKey)
    {
        bool success = false;
         
        try
        {
            System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);
            byte[] signature = System.Convert.FromBase64String(base64Signature);
            var sha1       = new System.Security.Cryptography.SHA1Managed();
            byte[] data    = System.Text.Encoding.UTF8.GetBytes(message);
            success        = rsa.VerifyData(data, sha1, signature);
        }
        catch (System.Exception ex)
        {
            Dbg.ERROR_MSG(ex);
        }
         
        return success;
    }

    protected override void OnEnable() {

        // The experiment value replaces the inspector diamondCount, truncated to int, before the
        // label and base setup run.
        if (number != null) {
            number.Activate();
            diamondCount = (int)number.Value;
        }
        countLabel.text = diamondCount.ToString ();

        base.OnEnable ();
    }

    protected override void Purchase(){
        Analytics.LogEvent ("Initiate diamond purchase", new string[] {
            "pack:" + sku,
        });

        base.Purchase ();
    }

    protected override void OnDisable() {
        if (number != null) {
            number.Deactivate();
        }

        base.OnDisable ();
    }

    protected override void OnPurchaseCompleted (PurchaseEvent receipt)
    {
        // Every enabled purchase button receives every completion event, so this filter stops one
        // pack from rewarding another pack's purchase.
        if (receipt.PurchasedItem.Id != sku) return;

        if (!verifyReceipt (receipt, diamondCount)) {
            return;
        }

        Analytics.LogEvent ("Purchase Pack", new string[] {
            "pack:"  + receipt.PurchasedItem.Id,
            "price:" + receipt.PurchasedItem.priceInLocalCurrency,
        });

        DiamondManager.Award (diamondCount, DiamondManager.DiamondSource.DIAMONDSOURCE_PURCHASE);
        DiamondDataPrefs.GetInstance ().payDiamond (diamondCount, System.DateTime.Now.ToString());

        PlayerPrefs.SetInt ("Premium", 1);
        PlayerPrefs.Save ();

        if (!P.IsPirate()) {
            // Price in hundredths of the local currency, truncated by the cast; for example, 2.5
            // gives 250.
            int price = (int)(receipt.PurchasedItem.priceInLocalCurrency * 100);
    
            if (number != null && number.Variant != null && number.Variant.DidInit) {
                number.Variant.TrackGoal ("Cash", price);
            }
    
            var showAds = GameObject.FindGameObjectWithTag ("ShowAds");
            if (showAds != null) {
                showAds.GetComponent<ABTestingVariant> ().TrackGoal ("Cash", price);
            }
        }

        IfPremium.Activate ();
    }
}
