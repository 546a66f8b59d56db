// Stand-in for Unity's engine (UnityEngine), which can't be had here. It holds only the members that
// src/ calls, plus a small frame loop, messages and physics step that the host in example/ drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Destroy here casts its argument to GameObject, so passing a component throws, unlike Unity,
    /// where Destroy removes just that component.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        public string tag;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        /// <summary>
        /// Only flips the flag; Unity also sends OnEnable and OnDisable to the object's scripts,
        /// which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        /// <summary>
        /// localPosition is the same as position here because there are no parents; in Unity it is
        /// relative to the parent.
        /// </summary>
        public Vector3 localPosition { get => position; set => position = value; }
        public void Rotate(Vector3 angles) => eulerAngles += angles;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.After(this, time, () => Engine.Call(this, methodName));

        /// <summary>Runs the named IEnumerator method up to its first yield; WaitForSeconds resumes it later.</summary>
        public void StartCoroutine(string methodName) => Step((IEnumerator)Engine.Call(this, methodName));

        void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.After(this, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(routine));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public enum ForceMode { Force, VelocityChange }

    /// <summary>A body of mass 1; its position is its object's transform.position.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
            velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }

    public class Collision
    {
        public Collider collider;
    }

    /// <summary>Saved values, a key=value line each in a plain text file.</summary>
    public static class PlayerPrefs
    {
        static string file = "playerprefs.txt";
        static Dictionary<string, float> values;

        public static string path { get => file; set { file = value; values = null; } }

        static Dictionary<string, float> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
            : new();

        public static float GetFloat(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
            // Rewrites the whole file on every call, whereas Unity writes PlayerPrefs to disk on
            // Save or when the application quits.
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public enum KeyCode { Escape, Space, R }

    /// <summary>Keys by name (a, d, space, r, escape); the host holds and releases them.</summary>
    public static class Input
    {
        static readonly HashSet<string> held = new(), down = new();

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLowerInvariant());
        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString().ToLowerInvariant());

        public static void Hold(string name)
        {
            if (held.Add(name)) down.Add(name);
        }

        public static void Release(string name) => held.Remove(name);
        internal static void EndFrame() => down.Clear();
    }

    public static class Time
    {
        internal static int frame;
        /// <summary>
        /// Fixed at 0.02 s for every frame, while Unity's deltaTime varies with the frame rate.
        /// </summary>
        public static float deltaTime => 0.02f;
        internal static float time => frame * deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitting { get; private set; }
        /// <summary>
        /// Only sets quitting, which the host's loop checks; Unity closes the player instead.
        /// </summary>
        public static void Quit() => quitting = true;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new(0, 0, 0, 1);
        public static implicit operator Color(Color32 c) => new(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Sprite : Object { }
    public class Mesh : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Animator : Component
    {
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Does nothing here, whereas Unity's Stop halts the playing clip.
        /// </summary>
        public void Stop() { }
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("audio: " + clip.name + " plays");
    }

    public class Camera : Component
    {
        public Color backgroundColor;
    }

    public static class RenderSettings
    {
        public static Color fogColor;
        public static float fogDensity;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored and nothing is added, while Unity adds the required component along
        /// with the script.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    /// <summary>
    /// The loop that Unity runs: the host calls Frame for each 0.02 s of game time and Send for the
    /// messages of its colliders.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new();
        internal static readonly List<GameObject> destroyed = new();
        static readonly List<(MonoBehaviour owner, float at, Action run)> timers = new();

        /// <summary>The host's colliders, run after each physics step.</summary>
        public static Action physics;

        public static void Frame()
        {
            Time.frame++;
            StartScripts();
            Each("FixedUpdate");
            foreach (var body in objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
            {
                if (body.useGravity) body.velocity.y -= 9.81f * Time.deltaTime;
                body.position += body.velocity * Time.deltaTime;
            }
            physics?.Invoke();
            Each("Update");
            foreach (var timer in timers.Where(t => t.at <= Time.time + 0.001f).ToList())
            {
                timers.Remove(timer);
                timer.run();
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            Input.EndFrame();
            SceneManager.LoadPending();
            timers.RemoveAll(t => !objects.Contains(t.owner.gameObject));
        }

        internal static void StartScripts()
        {
            foreach (var script in Scripts().Where(s => !s.started && s.enabled && s.gameObject.activeSelf))
            {
                script.started = true;
                Call(script, "Start");
            }
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Each(string message)
        {
            foreach (var script in Scripts().Where(s => s.started))
                if (script.enabled && script.gameObject.activeSelf) Call(script, message);
        }

        internal static void After(MonoBehaviour owner, float seconds, Action run) => timers.Add((owner, Time.time + seconds, run));

        /// <summary>Calls a method by name, public or not, with the argument only where it takes one.</summary>
        public static object Call(MonoBehaviour script, string method, object argument = null)
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var args = m?.GetParameters().Length == 1 ? new[] { argument } : null;
            return m?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>Sends a message such as OnTriggerEnter to each script of an object.</summary>
        public static void Send(GameObject target, string message, object argument)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList()) Call(script, message, argument);
        }
    }
}
