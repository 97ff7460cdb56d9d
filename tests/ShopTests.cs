/*
 * Drives the shop scripts the way their buttons would and checks the jewel, prop, gold and energy
 * counts they leave in PlayerPrefs. Each test starts from the same setup: a pay object listing
 * five product identifiers, an inactive not-enough-jewels notice, and one shop item carrying
 * SetIdForBuy and OkBuy, with the static unlock flag cleared. Real-money purchases only add jewels
 * once EasyStoreKit is told to report a payment. NGUI-style items and panels are driven with
 * SendMessage("OnClick").
 */
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
    readonly SetIdForBuy setId;
    readonly OkBuy okBuy;
    readonly GameObject tooFew;

    public ShopTests()
    {
        GameObject pay = new GameObject("IOSPay") { tag = "IOSPay" };
        pay.AddComponent<IosPay>().productIdentifiers = new[] { "jewel60", "jewel315", "jewel660", "jewel1472", "jewel3096" };
        // The notice starts inactive so a test can tell from activeSelf whether a purchase turned
        // it on.
        tooFew = Inactive("TooFewJewels");
        GameObject item = new GameObject("Item");
        setId = item.AddComponent<SetIdForBuy>();
        okBuy = item.AddComponent<OkBuy>();
        // OkBuy is given the notice to show when jewels run short.
        okBuy.obj = tooFew;
        // The unlock flag is static, so without this reset its value would carry over from an
        // earlier test.
        Global.g_unlock_game = false;
        // One frame lets the new components run their start-up callbacks before any click.
        StandIn.Frame();
    }

    // The shop item's uGUI button: SetIdForBuy, then OkBuy.
    void Buy(int typeId, int cellId)
    {
        setId.TypeId = typeId;
        setId.CellId = cellId;
        // SetIdForBuy is clicked before OkBuy so that the purchase acts on the type and cell just
        // set.
        setId.OnClick();
        okBuy.OnClick();
    }

    static int Get(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    [Fact]
    public void JewelsBuyPropsGoldEnergyAndTheUnlock()
    {
        PlayerPrefs.SetInt("Jewel", 100);
        // Starting from 100 jewels, type 0 cell 4 costs 52 and gives one each of three props. The
        // later buys cost 20 for 2000 gold, 5 for one Energy3 and 16 for the unlock, which leaves
        // 7.
        Buy(0, 4);
        Assert.Equal(new[] { 48, 1, 1, 1 }, new[] { Get("Jewel"), Get("Feather"), Get("Stick"), Get("Ring") });
        Buy(1, 1);
        Assert.Equal(new[] { 28, 2000 }, new[] { Get("Jewel"), Get("Money") });
        Buy(3, 1);
        Assert.Equal(new[] { 23, 1 }, new[] { Get("Jewel"), Get("Energy3") });
        Buy(4, 0);
        Assert.Equal(7, Get("Jewel"));
        Assert.True(Global.g_unlock_game);
        // Every buy here was affordable, so the notice never appeared.
        Assert.False(tooFew.activeSelf);
    }

    [Fact]
    public void TooFewJewelsShowTheNoticeAndBuyNothing()
    {
        PlayerPrefs.SetInt("Jewel", 15);
        foreach (int[] buy in new[] { new[] { 0, 0 }, new[] { 1, 1 }, new[] { 3, 2 }, new[] { 4, 0 } })
        {
            // The notice is reset each round so that every buy is checked on its own.
            tooFew.SetActive(false);
            Buy(buy[0], buy[1]);
            Assert.True(tooFew.activeSelf);
        }
        // Keys that were never set read as 0, so none of the four refused buys paid anything out.
        Assert.Equal(new[] { 15, 0, 0, 0 }, new[] { Get("Jewel"), Get("Feather"), Get("Money"), Get("Energy30") });
        Assert.False(Global.g_unlock_game);
    }

    [Fact]
    public void BoughtJewelsComeOnlyWhenTheStorePays()
    {
        PlayerPrefs.SetInt("Jewel", 10);
        // Without a reported payment the jewels stay at 10. Once payment is reported they rise by
        // 315, the number in the second product identifier.
        Buy(2, 1);
        Assert.Equal(10, Get("Jewel"));
        EasyStoreKit.SetPaidForTest(true);
        Buy(2, 1);
        Assert.Equal(325, Get("Jewel"));
    }

    [Fact]
    public void ScenceBuyBuysJewelsAndItsLastCellAdds200()
    {
        ScenceBuy buy = new GameObject("ScenceBuy").AddComponent<ScenceBuy>();
        StandIn.Frame();
        EasyStoreKit.SetPaidForTest(true);
        // ScenceBuy takes its cell from the CellId preference: cell 3 leaves 1472 jewels, and cell
        // 5 brings them to 1672, which is 200 more.
        PlayerPrefs.SetInt("CellId", 3);
        buy.OnClick();
        Assert.Equal(1472, Get("Jewel"));
        PlayerPrefs.SetInt("CellId", 5);
        buy.OnClick();
        Assert.Equal(1672, Get("Jewel"));
    }

    [Fact]
    public void NguiPacksAddGoldAndJewelsAndSpendJewelsOnAStageProp()
    {
        GameObject goldItem = new GameObject("ItemGold");
        goldItem.AddComponent<SetBuyGoldUseJewelScript>().CurrentBuyGoldJewel = 68;
        GameObject goldOk = new GameObject("OkGold", typeof(OKBuyGoldScript));
        // Each pack is chosen on its item and then confirmed on a separate OK object. Here a
        // 68-jewel gold pack is expected to leave 9300 gold.
        goldItem.SendMessage("OnClick");
        goldOk.SendMessage("OnClick");
        Assert.Equal(9300, Get("Money"));

        GameObject jewelItem = new GameObject("ItemIOS");
        jewelItem.AddComponent<SetBuyJewelMoneyScript>().CurrentBuyJewelRMB = 30;
        GameObject jewelOk = new GameObject("OkJewel", typeof(OKBuyJewelScript));
        // A pack priced 30 is expected to leave 318 jewels.
        jewelItem.SendMessage("OnClick");
        jewelOk.SendMessage("OnClick");
        Assert.Equal(318, Get("Jewel"));

        PlayerPrefs.SetInt("Jewel", 40);
        GameObject stageItem = new GameObject("ItemStage");
        stageItem.AddComponent<SetBuyStageUseJewelScript>().CurrentBuyStageID = 2;
        GameObject stageOk = new GameObject("OkStage");
        stageOk.AddComponent<OKBuyStageScript>().obj = tooFew;
        // With 40 jewels, stage prop 2 costs 38 and gives one Stick. The second confirm, with only
        // 2 jewels left, just shows the notice.
        stageItem.SendMessage("OnClick");
        stageOk.SendMessage("OnClick");
        Assert.Equal(new[] { 2, 1 }, new[] { Get("Jewel"), Get("Stick") });
        stageOk.SendMessage("OnClick");
        Assert.True(tooFew.activeSelf);
        Assert.Equal(new[] { 2, 1 }, new[] { Get("Jewel"), Get("Stick") });
    }

    [Fact]
    public void NguiPanelsSwitchAndTheLabelShowsMoney()
    {
        GameObject shown = Inactive("Shop_Item");
        GameObject hidden1 = new GameObject("Shop_Tittle");
        GameObject hidden2 = new GameObject("Shop_Other");
        GameObject switcher = new GameObject("BgSwich");
        ShopStartScript panels = switcher.AddComponent<ShopStartScript>();
        panels.activeTrueObj = shown;
        panels.activeFalseObj1 = hidden1;
        panels.activeFalseObj2 = hidden2;
        // The clicked switcher shows its one target and hides the other two.
        switcher.SendMessage("OnClick");
        Assert.Equal(new[] { true, false, false }, new[] { shown.activeSelf, hidden1.activeSelf, hidden2.activeSelf });

        GameObject money = new GameObject("lbl_money");
        UILabel label = money.AddComponent<UILabel>();
        money.AddComponent<ScoreScript>();
        PlayerPrefs.SetInt("Money", 1234);
        // After one frame, ScoreScript is expected to have written the Money preference into the
        // label's text.
        StandIn.Frame();
        Assert.Equal("1234", label.text);
    }
}
