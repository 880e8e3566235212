// Stand-in for the Unity engine, written from this game's calls: values, random numbers, logging, prefs and the application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        internal static Quaternion Euler(Vector3 e)
        {
            Quaternion Axis(float deg, int i)
            {
                double h = deg * Math.PI / 360;
                float s = (float)Math.Sin(h), c = (float)Math.Cos(h);
                return new Quaternion(i == 0 ? s : 0, i == 1 ? s : 0, i == 2 ? s : 0, c);
            }
            return Axis(e.y, 1) * Axis(e.x, 0) * Axis(e.z, 2);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute { }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        public static float Range(float min, float max) => min + (max - min) * (rng.Next(0, (1 << 24) + 1) / (float)(1 << 24));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> keys;

        /// <summary>
        /// Prefs load once, on first use, from a tab-separated file of type letter, key and value.
        /// Write saves them only if a Set came after the last save. Unity keeps prefs in the
        /// platform's own store.
        /// </summary>
        static Dictionary<string, object> Keys
        {
            get
            {
                if (keys != null) return keys;
                keys = new Dictionary<string, object>();
                if (File.Exists(Host.PrefsFile))
                    foreach (var line in File.ReadAllLines(Host.PrefsFile))
                    {
                        var p = line.Split('\t', 3);
                        if (p.Length < 3) continue;
                        keys[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? float.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture) : (object)p[2];
                    }
                return keys;
            }
        }

        static bool changed;

        internal static void Forget()
        {
            Write();
            keys = null;
        }

        internal static void Write()
        {
            if (!changed || keys == null) return;
            changed = false;
            File.WriteAllLines(Host.PrefsFile, keys.Select(k =>
                (k.Value is int ? "i" : k.Value is float ? "f" : "s") + "\t" + k.Key + "\t" +
                Convert.ToString(k.Value, System.Globalization.CultureInfo.InvariantCulture)));
        }

        static T Get<T>(string key, T none) => Keys.TryGetValue(key, out var v) && v is T t ? t : none;

        static void Set(string key, object value)
        {
            Keys[key] = value;
            changed = true;
        }

        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static bool HasKey(string key) => Keys.ContainsKey(key);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        /// <summary>
        /// Only the desktop system running this process is reported, never IPhonePlayer or Android
        /// as Unity gives on those devices.
        /// </summary>
        public static RuntimePlatform platform => OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer
            : OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url + " (no browser here)");
        public static int loadedLevel => Host.SceneIndex;
        public static void LoadLevel(int index) => Host.RequestLoad(Host.SceneName(index));
    }

    public class Sprite : Object { }

    public class Renderer : Component { public bool enabled = true; }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Collider2D : Behaviour { public bool isTrigger; }

    public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        /// <summary>
        /// Velocity changes at once by force times Host.Step, as if mass were 1. Unity's default
        /// force mode divides by the body's mass and applies the force during the physics step.
        /// </summary>
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Host.Step, velocity.y + force.y * Host.Step);
    }

    public class Camera : Behaviour
    {
        public static Camera main => Host.FindAll(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float pitch = 1f;
    }

    public class Animation : Behaviour
    {
        public string lastPlayed;
        /// <summary>
        /// Only the clip name is recorded and nothing animates, unlike Unity, where Play starts the
        /// clip.
        /// </summary>
        public void Play() => lastPlayed = "default";
        public void Play(string clip) => lastPlayed = clip;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = new Color(1, 1, 1, 1);
        public bool enableEmission = true;
        public int maxParticles = 1000;
    }
}
