// Plain stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and example/ call.
// In place of screen and speakers it prints a line for each thing a player would see or hear.
using System.Reflection;

namespace UnityEngine
{
    // The frame loop that the example drives, in the engine's order.
    public static class Engine
    {
        public static string[] Scenes;
        public static Action Build;
        public static List<Object> Objects = new();
        internal static int Loaded;
        internal static int? Next;
        internal static float Now;
        internal static List<(float at, MonoBehaviour script, string method)> Timers = new();

        public static void Step(float seconds)
        {
            if (Next is int scene)
            {
                Next = null;
                Objects.ForEach(o => o.destroyed = true);
                Objects.Clear();
                Timers.Clear();
                Loaded = scene;
                Console.WriteLine("load " + Scenes[scene]);
                Build();
                // Only Start is called on the new scene's scripts here, unlike Unity, which calls
                // Awake and OnEnable first.
                Objects.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("Start"));
            }
            Now += seconds * Time.timeScale;
            foreach (var timer in Timers.Where(t => t.at <= Now).ToList())
            {
                Timers.Remove(timer);
                timer.script.Call(timer.method);
            }
            Objects.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("Update"));
        }
    }

    public class Object
    {
        internal bool destroyed;

        public Object() => Engine.Objects.Add(this);

        public static Object FindObjectOfType(Type type) => Engine.Objects.FirstOrDefault(type.IsInstanceOfType);

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class GameObject : Object
    {
        public string name;
        List<Component> components = new();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only prints a line and changes no state, unlike Unity, where a hidden object stops
        /// getting Update calls.
        /// </summary>
        public void SetActive(bool value) => Console.WriteLine((value ? "show " : "hide ") + name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A name that no script defines is silently skipped here, unlike Unity, whose default
        /// SendMessage logs a missing-receiver error.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>())
                script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        List<Transform> children = new();
        /// <summary>
        /// The old parent keeps the child in its list here, unlike Unity, where reparenting moves
        /// it.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public Transform GetChild(int index) => children[index];
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => Engine.Timers.Add((Engine.Now + time, this, methodName));

        // Calls the method, public or not, with value when it takes one.
        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("play " + gameObject.name);
        public void Stop() => Console.WriteLine("stop " + gameObject.name);
    }

    public class Animator : Component { }

    public class Collider2D : Component { }

    public static class AudioListener
    {
        public static bool pause { set => Console.WriteLine(value ? "all sound paused" : "all sound on"); }
    }

    public static class Time
    {
        static float scale = 1;
        public static float timeScale { get => scale; set { scale = value; Console.WriteLine("time scale " + value); } }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new();
        /// <summary>
        /// A key saved as a string throws a cast error here, unlike Unity, which returns 0.
        /// </summary>
        public static int GetInt(string key) => prefs.TryGetValue(key, out var value) ? (int)value : 0;
        public static void SetInt(string key, int value) => Set(key, value);
        public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var value) ? (string)value : defaultValue;
        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            prefs[key] = value;
            Console.WriteLine($"saved {key} = {value}");
        }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.Loaded;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static void Quit() => Environment.Exit(0);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    // A scene asked for loads at the start of the next frame.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Load(Array.IndexOf(Engine.Scenes, sceneName), sceneName);
        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex, sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.Loaded };

        static void Load(int index, object asked)
        {
            if (index >= 0 && index < Engine.Scenes.Length) Engine.Next = index;
            else Console.WriteLine($"scene {asked} is not in the build list");
        }
    }
}

namespace UnityEngine.UI
{
    class Text { }
}
