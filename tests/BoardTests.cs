/*
 * Checks what the board does to coins the tests place themselves. Play.Game starts play, Play.Put
 * or Play.Win places a coin with a velocity, Engine.Wait runs physics frames, and the asserts read
 * GUIManager fields afterwards.
 */
using UnityEngine;
using Xunit;

// The pits at the sides (Coin_Destroyer) and the table (ChangeMaterialOnCoin).
public class BoardTests
{
    [Fact]
    public void ACoinFallingIntoASidePitIsRemovedAndRaisesTheShakeMeter()
    {
        GUIManager gui = Play.Game();
        float meter = gui.shake_power_meter_incrementer;

        // The coin is placed without velocity, so any pit contact comes from where it is put.
        // Assert.False then relies on a destroyed GameObject testing false.
        GameObject coin = Play.Put(gui.gold_coin_prefab, 11.9f, 0, 5);
        Engine.Wait(0.1f);

        Assert.False(coin);
        // The range accepts a rise of about one without pinning the exact step size.
        Assert.InRange(gui.shake_power_meter_incrementer, meter + 0.5f, meter + 1.5f);
        // 40 is the starting count from the welcome screen, so a coin lost in a pit pays nothing.
        Assert.Equal(40, gui.coins_available);
    }

    // Per screen width: the cap, that neither a coin lost nor one won passes.
    [Theory]
    [InlineData(640, 220.5f)]
    [InlineData(320, 121.5f)]
    public void TheShakeMeterStopsRisingAtItsCap(int width, float cap)
    {
        // The height keeps a 2:3 screen, 640 x 960 or 320 x 480, because the cap under test
        // depends on the width.
        GUIManager gui = Play.Game(width, width * 3 / 2);
        gui.shake_power_meter_incrementer = cap;

        Play.Put(gui.gold_coin_prefab, -11.9f, 0, -5);
        Play.Win(gui.gold_coin_prefab);

        Assert.Equal(cap, gui.shake_power_meter_incrementer);
    }

    [Fact]
    public void ACoinOnTheTableTakesItsMaterialAndGetsTheCoinMaterialBackWhenItLeaves()
    {
        GUIManager gui = Play.Game();
        // At -5 on z the coin moves 0.1 in 0.02 s and 0.5 more in the next 0.1 s, so it is first
        // inside the table's box and then out of it.
        Collider coin = Play.Put(gui.gold_coin_prefab, 0, -17.5f, 0, -5).GetComponent<Collider>();

        Engine.Wait(0.02f);
        Assert.Equal("Table", coin.material.name);

        Engine.Wait(0.1f);
        Assert.Same(gui.coin_material, coin.material);
    }
}
