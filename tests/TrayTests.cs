/*
 * Tests what happens when each kind of coin or gift is won into the tray, using the Play helper to
 * start a game and win or place objects, and the Engine helper to advance time and drain recorded
 * events. Each test asserts on GUIManager counters, objects counted by tag, and popup textures.
 * Draining events before a step limits a later Contains check to what that step recorded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// What falls into the tray at the front is won (Coin_Donater).
public class TrayTests
{
    /// <summary>
    /// Returns the name of the texture on the tray's coin popup, so combo steps can be compared as
    /// plain strings.
    /// </summary>
    static string Popup()
    {
        return Play.Tray.coin_popup.GetComponent<GUITexture>().texture.name;
    }

    // The special coins on the board.
    static GameObject[] Specials()
    {
        // The z filter drops specials at or past -17, so only coins still on the board are
        // counted.
        return new[] { "BonusCoin", "BonusXP15", "BonusXp30", "CoinGift", "CoinShower", "CoinWalls", "GiantCoin" }
            .SelectMany(GameObject.FindGameObjectsWithTag).Where(c => c.transform.position.z > -17).ToArray();
    }

    [Fact]
    public void ACoinWonAddsACoinAndOneToTheLevelProgress()
    {
        GUIManager gui = Play.Game();

        GameObject coin = Play.Win(gui.gold_coin_prefab);

        // A destroyed Unity object converts to false, so this checks that the won coin is gone.
        Assert.False(coin);
        Assert.Equal(41, gui.coins_available);
        Assert.Equal(1, gui.coin_drop_at_exact_location);
        Assert.Equal(gui.level_meter_incrementer, gui.level_bucket);
        Assert.True(Play.Shows("label 1/40"));
    }

    [Fact]
    public void BigGoldBonusAndXpCoinsPayTheirOwnAmounts()
    {
        GUIManager gui = Play.Game();
        float step = gui.level_meter_incrementer;

        Play.Win(Play.Tray.bigGoldCoin);
        Assert.Equal(48, gui.coins_available);
        Assert.Equal(8, gui.coin_drop_at_exact_location);

        // Discards events recorded so far, so the check below sees only the bonus coin's sound.
        Engine.TakeEvents();
        Play.Win(gui.bonus_coin_prefab);
        Engine.Wait(0.3f);
        Assert.Equal(50, gui.coins_available);
        Assert.Contains("sound prizes_popup", Engine.TakeEvents());

        float bucket = gui.level_bucket;
        int gifts = Play.Count("gift");
        Play.Win(gui.bonusxp15_coin_prefab);
        // The last argument compares the floats to three decimal places.
        Assert.Equal(bucket + 15 * step, gui.level_bucket, 3);
        Assert.Equal(26, gui.coin_drop_at_exact_location);
        Assert.Equal(gifts + 1, Play.Count("gift"));

        // Zeroing the counter lets the next check read the xp30 coin's own count, 31, rather than
        // a running total.
        gui.coin_drop_at_exact_location = 0;
        bucket = gui.level_bucket;
        Play.Win(gui.bonusxp30_coin_prefab);
        Assert.Equal(bucket + 30 * step, gui.level_bucket, 3);
        Assert.Equal(31, gui.coin_drop_at_exact_location);
        Assert.Equal(gifts + 2, Play.Count("gift"));
    }

    [Fact]
    public void CoinWallsRaiseTheWallsAndAGiantCoinDropsAGiftThenABigCoinWithAShake()
    {
        GUIManager gui = Play.Game();
        Play.Win(gui.coin_walls_coin_prefab);
        Assert.True(gui.animation_of_walls.isPlaying);
        Engine.Wait(2.3f);
        Assert.Contains("sound coin_walls", Engine.TakeEvents());

        Transform board = gui.model.transform;
        Vector3 still = board.position;
        Play.Win(gui.gaint_coin_prefab);
        Assert.Equal(1, Play.Count("gift"));
        Assert.Equal(0, Play.Count("BigGoldCoin"));
        Engine.Wait(2.3f);
        Assert.Equal(1, Play.Count("BigGoldCoin"));
        Engine.Wait(0.2f);
        Assert.NotEqual(still, board.position);
        Assert.Contains("vibrate", Engine.TakeEvents());
        // Every coin moving toward negative z means the shake pushes the whole board's coins
        // toward the tray.
        Assert.True(GameObject.FindGameObjectsWithTag("Coin").All(c => c.GetComponent<Rigidbody>().velocity.z < 0));
        Engine.Wait(1);
        Assert.Equal(still, board.position);
    }

    [Fact]
    public void EachGiftWonCountsForItsColourAndANewGiftDropsOnlyWhenNoneIsLeft()
    {
        GUIManager gui = Play.Game();
        foreach (GameObject gift in gui.gameobject_gift)
        {
            // Clearing existing gifts makes the one-gift check below count only the gift dropped
            // after this win.
            foreach (GameObject left in GameObject.FindGameObjectsWithTag("gift"))
            {
                Object.Destroy(left);
            }
            string colour = new[] { "Red", "Green", "Pink", "Blue" }.First(c => gift.name.StartsWith(c));
            // The field name is the gift name without its colour prefix; a gift named RedRing, for
            // example, maps to objRing_Scores.
            int[] scores = (int[])typeof(GUIManager).GetField("obj" + gift.name.Substring(colour.Length) + "_Scores").GetValue(gui);
            // scores is the live array the win updates, so a copy is taken to compare against.
            int[] before = (int[])scores.Clone();

            Play.Win(gift);

            // Colour order gives the index: Red 0, Green 1, Pink 2, Blue 3.
            before[new[] { "Red", "Green", "Pink", "Blue" }.ToList().IndexOf(colour)]++;
            Assert.Equal(before, scores);
            Assert.Equal(1, Play.Count("gift"));
        }
        Engine.Wait(1);
        Assert.False(Play.Tray.prizes_gameObject.active);

        Play.Win(gui.gameobject_gift[0]);
        Assert.True(Play.Tray.prizes_gameObject.active);
        Assert.Equal(1, Play.Count("gift"));
        // The first gift was won once in the loop, so a second win makes its slot 2.
        Assert.Equal(2, gui.objRing_Scores[0]);
    }

    [Fact]
    public void TheComboPopupCountsTheCoinsWonInARow()
    {
        GUIManager gui = Play.Game();
        string[] shown = new string[4];
        for (int i = 0; i < 4; i++)
        {
            Play.Win(gui.gold_coin_prefab);
            shown[i] = Popup();
        }
        Assert.Equal(new[] { "coin_texture", "double_coin_texture", "tripple_coin_texture", "coin_attack_texture" }, shown);
        Assert.True(Play.Shows("popup coin_popup coin_attack_texture"));

        // Waiting three seconds ends the streak, so the next win shows the single-coin texture
        // again.
        Engine.Wait(3);
        Play.Win(gui.gold_coin_prefab);
        Assert.Equal("coin_texture", Popup());
    }

    [Fact]
    public void EachCoinShowerWonDropsSevenGoldCoinsAndNowAndThenASpecialCoinOntoTheBoard()
    {
        GUIManager gui = Play.Game();
        int coins = Play.Count("Coin");

        Play.Win(gui.coin_shower_coin_prefab);
        Assert.Equal(coins + 7, Play.Count("Coin"));

        Play.Win(gui.coin_shower_coin_prefab);
        Assert.Equal(coins + 14, Play.Count("Coin"));

        // Wins up to 20 more showers until a special coin appears; Single then requires exactly
        // one, dropped at height 20.
        for (int i = 0; i < 20 && Specials().Length == 0; i++)
        {
            Play.Win(gui.coin_shower_coin_prefab);
        }
        Assert.Equal(20, Specials().Single().transform.position.y);
    }

    [Fact]
    public void ACoinGiftWonDropsASilverCoinUnderItsOwnEffect()
    {
        GUIManager gui = Play.Game();
        Play.Win(gui.coin_gift_coin_prefab);

        // The silver coin is told apart from other bonus coins by its drop height of 10.
        GameObject silver = GameObject.FindGameObjectsWithTag("BonusCoin").Single(c => c.transform.position.y == 10);
        GameObject effect = GameObject.FindGameObjectsWithTag("Untagged").Single(e => e.transform.parent == silver.transform);
        Assert.Equal(silver.transform.position, effect.transform.position);
    }

    [Fact]
    public void ABonusCoinWonMakesNoSecondSpecialCoinWhileOneIsOnTheBoard()
    {
        GUIManager gui = Play.Game();
        Play.Put(gui.bonusxp15_coin_prefab, 5, 15);
        GameObject dropped = Play.Put(gui.gold_coin_prefab, -5, 15);

        // Ten bonus wins, each followed by 3.5 seconds of play, must still leave only the xp15
        // coin placed above.
        for (int i = 0; i < 10; i++)
        {
            Play.Win(gui.bonus_coin_prefab);
            Engine.Wait(3.5f);
        }

        Assert.Single(Specials());
        Assert.True(dropped);
    }
}
