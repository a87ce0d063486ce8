// Stand-in for the Unity engine's input, saved preferences, assets and level loading: only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static bool held, up, escape;

        // In pixels, from the bottom left of the screen.
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && escape; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out object value) && value is int number ? number : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out object value) && value is string text ? text : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            return Runtime.Assets.TryGetValue(path, out Object asset) ? asset : null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    // Levels load at the end of the frame.
    public static class Application
    {
        public static void LoadLevel(string name) { Runtime.Request(name, false); }
        public static void LoadLevelAdditive(string name) { Runtime.Request(name, true); }
    }
}
