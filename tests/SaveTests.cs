/*
 * Saves by quitting with Engine.Quit and restarts with Play.Boot(samePrefs: true) on the same
 * PlayerPrefs file, then compares the state before and after. AgeSave rewrites the stored save
 * time to fake time away, and tappoint prefs are written directly before a boot.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Save on quit, resume at start.
public class SaveTests
{
    static string[] Board(string tag)
    {
        // Positions are compared as sorted strings, so the order of FindGameObjectsWithTag doesn't
        // matter.
        return GameObject.FindGameObjectsWithTag(tag).Select(c => c.transform.position.ToString()).OrderBy(s => s).ToArray();
    }

    // Makes the last save as old as that.
    static void AgeSave(int minutes)
    {
        // Writes the ToBinary value of now minus the given minutes as text, and Save flushes it to
        // the file that the next boot reads.
        PlayerPrefs.SetString("sysString", DateTime.Now.AddMinutes(-minutes).ToBinary().ToString());
        PlayerPrefs.Save();
    }

    [Fact]
    public void QuitSavesTheGameTheNextStartResumesItAndOneWithoutAQuitBetweenStartsTheLevelBarAfresh()
    {
        GUIManager gui = Play.Game();
        // Play.Slot spends a coin. Setting the counter to 39 lets the next coin level up, the gift
        // makes the mini castle score {1,0,0,0}, and a bonus coin sits at 5, 15.
        Play.Slot(1);
        gui.coin_drop_at_exact_location = 39;
        Play.Win(gui.gold_coin_prefab);
        Play.Win(gui.gameobject_gift[25]);
        Play.Put(gui.bonus_coin_prefab, 5, 15);
        Assert.Equal(2, GUIManager.game_level);
        int coins = gui.coins_available;
        float bucket = gui.level_bucket, shake = gui.shake_power_meter_incrementer;
        string[] goldCoins = Board("Coin"), bonusCoins = Board("BonusCoin");

        Engine.Quit();
        Play.Boot(samePrefs: true);

        gui = Play.Gui;
        Assert.Equal(coins, gui.coins_available);
        Assert.Equal(2, GUIManager.game_level);
        Assert.Equal(100, GUIManager.level_clear_at);
        Assert.Equal(bucket, gui.level_bucket);
        Assert.Equal(shake, gui.shake_power_meter_incrementer);
        Assert.Equal(new[] { 1, 0, 0, 0 }, gui.objMiniCastle_Scores);
        Assert.Equal(goldCoins, Board("Coin"));
        // Pins the one placed bonus coin, so the comparison after the boot can't pass on two empty
        // lists.
        Assert.Equal(new[] { "(5, 0, 15)" }, bonusCoins);
        Assert.Equal(bonusCoins, Board("BonusCoin"));
        Engine.Wait(0.02f);
        Engine.Tap(Play.ContinueX, Play.ContinueY);
        Engine.Wait(0.02f);
        // Once play continues, the coin label matches the saved count.
        Assert.True(Play.Shows("label " + coins));

        // Kept when the game went to the background, and closed there without its quit.
        PlayerPrefs.Save();
        // The boot runs with no quit in between. The expected level bar width is 640 / 2.7, about
        // 237.
        Play.Boot(samePrefs: true);
        Assert.Equal(640 / 2.7f, Play.Gui.size_of_level_container);
    }

    [Fact]
    public void TimeAwayGivesACoinPerNineMinutesUpToTheRegenLimitAndTappointsAreCreditedOnce()
    {
        Play.Game().coins_available = 30;
        Engine.Quit();
        AgeSave(27);
        Play.Boot(samePrefs: true);
        Engine.Wait(0.02f);
        // 27 minutes at one coin per 9 minutes give 3 coins, so 30 becomes 33.
        Assert.Equal(33, Play.Gui.coins_available);
        Assert.True(Play.Shows("label 3"));

        Play.Gui.coins_available = 10;
        Engine.Quit();
        AgeSave(26 * 60);
        Play.Boot(samePrefs: true);
        // 26 hours is 1560 minutes, or 173 coins, but the total stops at the regen limit of 40.
        Assert.Equal(40, Play.Gui.coins_available);

        Play.Gui.coins_available = 40;
        Engine.Quit();
        AgeSave(27);
        Play.Boot(samePrefs: true);
        Engine.Wait(0.02f);
        Assert.Equal(40, Play.Gui.coins_available);
        Assert.True(Play.Shows("label 0"));

        Engine.Quit();
        PlayerPrefs.SetInt("GameLaunchFirstTime", 1);
        PlayerPrefs.SetInt("tappointsEarnedCoins", 12);
        PlayerPrefs.SetInt("Tappoints", 2);
        PlayerPrefs.Save();
        Play.Boot(samePrefs: true);
        // 50 is 40 plus the 12 earned minus the 2 stored under Tappoints. The second boot still
        // shows 50, so the credit isn't repeated.
        Assert.Equal(50, Play.Gui.coins_available);
        Engine.Quit();
        Play.Boot(samePrefs: true);
        Assert.Equal(50, Play.Gui.coins_available);
    }
}
