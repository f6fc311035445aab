// Stand-in for Unity (not Unity): input, time, screen, saved settings, camera, and plain records
// for animation, sound, rendering and the application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Return, Escape,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Mouse0, Mouse1, Mouse2
    }

    public enum HideFlags { None, HideAndDontSave }

    public class ExecuteInEditMode : Attribute { }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
        public static Vector3 mousePosition; // host: screen pixels
        public static Vector2 mouseScrollDelta; // host

        public static void Hold(KeyCode key, bool down) // host; mouse buttons are Mouse0 and Mouse1
        {
            if (down) held.Add(key);
            else
            {
                held.Remove(key);
                heldBefore.Remove(key);
            }
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        internal static void EndFrame() => heldBefore = new HashSet<KeyCode>(held);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float timeScale = 1;
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; private set; } = true;
        /// <summary>
        /// The resolution here is fixed at 1920 by 1080, whereas Unity reports the display's
        /// current mode.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    // Kept in the file that the host names, or in memory alone where it names none.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static string path;

        public static string File // host
        {
            get => path;
            set
            {
                path = value;
                prefs.Clear();
                if (path == null || !System.IO.File.Exists(path)) return;
                foreach (var line in System.IO.File.ReadAllLines(path).Select(l => l.Split('\t')))
                    prefs[line[1]] = line[0] == "i" ? int.Parse(line[2]) : line[0] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
            }
        }

        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            prefs.Clear();
            Save();
        }

        /// <summary>
        /// Each set rewrites the whole file at once, whereas Unity writes its prefs to disk on Save
        /// or on quitting.
        /// </summary>
        static void Set(string key, object value)
        {
            prefs[key] = value;
            Save();
        }

        static void Save()
        {
            if (path == null) return;
            System.IO.File.WriteAllLines(path, prefs.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }

    // An orthographic camera centred on its position over the whole screen.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

        float Scale => 2 * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * Scale, c.y + (p.y - Screen.height / 2f) * Scale, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / Scale + Screen.width / 2f, (p.y - c.y) / Scale + Screen.height / 2f, p.z - c.z);
        }
    }

    public class Animator : Behaviour
    {
        public string state = ""; // the state last played
        public void Play(string stateName) => state = stateName;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying turns true on Play and stays true, with or without a clip; in Unity it becomes
        /// false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TrailRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Shader : Object
    {
        /// <summary>
        /// Find never gives null here, since it makes a new shader for any name, whereas Unity
        /// gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Material(Shader shader) { }
        public void SetFloat(string key, float value) => values[key] = value;
        public void SetVector(string key, Vector4 value) => values[key] = value;
    }

    public class RenderTexture : Object
    {
        public int width, height;
        public RenderTexture(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class Graphics
    {
        /// <summary>
        /// Both Blit overloads do nothing here, so no pixels reach dest, unlike Unity, which draws
        /// source into dest, through the material where one is given.
        /// </summary>
        public static void Blit(RenderTexture source, RenderTexture dest) { }
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
    }

    public static class Application
    {
        public static bool isPlaying => true;
        public static bool quitting; // host: set by Quit, the host stops on it
        public static void Quit() => quitting = true;
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects => true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception e) => Console.Error.WriteLine(e);
        /// <summary>
        /// DrawLine draws nothing here, whereas Unity shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
