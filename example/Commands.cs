// The example's typed commands, each running the frames it needs.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Splits each line on spaces and drops empty pieces, so a blank line becomes an empty array, which
/// Do ignores.
/// </summary>
public static class Commands
{
    public static void Run(params string[] lines)
    {
        foreach (var line in lines) Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    static void Do(string[] w)
    {
        // Parses with the invariant culture, so "0.1" means one tenth in any locale.
        float Number(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        switch (w.FirstOrDefault())
        {
            case null: break;
            // LoadLevel only queues the name, and the frame run here builds the level.
            case "load": Application.LoadLevel(w[1]); Engine.Frame(); break;
            // Each second becomes 60 frames, rounded, so wait 0.1 runs 6 frames and wait 37.9 runs
            // 2274.
            case "wait": for (int i = (int)Math.Round(Number(1) * 60); i > 0; i--) Engine.Frame(); break;
            case "click": Engine.Frame(click: (Number(1), Number(2))); break;
            case "key": Engine.Frame(key: Enum.Parse<KeyCode>(w[1])); break;
            case "enter":
                // First throws when no active object has the Player tag, and Program prints that
                // as the command's error.
                var car = Engine.Active.First(o => o.tag == "Player");
                Engine.Find(w[1]).SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
                Engine.Frame();
                break;
            case "pref": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
            case "look":
                // Prints four saved values; a key that was never set shows 0.
                Console.WriteLine($"level {Engine.levels[Application.loadedLevel]}, timeScale {Time.timeScale}, " +
                    string.Join(", ", new[] { "carselected", "showcam", "LevelSelected", "StagCompletedLevels" }.Select(k => $"{k} {PlayerPrefs.GetInt(k)}")));
                foreach (var drawn in GUI.drawn) Console.WriteLine("  " + drawn);
                foreach (var o in Engine.Active) Console.WriteLine($"  {o.name} at {o.transform.position}, turned {o.transform.localEulerAngles}");
                break;
            default: Console.WriteLine("unknown command: " + string.Join(' ', w)); break;
        }
    }
}
