// Stand-in for the Unity engine (UnityEngine): time, saved settings, input set by the host between
// frames, the application and screen, the log, and the attributes and enums the game names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The host's step times timeScale, set at the start of each frame.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
        /// <summary>Scaled seconds since the host began; WaitForSeconds counts in it.</summary>
        internal static double elapsed;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Saved settings, kept for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum KeyCode { Escape, Home }

    /// <summary>Keys, axes, touches and tilt as the host sets them between frames.</summary>
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 acceleration;

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0;
        }

        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return down.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
        public static bool GetKeyUp(string name) { return up.Contains(name); }

        public static int touchCount { get { return touches.Count; } }

        /// <summary>As the engine: an index past touchCount throws.</summary>
        public static Touch GetTouch(int index)
        {
            if (index >= touches.Count) throw new ArgumentException("Index out of bounds.");
            return touches[index];
        }

        /// <summary>Host: a key goes down or up; Down and Up hold for the next frame.</summary>
        public static void SetKey(string name, bool pressed)
        {
            if (pressed) { held.Add(name); down.Add(name); }
            else { held.Remove(name); up.Add(name); }
        }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        /// <summary>Host: one finger; Began and Moved turn Stationary after a frame, Ended leaves.</summary>
        public static void SetTouch(TouchPhase phase, float x, float y)
        {
            touches.Clear();
            touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            for (int i = touches.Count - 1; i >= 0; i--)
            {
                Touch t = touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { touches.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                touches[i] = t;
            }
        }
    }

    public enum RuntimePlatform { WindowsEditor, Android }

    public static class Application
    {
        /// <summary>Android only when the host says so.</summary>
        public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
        public static int targetFrameRate;

        /// <summary>Empties the scene and runs the host's builder for that level.</summary>
        public static void LoadLevel(string name) { Host.Load(name); }

        public static void Quit() { Host.quit = true; }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine("[log] " + message); }
    }

    public enum Space { World, Self }
    public enum PlayMode { StopSameLayer, StopAll }
    public enum WrapMode { Once, Loop }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public sealed class ExecuteInEditMode : Attribute { }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
