/*
 * Drives PayManager, noads_pay, bingOtherNoadBtn and BindPayBtnActive through clicks and store
 * answers, checking what is shown or hidden, the toasts, the stored pay_noad flag and order
 * callbacks. Some cases unload and reload to test what survives a restart.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PayTests : SceneTest
{
    /// <summary>
    /// Checks activeSelf, not activeInHierarchy, and passes the name so a failure says which object
    /// was still shown.
    /// </summary>
    void AssertHidden(params GameObject[] objects) => Assert.All(objects, o => Assert.False(o.activeSelf, o.name));

    [Fact]
    public void RemoveAdsGetsTheStoresUnpaidAnswer()
    {
        Load();
        scene.pay.clickbtn_noad();
        // The stub's store sends its unpaid answer as a message, which only a frame delivers.
        MonoBehaviour.RunFrame();
        Assert.Contains(".pay(0, 2.99, Remove advertising)", Output);
        Assert.Contains(".androidToast(购买失败)", Output);
        Assert.True(scene.adbtn.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("pay_noad"));
    }

    [Fact]
    public void ASecondPaymentWhileTheFirstIsUnderWayOnlyAsksToWait()
    {
        Load();
        scene.pay.clickbtn_noad();
        scene.noads.Pay();
        MonoBehaviour.RunFrame();
        // Only one payment call reaches the store; the second request only shows a wait toast.
        Assert.Single(Regex.Matches(Output, @"\.pay\("));
        Assert.Contains(".androidToast(In the process of payment", Output);
    }

    [Fact]
    public void PaySuccessRunsTheBuyersCallbackAndHidesWhatAdsRemovalHides()
    {
        Load();
        scene.pay.click_showpay();
        scene.pay.clickbtn_noad();
        // The stub's store never answers paid, so the test calls paySuccess itself.
        scene.pay.paySuccess("0");
        Assert.Contains(".androidToast(购买成功)", Output);
        AssertHidden(scene.adbtn, scene.noadtip, scene.noads.gameObject, scene.otherNoad.gameObject);
        Assert.Equal(1, PlayerPrefs.GetInt("pay_noad"));

        // Delivers the queued unpaid answer now, so it reaches this scene's PayManager and not the
        // next one's.
        MonoBehaviour.RunFrame();
        Unload();
        PlayerPrefs.SetInt("pay_noad", 0);
        Load();
        scene.noads.Pay();
        scene.pay.paySuccess("0");
        AssertHidden(scene.noads.gameObject, scene.otherNoad.gameObject);
        Assert.Equal(1, PlayerPrefs.GetInt("pay_noad"));
    }

    [Fact]
    public void AtStartTheButtonIsHiddenWhenAdsAreRemovedOrTheBuildIsDomestic()
    {
        PlayerPrefs.SetInt("pay_noad", 1);
        Load();
        scene.menu.SetActive(false);
        // Turning the menu off and on runs BindPayBtnActive's OnDisable and OnEnable again.
        scene.menu.SetActive(true);
        AssertHidden(scene.adbtn, scene.noads.gameObject, scene.otherNoad.gameObject);

        Unload();
        PlayerPrefs.SetInt("pay_noad", 0);
        Load(isGuoNei: true);
        AssertHidden(scene.adbtn);
    }

    [Fact]
    public void OrderSuccessRemovesAdsForZeroAndHandsOtherOrdersToTheirCallback()
    {
        Load();
        int got = -1;
        // The order succeeds before any callback is registered, yet registering one afterwards
        // still gets order 7.
        scene.pay.orderSuccess("7");
        scene.pay.register_ordercb(id => got = id);
        Assert.Equal(7, got);
        scene.pay.register_ordercb(id => got = id);
        scene.pay.orderSuccess("8");
        Assert.Equal(8, got);

        scene.pay.orderSuccess("0");
        AssertHidden(scene.adbtn, scene.noads.gameObject, scene.otherNoad.gameObject);
        Assert.Equal(1, PlayerPrefs.GetInt("pay_noad"));
    }

    [Fact]
    public void AnOrderPaidBeforeACrashIsDeliveredAtTheNextStart()
    {
        Load();
        scene.pay.pay(3, 0.99f, "Coins", () => { });
        // After orderCrash, order 3 is handed to the callback registered in the next scene.
        scene.pay.orderCrash();
        Unload();
        Load();
        int got = -1;
        scene.pay.register_ordercb(id => got = id);
        Assert.Equal(3, got);
    }

    [Fact]
    public void BindPayBtnActiveShowsTheButtonWithItsPanelAndWaitsAFrameForPayManager()
    {
        // The panel is active and has no parent, so its BindPayBtnActive wakes at once, before
        // PayManager exists. It is added to roots so Unload destroys it.
        GameObject panel = new GameObject("Panel");
        panel.AddComponent<BindPayBtnActive>();
        scene = new GameScene(false);
        scene.roots.Add(panel);
        // With the menu off, only the panel's BindPayBtnActive stays enabled.
        scene.menu.SetActive(false);
        AssertHidden(scene.adbtn);
        MonoBehaviour.RunFrame();
        Assert.True(scene.adbtn.activeSelf);
        panel.SetActive(false);
        AssertHidden(scene.adbtn);
        panel.SetActive(true);
        Assert.True(scene.adbtn.activeSelf);
    }

    [Fact]
    public void TheTipOpensAndCloses()
    {
        Load();
        scene.pay.click_showpay();
        Assert.True(scene.noadtip.activeSelf);
        scene.pay.click_colsepaytip();
        AssertHidden(scene.noadtip);
    }
}
