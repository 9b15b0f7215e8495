using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the program does, on a PlayerPrefs file of the test's own, and plays it
// through taps at the places of the buttons on the 640 x 960 screen.
static class Play
{
    /// <summary>
    /// Positions on the 640 x 960 screen. Game scales Continue to other sizes.
    /// </summary>
    public const float ContinueX = 320, ContinueY = 786, SlotY = 680;

    public static string Prefs;

    // A tap on the drop slot Top-1 .. Top-5.
    public static void Slot(int slot)
    {
        // The slots are 53.5 apart from x 213, so slot 3 is at 320, the middle of the screen.
        Engine.Tap(213 + 53.5f * (slot - 1), SlotY);
    }

    public static void Boot(string level = "2_GamePlay", int width = 640, int height = 960, bool samePrefs = false)
    {
        // Each boot gets a fresh file, which keeps tests apart. samePrefs boots again on the saved
        // state, as after a quit.
        if (!samePrefs)
        {
            Prefs = Path.Combine(Path.GetTempPath(), "castlecrushers-" + Guid.NewGuid() + ".txt");
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Prefs);
        }
        Scenes.Register();
        // A fixed seed makes random picks repeat from run to run.
        UnityEngine.Random.InitState(7);
        Engine.Boot(level, width, height);
    }

    // The gameplay scene, past the welcome screen.
    public static GUIManager Game(int width = 640, int height = 960)
    {
        Boot("2_GamePlay", width, height);
        Engine.Tap(ContinueX * width / 640, ContinueY * height / 960);
        return Gui;
    }

    public static GUIManager Gui { get { return Engine.Find<GUIManager>(); } }

    public static Coin_Donater Tray { get { return Engine.Find<Coin_Donater>(); } }

    // Whether the last frame showed it: "texture NAME", "label TEXT" or "popup NAME TEXTURE".
    public static bool Shows(string item)
    {
        // " @ " and a position follow the name, so a bare item matches it anywhere.
        return Engine.Shown.Any(s => s == item || s.StartsWith(item + " @ "));
    }

    public static int Count(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Length;
    }

    // A copy of the prefab put on the board, moving at vx, vz.
    public static GameObject Put(GameObject prefab, float x, float z, float vx = 0, float vz = 0)
    {
        GameObject piece = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
        piece.GetComponent<Rigidbody>().velocity = new Vector3(vx, 0, vz);
        return piece;
    }

    // Carried into the tray in the next frames.
    public static GameObject Win(GameObject prefab, float x = 0)
    {
        // Placed just in front of the tray edge, moving towards it at 5 a second. The checks
        // assume it falls in within 0.1 s.
        GameObject piece = Put(prefab, x, -17.9f, 0, -5);
        Engine.Wait(0.1f);
        return piece;
    }
}
