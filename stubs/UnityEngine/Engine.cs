// Stand-in for the Unity engine: the player loop, the part that the host drives. The host names a
// builder for each scene and the first scene, sets the input that the next frame sees, and runs frames
// of 0.02 s: Start, physics, the click's OnMouseUpAsButton, Update, due Invokes and coroutines, OnGUI.
// A scene load takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Engine
    {
        // Input for the next frame, cleared after it; clicked is the object released on.
        public static bool press, release, escape;
        public static GameObject clicked;
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string scene, next;
        static IDictionary<string, Action> builders;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, int due, int repeat, Action run)> timers = new List<(MonoBehaviour, int, int, Action)>();
        static int frame;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Boot(IDictionary<string, Action> scenes, string first, bool editor)
        {
            builders = scenes;
            Application.isEditor = editor;
            quit = press = release = escape = false;
            clicked = null;
            frame = 0;
            Time.time = 0;
            PlayerPrefs.values.Clear();
            Social.Active = new Local();
            Load(first);
        }

        public static void Frame()
        {
            Time.time = ++frame * Time.deltaTime;
            foreach (var behaviour in Live())
                if (started.Add(behaviour)) Call(behaviour, "Start");
            foreach (var body in objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody2D>()))
            {
                if (body == null || body.isKinematic) continue;
                body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
                body.transform.position.x += body.velocity.x * Time.deltaTime;
                body.transform.position.y += body.velocity.y * Time.deltaTime;
            }
            clicked?.SendMessage("OnMouseUpAsButton");
            foreach (var behaviour in Live()) Call(behaviour, "Update");
            var live = Live();
            foreach (var timer in timers.Where(t => t.due <= frame && live.Contains(t.owner)).ToList())
            {
                timers.Remove(timer);
                if (timer.repeat > 0) timers.Add((timer.owner, frame + timer.repeat, timer.repeat, timer.run));
                timer.run();
            }
            foreach (var behaviour in Live()) Call(behaviour, "OnGUI");
            press = release = escape = false;
            clicked = null;
            if (next != null) Load(next);
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        static void Load(string name)
        {
            objects.Clear();
            timers.Clear();
            started.Clear();
            next = null;
            scene = name;
            builders[name]();
            foreach (var o in objects.ToList()) o.SendMessage("Awake");
            Console.WriteLine("scene " + name);
        }

        // Calls a script's message; a message method may leave out its parameter.
        internal static void Call(MonoBehaviour behaviour, string method, object value = null)
        {
            var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null,
                          found.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        public static int Frames(float seconds) => (int)Math.Round(seconds / Time.deltaTime);

        internal static void Schedule(MonoBehaviour owner, int frames, int repeat, Action run) =>
            timers.Add((owner, frame + frames, repeat, run));

        // Runs a coroutine up to its next yield: WaitForSeconds waits that long, anything else a frame.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Schedule(owner, routine.Current is WaitForSeconds wait ? Frames(wait.seconds) : 1, 0, () => Resume(owner, routine));
        }
    }
}
