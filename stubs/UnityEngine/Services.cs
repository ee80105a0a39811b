// Stand-in for the Unity engine: stored settings, the application, input, resources, time and
// coroutine waits.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A key-value store for the run of the program; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float number ? number : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        /// <summary>The platform the game is built for.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.Request(name);

        public static void Quit() => Engine.Quitting = true;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>True for the keys that the start holds down in this frame.</summary>
        public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);
    }

    public static class Resources
    {
        /// <summary>What the start put under that path, or null.</summary>
        public static Object Load(string path) => Engine.Assets.TryGetValue(path, out var asset) ? asset : null;
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
