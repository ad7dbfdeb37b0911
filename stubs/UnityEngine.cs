// Stand-in for Unity's UnityEngine namespace: the engine cannot be had here, so this holds only the
// members the game, example/ and tests/ call, behaving as the game's scripts rely on. The world
// itself (objects, frames, scene loads, taps) is kept by StandIn.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool isDestroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.isDestroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T FindObjectOfType<T>() where T : Object { return Engine.FindObjectOfType<T>(); }
        public static void Destroy(Object obj) { Engine.Destroy(obj); }
        public static void DontDestroyOnLoad(Object obj) { Engine.DontDestroyOnLoad(obj); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Register(this);
            // Every object gets a RectTransform as its first component here, which is why
            // transform casts components[0]; Unity gives a plain new GameObject a Transform
            // instead.
            Engine.Attach(this, new RectTransform());
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value) { Engine.SetActive(this, value); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Engine.Attach(this, component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in transform.children)
                if (child.gameObject.activeInHierarchy && (found = child.gameObject.GetComponentInChildren<T>()) != null) return found;
            return default(T);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        internal Vector3 eulerAngles;

        public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }
        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
        }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                bool wasRunning = awoken && isActiveAndEnabled;
                isEnabled = value;
                if (wasRunning) Engine.Send(this, "OnDisable");
                else if (awoken && isActiveAndEnabled && !Engine.building) Engine.Send(this, "OnEnable");
            }
        }

        public bool isActiveAndEnabled { get { return isEnabled && !isDestroyed && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal object waitingFor;
        internal int yieldedAtFrame;
        internal double resumeAt;
        internal bool finished;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color green { get { return new Color(0f, 1f, 0f); } }
        public static Color red { get { return new Color(1f, 0f, 0f); } }
        public static Color white { get { return new Color(1f, 1f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f); } }

        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object other) { return other is Color c && this == c; }
        public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 one { get { return new Vector2(1f, 1f); } }
        public static Vector2 operator *(float d, Vector2 v) { return new Vector2(d * v.x, d * v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(float d, Vector3 v) { return new Vector3(d * v.x, d * v.y, d * v.z); }
        public static Vector3 operator *(Vector3 v, float d) { return d * v; }
    }

    // Kept as its euler angles: nothing here composes rotations.
    public struct Quaternion
    {
        internal Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameLength; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Write(message == null ? "Null" : message.ToString(), false); }
        public static void LogError(object message) { Engine.Write(message == null ? "Null" : message.ToString(), true); }
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        static string dataPath = Directory.GetCurrentDirectory();

        // The host or a test chooses the folder; the save files and PlayerPrefs live there.
        public static string persistentDataPath
        {
            get { return dataPath; }
            // Unity's persistentDataPath is read-only. This stub lets it be set, creates the
            // folder, and drops the cached PlayerPrefs so the next read loads the new folder's
            // file.
            set { Directory.CreateDirectory(value); dataPath = value; PlayerPrefs.Forget(); }
        }

        /// <summary>
        /// Always Android in this stub, whereas Unity reports the platform the player actually runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// Only logs the URL here; Unity opens it on the device.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Sets a flag and logs instead of closing the player as Unity does, so the host decides
        /// what follows.
        /// </summary>
        public static void Quit() { Engine.quitRequested = true; Debug.Log("Application.Quit"); }
    }

    // Kept in a file in persistentDataPath, so the values survive a restart as on a phone.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, int> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, int>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int at = line.LastIndexOf('=');
                    if (at > 0) values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
                }
            return values;
        }

        internal static void Forget() { values = null; }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }
        public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
            // Every SetInt rewrites the whole file at once, whereas Unity keeps PlayerPrefs in
            // memory and writes them on Save or on quit. Only int values exist in this stub.
            File.WriteAllLines(FilePath, lines);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }
        // Both ends included.
        public static float Range(float min, float max) { return min + (float)(generator.Next(0, int.MaxValue) / (double)(int.MaxValue - 1)) * (max - min); }
        // The top is excluded.
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // True during the one frame after the host pressed back.
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Engine.IsBackFrame; }
    }

    public static class Screen
    {
        /// <summary>
        /// A plain field here: setting it changes nothing, whereas Unity's property controls when
        /// the device screen dims.
        /// </summary>
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    // A blank placeholder: there is no art here.
    public class Sprite : Object { }

    public class Animator : Behaviour
    {
        // No animation runs; the triggers are only recorded.
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class AudioSource : Behaviour
    {
        // Nothing is heard: playing logs the sound's object name.
        public void Play() { Debug.Log("play " + gameObject.name); }
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool playOnAwake = true;
        public bool isStopped { get { return !playing; } }
        /// <summary>
        /// Play and Stop only flip the flag that isStopped reads; nothing is emitted, unlike Unity.
        /// </summary>
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool blocksRaycasts = true;
        public bool interactable = true;
    }
}
