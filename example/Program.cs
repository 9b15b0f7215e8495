// The console that stands where the phone's screen would be: it starts the game at the splash scene
// and feeds a player's commands, one a line, from standard input or from the file named as the
// argument. After each command it prints the screen and the events since the last one.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Registers the scenes, boots at the splash scene and prints the first screen, then reads lines
/// until the input ends or a lone quit arrives. Each line is split on spaces and tabs, matched on
/// its first word and its exact word count, and turned into one Engine call followed by Print. Both
/// ways out of the loop end in Engine.Quit, so the scripts get OnApplicationQuit and the
/// PlayerPrefs are written.
/// </summary>
public static class Program
{
    const string Commands = "commands: tap X Y | drag X1 Y1 X2 Y2 | shake | wait SECONDS | offline | online | quit";

    public static void Main(string[] args)
    {
        // A file argument replaces standard input; StreamReader throws if that file cannot be
        // opened.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Scenes.Register();
        Engine.Boot("0_Splash");
        Print();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            float x, y, x2, y2;
            if (words[0] == "quit" && words.Length == 1)
            {
                break;
            }
            else if (words[0] == "tap" && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y))
            {
                Engine.Tap(x, y);
            }
            else if (words[0] == "drag" && words.Length == 5 && Number(words[1], out x) && Number(words[2], out y) && Number(words[3], out x2) && Number(words[4], out y2))
            {
                Engine.Drag(x, y, x2, y2);
            }
            else if (words[0] == "shake" && words.Length == 1)
            {
                Engine.Shake();
            }
            else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out x) && x >= 0)
            {
                // Negative or unparsable seconds fall through to the command list; Engine.Wait
                // rounds to whole 0.02 s frames, so wait 1 runs 50 frames.
                Engine.Wait(x);
            }
            else if ((words[0] == "offline" || words[0] == "online") && words.Length == 1)
            {
                Engine.SetOnline(words[0] == "online");
            }
            else
            {
                // A bad command runs no frame and skips Print, so any pending events wait for the
                // next good command.
                Console.WriteLine(Commands);
                continue;
            }
            Print();
        }
        Engine.Quit();
        Console.WriteLine("quit: game saved");
    }

    static bool Number(string word, out float value)
    {
        // The invariant culture makes the dot the decimal mark on every locale, so 1.5 parses and
        // 1,5 fails.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    static void Print()
    {
        Console.WriteLine("[" + Engine.Level + ", " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s]");
        foreach (string shown in Engine.Shown)
        {
            Console.WriteLine("  " + shown);
        }
        foreach (string happened in Engine.TakeEvents())
        {
            Console.WriteLine("  * " + happened);
        }
    }
}
