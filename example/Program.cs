// The start: plays the scenes from typed input, a line at a time, and prints what a player would see.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// LoadScene only records the name, so the first Frame is what builds the Menu and runs its
    /// Awake and Start before the first Print. The loop ends at end of input, or right after a line
    /// whose frames set Application.hasQuit, without printing that state.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        Engine.Frame();
        Print();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Step(line);
            if (Application.hasQuit)
            {
                Console.WriteLine("quit");
                return;
            }
            Print();
        }
    }

    // "[N] [key...] [Axis=value...]" runs N frames with those keys held and axes set; "click METHOD" presses a button.
    public static void Step(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Keys and axes are cleared for every line, so they never carry over: a key or axis lasts
        // only for the frames of the line that names it.
        Input.held.Clear();
        Input.axes.Clear();
        int n = 1;
        if (words.Length == 2 && words[0] == "click")
        {
            // Matches the first component, in object order and then component order, whose own
            // class declares a public instance method with that exact name; DeclaredOnly leaves
            // out inherited methods. The method is invoked with no arguments.
            var button = Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components)
                .Select(c => (c, m: c.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
                .FirstOrDefault(b => b.m != null);
            if (button.m == null)
                Console.WriteLine("nothing here has " + words[1]);
            else
                button.m.Invoke(button.c, null);
            // The words are emptied so the loop below adds nothing and n stays 1: a click is
            // followed by exactly one frame.
            words = new string[0];
        }
        foreach (var w in words)
        {
            var axis = w.Split('=');
            if (axis.Length == 2)
                Input.axes[axis[0].Replace('_', ' ')] = float.Parse(axis[1], CultureInfo.InvariantCulture);
            else if (w == words[0] && int.TryParse(w, out var count))
                n = count;
            else
                Input.held.Add(w.ToLower());
        }
        for (int i = 0; i < n; i++)
        {
            // Keys count as just pressed only on the first frame. For "3 x", GetKeyDown("x") is
            // true in frame 1 only, while GetKey("x") is true in all three frames.
            Input.down.Clear();
            if (i == 0)
                Input.down.UnionWith(Input.held);
            Engine.Frame();
        }
    }

    static string Show(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", v.x, v.y, v.z);

    static void Print()
    {
        Console.WriteLine($"scene {Engine.scene}  timeScale {Time.timeScale}  cursor {(Cursor.visible ? "visible" : "hidden")}");
        foreach (var o in Engine.objects.Where(o => o.activeSelf))
        {
            var line = $"  {o.name} {Show(o.transform.position)} facing {Show(o.transform.forward)}";
            if (o.GetComponent<Text>() is Text text)
                line += $" \"{text.text}\"";
            // The ?. makes the comparison true only when the component exists and is disabled; a
            // missing component adds nothing.
            if (o.GetComponent<Renderer>()?.enabled == false)
                line += " renderer off";
            if (o.GetComponent<Collider>()?.enabled == false)
                line += " collider off";
            Console.WriteLine(line);
        }
    }
}
