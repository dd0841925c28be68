// Stands in for the Unity engine: the application and its levels, frames and time, input, the screen,
// PlayerPrefs, the log, WWW file reads and WaitForSeconds.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
        static bool inFrame;
        static int? levelToLoad;

        public static string loadedLevelName { get; private set; }
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        static string streamingAssets;
        // Tests may set it as Android has it, "jar:file://" + dataPath + "!/assets"; null gives it back.
        public static string streamingAssetsPath { get => streamingAssets ?? dataPath + "/StreamingAssets"; set => streamingAssets = value; }
        // For the host: whether the app asked to quit.
        public static bool quitRequested { get; private set; }

        public static void Quit()
        {
            quitRequested = true;
        }

        // For the host: a level's builder, which makes its objects; the index is the order of registering.
        public static void RegisterLevel(string name, Action build)
        {
            int index = levels.FindIndex(l => l.name == name);
            if (index < 0)
            {
                levels.Add((name, build));
            }
            else
            {
                levels[index] = (name, build);
            }
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(levels.FindIndex(l => l.name == name));
        }

        // Called during a frame, the level loads at its end.
        public static void LoadLevel(int index)
        {
            levelToLoad = index;
            if (!inFrame)
            {
                Load();
            }
        }

        static void Load()
        {
            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                if (!gameObject.kept)
                {
                    Object.Destroy(gameObject);
                }
            }
            (string name, Action build) = levels[levelToLoad.Value];
            levelToLoad = null;
            loadedLevelName = name;
            build();
        }

        // For the host: one frame of deltaTime seconds, with the input that was set for it.
        public static void RunFrame(float deltaTime)
        {
            inFrame = true;
            Time.deltaTime = deltaTime;
            Time.now += deltaTime;
            Time.frameCount++;
            MonoBehaviour.RunFrame();
            Input.Clear();
            inFrame = false;
            if (levelToLoad != null)
            {
                Load();
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static double now;
        internal static int frameCount;
    }

    public enum KeyCode
    {
        Escape
    }

    public enum TouchPhase
    {
        Ended
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    // Input holds what the host set for one frame.
    public static class Input
    {
        static readonly HashSet<string> keys = new HashSet<string>();
        static readonly HashSet<int> mouseButtons = new HashSet<int>();
        static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount => touches.Count;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());

        public static bool GetKeyDown(string name) => keys.Contains(name);

        public static bool GetMouseButtonDown(int button) => mouseButtons.Contains(button);

        // For the host: a finger lifts from the screen.
        public static void Tap()
        {
            touches.Add(new Touch { phase = TouchPhase.Ended });
        }

        // For the host: a key, by Unity's key name ("escape", "h"), goes down.
        public static void PressKey(string name)
        {
            keys.Add(name);
        }

        public static void PressMouseButton(int button)
        {
            mouseButtons.Add(button);
        }

        internal static void Clear()
        {
            keys.Clear();
            mouseButtons.Clear();
            touches.Clear();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Reads a file at once: a "file:" URL, or "jar:file://APK!/assets/NAME", an APK's assets on Android,
    // where Unity puts StreamingAssets, read here from APK/StreamingAssets/NAME.
    public class WWW
    {
        public string text { get; } = "";
        public string error { get; }

        public WWW(string url)
        {
            string path = url;
            if (url.StartsWith("jar:file://"))
            {
                path = url.Substring("jar:file://".Length).Replace("!/assets/", "/StreamingAssets/");
            }
            else if (url.StartsWith("file:"))
            {
                path = url.Substring("file:".Length);
                path = path.StartsWith("///") ? path.Substring(2) : path;
            }
            try
            {
                text = File.ReadAllText(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                error = e.Message;
            }
        }
    }
}
