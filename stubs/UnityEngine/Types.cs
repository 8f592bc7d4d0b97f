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
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && v == this;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public static Quaternion Euler(float x, float y, float z) => identity;
        public Vector3 eulerAngles => Vector3.zero;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color clear => new Color(0, 0, 0, 0);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float w, float h) { this.x = x; this.y = y; width = w; height = h; }
    }

    public static class Mathf
    {
        public const float PI = (float)System.Math.PI;
        public static float Clamp01(float v) => v < 0 ? 0 : v > 1 ? 1 : v;
        public static float Clamp(float v, float a, float b) => v < a ? a : v > b ? b : v;
        public static int Clamp(int v, int a, int b) => v < a ? a : v > b ? b : v;
        public static float Abs(float v) => System.Math.Abs(v);
        public static int Abs(int v) => System.Math.Abs(v);
        public static float Min(float a, float b) => System.Math.Min(a, b);
        public static float Max(float a, float b) => System.Math.Max(a, b);
        public static int Min(int a, int b) => System.Math.Min(a, b);
        public static int Max(int a, int b) => System.Math.Max(a, b);
        public static float Floor(float v) => (float)System.Math.Floor(v);
        public static int FloorToInt(float v) => (int)System.Math.Floor(v);
        public static float Ceil(float v) => (float)System.Math.Ceiling(v);
        public static int CeilToInt(float v) => (int)System.Math.Ceiling(v);
        public static float Round(float v) => (float)System.Math.Round(v);
        public static int RoundToInt(float v) => (int)System.Math.Round(v);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float Sqrt(float v) => (float)System.Math.Sqrt(v);
        public static float Pow(float a, float b) => (float)System.Math.Pow(a, b);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static float value => (float)rng.NextDouble();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public static int seed { set { } }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
        public static int frameCount;
        public static float realtimeSinceStartup => time;
        public static float timeSinceLevelLoad => time;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object m) => Engine.Log.Add(m?.ToString());
        public static void LogWarning(object m) => Log(m);
        public static void LogError(object m) => Log(m);
        public static void LogException(Exception e) => Log(e.Message);
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static bool isDebugBuild => false;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
        public int fingerId;
    }

    public enum KeyCode { None, Escape, Home, Menu, Return, Space }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static int touchCount => 0;
        public static Touch GetTouch(int i) => new Touch { phase = TouchPhase.Ended };
        public static Touch[] touches => new Touch[0];
        public static bool GetMouseButton(int b) => false;
        public static bool GetMouseButtonDown(int b) => false;
        public static bool GetMouseButtonUp(int b) => false;
        public static bool GetKeyDown(KeyCode k) => false;
        public static bool GetKeyUp(KeyCode k) => false;
        public static bool GetKey(KeyCode k) => false;
        public static bool multiTouchEnabled;
    }

    public static class Screen
    {
        public static int width = 960, height = 640;
        public static int sleepTimeout;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-data");
        public static string dataPath => Engine.DataPath;
        public static string streamingAssetsPath => System.IO.Path.Combine(Engine.DataPath, "StreamingAssets");
        public static bool isLoadingLevel => Engine.pendingLoad != null;
        public static bool isPlaying => true;
        public static int targetFrameRate = 30;
        public static bool runInBackground;
        public static bool Quitting;
        public static void LoadLevel(int level) => Engine.pendingLoad = (level, false, null);
        public static AsyncOperation LoadLevelAsync(int level) => Load(level, false);
        public static void LoadLevelAdditive(int level) => Engine.pendingLoad = (level, true, null);
        public static AsyncOperation LoadLevelAdditiveAsync(int level) => Load(level, true);
        static AsyncOperation Load(int level, bool additive)
        {
            var op = new AsyncOperation { progress = 0.5f, readyFrame = Time.frameCount + 3 };
            Engine.pendingLoad = (level, additive, op);
            return op;
        }
        public static void Quit() => Quitting = true;
        public static void OpenURL(string url) => Debug.Log("open url " + url);
    }

    public class YieldInstruction { }
    public class AsyncOperation : YieldInstruction
    {
        public float progress;
        public bool isDone;
        public bool allowSceneActivation = true;
        internal int readyFrame;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds, until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal IEnumerator routine; internal bool done; }

    public static class Resources
    {
        // A view under Resources; an asset of art (material, texture, clip, sound) is a blank placeholder.
        public static Object Load(string path) => Engine.Prefab(path);
        public static Object Load(string path, Type t)
        {
            var g = Engine.Prefab(path);
            if (g != null) return t == typeof(Transform) ? g.transform : t == typeof(GameObject) || t == typeof(Object) ? g : g.GetComponent(t);
            if (typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject)) return null;
            var o = (Object)Activator.CreateInstance(t);
            o.name = path;
            return o;
        }
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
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
        public static string deviceUniqueIdentifier => "stand-in-device";
        public static int systemMemorySize => 2048;
    }

    public class Texture : Object { public int width, height; }
    public class Texture2D : Texture { }
    public class Shader : Object { public static Shader Find(string n) => new Shader { name = n }; }
    public class Font : Object { }
    public class Mesh : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset, mainTextureScale;
        public Shader shader;
        public Material() { }
        public Material(Material m) { if (m != null) { name = m.name; color = m.color; mainTexture = m.mainTexture; } }
        public void SetColor(string n, Color c) => color = c;
        public Color GetColor(string n) => color;
        public void SetTexture(string n, Texture t) => mainTexture = t;
        public void SetTextureOffset(string n, Vector2 o) => mainTextureOffset = o;
        public void SetFloat(string n, float v) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;
        public Material material { get => _material ??= new Material { name = name }; set => _material = value; }
        public Material sharedMaterial { get => material; set => material = value; }
        public Material[] materials { get => new[] { material }; set => material = value.FirstOrDefault(); }
        public Material[] sharedMaterials { get => materials; set => materials = value; }
        public int sortingOrder;
    }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { public Mesh mesh = new Mesh(), sharedMesh; }
    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { public Vector3 size, center; }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public float characterSize = 1;
        public int fontSize;
        public Font font;
        public TextAnchor anchor;
        public TextAlignment alignment;
    }

    public class AnimationClip : Object
    {
        public float length;
        public WrapMode wrapMode;
    }
    public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }
    public enum PlayMode { StopSameLayer, StopAll }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1, time, normalizedTime, length;
        public WrapMode wrapMode;
        public bool enabled;
    }

    // Clips are blank placeholders of a length (0 unless a view gives one); Play starts one by name.
    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        float endsAt;
        public bool playAutomatically = true;
        public WrapMode wrapMode;
        public AnimationClip clip;
        public AnimationClip[] clips { set { foreach (var c in value) if (c != null) AddClip(c, c.name); } }

        public void AddClip(AnimationClip c, string n) => states[n] = new AnimationState { name = n, clip = c, length = c?.length ?? 0 };
        public void RemoveClip(string n) => states.Remove(n);
        public AnimationState this[string n] => states.TryGetValue(n, out var s) ? s : states[n] = new AnimationState { name = n };
        public int GetClipCount() => states.Count;
        public bool Play() => Play(clip?.name ?? states.Keys.FirstOrDefault() ?? "");
        public bool Play(string n) => Play(n, PlayMode.StopSameLayer);
        public bool Play(string n, PlayMode m) { playing = n; endsAt = Time.time + this[n].length; return true; }
        public bool Play(PlayMode m) => Play();
        public AnimationState CrossFade(string n) { Play(n); return this[n]; }
        public AnimationState CrossFade(string n, float t) => CrossFade(n);
        public AnimationState PlayQueued(string n) { Play(n); return this[n]; }
        public void Stop() => playing = null;
        public void Stop(string n) { if (playing == n) playing = null; }
        public void Sample() { }
        public bool IsPlaying(string n) => playing == n && Time.time < endsAt;
        public bool isPlaying => playing != null && Time.time < endsAt;
        public string Playing => playing;
        public IEnumerator GetEnumerator() => states.Values.ToList().GetEnumerator();
    }

    public class AudioClip : Object { public float length; }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop, mute, playOnAwake;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip c) { }
    }
    public class AudioListener : Behaviour { public static float volume = 1; }

    public class Camera : Behaviour
    {
        public static Camera main => Object.FindObjectOfType(typeof(Camera)) as Camera;
        public float orthographicSize = 1, fieldOfView = 60, depth;
        public bool orthographic;
        public int cullingMask;
        public Vector3 ScreenToWorldPoint(Vector3 p) => p;
        public Vector3 WorldToScreenPoint(Vector3 p) => p;
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    // The phone's on-screen keyboard: the start (Player) types into the open one.
    public class TouchScreenKeyboard
    {
        public static TouchScreenKeyboard Current;
        public string text;
        public bool done, active = true, wasCanceled;
        public static bool hideInput;
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type) => Current = new TouchScreenKeyboard { text = text ?? "" };
        public static TouchScreenKeyboard Open(string text) => Open(text, TouchScreenKeyboardType.Default);
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure) => Open(text, type);
        public void Type(string t) { text = t; done = true; active = false; if (Current == this) Current = null; }
    }
}
