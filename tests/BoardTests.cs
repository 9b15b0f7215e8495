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

        GameObject coin = Play.Put(gui.gold_coin_prefab, 11.9f, 0, 5);
        Engine.Wait(0.1f);

        Assert.False(coin);
        Assert.InRange(gui.shake_power_meter_incrementer, meter + 0.5f, meter + 1.5f);
        Assert.Equal(40, gui.coins_available);
    }

    [Fact]
    public void TheShakeMeterStopsRisingAtItsCap()
    {
        GUIManager gui = Play.Game();
        gui.shake_power_meter_incrementer = 220.5f;

        Play.Put(gui.gold_coin_prefab, -11.9f, 0, -5);
        Engine.Wait(0.1f);

        Assert.Equal(220.5f, gui.shake_power_meter_incrementer);
    }

    [Fact]
    public void ACoinOnTheTableTakesItsMaterialAndGetsTheCoinMaterialBackWhenItLeaves()
    {
        GUIManager gui = Play.Game();
        Collider coin = Play.Put(gui.gold_coin_prefab, 0, -17.5f, 0, -5).GetComponent<Collider>();

        Engine.Wait(0.02f);
        Assert.Equal("Table", coin.material.name);

        Engine.Wait(0.1f);
        Assert.Same(gui.coin_material, coin.material);
    }
}
