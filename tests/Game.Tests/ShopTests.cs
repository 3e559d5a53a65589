using System;
using System.Collections.Generic;
using System.Reflection;
using Unibill.Impl;
using UnityEngine;
using Xunit;

/// <summary>The shop: diamond purchases, app-store and carrier billing (stand-ins: unpaid), VIP rows, tickets and ads.</summary>
public class ShopTests : GameTest, IDisposable
{
    readonly List<string> log = new List<string>();

    public ShopTests()
    {
        Application.logMessageReceived += Log;
    }

    void Log(string text, string stackTrace, LogType type) { log.Add(text); }

    public new void Dispose()
    {
        Application.logMessageReceived -= Log;
        Unibiller.items.Clear();
        base.Dispose();
    }

    /// <summary>A scene object with a T whose empty public component and object fields are filled, as a scene would wire them.</summary>
    static T Make<T>(Action<T> wire = null) where T : MonoBehaviour
    {
        var go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        if (wire != null) wire(c);
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.GetValue(c) == null && (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract))
                f.SetValue(c, f.FieldType == typeof(GameObject) ? new GameObject(f.Name) : (object)new GameObject(f.Name).AddComponent(f.FieldType));
        go.SetActive(true);
        return c;
    }

    PurchasePack DiamondPack()
    {
        Unibiller.items.Add(new PurchasableItem { Id = "diamonds.100", localizedPriceString = "$0.99", priceInLocalCurrency = 0.99m });
        var number = new GameObject("number").AddComponent<NumberExperiment>();
        number.defaultValue = 100;
        return Make<PurchasePack>(p => { p.sku = "diamonds.100"; p.number = number; });
    }

    [Fact]
    public void ADiamondPackPressStaysUnpaid()
    {
        PurchasePack pack = DiamondPack();
        Assert.Equal("$0.99", pack.priceLabel.text);
        Assert.Equal("100", pack.countLabel.text);

        pack.SendMessage("Purchase");
        Host.Run(2);

        Assert.Equal(0, DiamondManager.value);
        Assert.False(IfPremium.Enabled());
    }

    [Fact]
    public void AReceiptWhoseSignatureFailsIsMarkedPiratedAndGrantsNothing()
    {
        DiamondPack();
        TestStore.ReportPurchase("diamonds.100", "{\"json\":\"{\\\"productId\\\":\\\"diamonds.100\\\"}\",\"signature\":\"c2lnbmVk\"}");

        Assert.True(P.IsPirate());
        Assert.Equal(0, DiamondManager.value);
        Assert.False(IfPremium.Enabled());
    }

    [Fact]
    public void OnlyAPaymentTheTestReportsGrantsTheCarrierPack()
    {
        var sdk = new GameObject("SDKService").AddComponent<SDKService>();
        sdk.NetPay((int)GameCommon.payType.Diamond_700);
        Assert.Equal(0, DiamondManager.value);
        Assert.Contains("Notify: Payment failed", log);

        CarrierBilling.ReportPaid();
        Assert.Equal(700, DiamondManager.value);
    }

    [Fact]
    public void TheEveryDayBagShowsAgainTheDayAfterItWasBoughtAndDailyFlagsReset()
    {
        var clock = new GameObject("Time");
        clock.SetActive(false);
        LDTimeManager._instance = clock.AddComponent<LDTimeManager>();
        var bought = new DateTime(2026, 5, 1, 12, 0, 0);
        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(bought));
        PlayerPrefs.SetInt("lastBuyDayGift", bought.DayOfYear);
        sortButton tabs = Make<sortButton>();
        Assert.True(tabs.updateDayGift());
        Assert.False(tabs.gift8.activeSelf);

        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(bought.AddDays(1)));
        Assert.False(tabs.updateDayGift());
        Assert.True(tabs.gift8.activeSelf);

        playerPrefManager.saveBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day, true);
        playerPrefManager.initEveryDay();
        Assert.False(playerPrefManager.getBoolData(PlayerPrefEnums.PlayerPref_GJLB_Day));
    }
}
