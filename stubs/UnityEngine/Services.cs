// Stand-in for the Unity engine: Time, Application, PlayerPrefs (a file under persistentDataPath), Debug, Screen, Input, Physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale { get; set; } = 1;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            // Real time moves only by the dt passed in here, not by the wall clock as in Unity.
            realtimeSinceStartup += dt;
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        public static int loadedLevel => StandIn.LoadedLevel;
        public static void LoadLevel(int index) => StandIn.RequestLevel(index, false);
        public static AsyncOperation LoadLevelAsync(int index) => StandIn.RequestLevel(index, true);
        public static string persistentDataPath => StandIn.PersistentDataPath;
        public static string streamingAssetsPath => StandIn.StreamingAssetsPath;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// This only logs the address and opens nothing.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void Quit() { Debug.Log("Application.Quit"); StandIn.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> _prefs;
        static string FilePath => Path.Combine(StandIn.PersistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, string> Prefs => _prefs ?? (_prefs = File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>());

        static string Get(string key, char kind) => Prefs.TryGetValue(key, out var v) && v.Length > 0 && v[0] == kind ? v.Substring(1) : null;
        public static int GetInt(string key, int defaultValue = 0) => int.TryParse(Get(key, 'i'), out var v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
        public static void SetInt(string key, int value) => Prefs[key] = "i" + value;
        public static void SetString(string key, string value) => Prefs[key] = "s" + value;
        public static void DeleteKey(string key) => Prefs.Remove(key);
        public static void Save()
        {
            Directory.CreateDirectory(StandIn.PersistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    // The left button as a player's touch: Press/Move/Release between frames; down and up hold for the next frame only.
    public static class Input
    {
        static int _downFrame = -1, _upFrame = -1;
        public static Vector3 mousePosition { get; set; }
        public static string inputString { get; set; } = "";
        public static bool GetMouseButtonDown(int button) => button == 0 && _downFrame == Time.frameCount;
        public static bool GetMouseButtonUp(int button) => button == 0 && _upFrame == Time.frameCount;
        public static void Press(Vector3 position) { mousePosition = position; _downFrame = Time.frameCount + 1; }
        public static void Move(Vector3 position) => mousePosition = position;
        public static void Release() => _upFrame = Time.frameCount + 1;
    }

    public static class Physics
    {
        /// <summary>
        /// This always misses, whatever colliders exist, where Unity tests the scene's colliders.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = default(RaycastHit); return false; }
    }
}
