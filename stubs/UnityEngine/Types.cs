// Stand-in for the Unity engine's value types, components and services that the scripts call:
// only those members. Sound, ads and links are printed instead of played or opened.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }
        public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// A fixed 16:9 aspect unless set, where Unity's camera derives it from the screen or
        /// target size.
        /// </summary>
        public float aspect = 16f / 9f;
        public float orthographicSize = 5;
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Does nothing here, while Unity's Rebind resets the animator's bindings and state.
        /// </summary>
        public void Rebind() { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public void PlayOneShot(AudioClip sound) { System.Console.WriteLine("sound: " + sound.name); }
        public void Play() { isPlaying = true; System.Console.WriteLine("music: " + clip.name); }
        public void Stop() { isPlaying = false; }
    }

    public class WaitForSecondsRealtime
    {
        public float waitTime;
        public WaitForSecondsRealtime(float time) { waitTime = time; }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime, time;
        internal static float realtime;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        /// <summary>The key that the host holds down for this frame.</summary>
        public static KeyCode keyDown;
        public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
    }

    public static class Application
    {
        public static bool quitting;
        public static void Quit() { quitting = true; System.Console.WriteLine("quit"); }
        public static void OpenURL(string url) { System.Console.WriteLine("open url: " + url); }
    }

    /// <summary>Saved values, kept in a file so that they last between runs.</summary>
    public static class PlayerPrefs
    {
        static string file = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "laundry-game", "playerprefs.txt");
        static Dictionary<string, int> values;

        public static string path { get { return file; } set { file = value; values = null; } }

        static Dictionary<string, int> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, int>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                    values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
            return values;
        }

        public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }
        /// <summary>
        /// Only the dictionary in memory changes, and the file is written only by Save, whereas
        /// Unity also saves PlayerPrefs when the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { Values()[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            var lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in Values()) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(file, lines);
        }
    }
}
