// Stands in for Unity's engine services, which can't be had here: time, prefs kept in memory,
// the application, render settings, the log and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetString(string key, string value) { values[key] = value; }
        /// <summary>
        /// Does nothing: the values stay in memory only, while Unity's Save writes them to disk.
        /// </summary>
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }

        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
        }
    }

    /// <summary>
    /// Records what it is asked to do in Engine.openedURLs and Engine.quitRequested.
    /// </summary>
    public static class Application
    {
        public static void OpenURL(string url) { Engine.openedURLs.Add(url); }
        public static void Quit() { Engine.quitRequested = true; }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public static class Debug
    {
        public static void LogWarning(object message, Object context) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message, Object context) { Console.WriteLine("Error: " + message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get { return Engine.buildScenes[buildIndex]; } }
    }

    /// <summary>
    /// Loading a scene makes it the active one; the scenes are Engine.buildScenes.
    /// </summary>
    public static class SceneManager
    {
        internal static int activeIndex;

        public static Scene GetActiveScene() { return new Scene { buildIndex = activeIndex }; }
        /// <summary>
        /// Takes effect at once, and an unknown name makes the index -1; Unity loads in the next
        /// frame and refuses a scene not in the build.
        /// </summary>
        public static void LoadScene(string sceneName) { activeIndex = Engine.buildScenes.IndexOf(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { activeIndex = sceneBuildIndex; }
    }
}
