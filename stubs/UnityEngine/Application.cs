// Stand-in for the Unity engine (Application, PlayerPrefs, Debug, Random, Caching, SceneManager, enums): not Unity's code; written from the callers in src/.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Values as Unity numbers them.
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish,
        French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish,
        Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese,
        ChineseSimplified, ChineseTraditional, Unknown
    }

    // The paths and platform facts are set by the host; defaults are folders under the current directory.
    public static partial class Application
    {
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Data");
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static string version { get; set; } = "1.0.0";
    }

    // Kept in memory only.
    public static partial class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out string v) ? v : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
    }

    public static partial class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(message);
        public static void LogWarning(object message) => Console.Out.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static partial class Random
    {
        static readonly System.Random rng = new System.Random();
        // For ints max is excluded, as in Unity.
        public static float Range(float min, float max) => min + (max - min) * (float)rng.NextDouble();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
    }

    public static partial class Caching
    {
        public static bool ready => true;
    }
}

namespace UnityEngine.SceneManagement
{
    // Engine scenes are not written: loading one unloads the current scene (every root object not kept by DontDestroyOnLoad)
    // on the next frame and loads nothing.
    public static partial class SceneManager
    {
        internal static readonly List<AsyncOperation> pending = new List<AsyncOperation>();

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            pending.Add(op);
            return op;
        }

        internal static void FinishLoads()
        {
            if (pending.Count == 0) return;
            AsyncOperation[] ops = pending.ToArray();
            pending.Clear();
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go && go.transform.parent == null && !go.m_dontDestroy) Engine.DestroyNow(go);
            }
            foreach (AsyncOperation op in ops) op.isDone = true;
        }
    }
}
