/*
 * Lowers the coins below the regen limit and steps time. A countdown of about 86 s brings one coin
 * back with a sound, and at the limit neither the coin nor the countdown returns.
 */
using UnityEngine;
using Xunit;

// A coin comes back every ~86 s while below the regen limit.
public class TimerTests
{
    [Fact]
    public void BelowTheRegenLimitACoinComesBackAfterTheCountdownAndAtTheLimitNoneDoes()
    {
        GUIManager gui = Play.Game();
        gui.coins_available = 39;
        Engine.Wait(0.02f);
        Assert.True(Play.Shows("label 30"));

        // At 85 s the coin hasn't come yet; one more second brings it.
        Engine.Wait(85);
        Assert.Equal(39, gui.coins_available);
        Assert.True(Play.Shows("label 01"));
        Engine.TakeEvents();
        Engine.Wait(1);
        Assert.Equal(40, gui.coins_available);
        Assert.Contains("sound coin_regenerate", Engine.TakeEvents());

        // A further 90 s at the limit brings no coin and no sound.
        Engine.Wait(90);
        Assert.Equal(40, gui.coins_available);
        Assert.DoesNotContain("sound coin_regenerate", Engine.TakeEvents());
        Assert.False(Play.Shows("label 30"));
    }
}
