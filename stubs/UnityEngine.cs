// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): Unity cannot be
// had here. It holds the members that src/ calls, plus Engine, the host's side: one scene of live objects,
// messages sent as Unity sends them, and a clock of 50 frames a second that drives coroutines and tweens.
// There is no renderer, physics or input device: the host sets what they would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: the live objects, Awake and Start, and the frame clock.
    /// </summary>
    public static class Engine
    {
        public const int FramesPerSecond = 50;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly List<(Component Owner, Func<bool> Step)> m_Jobs = new List<(Component, Func<bool>)>();
        public static int Frame { get; private set; }

        /// <summary>
        /// Runs a job once a frame while its owner lives and the job returns true.
        /// </summary>
        internal static void Run(Component owner, Func<bool> step)
        {
            m_Jobs.Add((owner, step));
        }

        /// <summary>
        /// Sends Awake to every object that has not had it, then Start to the same objects, as a scene load does.
        /// </summary>
        public static void Awaken()
        {
            var fresh = Objects.Where(o => !o.m_Awoken).ToList();
            fresh.ForEach(o => o.m_Awoken = true);
            fresh.ForEach(o => o.SendMessage("Awake"));
            fresh.ForEach(o => o.SendMessage("Start"));
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds * FramesPerSecond); i > 0; i--)
            {
                Frame++;
                foreach (var job in m_Jobs.ToArray())
                {
                    if (job.Owner == null || !job.Step())
                    {
                        m_Jobs.Remove(job);
                    }
                }
            }
        }

        /// <summary>
        /// An empty scene, cleared PlayerPrefs and the clock at 0.
        /// </summary>
        public static void Reset()
        {
            Objects.ToList().ForEach(Object.Destroy);
            m_Jobs.Clear();
            Frame = 0;
            PlayerPrefs.DeleteAll();
        }
    }

    public class Object
    {
        public string name { get; set; }
        internal bool m_Destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.m_Destroyed;
            bool bNull = b is null || b.m_Destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.m_Components).OfType<T>().FirstOrDefault();
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.localScale = original.transform.localScale;
            foreach (var component in original.m_Components.Where(c => !(c is Transform)))
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.m_Components.Add(copy);
            }
            return clone;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go && !go.m_Destroyed)
            {
                go.SendMessage("OnDestroy");
                Engine.Objects.Remove(go);
                go.m_Destroyed = true;
                go.m_Components.ForEach(c => c.m_Destroyed = true);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject go)
            {
                go.m_Kept = true;
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_Awoken;
        internal bool m_Kept;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return m_Components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            m_Components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls, on each script, the most derived method of that name, private ones included; a script
        /// without one is passed over.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in m_Components.OfType<MonoBehaviour>().ToArray())
            {
                for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    var method = type.GetMethod(methodName,
                        BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (method != null)
                    {
                        var args = method.GetParameters().Length == 0 ? null : new[] { value };
                        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                        break;
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine to its first yield now, then on from each yield once its wait has run out.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            int wakeFrame = 0;
            Func<bool> step = () =>
            {
                if (Engine.Frame < wakeFrame)
                {
                    return true;
                }
                if (!routine.MoveNext())
                {
                    return false;
                }
                wakeFrame = Engine.Frame + (routine.Current is WaitForSeconds wait ? wait.m_Frames : 1);
                return true;
            };
            if (step())
            {
                Engine.Run(this, step);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly int m_Frames;

        public WaitForSeconds(float seconds)
        {
            m_Frames = (int)Math.Round(seconds * Engine.FramesPerSecond);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public class Camera : Component
    {
        public static Camera main => FindObjectOfType<Camera>();

        /// <summary>
        /// There is no renderer: screen units are world units.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public static class Random
    {
        private static readonly System.Random m_Random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => m_Random.Next(minInclusive, maxExclusive);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> m_Ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => m_Ints[key] = value;
        public static int GetInt(string key) => m_Ints.TryGetValue(key, out int value) ? value : 0;
        public static void DeleteAll() => m_Ints.Clear();
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Canvas : Component
    {
        public int sortingOrder { get; set; }
    }

    public class Rigidbody2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The build list and the builder of each scene's objects, both set by the host.
        /// </summary>
        public static string[] BuildList = new string[0];
        public static Action<string> Build;
        private static Scene m_Active;

        public static Scene GetActiveScene() => m_Active;

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(BuildList[sceneBuildIndex]);
        }

        /// <summary>
        /// Destroys every object not kept across loads, then builds the scene and wakes its objects. A scene
        /// that is not in the build list is not loaded.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (!BuildList.Contains(sceneName))
            {
                Debug.Log("Scene '" + sceneName + "' is not in the build list");
                return;
            }
            Engine.Objects.Where(o => !o.m_Kept).ToList().ForEach(Object.Destroy);
            m_Active = new Scene { name = sceneName, buildIndex = Array.IndexOf(BuildList, sceneName) };
            Build(sceneName);
            Engine.Awaken();
        }
    }
}
