// Plain stand-in for the Unity engine (Unity is not rebuilt and cannot run here): only the types and
// members that the game's scripts call, plus Engine, the frame loop that a host (player/) drives.
// No physics, rendering or sound: Rigidbody2D sums its forces into its velocity, AudioSource.Play,
// Debug.Log and Application.OpenURL print one line each, PlayerPrefs is a text file of key=value lines.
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

        /// <summary>
        /// The GameObject leaves the scene at once, and a component passed here is not removed at
        /// all. Unity defers destruction to the end of the frame and does destroy a component that
        /// is passed to it.
        /// </summary>
        public static void Destroy(Object obj) { Engine.objects.Remove(obj as GameObject); }

        /// <summary>
        /// A component passed here throws an InvalidCastException. Unity accepts a component and
        /// keeps its whole GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) Engine.Call(b, "Awake");
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array in this stub, unlike Unity, which
            // throws.
            return Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        // Calls the method on every script of this object; says so when none has it
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(b, methodName, value);
            if (!received) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The host's side: scenes it registers, the objects of the running scene, and one frame at a time
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wakeAt)> waiting =
            new List<(MonoBehaviour, IEnumerator, float)>();
        static string sceneToLoad;
        static float now;
        public static bool quit;

        public static IEnumerable<GameObject> ActiveObjects { get { return objects.Where(o => o.activeSelf).ToList(); } }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        internal static void LoadScene(string name) { sceneToLoad = name; }

        public static void Frame()
        {
            Time.unscaledDeltaTime = FrameSeconds;
            Time.deltaTime = FrameSeconds * Time.timeScale;
            now += Time.deltaTime;
            var live = StartNew();
            foreach (var b in live) Call(b, "FixedUpdate");
            foreach (var b in live) Call(b, "Update");
            foreach (var w in waiting.Where(w => w.wakeAt <= now + 0.0001f).ToList())
            {
                waiting.Remove(w);
                // Here a coroutine stops only when its owner is destroyed. Unity also stops the
                // coroutines of an owner whose GameObject is deactivated.
                if (objects.Contains(w.owner.gameObject)) Resume(w.owner, w.routine);
            }
            Input.EndFrame();
            if (sceneToLoad != null) ApplySceneLoad();
        }

        static void ApplySceneLoad()
        {
            string name = sceneToLoad;
            sceneToLoad = null;
            if (!scenes.ContainsKey(name))
            {
                Console.WriteLine("Scene '" + name + "' couldn't be loaded");
                return;
            }
            objects.RemoveAll(o => !o.kept);
            scenes[name]();
            StartNew();
        }

        // Start runs before a script's first frame; the scripts that run this frame come back
        static List<MonoBehaviour> StartNew()
        {
            var live = ActiveObjects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (var b in live.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            return live;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            bool more = false;
            if (!Guard(() => more = routine.MoveNext()) || !more) return;
            var wait = routine.Current as WaitForSeconds;
            waiting.Add((owner, routine, now + (wait == null ? 0f : wait.seconds)));
        }

        // Calls a script's method by name, as Unity does; an exception is printed and play goes on
        internal static bool Call(MonoBehaviour b, string method, object value = null)
        {
            var m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (value == null ? 0 : 1));
            if (m == null) return false;
            Guard(() => m.Invoke(b, value == null ? null : new[] { value }));
            return true;
        }

        static bool Guard(Action action)
        {
            try { action(); return true; }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine(inner.GetType().Name + ": " + inner.Message);
                return false;
            }
        }
    }
}
