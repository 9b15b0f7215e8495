/*
 * Boots scenes and plays the first steps. It checks the splash and loading timing, the welcome
 * screen's labels, coin drops from the five slots with the star counter, the out-of-coin popup,
 * and the pushers carrying a dropped coin into the tray.
 */
using UnityEngine;
using Xunit;

// The scene chain, the welcome screen, dropping a coin, the pushers.
public class StartTests
{
    [Fact]
    public void SplashThenLoadingScreenAfterOneSecondThenGameAfterTwoMore()
    {
        Play.Boot("0_Splash");
        // The waits of 0.98 s and 0.02 s bracket the switch at 1 s, and those of 1.98 s and 0.02 s
        // bracket the one 2 s later.
        Engine.Wait(0.98f);
        Assert.Equal("0_Splash", Engine.Level);
        Engine.Wait(0.02f);
        Assert.Equal("1_LoadingScreen", Engine.Level);
        Engine.Wait(1.98f);
        Assert.Equal("1_LoadingScreen", Engine.Level);
        Engine.Wait(0.02f);
        Assert.Equal("2_GamePlay", Engine.Level);
        Assert.NotNull(Play.Gui);
    }

    [Fact]
    public void WelcomeScreenShowsCoinsWonWhileAwayAndRegenLimitThenContinueStartsPlay()
    {
        Play.Boot();
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture WelcomeScreen_Texture"));
        // 0 is the coins won while away and "40 Coins" is the regen limit.
        Assert.True(Play.Shows("label 0"));
        Assert.True(Play.Shows("label 40 Coins"));

        Engine.Tap(Play.ContinueX, Play.ContinueY);
        Engine.Wait(0.02f);

        Assert.False(Play.Gui.GameStart);
        Assert.False(Play.Shows("texture WelcomeScreen_Texture"));
        Assert.True(Play.Shows("label 40"));
        // "0/40" is the level bar at the start, with no coins won against the first target.
        Assert.True(Play.Shows("label 0/40"));
    }

    [Fact]
    public void TappingASlotDropsACoinThereForACoinAndAStarThatComesBackAfterFiveSeconds()
    {
        GUIManager gui = Play.Game();
        int coins = Play.Count("Coin");

        // Slot 3 is at x 213 + 53.5 × 2 = 320, the centre of the screen. The coin appears at x 0,
        // z -10.
        Play.Slot(3);

        Assert.Equal(coins + 1, Play.Count("Coin"));
        Vector3 dropped = GameObject.Find("Gold_Coin_FinalNew(Clone)").transform.position;
        Assert.Equal(0, dropped.x, 1);
        Assert.Equal(-10, dropped.z, 1);
        Assert.Equal(39, gui.coins_available);
        Assert.True(Play.Shows("label 39"));
        // Dropping a coin lowers star_display from 4 to 3, and it comes back after 5 s.
        Assert.Equal(3, GUIManager.star_display);
        Engine.Wait(5.1f);
        Assert.Equal(4, GUIManager.star_display);
    }

    [Fact]
    public void ATapOffTheSlotsDropsNothingAndWithoutCoinsTheOutOfCoinPopupShowsOnceForGood()
    {
        GUIManager gui = Play.Game();
        int coins = Play.Count("Coin");
        // y 560 is above the slot row at 680, so no coin drops and no coin is spent.
        Engine.Tap(320, 560);
        Assert.Equal(coins, Play.Count("Coin"));
        Assert.Equal(40, gui.coins_available);

        gui.coins_available = 0;
        Engine.TakeEvents();
        Play.Slot(2);
        Engine.Wait(0.3f);
        Assert.Equal(coins, Play.Count("Coin"));
        // With no coins, a slot tap drops nothing and plays the shake_not_available sound.
        Assert.Contains("sound shake_not_available", Engine.TakeEvents());
        Assert.True(Play.Shows("texture out_of_coin"));

        Engine.Tap(420, 570);
        // The popup is closed, and a second slot tap with still no coins doesn't bring it back.
        Play.Slot(2);
        Assert.False(Play.Shows("texture out_of_coin"));
    }

    [Fact]
    public void PusherAndDozerMoveAndThePusherShovesTheDroppedCoinIntoTheTray()
    {
        GUIManager gui = Play.Game();
        Transform pusher = GameObject.Find("Pusher").transform;
        Transform dozer = GameObject.Find("Dozer").transform;
        float pusherZ = pusher.position.z, dozerZ = dozer.position.z;
        Play.Slot(1);

        // In 3.6 s the pusher's MovePosition shoves the coin on towards the tray. The coin won
        // there gives 39 + 1 = 40, with 1/40 and the coin popup shown.
        Engine.Wait(3.6f);

        Assert.NotEqual(pusherZ, pusher.position.z);
        Assert.NotEqual(dozerZ, dozer.position.z);
        Assert.Null(GameObject.Find("Gold_Coin_FinalNew(Clone)"));
        Assert.Equal(40, gui.coins_available);
        Assert.True(Play.Shows("label 1/40"));
        Assert.True(Play.Shows("popup coin_popup coin_texture"));
    }
}
