// Stand-in for the Unity engine, which can't run here: the members the game's scripts call, and
// Engine, the frame loop that example/ drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object o)
        {
            Engine.toDestroy.Add(o);
        }

        // As in the engine, a destroyed object equals null.
        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => !(Alive(a) || Alive(b)) || ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        public readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here but at the next Frame, unlike Unity, which calls it during
            // AddComponent on an active object.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string value) => tag == value;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(string method) => Engine.Run(this, Engine.Send(this, method));
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public void Translate(Vector3 v) => position += rotation * v;
        public void Rotate(Vector3 euler) => rotation = rotation * Quaternion.Euler(euler.y, euler.x, euler.z);
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public float radius = 0.5f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal Vector3 force;
        public void AddForce(Vector3 f) => force += f;
    }

    public class Camera : Component
    {
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }
        public static Vector3 zero => new(0, 0, 0);
        public static Vector3 left => new(-1, 0, 0);
        public static Vector3 right => new(1, 0, 0);
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 back => new(0, 0, -1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    }

    public struct Quaternion
    {
        const float D = MathF.PI / 180;
        N.Quaternion q;
        Quaternion(N.Quaternion q) => this.q = q;
        internal static Quaternion identity => new(N.Quaternion.Identity);
        // Degrees turned about y, then x, then z, applied as the engine does: z first, y last.
        internal static Quaternion Euler(float yaw, float pitch, float roll) =>
            new(N.Quaternion.CreateFromYawPitchRoll(yaw * D, pitch * D, roll * D));

        public static Quaternion LookRotation(Vector3 f) => f.magnitude == 0 ? identity
            : Euler(MathF.Atan2(f.x, f.z) / D, -MathF.Asin(f.y / f.magnitude) / D, 0);
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, t));
        public static Quaternion FromToRotation(Vector3 from, Vector3 to) =>
            new(LookRotation(to).q * N.Quaternion.Inverse(LookRotation(from).q));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.q * b.q);
        public static Vector3 operator *(Quaternion r, Vector3 v)
        {
            var n = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), r.q);
            return new Vector3(n.X, n.Y, n.Z);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public enum KeyCode { X, Y }

    public static class Input
    {
        // One frame's input, set by the engine's part: keys that went down, keys held, axis values.
        public static readonly HashSet<string> down = new(), held = new();
        public static readonly Dictionary<string, float> axes = new();
        public static bool GetKeyDown(string key) => down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
        public static bool GetKey(string key) => held.Contains(key);
        /// <summary>
        /// An axis with no value gives 0, and a set value is returned at once. Unity smooths
        /// keyboard axes and throws for an axis name that is not set up.
        /// </summary>
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    }

    public static class Time
    {
        public static float deltaTime, timeSinceLevelLoad, unscaledTime, timeScale = 1;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        public static bool hasQuit;
        public static void Quit() => hasQuit = true;
    }

    // The engine's frame loop, which example/ drives: scenes are registered by name, one call runs one frame.
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new();
        public static readonly List<GameObject> objects = new();
        public static string scene, next;
        internal static readonly List<Object> toDestroy = new();
        static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new();
        static HashSet<(Collider, Collider)> touching = new();
        static float fixedTime;

        public static void Frame()
        {
            // Every frame counts as 1/60 s scaled by timeScale, unlike Unity, which measures real
            // frame time. At timeScale 1, about 5 fixed steps of 0.02 s run every 6 frames, and at
            // timeScale 0 none run.
            Time.deltaTime = Time.timeScale / 60;
            Time.unscaledTime += 1 / 60f;
            Time.timeSinceLevelLoad += Time.deltaTime;
            if (next != null)
                Load();
            var fresh = Behaviours().Where(b => !b.started).ToList();
            foreach (var b in fresh)
            {
                b.started = true;
                Send(b, "Awake");
            }
            foreach (var b in fresh)
                Run(b, Send(b, "Start"));
            for (fixedTime += Time.deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f)
                FixedStep();
            Broadcast("Update");
            foreach (var (b, r) in routines.ToList())
                if (b.destroyed || b.gameObject.activeSelf && !r.MoveNext())
                    routines.Remove((b, r));
            Broadcast("LateUpdate");
            // Only GameObjects are removed here, so a destroyed Component stays, unlike Unity,
            // which removes it at the end of the frame.
            foreach (var o in toDestroy.OfType<GameObject>())
                Kill(o);
            toDestroy.Clear();
        }

        static void Load()
        {
            foreach (var o in objects.ToList())
                Kill(o);
            routines.Clear();
            scene = next;
            next = null;
            Time.timeSinceLevelLoad = 0;
            scenes[scene]();
        }

        static void Kill(GameObject o)
        {
            // No OnDestroy message is sent, unlike Unity.
            o.destroyed = true;
            objects.Remove(o);
            o.components.ForEach(c => c.destroyed = true);
        }

        static void FixedStep()
        {
            Broadcast("FixedUpdate");
            var active = objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
            foreach (var rb in active.OfType<Rigidbody>())
            {
                // There is no gravity or drag, unlike a default Unity Rigidbody; a force f adds f
                // × 0.02 to velocity per step, as with a mass of 1.
                rb.velocity += rb.force * 0.02f;
                rb.force = Vector3.zero;
                rb.transform.position += rb.velocity * 0.02f;
            }
            var colliders = active.OfType<Collider>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Only triggers are modelled, as spheres of the given radius: solid colliders
                    // never block, and OnTriggerStay and OnTriggerExit are never sent, unlike
                    // Unity.
                    if ((a.isTrigger || b.isTrigger) && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
                        && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius && now.Add((a, b))
                        && !touching.Contains((a, b)))
                    {
                        Enter(a, b);
                        Enter(b, a);
                    }
                }
            touching = now;
        }

        static void Enter(Collider c, Collider other) =>
            c.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnTriggerEnter", other));

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Broadcast(string message) => Behaviours().ForEach(b => Send(b, message));

        // Calls a message on an active object's behaviour; as in the engine, an exception is logged and the frame goes on.
        internal static object Send(MonoBehaviour b, string message, params object[] args)
        {
            var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || !b.gameObject.activeSelf)
                return null;
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }

        // A coroutine runs at once up to its first yield, then on to its next one each frame.
        internal static void Run(MonoBehaviour owner, object result)
        {
            if (result is IEnumerator routine && routine.MoveNext())
                routines.Add((owner, routine));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string name) => Engine.next = name;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
