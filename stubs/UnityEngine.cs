// Stand-in for the Unity engine (UnityEngine): only the types and members these scripts call.
// Nothing is rendered: GUI calls are recorded in GUI.drawn, and Engine (Engine.cs) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        internal N.Vector3 Num => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        internal N.Quaternion q;
        const float Rad = MathF.PI / 180;
        public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };
        // Turns about z, then x, then y, as Unity does.
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad) };
        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);
        public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.From(N.Vector3.Transform(point.Num, rotation.q));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = this * new Vector3(0, 0, 1), r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
                float Deg(float a) => (a / Rad % 360 + 360) % 360;
                return new Vector3(Deg(MathF.Asin(-f.y)), Deg(MathF.Atan2(f.x, f.z)), Deg(MathF.Atan2(r.y, u.y)));
            }
        }
    }

    public struct Matrix4x4
    {
        internal N.Matrix4x4 m;
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { m = N.Matrix4x4.CreateScale(s.Num) * N.Matrix4x4.CreateFromQuaternion(q.q) * N.Matrix4x4.CreateTranslation(pos.Num) };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Texture { public string name; }

    public class Texture2D : Texture
    {
        public int width, height;
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void SetPixels(Color[] colors) => pixels = (Color[])colors.Clone();
    }

    public class AudioClip { public string name; }

    public class GUIStyle { public string name; }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();
        public Transform transform { get; }
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// A message that no component receives is silently ignored here, while Unity's SendMessage
        /// logs an error by default.
        /// </summary>
        public void SendMessage(string methodName, object value) { foreach (var c in components.ToArray()) Engine.Send(c, methodName, value); }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.calls.Add(new Engine.Call { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { it = routine });
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localEulerAngles => rotation.eulerAngles;
        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
    }

    public class Collider : Component { }

    public class Rigidbody : Component { public Vector3 velocity; }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Engine.Log("[sound] " + clip?.name);
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = new Matrix4x4 { m = N.Matrix4x4.Identity };
        // What the last frame drew, in screen pixels: "kind name (x, y, width, height) "text"".
        public static List<string> drawn = new List<string>();
        internal static (float x, float y)? click;

        static Rect Draw(string kind, string name, Rect r, string text = "")
        {
            var m = matrix.m;
            // Only the x and y scale and the translation of GUI.matrix are applied, so any
            // rotation in it is ignored here, unlike Unity's GUI.
            r = new Rect(r.x * m.M11 + m.M41, r.y * m.M22 + m.M42, r.width * m.M11, r.height * m.M22);
            drawn.Add($"{kind} {name} {r}" + (text == "" ? "" : $" \"{text}\""));
            return r;
        }
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var r = Draw("button", style?.name, position, text);
            // A button counts as pressed on the frame of the click itself, while Unity's button
            // needs the mouse pressed and released over it.
            return click is (float x, float y) && x >= r.x && y >= r.y && x < r.x + r.width && y < r.y + r.height;
        }
        public static void DrawTexture(Rect position, Texture image) => Draw("texture", image?.name, position);
        public static void Label(Rect position, string text, GUIStyle style) => Draw("label", style?.name, position, text);
    }

    /// <summary>
    /// These can be assigned and start at 1024 by 768, while Unity's Screen reports the display and
    /// cannot be set.
    /// </summary>
    public static class Screen { public static int width = 1024, height = 768; }

    public static class Time { public static float deltaTime, time, timeScale = 1; }

    public static class Mathf { public static int CeilToInt(float f) => (int)MathF.Ceiling(f); }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug { public static void Log(object message) => Engine.Log(message + ""); }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        /// <summary>
        /// The body is empty, so the style is ignored, while Unity's Handheld keeps it for the next
        /// indicator.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() => Engine.Log("[indicator] start");
        public static void StopActivityIndicator() => Engine.Log("[indicator] stop");
    }

    public static class Application
    {
        /// <summary>
        /// Stays -1 until the first load, while Unity starts with the scene at index 0 already
        /// loaded.
        /// </summary>
        public static int loadedLevel { get; internal set; } = -1;
        // Takes effect at the start of the next frame.
        public static void LoadLevel(string name) => Engine.pending = name;
        public static void LoadLevel(int index) => Engine.pending = Engine.levels[index];
        public static void OpenURL(string url) => Engine.Log("[open] " + url);
        /// <summary>
        /// Only logs and sets Engine.quit, so frames can still run afterwards, while a Unity player
        /// closes.
        /// </summary>
        public static void Quit() { Engine.Log("[quit]"); Engine.quit = true; }
    }

    public enum KeyCode { None, Escape }

    public static class Input { public static bool GetKeyDown(KeyCode key) => Engine.key == key; }
}
