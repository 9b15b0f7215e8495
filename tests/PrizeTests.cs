/*
 * Tests the prizes screen. OpenPrizes wins one gameobject_gift prefab into the tray and opens the
 * screen with a tap at the top right. The tests then pick prizes, sell them for coins, open bonus
 * texts, and scroll the list with Engine.Drag, which is one touch over three frames.
 */
using UnityEngine;
using Xunit;

// The prizes screen.
public class PrizeTests
{
    static GUIManager OpenPrizes(int gift = 25, string name = "RedMiniCastle")
    {
        GUIManager gui = Play.Game();
        Play.Win(gui.gameobject_gift[gift]);
        // The name check ties index 25 to RedMiniCastle and index 9 to RedChalice, so a reordered
        // gift list fails here first.
        Assert.Equal(name, gui.gameobject_gift[gift].name);
        Engine.Tap(560, 60);
        Engine.Wait(0.02f);
        return gui;
    }

    [Fact]
    public void AnOwnedPrizeShowsItsCountAndTextAndSellsForCoins()
    {
        GUIManager gui = OpenPrizes();
        int coins = gui.coins_available;
        // x1 is the count of the one mini castle just won.
        Assert.True(Play.Shows("label x1"));

        Engine.Tap(80, 270);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture prizes_Text_Texture0"));

        Engine.Tap(420, 785);
        // Selling pays 5 coins and returns the prize's score to zero.
        Assert.Equal(coins + 5, gui.coins_available);
        Assert.Equal(0, gui.objMiniCastle_Scores[0]);
    }

    [Fact]
    public void APrizeNotOwnedCantBePickedTheBonusShowsItsTextAndBackReturnsToPlay()
    {
        GUIManager gui = OpenPrizes();

        Engine.Tap(200, 270);
        Engine.Wait(0.02f);
        // The second prize in the row was never won, so tapping it shows no text.
        Assert.False(Play.Shows("texture prizes_Text_Texture1"));

        Engine.Tap(560, 260);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture bonus_Text_texture0"));
        Assert.True(Play.Shows("texture bonusTexture1"));

        Engine.Tap(320, 900);
        Engine.Wait(0.02f);
        // prizes_texture is also what shows after leaving the menu in MenuTests. The coin spent by
        // the slot tap below confirms that play resumed.
        Assert.True(Play.Shows("texture prizes_texture"));
        Assert.False(Play.Shows("texture bonusTexture0"));
        int coins = gui.coins_available;
        Play.Slot(3);
        Assert.Equal(coins - 1, gui.coins_available);
    }

    [Fact]
    public void APrizeFurtherDownIsReachedByDraggingTheListAndSoldAndTheRingRowsBonusShowsItsText()
    {
        GUIManager gui = OpenPrizes(9, "RedChalice");
        int coins = gui.coins_available;
        // The texture and its place form one string that Shows matches in full, so the chalice
        // starts elsewhere in the list.
        Assert.False(Play.Shows("texture objChalice_Tex0 @ 28,96 107x160"));

        // Two upward drags of 800 px each scroll the list until the chalice sits at 28,96. The
        // one-second wait checks that the list stays there.
        Engine.Drag(320, 850, 320, 50);
        Engine.Drag(320, 850, 320, 50);
        Assert.True(Play.Shows("texture objChalice_Tex0 @ 28,96 107x160"));
        Engine.Wait(1);
        Assert.True(Play.Shows("texture objChalice_Tex0 @ 28,96 107x160"));

        Engine.Tap(80, 170);
        Engine.Tap(420, 785);
        // The chalice sells for 7 coins.
        Assert.Equal(coins + 7, gui.coins_available);
        Assert.Equal(0, gui.objChalice_Scores[0]);

        Engine.Drag(320, 850, 320, 50);
        Engine.Drag(320, 850, 320, 50);
        // After scrolling again, the tap at the top right opens the bonus text of the ring rows.
        Engine.Tap(556, 60);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture bonus_Text_texture10"));
    }
}
