// Stand-in for the engine's runtime services: Application, Time, PlayerPrefs (kept in memory for
// the run) and Debug (printed to standard output).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, Android }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        internal static string levelToLoad;

        // The host sets the platform it plays.
        public static RuntimePlatform platform;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // The scene is swapped in after this frame.
        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class PlayerPrefs
    {
        private static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>();

        public static IEnumerable<KeyValuePair<string, object>> all { get { return prefs; } }

        public static bool HasKey(string key) { return prefs.ContainsKey(key); }

        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }

        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }

        // A missing key, or one stored as another type, reads the default.
        private static T Get<T>(string key, T missing)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is T ? (T)value : missing;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
    }
}
