/*
 * Exercises the IMGUI store screen by clicking its drawn buttons, checking what it draws as
 * products are loaded, bought and restored, and as loading or buying fails. The screen lists two
 * product identifiers and gets one frame before each test. Where the store's answer comes later,
 * tests run one more frame after Press before checking.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreScreenTests : Scene
{
    readonly JSSceneManager screen;

    public StoreScreenTests()
    {
        screen = new GameObject("Store").AddComponent<JSSceneManager>();
        screen.productIdentifiers = new[] { "gems.small", "gems.big" };
        StandIn.Frame();
    }

    static void Press(string button)
    {
        StandIn.Click(button);
        StandIn.Frame();
    }

    static float Top(string text)
    {
        // Single fails the test if the text is drawn zero or several times. GUI y grows downwards,
        // so a smaller value is higher on screen.
        return StandIn.Drawn.Single(d => d.text == text).rect.y;
    }

    [Fact]
    public void ProductsAreListedBoughtAndRestored()
    {
        Press("Load Products");
        // The extra frame lets the product list arrive. Restore Purchases is drawn above the
        // products, which follow identifier order.
        StandIn.Frame();
        Assert.True(Top("Restore Purchases") < Top("gems.small"));
        Assert.True(Top("gems.small") < Top("gems.big"));

        EasyStoreKit.SetPaidForTest(true);
        Press("gems.big");
        StandIn.Frame();
        Assert.True(Drawn("交易成功！"));

        Press("Restore Purchases");
        StandIn.Frame();
        Assert.True(Drawn("Restored gems.big "));
    }

    [Fact]
    public void AnUnpaidPurchaseShowsItsFailureAndTheButtonsAgain()
    {
        // No payment was reported, so the purchase fails and the screen returns to its buttons
        // rather than the wait text.
        Press("Load Products");
        Press("gems.small");
        StandIn.Frame();
        Assert.True(Drawn("交易失败！"));
        Assert.True(Drawn("gems.small"));
        Assert.False(Drawn("Please Wait..."));
    }

    [Fact]
    public void NoNetworkDisabledPaymentsAndAnUnknownProductEachSayWhy()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Press("Load Products");
        StandIn.Frame();
        Assert.True(Drawn("网络连接无效"));
        Assert.True(Drawn("Load Products"));

        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        // The second argument turns payments off, which the screen reports instead of loading.
        EasyStoreKit.SetPaidForTest(false, false);
        Press("Load Products");
        StandIn.Frame();
        Assert.True(Drawn("支付被禁用"));

        EasyStoreKit.SetPaidForTest(false);
        Press("Load Products");
        // The list loaded earlier still offers gems.small after the identifiers are reassigned, so
        // buying it is rejected as unknown and the screen returns to Load Products.
        screen.productIdentifiers = new[] { "gems.other" };
        Press("Reassign identifiers");
        Press("gems.small");
        StandIn.Frame();
        Assert.True(Drawn("Invalid product identifier: gems.small"));
        Assert.True(Drawn("Load Products"));
    }
}
