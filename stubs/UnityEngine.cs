// Stand-in for the Unity engine: a plain host model with no rendering, physics or sound.
// The host (the example or a test) sets Input and advances Time, and calls Start, Update and
// OnTriggerEnter2D through GameObject.SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        /// <summary>
        /// Destroying a GameObject in this stub only deactivates it, and does so at once, so it
        /// keeps its components and still answers SendMessage. Unity removes the object at the end
        /// of the frame.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj is Component component) {
                component.gameObject.RemoveComponent(component);
            } else if (obj is GameObject gameObject) {
                gameObject.SetActive(false);
            }
        }

        /// <summary>The clone is a new GameObject named after the original; no component is copied.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent) {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.SetParent(parent);
            return clone;
        }
    }

    public class GameObject : Object {
        readonly List<Component> _components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        internal void RemoveComponent(Component component) => _components.Remove(component);

        public void SetActive(bool value) {
            if (value != activeSelf) {
                activeSelf = value;
                SendMessage(value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>
        /// In this stub, messages reach every behaviour even when the object is inactive, and a
        /// missing receiver is skipped silently. Unity sends nothing to inactive objects and, by
        /// default, logs an error when no receiver is found.
        /// </summary>
        public void SendMessage(string methodName, object value = null) {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var behaviour in _components.OfType<MonoBehaviour>().ToArray()) {
                var method = behaviour.GetType().GetMethod(methodName, flags);
                if (method != null) {
                    var arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                }
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public sealed class Coroutine {
    }

    public class MonoBehaviour : Behaviour {
        /// <summary>Runs the routine, and every routine it yields, to the end at once.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) {
            while (routine.MoveNext()) {
                if (routine.Current is IEnumerator nested) {
                    StartCoroutine(nested);
                }
            }

            return new Coroutine();
        }
    }

    /// <summary>Position and local position are one value: the stand-in has no parent space.</summary>
    public class Transform : Component {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation;
        readonly List<Transform> _children = new List<Transform>();

        public Vector3 localPosition { get { return position; } set { position = value; } }
        public int childCount => _children.Count;

        public Transform GetChild(int index) => _children[index];

        /// <summary>
        /// A null parent throws here, and the old parent keeps the child in its list. Unity's
        /// SetParent(null) makes the transform a root and detaches it from its previous parent.
        /// </summary>
        public void SetParent(Transform parent) => parent._children.Add(this);

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));
    }

    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public static Vector3 zero => new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) {
            return new Quaternion { eulerAngles = euler };
        }
    }

    public struct Bounds {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size) {
            this.center = center;
            this.size = size;
        }

        /// <summary>
        /// The z axis is not compared in this stub, unlike Unity's Bounds, which also tests z.
        /// </summary>
        public bool Intersects(Bounds other) {
            return Math.Abs(center.x - other.center.x) * 2 <= size.x + other.size.x
                && Math.Abs(center.y - other.center.y) * 2 <= size.y + other.size.y;
        }
    }

    public class Collider2D : Behaviour {
        public Vector2 size = new Vector2(1, 1);
        public Bounds bounds => new Bounds(transform.position, size);
    }

    public static class Mathf {
        /// <summary>
        /// An empty argument list throws in this stub, whereas Unity's Mathf.Max returns 0.
        /// </summary>
        public static float Max(params float[] values) => values.Max();

        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

        public static float MoveTowards(float current, float target, float maxDelta) => Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Random {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }

    public enum KeyCode {
        Space,
        Escape,
        Alpha1,
        Alpha2,
        Alpha3
    }

    /// <summary>The host fills the keys pressed this frame, the buttons held and the pointer.</summary>
    public static class Input {
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly HashSet<int> mouseButtonsHeld = new HashSet<int>();
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static bool GetMouseButton(int button) => mouseButtonsHeld.Contains(button);
    }

    public static class Application {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Screen {
        public static int height = 1080;
    }

    /// <summary>The host advances time and deltaTime each frame.</summary>
    public static class Time {
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public class Camera : Behaviour {
        public static Camera main { get; } = new GameObject("Main Camera").AddComponent<Camera>();

        /// <summary>
        /// Returns the screen position unchanged in this stub, while Unity maps it through the
        /// camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class AudioClip : Object {
    }

    /// <summary>Nothing is heard: a one-shot ends as soon as it plays, a loop keeps playing.</summary>
    public class AudioSource : Behaviour {
        bool _played;
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public float pitch = 1;

        public bool isPlaying => _played && loop;

        public void Play() => _played = true;
    }

    public static class AudioListener {
        public static float volume = 1;
    }

    public class AnimationClip : Object {
    }

    public class Sprite : Object {
    }

    public class SpriteRenderer : Behaviour {
        public Sprite sprite;
    }

    public class ParticleSystem : Component {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class ScriptableObject : Object {
        public static T CreateInstance<T>() where T : ScriptableObject, new() {
            return new T { name = typeof(T).Name };
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => ints.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    /// <summary>No assets ship: each load is a blank placeholder named by its path.</summary>
    public static class Resources {
        public static T Load<T>(string path) where T : Object, new() {
            return new T { name = path };
        }
    }

    /// <summary>Nobody is signed in to a leaderboard service: every report fails.</summary>
    public static class Social {
        public static void ReportScore(long score, string board, Action<bool> callback) => callback(false);
    }
}

namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text;
    }

    public class Image : Behaviour {
    }
}

namespace UnityEngine.SceneManagement {
    /// <summary>Holds the namespace that ExitSystem's using line names; scenes are the host's.</summary>
    public static class SceneManager {
    }
}
