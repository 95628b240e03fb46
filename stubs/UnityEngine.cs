// Stand-in for the Unity engine (namespace UnityEngine), which does not run here: only the members
// that src/ and the host call, and the engine's part that they rest on (Engine below): PlayerPrefs
// in memory, the frame with Start, Update and coroutines, a fixed time step, and scene loads done
// at the end of a frame from the host's scene table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The active object of that name in the open scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { Engine.Step(routine); }
    }

    public class Collider : Component
    {
    }

    public class Transform
    {
        public Vector3 localScale;
        public Vector3 eulerAngles;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Time
    {
        public static float time { get { return (float)(Engine.frames * (double)Engine.step); } }
        public static float deltaTime { get { return Engine.step; } }
    }

    /// <summary>Kept in memory: a key never set reads "" or 0, as does a key set as the other type.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> keys = new Dictionary<string, object>();

        public static string GetString(string key) { return keys.GetValueOrDefault(key) as string ?? ""; }
        public static void SetString(string key, string value) { keys[key] = value; }
        public static float GetFloat(string key) { return keys.GetValueOrDefault(key) is float f ? f : 0f; }
        public static void SetFloat(string key, float value) { keys[key] = value; }
    }

    public static class Application
    {
        public static void Quit() { Engine.quit = true; }

        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
            return Engine.loading = new AsyncOperation();
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get { return isDone ? 1f : 0f; } }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    /// <summary>
    /// The engine's own part: the open scene's objects, the frame, and the scene loads, built by the
    /// host's scene table (build).
    /// </summary>
    public static class Engine
    {
        public const float step = 0.02f;
        public static Action<string> build;
        public static bool quit;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frames;
        internal static string scene = "", pending;
        internal static AsyncOperation loading;
        static readonly List<(IEnumerator routine, int frame, float until)> coroutines = new List<(IEnumerator, int, float)>();

        /// <summary>A new run of the program: nothing saved, the clock at 0, the scene opened.</summary>
        public static void Open(string name)
        {
            PlayerPrefs.keys.Clear();
            frames = 0;
            quit = false;
            Load(name);
        }

        public static void Frame()
        {
            if (quit)
            {
                return;
            }
            var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => b.enabled && b.gameObject.activeSelf && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b.enabled && b.gameObject.activeSelf))
            {
                Call(b, "Update");
            }
            foreach (var c in coroutines.ToList())
            {
                if (frames > c.frame && Time.time >= c.until)
                {
                    coroutines.Remove(c);
                    Step(c.routine);
                }
            }
            frames++;
            if (pending != null)
            {
                Load(pending);
            }
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its time.</summary>
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                coroutines.Add((routine, frames, Time.time + (wait == null ? 0f : wait.seconds)));
            }
        }

        static void Load(string name)
        {
            objects.Clear();
            coroutines.Clear();
            scene = name;
            pending = null;
            build(name);
            if (loading != null)
            {
                loading.isDone = true;
                loading = null;
            }
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            var m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            m?.Invoke(behaviour, null);
        }
    }
}
