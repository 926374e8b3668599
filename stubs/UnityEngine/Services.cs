// Stand-in for Unity's static services (UnityEngine is not available here): simulated time,
// host-fed input, the screen, Application, Resources with blank placeholders, PlayerPrefs kept in a
// file, Debug printing to the console, a seeded Random, the yield instructions, and a small physics
// step (gravity, velocity, spheres bouncing off axis-aligned boxes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>Simulated time: each frame advances by EngineHost.FrameStep, scaled by timeScale.</summary>
    public static class Time
    {
        private static float scale = 1f;

        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return scale; }
            set { scale = Math.Max(0f, value); }
        }

        internal static void Advance(float step)
        {
            frameCount++;
            // realtimeSinceStartup grows here by the host's frame step rather than by the wall
            // clock as in Unity, so it only advances as the simulation is stepped, though like
            // Unity's it ignores timeScale.
            realtimeSinceStartup += step;
            deltaTime = step * scale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            scale = 1f;
            deltaTime = time = realtimeSinceStartup = 0f;
            frameCount = 0;
        }
    }

    public static class Screen
    {
        public static int width { get { return EngineHost.ScreenWidth; } }
        public static int height { get { return EngineHost.ScreenHeight; } }
        /// <summary>Unknown, as on a device that does not report it.</summary>
        public static float dpi { get { return 0f; } }
    }

    public struct Touch
    {
        private readonly TouchPhase touchPhase;
        private readonly Vector2 touchPosition;
        private readonly Vector2 touchDelta;

        internal Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
        {
            touchPhase = phase;
            touchPosition = position;
            touchDelta = deltaPosition;
        }

        public TouchPhase phase { get { return touchPhase; } }
        public Vector2 position { get { return touchPosition; } }
        public Vector2 deltaPosition { get { return touchDelta; } }
    }

    /// <summary>Input as the host feeds it through EngineHost; no device is read.</summary>
    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        private static readonly List<Touch> frameTouches = new List<Touch>();
        internal static readonly bool[] mouseNow = new bool[3];
        private static readonly bool[] mousePrev = new bool[3];
        internal static Vector3 mousePos;
        internal static readonly HashSet<KeyCode> keysNow = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> keysPrev = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount { get { return frameTouches.Count; } }
        public static Touch GetTouch(int index) { return frameTouches[index]; }

        public static Vector3 mousePosition { get { return mousePos; } }
        public static bool GetMouseButton(int button) { return mouseNow[button]; }
        public static bool GetMouseButtonDown(int button) { return mouseNow[button] && !mousePrev[button]; }
        public static bool GetMouseButtonUp(int button) { return !mouseNow[button] && mousePrev[button]; }

        public static bool GetKey(KeyCode key) { return keysNow.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysNow.Contains(key) && !keysPrev.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !keysNow.Contains(key) && keysPrev.Contains(key); }

        public static float GetAxis(string axisName)
        {
            float value;
            // An axis the host has not fed gives 0 in this stub, unlike Unity, which throws an
            // ArgumentException for an axis name that is not set up in its Input Manager.
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        internal static void BeginFrame()
        {
            frameTouches.Clear();
            frameTouches.AddRange(touches);
            touches.Clear();
        }

        internal static void EndFrame()
        {
            Array.Copy(mouseNow, mousePrev, mouseNow.Length);
            keysPrev.Clear();
            keysPrev.UnionWith(keysNow);
        }

        internal static void Clear()
        {
            touches.Clear();
            frameTouches.Clear();
            Array.Clear(mouseNow, 0, mouseNow.Length);
            Array.Clear(mousePrev, 0, mousePrev.Length);
            keysNow.Clear();
            keysPrev.Clear();
            axes.Clear();
        }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback logCallback;

        /// <summary>
        /// dataPath is the directory the program runs from in this stub, unlike Unity, which gives
        /// the project's Assets folder in the editor and the player's data folder in a build.
        /// </summary>
        public static string dataPath { get { return AppContext.BaseDirectory; } }

        /// <summary>Loads the scene at the end of this frame, from the host's scene table.</summary>
        public static void LoadLevel(string name)
        {
            Engine.LoadLevel(name);
        }

        public static void Quit()
        {
            EngineHost.QuitRequested = true;
            PlayerPrefs.Save();
        }

        public static void RegisterLogCallback(LogCallback handler)
        {
            logCallback = handler;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message, ""); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, ""); }
        public static void LogError(object message) { Write(LogType.Error, message, ""); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }

        private static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : type + ": ";
            Console.WriteLine(prefix + text + (type == LogType.Exception ? Environment.NewLine + stackTrace : ""));
            if (Application.logCallback != null)
                Application.logCallback(text, stackTrace ?? "", type);
        }
    }

    /// <summary>A seeded generator: the same seed gives the same draws.</summary>
    public static class Random
    {
        private static int currentSeed;
        /// <summary>
        /// The generator starts from seed 0, so every run draws the same numbers until seed is set,
        /// unlike Unity, which gives its generator a different starting seed at each startup.
        /// </summary>
        private static System.Random generator = new System.Random(0);

        public static int seed
        {
            get { return currentSeed; }
            set
            {
                currentSeed = value;
                generator = new System.Random(value);
            }
        }

        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max)
        {
            return max > min ? min + generator.Next(max - min) : min;
        }

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(generator.Next(0x1000001) / (double)0x1000000);
        }
    }

    /// <summary>
    /// Loads from the Resources folder (EngineHost.ResourcesPath): a file there is a TextAsset, but a
    /// .prefab file is a view (see View); else a blank prefab named after the path's last part,
    /// carrying the game's script of that name. Any other asset (the art) is missing, so it loads as null.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            if (loaded.TryGetValue(path, out asset) && Object.IsAlive(asset))
                return asset;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            string dir = Path.Combine(EngineHost.ResourcesPath, Path.GetDirectoryName(path) ?? "");
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*") : new string[0];
            if (files.Length == 0 || files[0].EndsWith(".prefab"))
                asset = Engine.MakeBlankPrefab(name, files.Length > 0 ? new View(File.ReadAllLines(files[0])) : null);
            else
                asset = new TextAsset(name, File.ReadAllText(files[0]));
            if (asset != null)
                loaded[path] = asset;
            return asset;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is unloaded in this stub: the returned operation does no work and every
            // entry in loaded stays cached, unlike Unity, which frees assets that nothing
            // references any more.
            return new AsyncOperation();
        }

        internal static void Clear()
        {
            loaded.Clear();
        }
    }

    /// <summary>Kept in a text file, one key per line; Save writes it, and so does the end of the run.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal static string path;
        private static bool opened;

        static PlayerPrefs()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Save();
        }

        internal static void Open(string file)
        {
            path = file;
            opened = true;
            values.Clear();
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                    continue;
                string key = Unescape(parts[0]);
                if (parts[1] == "i")
                    values[key] = int.Parse(parts[2]);
                else
                    values[key] = Unescape(parts[2]);
            }
        }

        private static Dictionary<string, object> Values()
        {
            if (!opened)
                Open(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
            return values;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values().TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Values().TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Values()[key] = value; }
        public static void SetString(string key, string value) { Values()[key] = value ?? ""; }

        public static void Save()
        {
            if (!opened)
                return;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
                text.Append(Escape(pair.Key)).Append('\t').Append(pair.Value is int ? "i" : "s").Append('\t')
                    .Append(pair.Value is int ? pair.Value.ToString() : Escape((string)pair.Value)).Append('\n');
            File.WriteAllText(path, text.ToString());
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                    b.Append(s[i]);
            }
            return b.ToString();
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
        internal int resumeFrame;
        internal float resumeTime;
        internal Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
    }

    /// <summary>
    /// The generic part of Unity's physics, each fixed step: a body that is not kinematic gains
    /// gravity (if it uses it) and moves by its velocity; then a body with a sphere collider that has
    /// entered a box collider of another object is pushed out and bounces off it.
    /// </summary>
    public static class Physics
    {
        /// <summary>Unity's default bounce threshold: a slower contact does not bounce, it stops.</summary>
        private const float BounceThreshold = 2f;
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        internal static readonly List<Collider> colliders = new List<Collider>();

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        internal static void Step(float dt)
        {
            colliders.RemoveAll(c => c.destroyed);
            foreach (Rigidbody body in bodies.ToArray())
                if (body.destroyed)
                    bodies.Remove(body);
                else if (body.gameObject.activeInHierarchy && !body.isKinematic)
                {
                    if (body.useGravity)
                        body.velocity += gravity * dt;
                    body.transform.position += body.velocity * dt;
                    foreach (Component c in body.gameObject.components.ToArray())
                        if (c is SphereCollider && !c.destroyed)
                            foreach (Collider box in colliders.ToArray())
                                if (box is BoxCollider && box.gameObject != body.gameObject && box.gameObject.activeInHierarchy)
                                    Collide(body, (SphereCollider)c, (BoxCollider)box);
                }
        }

        /// <summary>
        /// A sphere that overlaps the box is pushed out along the axis of least penetration; its
        /// velocity into the box along that axis is reflected, scaled by the average of the two
        /// materials' bounciness (none counts as 0), or zeroed below the bounce threshold.
        /// Rotations are ignored: the box is axis-aligned and the sphere's radius is scaled by the
        /// largest of its scale's components.
        /// </summary>
        private static void Collide(Rigidbody body, SphereCollider sphere, BoxCollider box)
        {
            Vector3 scale = sphere.transform.lossyScale, boxScale = box.transform.lossyScale;
            float radius = sphere.radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Max(Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
            Vector3 d = sphere.transform.position + Vector3.Scale(sphere.center, scale)
                - box.transform.position - Vector3.Scale(box.center, boxScale);
            Vector3 half = Vector3.Scale(box.size, boxScale) * 0.5f;
            float[] offset = { d.x, d.y, d.z }, extent = { Mathf.Abs(half.x), Mathf.Abs(half.y), Mathf.Abs(half.z) };
            float outside = 0f, depth = float.MaxValue;
            int axis = 0;
            for (int i = 0; i < 3; i++)
            {
                float gap = Mathf.Abs(offset[i]) - extent[i];
                if (gap > 0f)
                    outside += gap * gap;
                if (radius - gap < depth)
                {
                    depth = radius - gap;
                    axis = i;
                }
            }
            if (outside >= radius * radius)
                return;
            float sign = offset[axis] < 0f ? -1f : 1f;
            Vector3 normal = new Vector3(axis == 0 ? sign : 0f, axis == 1 ? sign : 0f, axis == 2 ? sign : 0f);
            body.transform.position += normal * depth;
            float speed = Vector3.Dot(body.velocity, normal);
            if (speed >= 0f)
                return;
            float bounciness = ((sphere.material != null ? sphere.material.bounciness : 0f)
                + (box.material != null ? box.material.bounciness : 0f)) * 0.5f;
            body.velocity += normal * ((speed <= -BounceThreshold ? -speed * bounciness : 0f) - speed);
        }

        internal static void Reset()
        {
            bodies.Clear();
            colliders.Clear();
            gravity = new Vector3(0f, -9.81f, 0f);
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum Space { World, Self }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow,
        JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4,
        JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9
    }
}
