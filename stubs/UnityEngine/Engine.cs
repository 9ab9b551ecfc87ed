// Stand-in for the Unity engine's player loop: not Unity's API, but the engine's side that the
// host program drives. The host registers a layout for each scene by name and runs frames; the
// engine opens scenes, sends Awake, Start and Update, and counts Invoke and coroutine delays.
// No physics, rendering, audio or input: trigger contacts and clicks come from the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly Dictionary<string, Action> layouts = new Dictionary<string, Action>();
        private static string pendingScene;
        private static bool building;
        private static string prefsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d-standin", "PlayerPrefs.txt");

        internal static List<GameObject> Objects = new List<GameObject>();
        internal static string SceneName = "";

        /// <summary>
        /// The file that PlayerPrefs are kept in, so that the next start sees the last one's saves.
        /// </summary>
        public static string PrefsFile
        {
            get { return prefsFile; }
            set { prefsFile = value; PlayerPrefs.Reload(); }
        }

        /// <summary>
        /// Registers the layout that builds the scene of this name: it makes the scene's objects,
        /// their components and their fields, as a scene file would.
        /// </summary>
        public static void AddScene(string name, Action layout)
        {
            layouts[name] = layout;
        }

        internal static bool Open(string name)
        {
            if (!layouts.ContainsKey(name))
            {
                return false;
            }
            pendingScene = name;
            return true;
        }

        /// <summary>
        /// Runs one frame of this length: Start for behaviours that have not started, then the
        /// host's input (during), Update, then Invoke and coroutine delays on scaled time. A scene
        /// asked for during the frame opens at its end.
        /// </summary>
        public static void Frame(float seconds, Action during = null)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var b in Behaviours())
            {
                if (b.awoken && !b.started && b.enabled && b.gameObject.activeSelf)
                {
                    b.started = true;
                    b.Send("Start");
                }
            }
            if (during != null)
            {
                during();
            }
            foreach (var b in Behaviours())
            {
                if (b.started && b.enabled && b.gameObject.activeSelf)
                {
                    b.Send("Update");
                }
            }
            foreach (var b in Behaviours())
            {
                b.Tick(Time.deltaTime);
            }
            if (pendingScene != null)
            {
                Load();
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// The open scene's objects go, the layout builds the new ones, and then every active
        /// object is woken, so Awake sees the whole scene with its fields set.
        /// </summary>
        private static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            Objects = new List<GameObject>();
            SceneName = name;
            building = true;
            layouts[name]();
            building = false;
            foreach (var o in Objects.ToList())
            {
                if (o.activeSelf)
                {
                    Awaken(o);
                }
            }
        }

        /// <summary>
        /// Sends Awake to the object's behaviours that have not had it; while a layout is being
        /// built this waits until the scene is whole.
        /// </summary>
        internal static void Awaken(GameObject o)
        {
            if (building)
            {
                return;
            }
            foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                b.awoken = true;
                b.Send("Awake");
            }
        }
    }
}
