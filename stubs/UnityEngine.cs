// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), not the engine.
// Members marked "host" are for the host's part; the rest are what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>
        /// Destroy only sets a flag, after the delay in game time, that activeSelf and the
        /// coroutine loop read; Unity instead removes the object, whose members then throw when
        /// used.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f) => Time.Schedule(t, () => obj.destroyed = true);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        bool active = true;
        readonly List<Component> components = new();

        public GameObject(string name) { this.name = name; }

        public bool activeSelf => active && !destroyed;

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        // host
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // host: calls the method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // An object where no component has the method is skipped silently here, whereas
            // Unity's SendMessage logs an error unless told that a receiver is not required.
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Time.Run(this, routine);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Sound plays on " + gameObject.name);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        static float now;
        static readonly List<(float due, MonoBehaviour owner, IEnumerator routine)> routines = new();
        static readonly List<(float due, Action action)> pending = new();

        internal static void Schedule(float delay, Action action) => pending.Add((now + delay, action));

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((now + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), owner, routine));
        }

        // host: one step of game time: resumes the coroutines that are due, then does what is scheduled.
        public static void Advance(float seconds)
        {
            now += seconds * timeScale;
            foreach (var routine in routines.ToArray())
            {
                if (routine.owner.destroyed || !routine.owner.gameObject.activeSelf)
                    routines.Remove(routine);
                else if (routine.due <= now)
                {
                    routines.Remove(routine);
                    Run(routine.owner, routine.routine);
                }
            }
            foreach (var task in pending.ToArray())
            {
                if (task.due <= now)
                {
                    pending.Remove(task);
                    task.action();
                }
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine(gameObject.name + " reads \"" + value + "\"");
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static void LoadScene(string sceneName)
        {
            // The scene name changes at once and no objects are unloaded, whereas Unity completes
            // the load in the next frame and destroys the old scene's objects.
            active.name = sceneName;
            Console.WriteLine("Scene " + sceneName + " loaded");
        }

        public static Scene GetActiveScene() => active;
    }
}
