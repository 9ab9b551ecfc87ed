// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours as the game's
// scripts use them. Messages (Awake, Start, Update, OnTrigger*, Invoke and coroutines by name)
// are found by name, private ones too, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Objects here have no parents, so this is the same as activeSelf.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Engine.Awaken(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (active)
            {
                Engine.Awaken(this);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>
        /// Calls the method of this name on each behaviour of the object, private ones too.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                b.Send(methodName, value);
            }
        }

        /// <summary>
        /// The open scene's active objects only, as in Unity.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.active && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// A pending Invoke (no routine) or a running coroutine, with the scaled time it still
        /// waits.
        /// </summary>
        private class Timer
        {
            public string name;
            public IEnumerator routine;
            public float wait;
        }

        // Frames of 1/30 s do not add up to whole seconds exactly in float.
        private const float Rounding = 1e-4f;
        private readonly List<Timer> timers = new List<Timer>();
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            timers.Add(new Timer { name = methodName, wait = time });
        }

        /// <summary>
        /// Runs the IEnumerator method of this name up to its first yield, as Unity does.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            var timer = new Timer { name = methodName, routine = (IEnumerator)Method(methodName).Invoke(this, null) };
            if (Step(timer))
            {
                timers.Add(timer);
            }
        }

        public void StopCoroutine(string methodName)
        {
            timers.RemoveAll(t => t.routine != null && t.name == methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Send(string message, params object[] args)
        {
            var method = Method(message);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // Unity logs a script's exception and goes on with the frame.
                Debug.Log(e.InnerException);
            }
        }

        internal void Tick(float deltaTime)
        {
            foreach (var timer in timers.ToList())
            {
                if (!timers.Contains(timer))
                {
                    continue;
                }
                timer.wait -= deltaTime;
                if (timer.wait > Rounding)
                {
                    continue;
                }
                if (timer.routine == null)
                {
                    timers.Remove(timer);
                    Send(timer.name);
                }
                else if (!Step(timer))
                {
                    timers.Remove(timer);
                }
            }
        }

        private bool Step(Timer timer)
        {
            try
            {
                if (!timer.routine.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return false;
            }
            var wait = timer.routine.Current as WaitForSeconds;
            timer.wait = wait == null ? 0 : wait.seconds;
            return true;
        }

        private MethodInfo Method(string name)
        {
            return GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
