// The start: a console host that does the engine's and the device's part. It loads the scenes
// (built in code), reads commands from standard input, feeds touches and tilt, steps frames and
// prints what the screen shows. See the README for the commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        // With no argument the menu scene loads first; an unknown scene name only prints a
        // message, and the loop below still reads commands.
        Engine.Load(args.Length > 0 ? args[0] : "Menu");
        string line;
        while ((line = Console.ReadLine()) != null) Do(line);
    }

    /// <summary>
    /// Splits on spaces and drops empty pieces, so runs of spaces do no harm; blank lines and lines
    /// starting with # are skipped. A missing or unparsable argument throws out of Do, and Main
    /// does not catch it.
    /// </summary>
    public static void Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        // Decimals are parsed with the invariant culture, so 1.5 reads the same on any locale;
        // integers use the current culture.
        float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        int I(int i) => int.Parse(w[i]);
        switch (w[0])
        {
            case "load": Engine.Load(w[1]); break;
            case "screen": Engine.SetScreen(I(1), I(2)); break;
            case "down": Engine.Down(I(1), F(2), F(3)); break;
            case "move": Engine.Move(I(1), F(2), F(3)); break;
            case "up": Engine.Up(I(1)); break;
            case "tilt": Engine.Tilt(F(1)); break;
            // Finger 9 goes down for one frame and comes up the next, because a GUI button must
            // see the touch begin on it in an earlier frame than the one where it ends.
            case "tap":
                Engine.Down(9, F(1), F(2));
                Engine.Step();
                Engine.Up(9);
                Engine.Step();
                break;
            case "run":
                // The count is parsed again on each pass; run 0 steps no frame.
                for (int i = 0; i < I(1); i++) Engine.Step();
                break;
            case "show": Show(); break;
            case "find": Find(w[1]); break;
            default: Engine.output.WriteLine("unknown command: " + line); break;
        }
    }

    static void Show()
    {
        var o = Engine.output;
        o.WriteLine($"scene {Application.loadedLevelName}, time {Time.time:0.00}, timeScale {Time.timeScale}");
        foreach (var d in Engine.drawn) o.WriteLine("gui " + d);
        foreach (var g in Engine.Objects)
        {
            var text = g.GetComponent<GUIText>();
            if (text != null) o.WriteLine($"text {g.name}: {text.text}");
            if (g.audio != null && g.audio.isPlaying) o.WriteLine($"playing {g.name}, pitch {g.audio.pitch:0.00}");
        }
        // Only keys that are saved are printed; kacacik2 is read as a string and the others as
        // ints.
        foreach (var key in new[] { "kacacik", "kacacik2", "kacaltin", "neyetik" }.Where(PlayerPrefs.HasKey))
            o.WriteLine($"saved {key} {(key == "kacacik2" ? PlayerPrefs.GetString(key) : PlayerPrefs.GetInt(key).ToString())}");
        foreach (var g in Engine.gizmos) o.WriteLine("gizmo " + g);
    }

    static void Find(string name)
    {
        // Names must match exactly, and only objects that Engine.Objects counts as live are
        // listed.
        var found = Engine.Objects.Where(g => g.name == name).ToList();
        foreach (var g in found)
            Engine.output.WriteLine($"{name} at {g.transform.position} angles {g.transform.eulerAngles}");
        Engine.output.WriteLine($"{found.Count} found");
    }
}
