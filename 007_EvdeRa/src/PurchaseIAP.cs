/*
 * Base for store purchase buttons. On enable it looks up the sku, hides itself if the sku is
 * unknown, shows the localized price and subscribes OnPurchaseCompleted to completion events, then
 * unsubscribes on disable. Subclasses must set sku before calling base.OnEnable.
 */
using UnityEngine;

public abstract class PurchaseIAP : MonoBehaviour {
    public string sku;
    public UILabel priceLabel;
    public UILabel title;
    public bool checkPiracy;

    protected virtual void OnEnable() {
        PurchasableItem item = Unibiller.GetPurchasableItemById(sku);
        if (item == null){
            Debug.LogWarning("PURCHASE IAP: invalid item sku: " + sku);
            gameObject.SetActive (false);
            return;
        }

        priceLabel.text     = item.localizedPriceString;

        Unibiller.onPurchaseCompleteEvent += OnPurchaseCompleted;
	}

    protected virtual void Purchase() {   
        Unibiller.initiatePurchase (sku, string.Empty);
    }

    protected virtual void OnDisable() {
        Unibiller.onPurchaseCompleteEvent -= OnPurchaseCompleted;
    }

    protected abstract void OnPurchaseCompleted (PurchaseEvent receipt);
}
