/*
 * Walks the menu's volume control, the more-games link online and offline, and the special coins
 * page. It then leaves the menu, and a slot tap that spends a coin shows that play resumed.
 */
using UnityEngine;
using Xunit;

// The menu.
public class MenuTests
{
    [Fact]
    public void TheMenuSetsTheVolumeOpensMoreGamesOnlineShowsTheSpecialCoinsAndGoesBack()
    {
        GUIManager gui = Play.Game();
        Engine.Tap(60, 390);
        Engine.TakeEvents();

        Engine.Tap(335, 300);
        // The volume depends on where the tap lands on the control: x 335 gives just over half,
        // and x 177 gives zero.
        Assert.InRange(AudioListener.volume, 0.51f, 0.52f);
        Engine.Tap(177, 300);
        Assert.Equal(0, AudioListener.volume);

        Engine.Tap(320, 490);
        Engine.SetOnline(false);
        Engine.Tap(320, 490);
        Engine.SetOnline(true);
        // One event for two taps means the offline tap opened nothing.
        Assert.Equal(new[] { "url https://store.example/developer/more-games" }, Engine.TakeEvents().ToArray());

        Engine.Tap(320, 650);
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("texture SpecialCoinBackground"));
        Engine.Tap(320, 786);
        Engine.Wait(0.02f);
        Assert.False(Play.Shows("texture SpecialCoinBackground"));
        Assert.True(Play.Shows("texture menu_label_texture"));

        // The second tap at the continue spot leaves the menu itself.
        Engine.Tap(320, 786);
        Engine.Wait(0.02f);
        Assert.False(Play.Shows("texture menu_label_texture"));
        Assert.True(Play.Shows("texture prizes_texture"));
        Play.Slot(3);
        Assert.Equal(39, gui.coins_available);
    }
}
