// Stand-in for Unity's Time, Input, Application, Screen, Debug and Resources. Time runs at the fixed
// step that Engine sets; input is set by the host for one frame. Not Unity; see README.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        internal static double clock;   // the scaled time without float rounding, for waits at tiny time scales
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Unity's realtimeSinceStartup is wall-clock time, but this stub returns unscaledTime,
        /// which only grows by Engine.FrameTime on each Advance.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }
        internal static void Advance()
        {
            frameCount++;
            deltaTime = Engine.FrameTime * timeScale;
            clock += deltaTime;
            time = (float)clock;
            unscaledTime += Engine.FrameTime;
        }
        internal static void ResetClock() { timeScale = 1f; deltaTime = 0; time = 0; clock = 0; unscaledTime = 0; frameCount = 0; }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        /// <summary>Stand-in only: the key is pressed, held and released within the next frame.</summary>
        public static void PressKey(KeyCode key) { keys.Add(key); }
        internal static void EndFrame() { keys.Clear(); }

        /// <summary>
        /// Unity's GetKeyUp is true only in the frame the key is released, but here it is true for
        /// any key pressed since the last EndFrame.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return keys.Contains(key); }
    }

    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public static string loadedLevelName { get { return Engine.ActiveScene; } }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestScene(name, true); }

        // The device language comes from the environment's LANG, as DESIGN.md says.
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("ko")) return SystemLanguage.Korean;
                if (lang.StartsWith("ja")) return SystemLanguage.Japanese;
                return SystemLanguage.English;
            }
        }

        // The folder for saved data; the setting UNITY_PERSISTENT_DATA_PATH points it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SlimeDefence");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        /// <summary>
        /// Unity opens the address in the system browser, but this stub only records it in
        /// Engine.OpenedUrls and prints it.
        /// </summary>
        public static void OpenURL(string url) { Engine.OpenedUrls.Add(url); Console.WriteLine("[Application.OpenURL] " + url); }
        public static void Quit() { Engine.QuitRequested = true; Console.WriteLine("[Application.Quit]"); }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, while Unity reports the actual screen or window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class Debug
    {
        static void Write(LogType type, string text)
        {
            string prefix = type == LogType.Log ? "" : "[" + type + "] ";
            Console.WriteLine(prefix + text);
        }
        public static void Log(object message) { Write(LogType.Log, message == null ? "Null" : message.ToString()); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write(LogType.Warning, "" + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write(LogType.Error, "" + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() { data = new byte[0]; }
        public TextAsset(string text) { data = System.Text.Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(data); } }
        public override string ToString() { return text; }
    }

    // Resources.Load reads Resources/<path>.* beside the game as a TextAsset where the file exists;
    // anything else is a blank placeholder (a template GameObject, or an empty asset of the type
    // asked for), standing in for the art and prefabs that are not in the repository.
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        internal static void Clear() { loaded.Clear(); }
        static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        /// <summary>
        /// A missing asset gives a placeholder here, whereas Unity's Resources.Load returns null.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type.FullName;
            if (loaded.TryGetValue(key, out Object found) && found) return found;
            Object asset = null;
            string dir = Path.GetDirectoryName(Path.Combine(Folder, path));
            string file = Path.GetFileName(path);
            if ((type == typeof(Object) || type == typeof(TextAsset)) && Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir, file + ".*"))
                    if (Path.GetFileNameWithoutExtension(f) == file) { asset = new TextAsset(File.ReadAllBytes(f)); break; }
            if (asset == null)
            {
                if (type == typeof(Object) || type == typeof(GameObject)) asset = Engine.MakePrefab(path, file);
                else if (typeof(Component).IsAssignableFrom(type)) asset = Engine.MakePrefab(path, file).GetComponent(type);
                else if (!type.IsAbstract) asset = (Object)Activator.CreateInstance(type);
                else return null;
            }
            asset.name = file;
            loaded[key] = asset;
            return asset;
        }
    }
}
