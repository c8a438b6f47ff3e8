// A plain stand-in for the Unity engine, which cannot be had here: only the members that the game's scripts,
// the start and the tests call, and PlayerLoop, a frame loop in place of Unity's player.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => !(a || b) || ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject();
            copy.transform.position = original.transform.position;
            foreach (Component component in original.components)
            {
                // Components are copied field by field, so reference fields such as lists or
                // dictionaries stay shared with the original, unlike Unity, which copies
                // serialized fields deeply.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            PlayerLoop.scene.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            PlayerLoop.Later(t, () =>
            {
                obj.destroyed = true;
                if (obj is GameObject gameObject)
                {
                    PlayerLoop.scene.Remove(gameObject);
                    gameObject.components.ForEach(c => c.destroyed = true);
                }
            });
        }

        public static T FindObjectOfType<T>() where T : Object => PlayerLoop.scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new();
        public Transform transform = new Transform();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The transform is kept outside the components list, so GetComponent&lt;Transform&gt;()
        /// gives null here, while Unity returns the transform.
        /// </summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName) => components.ForEach(c => PlayerLoop.Call(c, methodName));
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => PlayerLoop.Later(time, () => { if (this) PlayerLoop.Call(this, methodName); });

        public static void print(object message) => System.Console.WriteLine(message);
    }

    public class Animator : Component
    {
        public Dictionary<string, string> clipEvents = new();

        /// <summary>
        /// Calls the method mapped to the trigger at once and ignores unmapped names, whereas Unity
        /// only sets an animator parameter.
        /// </summary>
        public void SetTrigger(string name)
        {
            if (clipEvents.TryGetValue(name, out string methodName))
            {
                gameObject.SendMessage(methodName);
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class HideInInspector : System.Attribute
    {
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

    public struct Vector2
    {
        public float x, y;

        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

        public static float Distance(Vector2 a, Vector2 b) => System.MathF.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y));

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float part = System.MathF.Min(1f, maxDistanceDelta / Distance(current, target));
            return new Vector2 { x = current.x + (target.x - current.x) * part, y = current.y + (target.y - current.y) * part };
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly 0.02 seconds here, unlike Unity, where deltaTime varies from
        /// frame to frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class PlayerLoop
    {
        internal static List<GameObject> scene = new();
        static List<(float due, System.Action action)> timers = new();
        static HashSet<MonoBehaviour> started = new();
        static float time;

        public static void Load(params GameObject[] objects)
        {
            scene = new List<GameObject>(objects);
            timers.Clear();
            started.Clear();
        }

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < System.MathF.Round(seconds / Time.deltaTime); frame++)
            {
                List<MonoBehaviour> behaviours = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
                behaviours.Where(b => started.Add(b)).ToList().ForEach(b => Call(b, "Start"));
                behaviours.ForEach(b => Call(b, "FixedUpdate"));
                behaviours.ForEach(b => Call(b, "Update"));
                time += Time.deltaTime;
                List<(float due, System.Action action)> due = timers.FindAll(t => t.due <= time);
                timers.RemoveAll(t => t.due <= time);
                due.ForEach(t => t.action());
            }
        }

        internal static void Later(float seconds, System.Action action) => timers.Add((time + seconds, action));

        internal static void Call(object target, string methodName)
        {
            target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float maxValue, value;
    }

    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
