// Stand-in for the Unity engine (not Unity's code): vectors, maths, time, input, screen,
// application, saved values and the plain components whose state the scripts set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>
        /// Equal within 1e-5, as in Unity.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            // Equals uses the same 1e-5 tolerance as ==, while Unity's Vector3.Equals compares
            // each component exactly.
            return other is Vector3 v && this == v;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (distance <= maxDistanceDelta || distance == 0f)
                return target;
            return current + d * (maxDistanceDelta / distance);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// The identity here is an empty struct with no components, whereas Unity's identity is (0,
        /// 0, 0, 1).
        /// </summary>
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float SmoothStep(float from, float to, float t)
        {
            t = Clamp(t, 0f, 1f);
            t = t * t * (3f - 2f * t);
            return from + (to - from) * t;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// The top is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        /// <summary>
        /// Both ends are included.
        /// </summary>
        public static float RandomRange(float min, float max)
        {
            return min + (max - min) * generator.Next(0, 1 << 24) / ((1 << 24) - 1);
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            // A fixed sixtieth of a second per frame, whereas Unity measures how long the last
            // frame took.
            get { return 1f / 60f; }
        }

        public static float fixedDeltaTime
        {
            // Also a sixtieth of a second here, whereas Unity's default fixed timestep is 0.02
            // seconds.
            get { return 1f / 60f; }
        }
    }

    public static class Screen
    {
        public static int width
        {
            // Always 1080, whereas Unity reports the current screen or window width in pixels.
            get { return 1080; }
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void LoadLevel(string name)
        {
            Engine.LoadScene(name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        A,
        D,
        S,
        W
    }

    /// <summary>
    /// True for the one frame in which the host presses; a touch reads as the mouse.
    /// </summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouseDown;
        internal static bool mouseUp;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(string name)
        {
            KeyCode key;
            // An unknown key name gives false here, whereas Unity throws an ArgumentException.
            return Enum.TryParse(name, true, out key) && keys.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 can read as pressed here, whereas Unity also reports the right and
            // middle buttons.
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }

    /// <summary>
    /// Ints and floats by key, 0 for a missing key; written to the host's file on each change.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (file == null || !File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split(' ');
                if (parts[0] == "int")
                    values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else
                    values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
            Save();
        }

        static void Save()
        {
            if (file == null)
                return;
            var lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
                lines.Add((pair.Value is int ? "int " : "float ") + pair.Key + " " + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(file, lines);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool detectCollisions = true;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene changes at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }
    }
}
