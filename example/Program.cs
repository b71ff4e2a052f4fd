// The start: builds the level, then reads commands from standard input, one a line, and plays the host's part.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // The invariant culture keeps number parsing, and the two-decimal numbers that Show
        // prints, the same on every machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.Clear();
        Level.Build();
        Run(Console.In);
    }

    /// <summary>
    /// Once this is true, Run reads no more lines and a running frames command stops early.
    /// </summary>
    static bool Ended => Host.quit || Host.levelLoaded != null;

    /// <summary>Runs commands until the input ends, the game quits or a level is loaded.</summary>
    public static void Run(TextReader input)
    {
        for (string line; !Ended && (line = input.ReadLine()) != null;)
        {
            // Runs of spaces count as one, and a blank line is skipped.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (!Do(words)) Console.WriteLine("cannot read (unknown command, key, number or live object name): " + line);
        }
    }

    static bool Do(string[] words)
    {
        // Each word after the command is looked up as a live object name, giving null where none
        // matches. Only touch, send and show use the result.
        var objects = words.Skip(1).Select(Host.Find).ToArray();
        switch (words[0])
        {
            case "keys":
                // IsDefined rejects numbers such as 42 that TryParse would accept as a key. A keys
                // command with no words releases every key.
                var keys = words.Skip(1).Select(w => Enum.TryParse(w, out KeyCode k) && Enum.IsDefined(k) ? k : (KeyCode?)null).ToArray();
                if (keys.Contains(null)) return false;
                Host.Hold(keys.Select(k => k.Value).ToArray());
                return true;
            case "frames" when words.Length == 2 && int.TryParse(words[1], out var n) && n >= 0:
                for (int i = 0; i < n && !Ended; i++) Host.Frame();
                return true;
            case "touch" when words.Length == 3 && objects.All(o => o != null):
                Host.Touch(objects[0], objects[1]);
                return true;
            // words[2] is the method name, and an optional fourth word names the object passed
            // with it.
            case "send" when (words.Length == 3 && objects[0] != null) || (words.Length == 4 && objects[0] != null && objects[2] != null):
                Host.Send(objects[0], words[2], words.Length == 4 ? objects[2] : null);
                return true;
            case "show" when words.Length == 2 && objects[0] != null:
                Show(objects[0]);
                return true;
        }
        return false;
    }

    static void Show(GameObject g)
    {
        Console.WriteLine($"{g.name} at {g.transform.position}");
        foreach (var component in g.GetComponents<Component>())
            Console.WriteLine($"  {component.GetType().Name}: " + string.Join(", ", component.GetType()
                .GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => $"{f.Name}={Text(f.GetValue(component))}")));
    }

    /// <summary>
    /// A destroyed Unity object prints as null. Strings are matched before IEnumerable so that they
    /// don't print as a list of characters.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o when o == null => "null",
        string s => s,
        System.Collections.IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]",
        _ => value.ToString(),
    };
}
