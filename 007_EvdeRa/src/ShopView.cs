/*
 * Opens the shop object and picks a tab by setting one of the UICheckbox toggles. ShowDailyDeal
 * routes on LDUtil.dailyDealOrderId: ids below 6 go to the diamond tab, and others open the gift
 * tab. Ids 16 to 21 also check a sub-category box and send that box's UIButtonMessage function to
 * its target, as a click would.
 */
using UnityEngine;

public class ShopView : MonoBehaviour {
	public UICheckbox btnShowGiftBag;
	public UICheckbox btnShowDiamond;
	public UICheckbox btnShowStore;

	public GameObject dailyDealView;

	public UICheckbox btnCraft;
	public UICheckbox btnPotion;
	public UICheckbox btnTime;
	public UICheckbox btnMaterials;
	public UICheckbox btnDragonKnight;
	public UICheckbox btnTransfer;

	public void ShowGiftPanel ()
	{
		
		gameObject.SetActive (true);
		btnShowGiftBag.isChecked = true;

	}
	
	public void ShowDiamondPanel ()
	{
		gameObject.SetActive (true);
		btnShowDiamond.Set (true);

		// dailyDealView shows only for ids 0 to 5; -1 or 6 hide it.
		if(LDUtil.dailyDealOrderId > -1 && LDUtil.dailyDealOrderId < 6){
			dailyDealView.SetActive(true);
		}else{
			dailyDealView.SetActive(false);
		}
	}

	public void ShowStorePanel ()
	{
		gameObject.SetActive (true);
		btnShowStore.Set (true);
	}

	public void ShowDailyDeal ()
	{
		// Negative ids also come here, and ShowDiamondPanel then hides dailyDealView.
		if (LDUtil.dailyDealOrderId < 6) {
			ShowDiamondPanel ();
		} else {
			ShowGiftPanel ();
			// Ids from 6 to 15, or above 21, open the gift tab without choosing a sub-category.
			switch (LDUtil.dailyDealOrderId) {
			case 16:
				btnCraft.Set(true);
				// The message is sent only when the checkbox has a UIButtonMessage component.
				if(btnCraft.GetComponent<UIButtonMessage>()){
					btnCraft.GetComponent<UIButtonMessage>().target.SendMessage(btnCraft.GetComponent<UIButtonMessage>().functionName);
				}
				break;
			case 17:
				btnPotion.Set(true);
				if(btnPotion.GetComponent<UIButtonMessage>()){
					btnPotion.GetComponent<UIButtonMessage>().target.SendMessage(btnPotion.GetComponent<UIButtonMessage>().functionName);
				}
				break;
			case 18:
				btnTime.Set(true);
				if(btnTime.GetComponent<UIButtonMessage>()){
					btnTime.GetComponent<UIButtonMessage>().target.SendMessage(btnTime.GetComponent<UIButtonMessage>().functionName);
				}
				break;
			case 19:
				btnMaterials.Set(true);
				if(btnMaterials.GetComponent<UIButtonMessage>()){
					btnMaterials.GetComponent<UIButtonMessage>().target.SendMessage(btnMaterials.GetComponent<UIButtonMessage>().functionName);
				}
				break;
			case 20:
				btnDragonKnight.Set(true);
				if(btnDragonKnight.GetComponent<UIButtonMessage>()){
					btnDragonKnight.GetComponent<UIButtonMessage>().target.SendMessage(btnDragonKnight.GetComponent<UIButtonMessage>().functionName);
				}
				break;
			case 21:
				btnTransfer.Set(true);
				if(btnTransfer.GetComponent<UIButtonMessage>()){
					btnTransfer.GetComponent<UIButtonMessage>().target.SendMessage(btnTransfer.GetComponent<UIButtonMessage>().functionName);
				}
				break;
			}
		}

	}
}
