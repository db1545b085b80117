// Stand-in for Unity's player loop, MonoBehaviour messages, coroutines and Time. Not Unity's code.
// EngineLoop is the stand-in's own API (Unity has none like it): the start program and tests drive frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // > 0: every frame advances game time by this many seconds; 0: game time follows the real clock.
        public static float step;
        // Set once Application.Quit or Quit() has ended the run.
        public static bool quit { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static bool quitAsked;
        static double last;
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

        public static void Tick()
        {
            SceneManagement.SceneManager.Apply();
            double now = clock.Elapsed.TotalSeconds;
            float real = (float)(now - last);
            last = now;
            Time.Advance(step > 0 ? step : Math.Min(real, 1 / 3f));
            Input.Frame();
            foreach (var b in behaviours.ToArray())
                if (!b.started && !b.destroyed && b.isActiveAndEnabled)
                {
                    b.started = true;
                    if (Send(b, "Start", out var r) && r is IEnumerator e) b.StartCoroutine(e);
                }
            Each("Update");
            foreach (var c in routines.ToArray()) if (c.frame < Time.frameCount && c.Ready()) c.Step();
            Each("LateUpdate");
            while (toDestroy.Count > 0)
            {
                var d = toDestroy.ToArray();
                toDestroy.Clear();
                foreach (var o in d) o.Kill();
            }
            if (quitAsked) Quit();
        }
        static void Each(string message)
        {
            foreach (var b in behaviours.ToArray()) if (b.started && !b.destroyed && b.isActiveAndEnabled) Send(b, message, out _);
        }

        public static void RunFrames(int frames)
        {
            for (int i = 0; i < frames && !quit; i++) { Tick(); Pace(); }
        }

        // Runs frames until done() is true (returns true) or timeoutSeconds of real time pass (returns false).
        public static bool RunUntil(Func<bool> done, float timeoutSeconds)
        {
            var end = clock.Elapsed.TotalSeconds + timeoutSeconds;
            while (!done())
            {
                if (quit || clock.Elapsed.TotalSeconds > end) return false;
                Tick();
                Pace();
            }
            return true;
        }
        static void Pace()
        {
            double frame = step > 0 ? 0.001 : 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            var wait = last + frame - clock.Elapsed.TotalSeconds;
            if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
        }

        // Ends the run as Unity does: OnApplicationQuit, then every object is destroyed.
        public static void Quit()
        {
            foreach (var b in behaviours.ToArray()) Send(b, "OnApplicationQuit", out _);
            Reset();
            quit = true;
        }

        // Destroys every object and forgets pending work, the added scenes and the asset provider, so a test starts from an empty world.
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.transform._parent == null) g.Kill();
            objects.Clear(); behaviours.Clear(); routines.Clear(); toDestroy.Clear();
            quit = quitAsked = false;
            SceneManagement.SceneManager.Reset();
        }

        public static void Pause(bool paused)
        {
            foreach (var b in behaviours.ToArray())
            {
                Send(b, "OnApplicationFocus", out _, !paused);
                Send(b, "OnApplicationPause", out _, paused);
            }
        }

        // The key reads as pressed (Input.GetKeyDown) in the next frame and released (Input.GetKeyUp) in the one after.
        public static void PressKey(KeyCode key) => Input.queued.Add(key);

        internal static void Activate(Component c, bool on)
        {
            if (!(c is MonoBehaviour b)) return;
            if (on)
            {
                if (!b.awoken) { b.awoken = true; Send(b, "Awake", out _); }
                if (b.enabled && !b.destroyed) Send(b, "OnEnable", out _);
            }
            else
            {
                if (b.enabled) Send(b, "OnDisable", out _);
                b.StopAllCoroutines();
            }
        }

        // Calls a Unity message (usually a private method) on the behaviour, as Unity does; an exception is logged.
        internal static bool Send(MonoBehaviour b, string name, out object result, params object[] args)
        {
            result = null;
            var key = (b.GetType(), name, args.Length);
            if (!messages.TryGetValue(key, out var m))
            {
                for (var t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                messages[key] = m;
            }
            if (m == null) return false;
            try { result = m.Invoke(b, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = this, root = routine };
            c.stack.Push(routine);
            EngineLoop.routines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(IEnumerator routine) => EngineLoop.routines.FirstOrDefault(c => c.owner == (object)this && c.root == routine)?.Stop();
        public void StopCoroutine(Coroutine routine) => routine?.Stop();
        public void StopAllCoroutines()
        {
            foreach (var c in EngineLoop.routines.Where(c => c.owner == (object)this).ToArray()) c.Stop();
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int frame;
        internal bool done;
        object wait;
        float until;

        internal bool Ready() => wait is Coroutine c ? c.done : wait is AsyncOperation a ? a.isDone : Time.time >= until;

        internal void Step()
        {
            frame = Time.frameCount;
            while (!done)
            {
                if (stack.Count == 0) { Stop(); return; }
                var e = stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception x) { Debug.LogException(x); Stop(); return; }
                if (!more) { stack.Pop(); continue; }
                wait = e.Current;
                if (wait is IEnumerator n) { stack.Push(n); continue; }
                // No FixedUpdate runs here: WaitForFixedUpdate, like any yield other than
                // WaitForSeconds, a Coroutine or an AsyncOperation, resumes in the next frame,
                // while Unity resumes it after the next FixedUpdate.
                until = wait is WaitForSeconds w ? Time.time + w.seconds : 0;
                return;
            }
        }

        internal void Stop()
        {
            done = true;
            EngineLoop.routines.Remove(this);
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        /// <summary>
        /// Internal here; Unity's Time.frameCount is public.
        /// </summary>
        internal static int frameCount;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1;
        public static float realtimeSinceStartup => (float)EngineLoop.clock.Elapsed.TotalSeconds;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            frameCount++;
        }
    }
}
