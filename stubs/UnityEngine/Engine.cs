// Stand-in for the Unity engine: the player loop, input, time, scenes and the application services that the
// game's scripts call. What a player would see or hear is written as one line through Debug.Log; see README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side: it runs frames, gives the player's input and starts an empty scene.</summary>
    public static class Engine
    {
        /// <summary>The key pressed in the next frame; released after it.</summary>
        public static KeyCode pressed;
        /// <summary>Whether the left mouse button is held, and where the mouse is.</summary>
        public static bool held;
        public static Vector3 mouse;
        /// <summary>Every line that Debug.Log wrote in this scene.</summary>
        public static List<string> log = new List<string>();
        /// <summary>The GUI text drawn in the last frame.</summary>
        public static HashSet<string> text = new HashSet<string>();
        internal static HashSet<string> drawing = new HashSet<string>();
        internal static double clock;
        internal static List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static bool levelLoaded;
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>Runs one frame of that many seconds.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            var behaviours = GameObject.active.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            var fresh = behaviours.Where(started.Add).ToList();
            foreach (var method in new[] { "Awake", "Start" })
                fresh.ForEach(b => Call(b, method));
            foreach (var method in new[] { "Update", "LateUpdate", "OnGUI" })
                behaviours.ForEach(b => Call(b, method));
            foreach (var due in invokes.Where(i => i.due <= clock).ToList())
            {
                invokes.Remove(due);
                Call(due.target, due.method);
            }
            pressed = KeyCode.None;
            (text, drawing) = (drawing, new HashSet<string>());
            if (levelLoaded)
                GameObject.all.ToList().ForEach(Object.Destroy);
            levelLoaded = false;
        }

        /// <summary>Starts an empty scene: all objects gone, time, input and application state as at the start.</summary>
        public static void NewScene()
        {
            GameObject.all.Clear();
            started.Clear();
            invokes.Clear();
            log.Clear();
            text.Clear();
            drawing.Clear();
            clock = 0;
            levelLoaded = held = false;
            pressed = KeyCode.None;
            mouse = Vector3.zero;
            Time.scale = 1;
            Screen.width = 1024;
            Screen.height = 768;
        }

        internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            var m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (behaviour && m != null)
                m.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;

        public static bool GetKeyDown(KeyCode key) => key == Engine.pressed;

        public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key);

        public static bool GetMouseButton(int button) => button == 0 && Engine.held;
    }

    public static class Time
    {
        internal static float scale = 1;

        public static float deltaTime { get; internal set; }

        public static float timeScale
        {
            get => scale;
            set
            {
                if (value != scale)
                    Debug.Log("time scale " + value);
                scale = value;
            }
        }
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        public static void LoadLevel(int index) => LoadLevel(index.ToString());

        /// <summary>At the end of the frame the current scene's objects are gone, as the new scene replaces it.</summary>
        public static void LoadLevel(string name)
        {
            Engine.levelLoaded = true;
            Debug.Log("level " + name + " loaded");
        }

        public static void Quit() => Debug.Log("quit");

        public static void OpenURL(string url) => Debug.Log("opened " + url);
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index) => Debug.Log("quality level " + Math.Clamp(index, 0, 5));
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1024;
        public static int height { get; internal set; } = 768;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            Debug.Log("resolution " + width + "x" + height + (fullscreen ? " full screen" : " windowed"));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        /// <summary>Draws the text for this frame; the player sees it appear.</summary>
        public static string TextArea(Rect position, string text, int maxLength, string style)
        {
            if (Engine.drawing.Add(text) && !Engine.text.Contains(text))
                Debug.Log("text \"" + text + "\"");
            return text;
        }
    }

    public static class Resources
    {
        /// <summary>An AudioClip named after the file under Resources/ in the program's folder at that path, any extension.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            return Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Any() ? new AudioClip { name = name } as T : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Engine.log.Add(message.ToString());
        }
    }
}
