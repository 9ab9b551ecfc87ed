// The host program: does Unity's part for the game's scripts and no more. It opens the scenes
// from Layouts, runs the frames, and reads the user's clicks and the trigger contacts from
// standard input, one command a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public const float FrameTime = 1f / 30;

    private static readonly Dictionary<string, string> Contacts = new Dictionary<string, string>
    {
        { "enter", "OnTriggerEnter" }, { "stay", "OnTriggerStay" }, { "exit", "OnTriggerExit" }
    };

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Registers the layouts and opens the first scene, Loading.
    /// </summary>
    public static void Start()
    {
        Layouts.Register();
        SceneManager.LoadScene("Loading");
        Engine.Frame(FrameTime);
        Opened("");
    }

    /// <summary>
    /// After the scene changes, runs the new scene's first frame, as Unity does before it takes
    /// input, until a scene stays open.
    /// </summary>
    private static void Opened(string scene)
    {
        while (SceneManager.GetActiveScene().name != scene)
        {
            scene = SceneManager.GetActiveScene().name;
            Console.WriteLine("scene " + scene);
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>
    /// Carries out one command and prints what comes of it, or why it can't be done.
    /// </summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        Console.WriteLine("> " + line);
        string scene = SceneManager.GetActiveScene().name;
        string error = words[0] == "wait" ? Wait(words) : words[0] == "trigger" ? Trigger(words) : words[0] == "show" ? Show() : Click(words);
        if (error != null)
        {
            Console.WriteLine(error);
        }
        Opened(scene);
    }

    /// <summary>
    /// The open scene's object of this name, shown or hidden.
    /// </summary>
    public static GameObject Find(string name)
    {
        return SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(o => o.name == name);
    }

    /// <summary>
    /// NAME [N] or Object.NAME [N]: calls the public method of that name within a frame, as
    /// Unity's event system does for a button.
    /// </summary>
    private static string Click(string[] words)
    {
        int number = 0;
        if (words.Length > 2 || words.Length == 2 && !int.TryParse(words[1], out number))
        {
            return "unknown command: a click is NAME [N], or use wait, trigger or show";
        }
        var parts = words[0].Split('.');
        string name = parts[parts.Length - 1];
        var found = SceneManager.GetActiveScene().GetRootGameObjects()
            .Where(o => o.activeSelf && (parts.Length == 1 || o.name == parts[0]))
            .SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Select(b => new { behaviour = b, method = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) })
            .Where(c => c.method != null && c.method.GetParameters().All(p => p.ParameterType == typeof(int)) && c.method.GetParameters().Length < 2)
            .ToList();
        if (found.Count == 0)
        {
            return "nothing in scene " + SceneManager.GetActiveScene().name + " has a button for " + words[0];
        }
        if (found.Count > 1)
        {
            return "several objects have " + name + ": " + string.Join(", ", found.Select(c => c.behaviour.gameObject.name + "." + name));
        }
        var click = found[0];
        bool takesNumber = click.method.GetParameters().Length == 1;
        if (takesNumber != (words.Length == 2))
        {
            return name + (takesNumber ? " needs a number" : " takes no number");
        }
        GameObject button;
        if (Layouts.Buttons.TryGetValue(takesNumber ? name + " " + number : name, out button)
            && (!button.activeSelf || !button.GetComponents<Button>().All(b => b.interactable)))
        {
            return "the button " + button.name + " can't be clicked now";
        }
        Engine.Frame(FrameTime, () =>
        {
            try
            {
                click.method.Invoke(click.behaviour, takesNumber ? new object[] { number } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        });
        return null;
    }

    /// <summary>
    /// wait S: S seconds of frames.
    /// </summary>
    private static string Wait(string[] words)
    {
        float seconds;
        if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
        {
            return "wait takes a number of seconds";
        }
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
        {
            Engine.Frame(FrameTime);
        }
        return null;
    }

    /// <summary>
    /// trigger OBJECT enter|stay|exit OTHER [COUNT]: the physics contact, one a frame. A contact
    /// needs both objects shown and OTHER's collider enabled.
    /// </summary>
    private static string Trigger(string[] words)
    {
        string message;
        int count = 1;
        if (words.Length < 4 || words.Length > 5 || !Contacts.TryGetValue(words[2], out message) || words.Length == 5 && !int.TryParse(words[4], out count))
        {
            return "trigger takes OBJECT enter|stay|exit OTHER [COUNT]";
        }
        var target = Find(words[1]);
        var other = Find(words[3]);
        if (target == null || other == null)
        {
            return "no object named " + (target == null ? words[1] : words[3]);
        }
        for (int i = 0; i < count; i++)
        {
            var collider = other.GetComponent<Collider>();
            string why = !target.activeSelf ? target.name + " is hidden"
                : !other.activeSelf ? other.name + " is hidden"
                : collider == null || !collider.enabled ? other.name + " has no enabled collider" : null;
            if (why != null)
            {
                return "no contact after " + i + " of " + count + ": " + why;
            }
            Engine.Frame(FrameTime, () => target.SendMessage(message, collider));
        }
        return null;
    }

    /// <summary>
    /// The open scene's shown objects, with each Text's text and each Button's state, and the
    /// saved PlayerPrefs.
    /// </summary>
    private static string Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", shown:");
        foreach (var o in SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.activeSelf))
        {
            var text = o.GetComponent<Text>();
            var button = o.GetComponent<Button>();
            Console.WriteLine("  " + o.name + (text == null ? "" : " \"" + text.text + "\"")
                + (button == null ? "" : button.interactable ? " (interactable)" : " (not interactable)"));
        }
        Console.WriteLine("PlayerPrefs: " + (File.Exists(Engine.PrefsFile) ? string.Join(" ", File.ReadAllLines(Engine.PrefsFile)) : "none saved"));
        return null;
    }
}
