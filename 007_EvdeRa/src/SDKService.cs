using System;
using UnityEngine;

/// <summary>
/// The device's services: carrier billing (SMS pay, online pay) of the current order
/// (LDGameState.CurrentOrder, a payType number; each pay is a new LDGameState.Orderid) and rewarded
/// video ads. A paid diamond pack's diamonds are granted here, a paid gift bag by LoadGiftItem, a
/// paid VIP through AddVIP.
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
		Pay(false);
	}

	/// <summary>Online pay of the current order (the charge window's button).</summary>
	public void netPay()
	{
		NetPay(LDGameState.CurrentOrder);
	}

	/// <summary>Online pay of the order.</summary>
	public void NetPay(int order)
	{
		LDGameState.CurrentOrder = order;
		Pay(true);
	}

	void Pay(bool online)
	{
		IsNetPay = online;
		LDGameState.Orderid = UIInputSeed.GetUniqueKey(15);
		int order = LDGameState.CurrentOrder;
		CarrierBilling.Pay(order, online, paid =>
		{
			if (!paid)
			{
				Notify.Notification(T.UI("Payment failed"), Color.red, 2f);
				return;
			}
			var type = (GameCommon.payType)order;
			GameCommon.MyCommonData data = GameCommon.getDataByOrder(order);
			if (data != null && type <= GameCommon.payType.Diamond_2550)
				DiamondManager.Award(data.diamondCount, DiamondManager.DiamondSource.DIAMONDSOURCE_PURCHASE);
			if (type >= GameCommon.payType.GiftBagNewComer && type <= GameCommon.payType.GiftBagEveryDay)
				LoadGiftItem.Instance.Click(order);
			// a paid VIP counts once the server confirms its order; AddVIP reports it then
			if (type == GameCommon.payType.VIP) { FindObjectOfType<AddVIP>().VIPSetPay(); return; }
			if (data == null) return;
			LDReYun.GameSetPayment(type);
			UmengStatistics.PayByType(type);
		});
	}

	/// <summary>Plays a rewarded video; onReward runs only when one was watched.</summary>
	public void ShowAD(Action onReward, Action onFail, Action onClose)
	{
		if (LDVungleManager.isVungleAdsAvailable())
			LDVungleManager.showAds(onReward);
		else if (onFail != null)
			onFail();
	}
}
