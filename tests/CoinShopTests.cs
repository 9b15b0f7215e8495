/*
 * Opens the coin shop from the menu and drives purchases through the scene's AppStore, whose next
 * reply is set by AnswerNextWith. The tests then check the message texture, the coins after that
 * message's OK, the Request_coins_buy pref and the external events such as opened pages.
 */
using UnityEngine;
using Xunit;

// The coin shop, opened from the menu.
public class CoinShopTests
{
    static GUIManager OpenShop()
    {
        GUIManager gui = Play.Game();
        // The menu button is tapped first and the shop entry second. The wait lets one frame draw,
        // so Shows can see the shop label.
        Engine.Tap(60, 390);
        Engine.Tap(60, 245);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture coin_shop_label"));
        return gui;
    }

    [Fact]
    public void APackBoughtUnpaidShowsTheFailedMessageAndItsOkLeavesTheCoinsAndThePacksUsable()
    {
        GUIManager gui = OpenShop();

        // No reply has been set with AnswerNextWith, and the test expects this purchase to fail.
        Engine.Tap(170, 310);
        Engine.Wait(0.02f);

        Assert.True(Play.Shows("texture purchase_failed_texture"));
        Engine.Tap(96, 258);
        Assert.Equal(40, gui.coins_available);
        // The pref is still absent after the failure. The pack tapped next writes 350, which shows
        // the packs still respond.
        Assert.False(PlayerPrefs.HasKey("Request_coins_buy"));
        Engine.Tap(470, 310);
        Assert.Equal(350, PlayerPrefs.GetInt("Request_coins_buy"));
    }

    [Fact]
    public void APaidPackAddsItsCoinsAtOkAndACanceledOneShowsTheCanceledMessage()
    {
        GUIManager gui = OpenShop();
        AppStore store = Engine.Find<AppStore>();

        store.AnswerNextWith("success");
        Engine.Tap(170, 310);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture purchase_successfull_texture"));
        Engine.Tap(96, 258);
        // After the OK, 95 is the starting 40 plus the 55 that this pack pays.
        Assert.Equal(95, gui.coins_available);

        store.AnswerNextWith("canceled");
        Engine.Tap(170, 470);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture purchase_canceled_texture"));
        Engine.Tap(96, 258);
        // A canceled purchase leaves the count at 95.
        Assert.Equal(95, gui.coins_available);

        Engine.Tap(470, 430);
        // 2200 is what the pack at this spot records.
        Assert.Equal(2200, PlayerPrefs.GetInt("Request_coins_buy"));
    }

    [Fact]
    public void TheLikeButtonOpensThePageAndGivesTenCoinsOnce()
    {
        GUIManager gui = OpenShop();
        // Drops the events queued while the shop opened, so only the like taps are compared.
        Engine.TakeEvents();

        Engine.Tap(310, 650);
        Engine.Tap(310, 650);

        // Two taps give 40 + 10 = 50 and a single page event, so the like pays only once.
        Assert.Equal(50, gui.coins_available);
        Assert.Equal(new[] { "url https://social.example/GameStudioPage" }, Engine.TakeEvents().ToArray());
    }

    [Fact]
    public void OfflineAPackShowsTheNoInternetMessageAndAsksTheStoreNothing()
    {
        OpenShop();
        Engine.SetOnline(false);

        Engine.Tap(170, 310);

        Assert.True(Play.Shows("texture internet_msg_texture"));
        Engine.Wait(0.1f);
        // The wait allows for a delayed request, and neither pref may appear even then.
        Assert.False(PlayerPrefs.HasKey("Request_coins_buy"));
        Assert.False(PlayerPrefs.HasKey("Purchase_Successfull"));
    }
}
