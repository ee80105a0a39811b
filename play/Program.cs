using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the part of Unity's player. It builds the scenes, starts in "Home", reads one
/// command a line and prints the screen after each: SCRIPT.METHOD taps the button bound to that
/// method, then runs one frame; "wait SECONDS" runs frames for that long; "back" holds the back key
/// for one frame.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Load("Home");
        Engine.Frame();
        Console.WriteLine(Screen());
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            var error = Command(line.Trim());
            // A scene that has just been loaded is shown after its first frame, as Unity shows it.
            if (error == null && Engine.SceneTime == 0 && !Engine.Quitting) Engine.Frame();
            Console.WriteLine(error ?? Screen());
        }
        if (Engine.Quitting) Console.WriteLine("The game has quit.");
    }

    /// <summary>Carries out one command; returns a one-line error for a line it cannot use.</summary>
    public static string Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
                return "wait takes a number of seconds: " + line;
            for (var frames = Math.Round(seconds / Engine.FrameTime); frames > 0 && !Engine.Quitting; frames--)
                Engine.Frame();
            return null;
        }
        if (line == "back")
        {
            Engine.Keys.Add(KeyCode.Escape);
            Engine.Frame();
            Engine.Keys.Clear();
            return null;
        }
        var names = line.Split('.');
        var script = names.Length == 2 ? Engine.Objects.Where(o => o.active).Select(o => o.GetComponent<MonoBehaviour>())
            .FirstOrDefault(s => s != null && s.GetType().Name == names[0]) : null;
        var method = script?.GetType().GetMethod(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (method == null)
            return $"no button for '{line}' in {Engine.Scene}; commands: SCRIPT.METHOD, wait SECONDS, back";
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        Engine.Frame();
        return null;
    }

    /// <summary>
    /// The scene's name and time, each active text and slider, each active animation's clip, the
    /// other active objects, the falling notes with their height, and the sounds played since the
    /// last screen.
    /// </summary>
    public static string Screen()
    {
        var screen = new StringBuilder(FormattableString.Invariant($"== {Engine.Scene} at {Engine.SceneTime:0.00} s =="));
        var notes = new List<string>();
        var others = new List<string>();
        foreach (var obj in Engine.Objects.Where(o => o.active))
        {
            if (obj.GetComponent<Text>() is Text text) screen.Append($"\n{obj.name}: {text.text}");
            else if (obj.GetComponent<Slider>() is Slider slider) screen.Append(FormattableString.Invariant($"\n{obj.name}: {slider.value:0.#}"));
            else if (obj.GetComponent<Animation>() is Animation animation) { if (animation.playing != null) screen.Append($"\n{obj.name} plays {animation.playing}"); }
            else if (Scenes.NoteTags.Contains(obj.tag)) notes.Add(FormattableString.Invariant($"{obj.name} at {obj.transform.position.y:0}"));
            else others.Add(obj.name);
        }
        screen.Append("\nobjects: " + string.Join(", ", others));
        if (notes.Count > 0) screen.Append("\nnotes: " + string.Join(", ", notes));
        if (Engine.Played.Count > 0)
            screen.Append("\nsounds: " + string.Join(", ", Engine.Played.GroupBy(n => n).Select(g => g.Count() > 1 ? $"{g.Key} x{g.Count()}" : g.Key)));
        Engine.Played.Clear();
        return screen.ToString();
    }
}
