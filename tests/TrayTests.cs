using UnityEngine;
using Xunit;

// Job 5: what falls into the tray at the front is won (Coin_Donater).
public class TrayTests
{
    [Fact]
    public void EachCoinShowerWonDropsSevenGoldCoins()
    {
        GUIManager gui = Play.Game();
        int coins = Play.Count("Coin");

        Play.Win(gui.coin_shower_coin_prefab);
        Assert.Equal(coins + 7, Play.Count("Coin"));

        Play.Win(gui.coin_shower_coin_prefab);
        Assert.Equal(coins + 14, Play.Count("Coin"));
    }
}
