// Plain stand-in for the Unity engine, continued: values, components, input, time and saved settings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude { get { return MathF.Sqrt(x * x + y * y); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    // Not drawn: it keeps its rotation axes and its scale
    public class Transform : Component
    {
        /// <summary>
        /// These are always the world axes. In Unity, right and up turn with the object's rotation.
        /// </summary>
        public Vector3 right { get { return new Vector3(1, 0, 0); } }
        public Vector3 up { get { return new Vector3(0, 1, 0); } }
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    // No physics: forces add into the velocity
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public bool freezeRotation;
        /// <summary>
        /// There is no mass and no physics step: Unity divides the force by the body's mass and
        /// applies it during the physics update.
        /// </summary>
        public void AddForce(Vector2 force) { velocity = velocity + force * Time.deltaTime; }
        public void AddTorque(float torque) { if (!freezeRotation) angularVelocity += torque * Time.deltaTime; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public bool enableEmission { get; set; } = true;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider2D : Behaviour { }
    public class EdgeCollider2D : Collider2D { }
    public class CapsuleCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Collision2D(GameObject gameObject) { this.gameObject = gameObject; }
    }

    // No sound: playing prints the source's name
    public class AudioSource : Behaviour
    {
        public void Play() { Console.WriteLine("sound: " + gameObject.name); }
        public void Stop() { }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public enum KeyCode { Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324 }

    // Keys are held and let go by the host; GetKeyDown / GetKeyUp hold for the one frame after
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static bool anyKey { get { return held.Count > 0; } }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
        public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
        public static void Release(KeyCode key) { held.Remove(key); up.Add(key); }
        internal static void EndFrame() { down.Clear(); up.Clear(); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = Engine.FrameSeconds;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// This is a fixed value. Unity returns the version set in the project's player settings.
        /// </summary>
        public static string version { get { return "1.0"; } }
        public static void Quit() { Console.WriteLine("Application.Quit"); Engine.quit = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine(message); }
    }

    // Saved in PlayerPrefs.txt in the working directory, one key=value a line
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> saved;

        // Read once, at the first use
        static Dictionary<string, string> Saved()
        {
            if (saved == null)
                saved = !File.Exists(FileName) ? new Dictionary<string, string>() : File.ReadAllLines(FileName)
                    .Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            return saved;
        }

        static string Get(string key) { string v; return Saved().TryGetValue(key, out v) ? v : null; }

        static void Set(string key, string value)
        {
            Saved()[key] = value;
            // Every call rewrites the whole file at once. Unity keeps the changes in memory until
            // PlayerPrefs.Save is called or the application quits.
            File.WriteAllLines(FileName, saved.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v = Get(key);
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string v = Get(key);
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
    }
}
