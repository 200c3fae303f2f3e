// Stand-in for the Unity engine's player loop: level loading, Awake, Start, Update, Invoke,
// coroutines and OnGUI, with the frame's click and key. The example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The host's list of levels, and what makes a level's objects.
        public static string[] levels = new string[0];
        public static Action<string> build;
        public static List<string> log = new List<string>();
        public static bool quit;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Call> calls = new List<Call>();
        internal static List<Routine> routines = new List<Routine>();
        internal static string pending;
        internal static KeyCode key;
        static int frame;

        internal class Call { public MonoBehaviour target; public string method; public float due, rate; }
        internal class Routine { public IEnumerator it; public float due; public int frame; }

        public static void Log(string line) { Console.WriteLine(line); log.Add(line); }

        public static IEnumerable<GameObject> Active => objects.Where(o => o.activeSelf);

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

        // One frame of the given seconds, with an optional click (screen pixels, origin top left) and key.
        public static void Frame(float seconds = 1 / 60f, (float x, float y)? click = null, KeyCode key = KeyCode.None)
        {
            if (pending != null) Load();
            frame++;
            Engine.key = key;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // Awake here waits for the next frame and an active object, while Unity calls it as
            // soon as an active object is created or loaded.
            Each("Awake", b => !b.awoken && (b.awoken = true));
            Each("Start", b => b.awoken && !b.started && (b.started = true));
            Each("Update", b => b.started);
            foreach (var c in calls.ToArray())
                if (Time.time >= c.due)
                {
                    if (c.rate > 0) c.due += c.rate; else calls.Remove(c);
                    Send(c.target, c.method);
                }
            foreach (var r in routines.ToArray())
                if (frame > r.frame && Time.time >= r.due) Step(r);
            GUI.drawn.Clear();
            GUI.click = click;
            Each("OnGUI", b => b.started);
            GUI.click = null;
        }

        static void Load()
        {
            string name = pending;
            pending = null;
            int index = Array.FindIndex(levels, l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                Log($"Level '{name}' couldn't be loaded because it is not in the list of levels");
                return;
            }
            // Old objects are dropped without OnDisable or OnDestroy, which Unity sends when a
            // scene unloads.
            objects.Clear();
            calls.Clear();
            routines.Clear();
            Application.loadedLevel = index;
            build(levels[index]);
        }

        static void Each(string message, Func<MonoBehaviour, bool> due)
        {
            foreach (var b in objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()))
                if (b.gameObject.activeSelf && due(b)) Send(b, message);
        }

        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.it.MoveNext()) return;
            r.frame = frame;
            r.due = Time.time + (r.it.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        // Calls a Unity message (a method of any access) by name.
        internal static object Send(object target, string method, object arg = null)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // An exception from a message ends the whole frame here, while Unity logs it and goes
            // on running the other scripts.
            return m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }
    }
}
