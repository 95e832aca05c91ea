// Stand-in for the Unity engine: time, input, the player's platform and storage, and what the device
// shows outside the scene, which prints one line each on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 s here, the length of every engine frame, whereas in Unity deltaTime is
        /// the length of the last frame and varies.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.press;
        public static bool GetButtonUp(string button) => button == "Fire1" && Engine.release;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && Engine.escape;
    }

    public enum RuntimePlatform { LinuxEditor, Android }

    public static class Application
    {
        public static bool isEditor { get; internal set; }
        public static RuntimePlatform platform => isEditor ? RuntimePlatform.LinuxEditor : RuntimePlatform.Android;
        public static bool runInBackground;

        /// <summary>
        /// Ends the run in the editor too, where Unity ignores Quit.
        /// </summary>
        public static void Quit()
        {
            if (!Engine.quit) Console.WriteLine("quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public static class Screen
    {
        public static int width => 480;
        public static int height => 800;
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("vibrate");
    }

    public class WWW
    {
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
