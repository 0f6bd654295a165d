// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts,
// the example and the tests call. It draws nothing and simulates no physics; the host sends the
// messages that the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Here destruction happens at once, dropping the object from the scene list. Unity
        /// destroys the object only after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                g.components.ForEach(c => c.destroyed = true);
                SceneManager.objects.Remove(g);
            }
        }

        public static void DestroyObject(Object obj) => Destroy(obj);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool live => !destroyed && activeSelf;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// In this stub this only sets the flag: no OnEnable or OnDisable is sent, and a first
        /// activation waits for the next Frame.Step to run Awake. Unity sends these during
        /// SetActive itself.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // An added behaviour's Awake and Start wait for the next Frame.Step here. Unity runs
            // Awake inside AddComponent when the object is active.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or not, on each MonoBehaviour of the object.
        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no behaviour has is skipped silently here. Unity's SendMessage by
            // default requires a receiver and logs an error when there is none.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                behaviour.Send(methodName, value);
        }

        // Finds an active object of the scene by name.
        public static GameObject Find(string name) => SceneManager.objects.Find(g => g.name == name && g.activeSelf);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);

        public void LookAt(Transform target) => forward = (target.position - position).normalized;
    }

    public class Collider : Component
    {
    }

    public class MonoBehaviour : Component
    {
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float at, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();
        internal bool started;

        // Runs the coroutine at once up to its first yield; Frame.Step resumes it later.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((this, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), Time.frameCount));
        }

        // A coroutine stops with its object, as in Unity.
        internal static void ResumeCoroutines()
        {
            foreach (var r in routines.ToArray())
            {
                if (!r.owner.gameObject.live)
                    routines.Remove(r);
                else if (r.frame < Time.frameCount && Time.time >= r.at)
                {
                    routines.Remove(r);
                    r.owner.StartCoroutine(r.routine);
                }
            }
        }

        internal void Send(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (gameObject.live && method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : default;
        public override string ToString() => $"({x}, {y}, {z})";

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var distance = (target - current).magnitude;
            return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
        public static int frameCount;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
    }

    // Keeps its keys in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> keys = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => keys.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => keys[key] = value;
        public static void DeleteAll() => keys.Clear();
    }

    // Opens nothing: prints and keeps what was asked.
    public static class Application
    {
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
            openedURLs.Add(url);
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitRequested = true;
        }
    }
}
