/*
 * Drives one store slot that trades an asked item for an offered item. OnEnable turns the assigned
 * item templates into inventory items and shows their icons and counts. VerifyPurchase opens the
 * shared confirmation dialog with this object as reference, and that dialog later sends
 * CheckPurchase back here. CheckPurchase rechecks room and cost. It then either spends diamonds
 * through DiamondManager and collects the offer in its callback, or removes the asked items and
 * collects the offer at once. Both paths save character prefs, log analytics and refresh the count
 * display.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreItem : MonoBehaviour 
{
    public InventoryCollector inventory;
    public Inventory settings;
    public string description;
    [SerializeField]
    DisplayCount display;

    public InvDatabase.GameItem _offerItem;

    [SerializeField]
    UISprite offerIcon;

    [SerializeField]
    UILabel offerLabel;
 
    public InvDatabase.GameItem _askItem;

    [SerializeField]
    UISprite askIcon;

    [SerializeField]
    UILabel askLabel;

	void Start()
	{
		// Falls back to the tagged scene objects when the fields are not set.
		inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
		settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
	}

	void OnEnable()
	{
		// Each template is converted once and then cleared, so a later re-enable keeps the built
		// item. The count becomes count times durability; for example, count 2 with durability 1
		// stays 2.
		if(_offerItem != null)
		{
			InvGameItem newItem = InvDatabase.CreateItem(_offerItem);
			newItem.count = newItem.count * newItem.durability;
			UpdateOffer(newItem, offerIcon, offerLabel);
			_offerItem = null;
		}
		
		if(_askItem != null)
		{
			InvGameItem newItem = InvDatabase.CreateItem(_askItem);
			newItem.count = newItem.count * newItem.durability;
			UpdateAsk(newItem, askIcon, askLabel);
			_askItem = null;
		}
	}

	void VerifyPurchase()
	{
		// Passes this game object so the dialog's Purchase can send CheckPurchase back to it.
		settings.ShowVerifyPurchase(gameObject, offerItem, askItem, description);

		Analytics.LogEvent("Verify NPC Purchase", "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count, "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);
	}

	bool CanPurchase()
	{
		// Room for the offer is checked first. A diamond price skips the inventory check, because
		// diamonds are spent through DiamondManager.
		if(inventory.CanCollect(offerItem))
		{
			if(askItem.name == "Diamond")
			{
				return true;
			}
			else if(inventory.CanRemove(askItem))
			{
				return true;
			}
			else
			{
				Notify.Notification(string.Format(T.UI("You don't have enough {0}."), T.UI(askItem.name)), Color.red, 2f);
				return false;
			}
		}
		else
		{
			Analytics.LogEvent("Purchased Item Failed", "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count, "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);

			Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
			return false;
		}
	}

	public virtual void Purchase()
	{
	}

	public virtual void CheckPurchase()
	{
        UnityEngine.Debug.LogError("===========================================CheckPurchase===========================================");

		if(CanPurchase())
		{
			if(askItem.name == "Diamond")
			{
				// The offer is collected only in the callback, when isSuccess is true; otherwise
				// nothing changes and no message is shown here. The description joins base id,
				// name, data and count with commas.
				DiamondManager.Spend(askItem.count, DiamondManager.DiamondUses.DIAMONDUSES_BUYITEM, 
				                     offerItem.baseItemID.ToString() + "," + offerItem.name + "," + offerItem.data + "," + offerItem.count,
                                     (bool isSuccess) => {
                                         if (isSuccess) {
											UmengStatistics.BuyOfTotal(offerItem.name,1,askItem.count);
                                             inventory.Collect(offerItem.name, offerItem.data, offerItem.count);
                                             if (!NGUITools.mute) { GameObject.FindWithTag("PurchaseSounds").audio.Play(); }
                                             CharPrefs.Current().Save();
                                             Analytics.LogEvent("Purchased Item", "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count, "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);
                                             display.Refresh();
                                             Notify.Notification(T.UI("Purchase successful!"), Color.green, 2f);
                                         }
                                     });
			}
			else
			{
				// CanRemove and CanCollect were both checked before either change is made here.
				inventory.Remove(askItem.name, askItem.data, askItem.count);
				inventory.Collect(offerItem.name, offerItem.data, offerItem.count);
				if(!NGUITools.mute) { GameObject.FindWithTag("PurchaseSounds").audio.Play(); }
				CharPrefs.Current().Save();
				Analytics.LogEvent("Purchased Item", "offerName:" + offerItem.name, "offerData:" + offerItem.data, "offerCount:" + offerItem.count, "askName:" + askItem.name, "askData:" + askItem.data, "askCount:" + askItem.count);
				display.Refresh();
				Notify.Notification(T.UI("Purchase successful!"), Color.green, 2f);
			}
		}
	}

	/// <summary>
	/// Set by UpdateOffer and UpdateAsk; each stays null if its template was missing when the
	/// object was enabled.
	/// </summary>
	InvGameItem offerItem;
	InvGameItem askItem;
    void UpdateOffer(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
			this.offerItem = item;
            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.color = item.color;
            icon.enabled = true;

			int stackCount = item.stackCount;

            // The count is hidden for a single item, so stackCount 1 shows only the icon.
            count.text = "X " + stackCount;
			count.enabled = stackCount > 1;
        }
        else
        {
            Debug.LogWarning("STORE ITEM: Offer invalid");
            icon.enabled = false;
            count.enabled = false;
        }
    }

	void UpdateAsk(InvGameItem item, UISprite icon, UILabel count)
	{
        if (item != null)
        {
			this.askItem = item;
            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.color = item.color;
            icon.enabled = true;

			int stackCount = item.stackCount;

            // Unlike the offer, the price is always shown: in a fixed color with a white outline
            // for diamonds, and white with a black outline otherwise.
            count.text = "" + stackCount;
			count.enabled = true;
            if (item.name == "Diamond")
            {
                count.color = new Color(43.0f / 255.0f, 101.0f / 255.0f, 160.0f / 255.0f, 1.0f);
                count.effectColor = Color.white;

            }
            
            else
            {
                count.color = Color.white;
                count.effectColor = Color.black;
            }
			       
        }
        else
        {
            Debug.LogWarning("STORE ITEM: Ask invalid");
            icon.enabled = false;
            count.enabled = false;
        }
	}
}
