// Stand-in for the part of the Unity player that runs scripts: the frame loop (Awake, Start, Update,
// coroutines, LateUpdate, deferred destroys), pausing, scene loads handed to the host, and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static int frame;

        // Makes the scene that Application.LoadLevelAdditiveAsync asks for, by name.
        public static Action<string> sceneLoader;
        // Every line printed: Debug.Log, errors, opened URLs.
        public static readonly List<string> output = new List<string>();
        public static Action<string> printer = Console.WriteLine;

        // The scene's top-level objects, in the order they were made.
        public static GameObject[] Roots() => GameObject.all.Where(g => g.transform.parent == null).ToArray();

        public static void Print(string line)
        {
            output.Add(line);
            printer?.Invoke(line);
        }

        // A new, empty world: for a fresh start of the player and for each test.
        public static void Reset()
        {
            foreach (var g in GameObject.all.ToList()) g.Remove();
            scripts.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            operations.Clear();
            output.Clear();
            Input.Reset();
            Time.time = 0;
            frame = 0;
        }

        static IEnumerable<MonoBehaviour> Running() =>
            scripts.ToList().Where(s => !s.destroyed && s.enabled && s.gameObject.activeInHierarchy);

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, args.Select(a => a.GetType()).ToArray(), null);
            try { m?.Invoke(script, args); }
            catch (TargetInvocationException e) { Print("Exception in " + script.GetType().Name + "." + method + ": " + e.InnerException); }
        }

        public static void Frame()
        {
            foreach (var op in operations.ToList())
            {
                op.progress = Math.Min(0.9f, op.progress + 0.3f);
                if (--op.framesLeft > 0) continue;
                operations.Remove(op);
                op.complete?.Invoke();
                op.progress = 1;
                op.isDone = true;
            }
            foreach (var s in Running().Where(s => !s.awoken)) { s.awoken = true; Call(s, "Awake"); }
            foreach (var s in Running().Where(s => !s.started)) { s.started = true; Call(s, "Start"); }
            foreach (var s in Running()) Call(s, "Update");
            foreach (var c in coroutines.ToList())
                if (c.frame < frame && Time.time >= c.resumeAt && (c.operation == null || c.operation.isDone)) Resume(c);
            foreach (var s in Running()) Call(s, "LateUpdate");
            Input.EndFrame();
            foreach (var o in destroyQueue.ToList())
            {
                if (o is GameObject g) { g.transform.parent = null; g.Remove(); }
                else o.destroyed = true;
            }
            destroyQueue.Clear();
            frame++;
            Time.time += Time.deltaTime;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        // Unity tells every script when the application is paused and resumed.
        public static void Pause(bool paused)
        {
            foreach (var s in scripts.ToList()) Call(s, "OnApplicationPause", paused);
        }

        // Runs a coroutine to its next yield and notes what it waits for.
        internal static void Resume(Coroutine c)
        {
            bool more;
            try { more = !c.owner.destroyed && c.routine.MoveNext(); }
            catch (Exception e) { Print("Exception in coroutine: " + e); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            c.frame = frame;
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            c.operation = c.routine.Current as AsyncOperation;
        }
    }
}
