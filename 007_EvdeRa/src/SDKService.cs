using System;
using UnityEngine;

/// <summary>
/// The device's services: carrier billing (SMS pay, online pay) of the current order
/// (LDGameState.CurrentOrder, a payType number) and rewarded video ads. A paid order is granted
/// here: a diamond pack's diamonds, a gift bag's items.
/// </summary>
public class SDKService : MonoBehaviour
{
	public static SDKService Instance;
	/// <summary>Whether this build offers video ads.</summary>
	public bool isAndroidAd = true;
	/// <summary>Whether the pay in progress is an online pay (else SMS).</summary>
	public bool IsNetPay;

	void Awake()
	{
		Instance = this;
	}

	public void messagePay()
	{
		IsNetPay = false;
		CarrierBilling.Pay(LDGameState.CurrentOrder, false, PayResult);
	}

	public void NetPay(int order)
	{
		IsNetPay = true;
		LDGameState.CurrentOrder = order;
		CarrierBilling.Pay(order, true, PayResult);
	}

	/// <summary>Plays a rewarded video; onReward runs only when one was watched.</summary>
	public void ShowAD(Action onReward, Action onFail, Action onClose)
	{
		if (LDVungleManager.isVungleAdsAvailable())
			LDVungleManager.showAds(onReward);
		else if (onFail != null)
			onFail();
	}

	void PayResult(bool paid)
	{
		if (!paid)
		{
			Notify.Notification(T.UI("Payment failed"), Color.red, 2f);
			return;
		}
		var type = (GameCommon.payType)LDGameState.CurrentOrder;
		if (type >= GameCommon.payType.GiftBagNewComer && type <= GameCommon.payType.GiftBagEveryDay)
			LoadGiftItem.Instance.Click(type);
		else if (type <= GameCommon.payType.Diamond_2550)
			DiamondManager.Award(GameCommon.getDataByOrder((int)type).diamondCount, DiamondManager.DiamondSource.DIAMONDSOURCE_PURCHASE);
		LDReYun.GameSetPayment(type);
		UmengStatistics.PayByType(type);
	}
}
