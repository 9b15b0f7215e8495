/*
 * Plays level-ups by setting coin_drop_at_exact_location near or at GUIManager.level_clear_at and
 * waiting a frame. The tests check the new target, the level bucket, the popup timing and what
 * each of the five level_up_prize entries changes.
 */
using UnityEngine;
using Xunit;

// Level progress and level up.
public class LevelTests
{
    [Fact]
    public void TheFortiethCoinWonLevelsUpToTheNextTargetWithThePopupForFourSeconds()
    {
        GUIManager gui = Play.Game();
        // Among the effects the second test checks, prize 4 only raises regen_limit, so the coin
        // counts here stay as they are.
        gui.level_clear_prize_texture = gui.level_up_prize[4];
        // With 39 counted, the one coin won reaches the first target of 40.
        gui.coin_drop_at_exact_location = 39;

        Play.Win(gui.gold_coin_prefab);

        Assert.Equal(2, GUIManager.game_level);
        Assert.Equal(100, GUIManager.level_clear_at);
        Assert.Equal(0, gui.level_bucket);
        // The counter keeps its 40 while the target becomes 100.
        Assert.True(Play.Shows("label 40/100"));
        Assert.True(Play.Shows("popup level_up_popup level_up_popup"));
        // 3.8 s plus 0.2 s brackets the popup hiding at 4 s.
        Engine.Wait(3.8f);
        Assert.True(gui.level_up_GameObject.active);
        Engine.Wait(0.2f);
        Assert.False(gui.level_up_GameObject.active);
    }

    [Fact]
    public void EachLevelPrizeDoesItsPart()
    {
        GUIManager gui = Play.Game();
        // These are the targets that level_clear_at takes after each successive level-up.
        int[] targets = { 100, 160, 244, 329, 391 };
        for (int prize = 0; prize < 5; prize++)
        {
            gui.level_clear_prize_texture = gui.level_up_prize[prize];
            int reached = GUIManager.level_clear_at, coins = Play.Count("Coin"), giants = Play.Count("GiantCoin"), regen = gui.regen_limit;
            float step = gui.level_meter_incrementer;
            // Setting the counter to the current target makes the next frame level up without any
            // coin being won.
            gui.coin_drop_at_exact_location = reached;

            Engine.Wait(0.02f);

            Assert.Equal(targets[prize], GUIManager.level_clear_at);
            // Only prize 0 adds to the counter and the bucket, by 15 coins and 15 ×
            // level_meter_incrementer.
            Assert.Equal(prize == 0 ? reached + 15 : reached, gui.coin_drop_at_exact_location);
            Assert.Equal(prize == 0 ? 15 * step : 0, gui.level_bucket, 3);
            Assert.Equal(prize >= 1, gui.animation_of_walls.isPlaying); // the walls stay up 20 s
            Assert.Equal(prize == 2 ? giants + 1 : giants, Play.Count("GiantCoin"));
            Assert.Equal(prize == 3 ? coins + 7 : coins, Play.Count("Coin"));
            Assert.Equal(prize == 4 ? regen + 1 : regen, gui.regen_limit);
        }
    }
}
