using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host program with empty PlayerPrefs and feeds it commands, as a user at its input.
/// </summary>
static class Game
{
    public static void Start()
    {
        string prefs = Path.Combine(Path.GetTempPath(), "playerprefs-tests.txt");
        File.Delete(prefs);
        Engine.PrefsFile = prefs;
        Relaunch();
    }

    /// <summary>
    /// A new start of the program, keeping the saved PlayerPrefs.
    /// </summary>
    public static void Relaunch()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Program.Start();
    }

    public static void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Run(line);
        }
    }

    public static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    public static GameObject Find(string name)
    {
        return Program.Find(name);
    }

    public static bool Shown(string name)
    {
        return Find(name).activeSelf;
    }

    public static T Get<T>()
    {
        return SceneManager.GetActiveScene().GetRootGameObjects().Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    public static void ToGarage()
    {
        Start();
        Run("wait 3", "play");
    }

    /// <summary>
    /// From the start screen: bus 1, the environment and the level, into the Mountain scene.
    /// </summary>
    public static GameManagMtn ToLevel(int level, int environment = 1)
    {
        Run("wait 3", "play", "Bus1", "next", "OnEnvirnmentSelected " + environment, "OnLevelSelection " + level);
        return Get<GameManagMtn>();
    }

    public static void ToMenu()
    {
        ToGarage();
        Run("Bus1", "next");
    }
}
