/*
 * Sets the shake meter, shakes with the button or with Engine.Shake (an acceleration of 4), waits
 * 0.3 s, and then reads the gold coins' z speeds, the meter and the vibrate and sound events.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Shaking the board, with the button or the device.
public class ShakeTests
{
    static float[] Speeds()
    {
        // Returns the z velocity of each gold coin; negative values move towards the tray.
        return GameObject.FindGameObjectsWithTag("Coin").Select(c => c.GetComponent<Rigidbody>().velocity.z).ToArray();
    }

    [Fact]
    public void TheShakeButtonWithTheMeterHighShakesTheCoinsTowardsTheTray()
    {
        GUIManager gui = Play.Game();
        gui.shake_power_meter_incrementer = 100;
        Engine.TakeEvents();

        Engine.Tap(580, 360);
        Engine.Wait(0.3f);

        // A meter of 100 leaves every coin between -8 and -5, and the meter ends between 1 and 2.
        Assert.All(Speeds(), vz => Assert.InRange(vz, -8, -5));
        Assert.InRange(gui.shake_power_meter_incrementer, 1, 2);
        Assert.Equal(new[] { "vibrate", "sound shake_available" }, Engine.TakeEvents().ToArray());
    }

    // Per screen width: the meter, how to shake, whether it shakes, how fast the coins go.
    [Theory]
    [InlineData(640, 200, false, true, -12, -9)]
    [InlineData(640, 60, true, false, 0, 0)]
    [InlineData(320, 40, true, true, -8, -6)]
    [InlineData(320, 90, false, true, -12, -9)]
    [InlineData(320, 30, true, false, 0, 0)]
    public void TheMeterDecidesWhetherAShakeMovesTheCoins(int width, float meter, bool button, bool shakes, float fastest, float slowest)
    {
        GUIManager gui = Play.Game(width, width * 3 / 2);
        gui.shake_power_meter_incrementer = meter;
        Engine.TakeEvents();

        if (button)
        {
            // The button's place scales with the screen. At 640 x 960 it is about (573, 340), and
            // at 320 x 480 about (287, 180); width * 3 / 2 is integer arithmetic before the
            // division by 3f.
            Engine.Tap(width / 1.2f + 20, width * 3 / 2 / 3f + 20);
        }
        else
        {
            Engine.Shake();
        }
        Engine.Wait(0.3f);

        // Stronger meters give faster coins: 200 at 640 or 90 at 320 gives -12 to -9. When a shake
        // fails, the coins keep a speed of 0 and the meter doesn't drop below 8.
        Assert.All(Speeds(), vz => Assert.InRange(vz, fastest, slowest));
        Assert.Equal(shakes, gui.shake_power_meter_incrementer < 8);
        Assert.Equal(shakes ? new[] { "vibrate", "sound shake_available" } : new[] { "sound shake_not_available" }, Engine.TakeEvents().ToArray());
    }
}
