/*
 * Checks the shop through its components: diamond packs, receipt checks, A/B variants, carrier
 * billing, the daily gift tab, diamond purchases, the VIP reward window and tickets. Unity log
 * messages are collected into a queue so tests can assert on notifications such as purchase
 * success or failure. Helpers build a small bag, a store stall whose private display field is set
 * by reflection, and a diamond pack registered in Unibiller.items. Dispose unhooks the log handler
 * and clears the static item list, so state does not carry into later tests.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Server;
using Unibill.Impl;
using UnityEngine;
using Xunit;

/// <summary>The shop: diamond purchases, app-store and carrier billing (stand-ins: unpaid), VIP rows, tickets and ads.</summary>
public class ShopTests : GameTest, IDisposable
{
    readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>(); // the world's worker threads log too

    public ShopTests()
    {
        // logMessageReceived is static, so the handler is removed again in Dispose.
        Application.logMessageReceived += Log;
    }

    void Log(string text, string stackTrace, LogType type) { log.Enqueue(text); }

    public new void Dispose()
    {
        Application.logMessageReceived -= Log;
        // Unibiller.items is static, and DiamondPack adds to it, so it is emptied here.
        Unibiller.items.Clear();
        base.Dispose();
    }

    static InventoryCollector Bag()
    {
        // The item database is created before the storage and collector that use it.
        new GameObject("Items").AddComponent<InvDatabase>();
        var bag = Make<PlayerItemStorage>(s => s.size = 4);
        return Make<InventoryCollector>(c => c.storage = new List<ItemStorage> { bag });
    }

    /// <summary>
    /// Builds a stall that offers one item in exchange for a given number of diamonds. The private
    /// display field is filled by reflection with a counter bound to the same bag.
    /// </summary>
    static StoreItem Stall(InventoryCollector bag, Inventory windows, string offer, int diamonds)
    {
        var display = Make<DisplayCount>(d => d.inventory = bag);
        return Make<StoreItem>(s =>
        {
            s.inventory = bag;
            s.settings = windows;
            s._offerItem = new InvDatabase.GameItem { name = offer };
            s._askItem = new InvDatabase.GameItem { name = "Diamond", count = diamonds };
            typeof(StoreItem).GetField("display", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(s, display);
        });
    }

    PurchasePack DiamondPack()
    {
        // Registers the sku with a price string. The pack's label is expected to show that string,
        // and its NumberExperiment default of 100 becomes the count label.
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
        // Two frames give the purchase flow time to act, yet no diamonds arrive and premium stays
        // off.
        Host.Run(2);

        Assert.Equal(0, DiamondManager.value);
        Assert.False(IfPremium.Enabled());
    }

    [Fact]
    public void AReceiptWhoseSignatureFailsIsMarkedPiratedAndGrantsNothing()
    {
        DiamondPack();
        // The receipt's signature does not verify, so the purchase is flagged as pirated and
        // grants neither diamonds nor premium.
        TestStore.ReportPurchase("diamonds.100", "{\"json\":\"{\\\"productId\\\":\\\"diamonds.100\\\"}\",\"signature\":\"c2lnbmVk\"}");

        Assert.True(P.IsPirate());
        Assert.Equal(0, DiamondManager.value);
        Assert.False(IfPremium.Enabled());
    }

    [Fact]
    public void AnABVariantSetsASmeltingTimeAndCostAndADiamondPacksCount()
    {
        // Both private statics are reset in finally so the started flag and pending init callbacks
        // do not leak into other tests.
        FieldInfo started = typeof(ABTestingManager).GetField("started", BindingFlags.NonPublic | BindingFlags.Static);
        FieldInfo onInit = typeof(ABTestingManager).GetField("OnInit", BindingFlags.NonPublic | BindingFlags.Static);
        onInit.SetValue(null, null); // objects of earlier tests that still wait for the service
        // Only Iron gets a variant: 0.5 minutes at cost 3. Glass has none and keeps 1.0 minutes at
        // cost 1.
        SplitforceVariant.assigned["Furnace Iron"] = new Dictionary<string, float> { { "minutes", 0.5f }, { "cost", 3f } };
        SplitforceVariant.assigned["Store - Item 1"] = new Dictionary<string, float> { { "count", 150f } };
        try
        {
            new GameObject("AB").AddComponent<ABTestingManager>();
            new GameObject("Items").AddComponent<InvDatabase>();
            var template = new GameObject("Variant");
            template.AddComponent<ABTestingVariant>();
            template.AddComponent<NumberExperiment>();
            template.AddComponent<NumberExperiment>();
            // The variant key is variantName plus the recipe name, so the Iron recipe reads the
            // Furnace Iron entry.
            var furnace = ItemsTests.Recipes<RecipeExperimentManager>("Furnace", m => { m.template = template; m.variantName = "Furnace "; }, "Iron", "Glass");
            // Recipes keep their defaults until the service reports it has started.
            Assert.False(furnace.DidInit);
            SplitforceManager.ReportStarted();
            Recipe iron = furnace.recipeList.Find(r => r.name == "Iron"), glass = furnace.recipeList.Find(r => r.name == "Glass");
            Assert.Equal((0.5, 3f), (iron.minutes, iron.cost));
            Assert.Equal((1.0, 1f), (glass.minutes, glass.cost));

            var store = new GameObject("Store");
            // The store stays inactive while the pack's number is given a variant and placed under
            // it, then is activated.
            store.SetActive(false);
            store.AddComponent<StoreExperiments>();
            PurchasePack pack = DiamondPack();
            pack.number.gameObject.AddComponent<ABTestingVariant>();
            pack.number.element = "count";
            pack.number.transform.parent = store.transform;
            store.SetActive(true);
            // Toggling the pack off and on reruns its enable step, so the label picks up the
            // variant count of 150 in place of the default 100.
            pack.gameObject.SetActive(false);
            pack.gameObject.SetActive(true);
            Assert.Equal("150", pack.countLabel.text);
        }
        finally
        {
            started.SetValue(null, false);
            onInit.SetValue(null, null);
            SplitforceVariant.assigned.Clear();
        }
    }

    [Fact]
    public void OnlyAPaymentTheTestReportsGrantsTheCarrierPack()
    {
        var sdk = new GameObject("SDKService").AddComponent<SDKService>();
        // Without a reported payment, NetPay logs the failure notice and grants nothing. The 700
        // diamonds arrive only after ReportPaid.
        sdk.NetPay((int)GameCommon.payType.Diamond_700);
        Assert.Equal(0, DiamondManager.value);
        Assert.Contains("Notify: Payment failed", log);

        CarrierBilling.ReportPaid();
        Assert.Equal(700, DiamondManager.value);
    }

    [Fact]
    public void TheEveryDayBagShowsAgainTheDayAfterItWasBought()
    {
        var clock = new GameObject("Time");
        // The clock is inactive so its Awake does not run, and its time comes only from syncTime.
        clock.SetActive(false);
        LDTimeManager._instance = clock.AddComponent<LDTimeManager>();
        var bought = new DateTime(2026, 5, 1, 12, 0, 0);
        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(bought));
        // The gift is recorded as bought on the synced day. On that same day updateDayGift returns
        // true and gift8 stays hidden, while one day later it returns false and gift8 shows.
        PlayerPrefs.SetInt("lastBuyDayGift", bought.DayOfYear);
        sortButton tabs = Make<sortButton>();
        Assert.True(tabs.updateDayGift());
        Assert.False(tabs.gift8.activeSelf);

        LDTimeManager._instance.syncTime(LDTimeManager.ConvertDataTimeToLong(bought.AddDays(1)));
        Assert.False(tabs.updateDayGift());
        Assert.True(tabs.gift8.activeSelf);
    }

    [Fact]
    public void WithAHundredDiamondsA50DiamondItemIsBoughtAndA200OneRefused()
    {
        CharPrefs.Create("Hero");
        new GameObject("Sounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
        InventoryCollector bag = Bag();
        var windows = new GameObject("Settings").AddComponent<Inventory>();
        windows.verifyPurchase = Make<VerifyPurchase>(v => v.settings = windows);
        StoreItem bread = Stall(bag, windows, "Bread", 50), axe = Stall(bag, windows, "Iron Axe", 200);
        // Starting from 100 diamonds, bread at 50 leaves 50 and one bread in the bag. The axe at
        // 200 exceeds the 50 left, so the balance stays 50 and no axe is added.
        DiamondManager.Award(100, DiamondManager.DiamondSource.DIAMONDSOURCE_CDKEY);
        // One step lets the new components start before the purchases.
        Host.Step(0.02f);

        bread.SendMessage("VerifyPurchase");
        Assert.Equal("50", windows.verifyPurchase.askCost.text);
        windows.verifyPurchase.SendMessage("Purchase");
        Assert.Equal(50, DiamondManager.value);
        Assert.Equal(1, bag.Count("Bread"));
        Assert.Contains("Notify: Purchase successful!", log);

        // The log is emptied so the check below looks only at messages from the axe attempt.
        log.Clear();
        axe.SendMessage("VerifyPurchase");
        windows.verifyPurchase.SendMessage("Purchase");
        Assert.Equal(50, DiamondManager.value);
        Assert.Equal(0, bag.Count("Iron Axe"));
        Assert.DoesNotContain("Notify: Purchase successful!", log);
    }

    [Fact]
    public void TheVipWindowBuildsTheDayRowsLocksPastDaysAndDescribesAnItem()
    {
        new GameObject("Items").AddComponent<InvDatabase>();
        var info = Make<RecipeItemDescription>();
        info.gameObject.tag = "wQuestGUI";
        var rows = new List<VipDayItem>();
        for (int i = 0; i < 3; i++)
        {
            VipDayItem row = Make<VipDayItem>(r => { r.slot1 = Make<VipRewardSlot>(); r.slot2 = Make<VipRewardSlot>(); r.slot3 = Make<VipRewardSlot>(); });
            // lockedSprite starts inactive, so its later state shows only what RefreshLocked set.
            row.lockedSprite.SetActive(false);
            new GameObject("Label").AddComponent<UILabel>().transform.parent = row.transform;
            rows.Add(row);
        }
        VipRewardWindow window = Make<VipRewardWindow>(w =>
        {
            // Each entry lists name_count pairs separated by commas. Row 1 therefore shows 20 in
            // its first slot and 1 in its third.
            w.rewardItemIdList = new List<string> { "钻石_10,面包_2,铁斧_1", "钻石_20,面包_4,铁斧_1", "钻石_30,面包_6,铁斧_1" };
            w.itemSlotList = rows;
        });
        Host.Step(0.02f);
        // The second row's label is expected to carry 2.
        Assert.Equal("第2天", rows[1].transform.Find("Label").GetComponent<UILabel>().text);
        Assert.Equal("20", rows[1].slot1.count.text);
        Assert.Equal("1", rows[1].slot3.count.text);

        LDDailyAwards.Valid = true;
        // With VIP day 2, row 0 is locked, row 1 follows VipRewardWindow.mask, and row 2 stays
        // unlocked.
        LDDailyAwards.currentVIPDay = 2;
        window.RefreshLocked();
        Assert.True(rows[0].lockedSprite.activeSelf);
        Assert.Equal(VipRewardWindow.mask, rows[1].lockedSprite.activeSelf);
        Assert.False(rows[2].lockedSprite.activeSelf);

        // Clicking the third slot of the third row shows that entry's item name and activates the
        // description object tagged wQuestGUI.
        rows[2].slot3.OnClick();
        Assert.Equal("铁斧", info.itemName.text);
        Assert.True(info.gameObject.activeSelf);
    }

    [Fact]
    public void ATicketWithNoAdGivesNoReward()
    {
        new GameObject("SDKService").AddComponent<SDKService>();
        InventoryCollector bag = Bag();
        // One bread in the bag shows that using the ticket without an ad leaves the inventory
        // unchanged.
        bag.Collect("Bread", 0, 1);
        TicketTool ticket = Make<TicketTool>(t => t.inventoryCollector = bag);

        ticket.UseButton();
        Host.Step(0.02f);
        Assert.Equal(0, DiamondManager.value);
        Assert.Equal(1, bag.Count("Bread"));
        // Beyond the unchanged diamonds and bread, no ad-reward line may appear in the log.
        Assert.DoesNotContain(log, l => l.Contains("获得广告视频奖励"));
    }
}
