using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's windows over the world (inventory, crafting, death, shop…), on the "Settings"
/// object; the world waits while one is open.
/// </summary>
public class Inventory : MonoBehaviour
{
	public static Inventory Instance;
	public static bool isPaused;

	public GameObject[] windows = new GameObject[0];
	public GameObject bedNamePanel;
	public GameObject achievePanel;
	public GameObject chargeOptionWindow;
	/// <summary>The offer of a pack (diamonds, VIP, gift packs) in the charge window.</summary>
	public LDChangeBuyGift changeBuyGift;
	public GameObject continelMinalPanel;
	/// <summary>The window that asks to confirm a purchase.</summary>
	public VerifyPurchase verifyPurchase;
	/// <summary>The window that shows the items a gift code gave, one slot an item.</summary>
	public GameObject exchangeItemView;
	public VipRewardSlot[] exchangeItemSlots = new VipRewardSlot[0];
	public GameObject purchaseVipSuccessWindow;
	public GameObject purchaseVipDefeatedWindow;
	/// <summary>The inventory's rows that unlock by level or for diamonds.</summary>
	public StorageLockedRows playerLockedRows;
	/// <summary>The death window (one of windows), opened by DiePanel.</summary>
	public GameObject dieGameObject;
	public bool die;

	/// <summary>The tutorial's pointing hands over the quick slots.</summary>
	public GameObject Hand_QuickSlots;
	public GameObject Hand_QuickSlots2;
	public GameObject Hand_QuickSlots3;

	void Awake()
	{
		Instance = this;
	}

	public bool isWindowOpen()
	{
		return isPaused;
	}

	/// <summary>Closes the windows and goes back to the game.</summary>
	public void GameMode()
	{
		foreach (GameObject window in windows) window.SetActive(false);
		die = false;
		isPaused = false;
	}

	/// <summary>Opens the window that renames a bed.</summary>
	public void ShowBedNamePanel()
	{
		bedNamePanel.SetActive(true);
		isPaused = true;
	}

	/// <summary>Opens the achievements window.</summary>
	public void ShowAchievePanel()
	{
		achievePanel.SetActive(true);
		isPaused = true;
	}

	/// <summary>Closes every window before the player leaves for another world.</summary>
	public void KillGUI()
	{
		GameMode();
	}

	/// <summary>A price is more than the player has: the charge window offers the smallest diamond pack that
	/// covers it, as "Diamond is insufficient".</summary>
	public void ShowMoreDiamond(int price)
	{
		GameCommon.payType pack = GameCommon.payType.Diamond_2550;
		for (var type = GameCommon.payType.Diamond_2550; type >= GameCommon.payType.Diamond_100; type--)
		{
			GameCommon.MyCommonData data = GameCommon.getDataByOrder((int)type);
			if (data != null && data.diamondCount >= price) pack = type;
		}
		ChangeGiftType(pack, false, true);
	}

	/// <summary>Opens the window that offers a pack to buy.</summary>
	public void ShowChargeOptionWindow()
	{
		chargeOptionWindow.SetActive(true);
		isPaused = true;
	}

	/// <summary>Shows the offer of that pack in the charge window.</summary>
	public void ChangeGiftType(GameCommon.payType type, bool isShowItems, bool isLackDiamond)
	{
		changeBuyGift.ChangeGiftType(type, isShowItems, isLackDiamond);
	}

	/// <summary>Opens the purchase window on the offer and its price; its purchase button sends CheckPurchase to reference.</summary>
	public void ShowVerifyPurchase(GameObject reference, InvGameItem offerItem, InvGameItem askItem, string desc)
	{
		verifyPurchase.gameObject.SetActive(true);
		verifyPurchase.Activate(reference, offerItem, askItem, desc);
	}

	public void ShowVerifyPurchase(ItemExperiment experiment, string desc)
	{
		ShowVerifyPurchase(experiment.gameObject, experiment.OfferItem, experiment.AskItem, desc);
	}

	public void CloseVerifyPurchase()
	{
		verifyPurchase.gameObject.SetActive(false);
	}

	/// <summary>Shows the items a gift code gave.</summary>
	public void ShowExchangeItemView(List<InvGameItem> items)
	{
		for (int i = 0; i < exchangeItemSlots.Length; i++)
		{
			exchangeItemSlots[i].gameObject.SetActive(i < items.Count);
			if (i < items.Count) exchangeItemSlots[i].Init(items[i]);
		}
		exchangeItemView.SetActive(true);
		isPaused = true;
	}

	/// <summary>The server confirmed the VIP order.</summary>
	public void ShowPurchaseVipSuccessWindow()
	{
		purchaseVipSuccessWindow.SetActive(true);
		isPaused = true;
	}

	/// <summary>The server did not confirm the VIP order.</summary>
	public void ShowPurchaseVipDeabeatedWindow()
	{
		purchaseVipDefeatedWindow.SetActive(true);
		isPaused = true;
	}

	/// <summary>
	/// Message at the player's death: opens the death window with the message (a level lost) and,
	/// without premium, the experience a free respawn drops (PlayerHealth takes that line out again).
	/// </summary>
	public void DiePanel(string message)
	{
		die = true;
		isPaused = true;
		dieGameObject.SetActive(true);
		UILabel label = dieGameObject.transform.Find("NonRewardedPanel/DeathPanel/CenterAnchor/Panel").GetChild(0).GetComponent<UILabel>();
		label.text = message;
		if (!IfPremium.Enabled())
			label.text += "\n\n                         " + T.UI("Drop Experience") + (GameObject.FindWithTag("Player").GetComponent<Experience>().curExp / 2);
	}

	/// <summary>Opens the panel that asks whether to stay on in the mines once their time is out.</summary>
	public void ShowContinelMinalPanel()
	{
		continelMinalPanel.SetActive(true);
		isPaused = true;
	}

	/// <summary>Starts or stops the first hand blinking over the quick slots.</summary>
	public void startLoopShowHand(bool start)
	{
		CancelInvoke("BlinkHand");
		if (start) InvokeRepeating("BlinkHand", 0f, 0.5f);
	}

	void BlinkHand()
	{
		Hand_QuickSlots.SetActive(!Hand_QuickSlots.activeSelf);
	}
}
