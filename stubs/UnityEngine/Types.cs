// Stand-in for the Unity engine (UnityEngine): values, time, input, application, resources and the
// components that the scripts use (text, renderers, animation, audio, camera, keyboard).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        /// <summary>
        /// Components are compared exactly here; Unity's == also counts two vectors a tiny distance
        /// apart as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && v == this;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static float Distance(Vector2 a, Vector2 b) => Vector3.Distance(a, b);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public static class Mathf
    {
        public static float Abs(float f) => System.Math.Abs(f);
        public static float Ceil(float f) => (float)System.Math.Ceiling(f);
        public static float Max(float a, float b) => System.Math.Max(a, b);
        public static int RoundToInt(float f) => (int)System.Math.Round(f);
        public static float Floor(float f) => (float)System.Math.Floor(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
    }

    public struct Bounds
    {
        public Vector3 size;
        /// <summary>
        /// min is always zero and max is the size here; Unity's Bounds gives the centre minus and
        /// plus half the size.
        /// </summary>
        public Vector3 min => Vector3.zero;
        public Vector3 max => size;
    }

    public struct Ray { public Vector3 origin, direction; }
    public struct RaycastHit { public Vector3 point; public Transform transform; }

    // Touches reach objects through Engine.Click; a ray hits only the object that a drag (Engine.Drag) holds, if its layer is asked.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
        {
            var g = Input.held;
            hit = g == null || (layerMask & (1 << g.layer)) == 0 ? default : new RaycastHit { transform = g.transform, point = g.transform.position };
            return hit.transform != null;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public Vector3 eulerAngles { get; set; } // kept as set
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static float value => (float)rng.NextDouble();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
        public static int frameCount;
    }

    public static class Debug
    {
        public static void Log(object m) => Engine.Log.Add(m?.ToString());
        /// <summary>
        /// Always false here; Unity gives true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public TouchPhase phase;
    }

    // The phone's screen (the size the scripts lay out for).
    public static class Screen { public static int width = 1136, height = 640; }

    // The mouse is pressed, moved and let go only by a drag (Engine.Drag), on the object it holds.
    public static class Input
    {
        public static Vector3 mousePosition;
        internal static GameObject held;
        internal static int downFrame = -1, upFrame = -1;
        public static int touchCount => 0;
        internal static Vector3 delta; // the mouse's move in this frame of a drag
        public static float GetAxis(string n) => n == "Mouse X" ? delta.x : n == "Mouse Y" ? delta.y : 0;
        public static Touch GetTouch(int i) => new Touch { phase = TouchPhase.Ended };
        public static bool GetMouseButtonUp(int b) => b == 0 && Time.frameCount == upFrame;
        public static bool GetMouseButton(int b) => b == 0 && held != null && Time.frameCount != upFrame; // not on the frame it is let go
        public static bool GetMouseButtonDown(int b) => b == 0 && Time.frameCount == downFrame;
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-data");
        public static string dataPath => Engine.DataPath;
        public static bool isLoadingLevel => Engine.pendingLoad != null;
        public static void LoadLevel(int level) => Engine.pendingLoad = (level, false, null);
        public static AsyncOperation LoadLevelAdditiveAsync(int level)
        {
            var op = new AsyncOperation { progress = 0.5f, readyFrame = Time.frameCount + 3 };
            Engine.pendingLoad = (level, true, op);
            return op;
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { } // resumes on the next frame
    public class AsyncOperation : YieldInstruction
    {
        public float progress;
        public bool isDone;
        internal int readyFrame;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds, until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class Coroutine : YieldInstruction { internal bool done; }

    public class TextAsset : Object { public string text { get; internal set; } }

    public static class Resources
    {
        // A view under Resources; an asset of art (material, texture, clip, sound) is a blank placeholder.
        public static Object Load(string path) => Engine.Prefab(path);
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type t)
        {
            // A text asset is the file's text (the game's tables: Sql/<table>.json).
            if (t == typeof(TextAsset)) return Engine.ResourceText(path) is string s ? new TextAsset { name = path, text = s } : null;
            var g = Engine.Prefab(path);
            if (g != null) return t == typeof(Transform) ? g.transform : t == typeof(GameObject) || t == typeof(Object) ? g : g.GetComponent(t);
            // A window whose view is not written yet is a blank placeholder.
            if (t == typeof(Transform) || t == typeof(GameObject)) { var b = new GameObject(path, false) { placeholder = true }; return t == typeof(Transform) ? b.transform : b; }
            if (typeof(Component).IsAssignableFrom(t)) return null;
            var o = (Object)Activator.CreateInstance(t);
            o.name = path;
            return o;
        }
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1 };
    }

    public static class QualitySettings
    {
        public static int level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
    }

    public static class SystemInfo
    {
        public static string deviceModel => "Stand-in device";
    }

    public class Shader : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Material : Object
    {
        public Color color;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public Material() { }
        /// <summary>
        /// The shader is ignored here; Unity's constructor uses it.
        /// </summary>
        public Material(Shader shader) { }
        internal Renderer owner;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial; // missing art: a blank material
        // As in Unity, reading material gives the renderer its own copy of an assigned one, named "<name> (Instance)".
        Material mat = new Material();
        public Material material
        {
            get => mat.owner == this ? mat : mat = new Material { name = mat.name + " (Instance)", color = mat.color, mainTexture = mat.mainTexture, mainTextureOffset = mat.mainTextureOffset, owner = this };
            set => mat = value;
        }
        public Material[] materials;
        // Art is blank: a renderer's size is that of its text, one unit a character.
        public Bounds bounds => new Bounds { size = new Vector3(GetComponent<TextMesh>()?.text.Length ?? 0, 1, 0) };
    }
    public class MeshRenderer : Renderer { }
    public class ParticleRenderer : Renderer { }
    public class ParticleSystem : Component { public bool isPlaying; public void Play() => isPlaying = true; public void Stop() => isPlaying = false; }
    // A trigger collider sends OnTriggerEnter when another collider comes into it (Engine.Frame).
    public class Collider : Component { public bool enabled = true, isTrigger; }
    // Layers by name: only the built-in "Default" is known; any other name is -1, as for an undefined layer.
    public struct LayerMask { public static int NameToLayer(string n) => n == "Default" ? 0 : -1; }
    public class BoxCollider : Collider { public Vector3 size, center; }
    public class NavMeshAgent : Behaviour { }

    public class TextMesh : Component { public string text = ""; public float characterSize = 1; }

    public class AnimationClip : Object { public float length; internal Vector3? end; }

    // Clips are blank placeholders of a length (0 unless a view gives one); Play starts one by name. A view's
    // clips (of its Animation) may move their object: playing one leaves it where the clip ends ("pos"), one of a
    // length from the frame's animation step on (objects parented to it in the same frame move with it).
    public class Animation : Behaviour
    {
        readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
        readonly Dictionary<string, Vector3> ends = new Dictionary<string, Vector3>();
        public AnimationClip[] clips { set { foreach (var c in value) { lengths[c.name] = c.length; if (c.end is Vector3 p) ends[c.name] = p; } } }
        public bool playAutomatically = true;
        string first => clipName ?? lengths.Keys.FirstOrDefault() ?? "";
        string clipName;
        public AnimationClip clip { get => GetClip(first); set => clipName = value?.name; }
        public bool isPlaying => Playing != null && Time.time < EndsAt;
        public string Playing;
        public float EndsAt;

        public void AddClip(AnimationClip c, string n) => lengths[n] = c?.length ?? 0;
        public AnimationClip GetClip(string n) => new AnimationClip { name = n, length = lengths.GetValueOrDefault(n) };
        /// <summary>
        /// This always gives a state, even for a name never added; Unity gives null for an unknown
        /// clip name.
        /// </summary>
        public AnimationState this[string n] => new AnimationState { clip = GetClip(n) };
        public bool Play() => Play(first);
        /// <summary>
        /// This plays at once and ignores fadeLength; Unity blends into the clip over that time.
        /// </summary>
        public void CrossFade(string n, float fadeLength) => Play(n);
        public bool Play(string n)
        {
            Playing = n; EndsAt = Time.time + lengths.GetValueOrDefault(n);
            if (!ends.TryGetValue(n, out var p)) return true;
            Engine.sampled.Remove(this); // a clip of a length moves its object when the frame's animations are sampled, as in Unity
            if (lengths.GetValueOrDefault(n) > 0) Engine.sampled[this] = p; else transform.localPosition = p;
            return true;
        }
        public void Stop() => Playing = null;
    }

    public class AnimationState
    {
        public AnimationClip clip;
        public float length => clip.length;
        public static implicit operator bool(AnimationState s) => s != null;
    }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
        public static Camera[] allCameras => Engine.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToArray();
        public int cullingMask = -1;
        public bool orthographic;
        public float orthographicSize = 5, fieldOfView = 60;
        /// <summary>
        /// These four give the point back unchanged; Unity converts it through the camera's
        /// projection and transform.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => p;
        public Vector3 WorldToScreenPoint(Vector3 p) => p;
        public Vector3 WorldToViewportPoint(Vector3 p) => p;
        public Vector3 ViewportToWorldPoint(Vector3 p) => p;
        public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = p, direction = new Vector3(0, 0, 1) };
    }

    public enum TouchScreenKeyboardType { Default, NumberPad, NamePhonePad }

    // The phone's on-screen keyboard: the start (Player) types into the open one.
    public class TouchScreenKeyboard
    {
        public static TouchScreenKeyboard Current;
        public string text;
        public bool done;
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type) => Current = new TouchScreenKeyboard { text = text ?? "" };
        public void Type(string t) { text = t; done = true; if (Current == this) Current = null; }
    }
}
