// Stand-in for Unity's services: Debug (prints), PlayerPrefs (in memory, optionally kept in the file that
// PLAYERPREFS_FILE names), Application, Input (what the host pressed for this frame), Time, Screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Host.Print(Convert.ToString(message)); }
        public static void LogWarning(object message) { Host.Print("Warning: " + message); }
        public static void LogError(object message) { Host.Print("Error: " + message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        static bool _loaded;

        static Dictionary<string, object> values
        {
            get
            {
                if (!_loaded) Load();
                return _values;
            }
        }

        static string file { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"); } }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0)
        { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "")
        { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>Writes every value to the PLAYERPREFS_FILE file, one per line: type, key, value (strings in Base64).</summary>
        public static void Save()
        {
            if (string.IsNullOrEmpty(file)) return;
            var sb = new StringBuilder();
            foreach (var kv in values)
            {
                if (kv.Value is int) sb.Append("i\t").Append(kv.Key).Append('\t').Append((int)kv.Value).Append('\n');
                else sb.Append("s\t").Append(kv.Key).Append('\t').Append(Convert.ToBase64String(Encoding.Unicode.GetBytes((string)kv.Value))).Append('\n');
            }
            File.WriteAllText(file, sb.ToString());
        }

        static void Load()
        {
            _loaded = true;
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                if (parts[0] == "i") _values[parts[1]] = int.Parse(parts[2]);
                else _values[parts[1]] = Encoding.Unicode.GetString(Convert.FromBase64String(parts[2]));
            }
        }

        internal static void Reset() { _values.Clear(); _loaded = false; }
    }

    public static class Application
    {
        /// <summary>At the end of this frame the scene's objects are destroyed and the named scene is built.</summary>
        public static void LoadLevel(string name) { Host.LoadLevel(name); }
        /// <summary>
        /// Only prints the address, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Host.Print("Application.OpenURL: " + url); }
        public static void Quit() { Host.Print("Application.Quit"); Host.quit = true; }
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Host.held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
        /// <summary>
        /// Only button 0 can report a press here, while Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && Host.tap; }
    }

    public static class Time
    {
        internal static float deltaTimeValue;

        /// <summary>The scaled frame time; the fixed step inside FixedUpdate.</summary>
        public static float deltaTime { get { return Host.inFixedStep ? fixedDeltaTime : deltaTimeValue; } }
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// Public and writable here, while Unity's Time.time is read-only.
        /// </summary>
        public static float time;
        /// <summary>0 stops fixed steps and scaled time.</summary>
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>
    /// These values are numbered in order from zero here, while Unity's KeyCode values follow
    /// character codes, so a cast to or from int gives different numbers than in Unity.
    /// </summary>
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0
    }
}
