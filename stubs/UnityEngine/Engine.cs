// Stand-in for the Unity engine: the scene's objects and components, frames, coroutines and level
// loading, with only the members that the game's scripts and the start call. Each change a player
// would see or hear is printed as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // What the host calls: it builds each scene by name, runs frames and loads levels.
    public static class Engine
    {
        public const float step = 0.02f;
        public static Action<string> build;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<string> levels = new List<string>();
        internal static string next;
        internal static int loaded;
        static readonly List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();
        static double clock;
        static bool building;

        public static void Show(string line)
        {
            if (!building)
                Console.WriteLine(line);
        }

        public static void Load(string name)
        {
            next = null;
            objects.Clear();
            routines.Clear();
            if (!levels.Contains(name))
                levels.Add(name);
            loaded = levels.IndexOf(name);
            building = true;
            build(name);
            building = false;
            Show("level " + name + ": " + string.Join(", ", objects.Select(o => o.name)));
        }

        // Start, the host's events (mouse events, UI clicks), Update, then the coroutines that are due.
        // Returns true when the frame ended by loading a level.
        public static bool Frame(Action events = null)
        {
            clock += step;
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            events?.Invoke();
            foreach (var script in Scripts())
                Call(script, "Update");
            foreach (var r in routines.Where(r => r.at <= clock + 1e-6).ToList())
            {
                routines.Remove(r);
                Resume(r.routine);
            }
            Input.buttonDown = Input.buttonUp = false;
            Input.key = KeyCode.None;
            if (next == null)
                return false;
            Load(next);
            return true;
        }

        static List<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // Unity finds Awake, Start, Update and the mouse events by name.
        internal static void Call(Component c, string method) =>
            c.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Unity's conversion also gives false for a destroyed object; this stub only checks for
        /// null.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public GameObject gameObject => this;

        public bool active { get => activeSelf; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
                Engine.Show(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf);

        /// <summary>
        /// Unity reports an error when no component has the method; this stub silently calls
        /// nothing.
        /// </summary>
        public void SendMessage(string method)
        {
            foreach (var c in components.ToList())
                Engine.Call(c, method);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // Prints what the player sees change on this object.
        internal T Set<T>(T old, T value, string what)
        {
            if (!Equals(old, value))
                Engine.Show(gameObject.name + " " + what + ": " + value);
            return value;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Unity returns a Coroutine handle; this stub returns nothing, so a routine cannot be
        /// stopped by handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);

        public static void print(object message) => Engine.Show(message.ToString());
    }

    public class Transform : Component
    {
        Vector3 p;
        public Quaternion rotation;

        public Vector3 position { get => p; set => p = Set(p, value, "position"); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Application
    {
        /// <summary>
        /// Unity gives the scene's index in the build settings; this stub gives the order in which
        /// each level was first loaded this run.
        /// </summary>
        public static int loadedLevel => Engine.loaded;

        public static void LoadLevel(string name) => Engine.next = name;

        public static void LoadLevel(int index) => Engine.next = Engine.levels[index];

        public static void OpenURL(string url) => Engine.Show("open URL: " + url);
    }
}
