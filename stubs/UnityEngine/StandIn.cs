// Stand-in for the Unity engine: StandIn is NOT a Unity API. It holds the stand-in's settings and plays the Unity player's
// part: the scene registry, message dispatch (Awake, OnEnable, Start, Update, ...), coroutines, Invoke, the frame loop,
// deferred Destroy and level loading through the Scenes table the Host registers.
//   Settings: ResourcesPath, PersistentDataPath, StreamingAssetsPath, HostRedirect ("127.0.0.1:5123"), Scenes.
//   Frame(dt): one player-loop frame.
//   Exceptions: exceptions thrown by message methods, coroutines and invokes (also written to the console, as Unity logs them).
//   Roots: the scene's live root objects (for the Host's screen and object paths).
//   QuitRequested: Application.Quit was called (the Host then ends the program).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class StandIn
    {
        public static string ResourcesPath = "Resources";
        public static string PersistentDataPath = Path.Combine(Path.GetTempPath(), "standin-persistent");
        public static string StreamingAssetsPath = "StreamingAssets";
        public static string HostRedirect;
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static bool QuitRequested;
        public static GameObject[] Roots => Objects.Where(g => !g._destroyed && g.transform._parent == null).ToArray();

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Invoker> Invokes = new List<Invoker>();
        static readonly List<Object> Doomed = new List<Object>();
        internal static int LoadedLevel, PendingLevel = -1;
        static bool _building;
        internal static AsyncOperation PendingOp;

        internal sealed class Invoker { public MonoBehaviour Owner; public string Method; public float At, Rate; public int Frame; }

        public static void Frame(float deltaTime = 1f / 60)
        {
            if (PendingLevel >= 0) LoadLevelNow();
            // Time moves by the caller's step (1/60 s by default) rather than by measured real
            // time, so each Frame call is one repeatable frame of fixed length.
            Time.Advance(deltaTime);
            foreach (var mb in Behaviours.ToArray()) if (Live(mb) && mb.enabled) RunStart(mb);
            // FixedUpdate runs exactly once per frame whatever the step, unlike Unity, which runs
            // it zero or more times per frame to keep a fixed timestep.
            Tick("FixedUpdate");
            Tick("Update");
            foreach (var inv in Invokes.ToArray())
            {
                if (inv.Frame >= Time.frameCount || Time.time < inv.At || !Invokes.Contains(inv)) continue;
                if (inv.Rate > 0) inv.At += inv.Rate; else Invokes.Remove(inv);
                Send(inv.Owner, inv.Method);
            }
            foreach (var co in Coroutines.ToArray())
                if (!co.Done && co.Wait != null && co.Wait()) { co.Wait = null; Step(co); }
            Tick("LateUpdate");
            while (Doomed.Count > 0) { var d = Doomed[0]; Doomed.RemoveAt(0); DestroyNow(d); }
            Objects.RemoveAll(g => g._destroyed);
            Behaviours.RemoveAll(b => b._destroyed);
            Coroutines.RemoveAll(c => c.Done);
        }

        static void Tick(string message)
        {
            foreach (var mb in Behaviours.ToArray())
                if (Live(mb) && mb.enabled) { RunStart(mb); if (Live(mb) && mb.enabled) Send(mb, message); }
        }

        static void RunStart(MonoBehaviour mb)
        {
            if (mb._started) return;
            mb._started = true;
            Send(mb, "Start");
        }

        internal static bool Live(MonoBehaviour mb) => !mb._destroyed && mb._awoken && mb._go._inScene && mb._go.activeInHierarchy;

        // ---- lifecycle ----
        internal static void Wake(MonoBehaviour mb)
        {
            if (_building || mb._destroyed || !mb._go.activeInHierarchy) return;
            if (!mb._awoken) { mb._awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb._onEnabled && !mb._destroyed && mb._go.activeInHierarchy) { mb._onEnabled = true; Send(mb, "OnEnable"); }
        }

        internal static void Activate(GameObject go)
        {
            foreach (var g in go.Tree(false).ToArray())
                foreach (var mb in g._comps.OfType<MonoBehaviour>().ToArray()) Wake(mb);
        }

        static void Deactivate(GameObject go)
        {
            foreach (var g in go.Tree(true).ToArray())
                foreach (var mb in g._comps.OfType<MonoBehaviour>().ToArray()) Disable(mb, true);
        }

        static void Disable(MonoBehaviour mb, bool stopCoroutines)
        {
            if (stopCoroutines) StopCoroutines(mb, null);
            if (mb._onEnabled) { mb._onEnabled = false; Send(mb, "OnDisable"); }
        }

        // After a GameObject's activeSelf or parent changed (was: its activeInHierarchy before).
        internal static void ActiveChanged(GameObject go, bool was)
        {
            if (!go._inScene || go._destroyed) return;
            bool now = go.activeInHierarchy;
            if (now && !was) Activate(go);
            else if (!now && was) Deactivate(go);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb._destroyed || mb._go == null || !mb._go._inScene || !mb._go.activeInHierarchy) return;
            if (mb.enabled) Wake(mb);
            else Disable(mb, false);
        }

        internal static void DestroyLater(Object o) => Doomed.Add(o);

        internal static void DestroyNow(Object o)
        {
            if (o is null || o._destroyed) return;
            if (o is GameObject go)
            {
                var tree = go.Tree(true).ToList();
                var mbs = tree.SelectMany(g => g._comps.OfType<MonoBehaviour>()).ToList();
                foreach (var mb in mbs) Disable(mb, true);
                foreach (var mb in mbs) if (mb._awoken && !mb._destroyed) Send(mb, "OnDestroy");
                go.transform._parent?._children.Remove(go.transform);
                go.transform._parent = null;
                foreach (var g in tree) { g._destroyed = true; foreach (var c in g._comps) Kill(c); }
            }
            else if (o is Transform) Debug.LogError("Can't destroy Transform component.");
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    Disable(mb, true);
                    if (mb._awoken) Send(mb, "OnDestroy");
                }
                c._go?._comps.Remove(c);
                Kill(c);
            }
            else o._destroyed = true;
        }

        static void Kill(Component c)
        {
            c._destroyed = true;
            if (c is MonoBehaviour mb) mb.CancelInvoke();
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string, int), MethodInfo> Methods = new Dictionary<(Type, string, int), MethodInfo>();

        // argCount -1: a method with 0 or 1 parameters (0 preferred); otherwise exactly argCount parameters.
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (Methods.TryGetValue(key, out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToList();
                found = argCount < 0
                    ? ms.FirstOrDefault(m => m.GetParameters().Length == 0) ?? ms.FirstOrDefault(m => m.GetParameters().Length == 1)
                    : ms.FirstOrDefault(m => m.GetParameters().Length == argCount);
            }
            return Methods[key] = found;
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (ArgumentException e) { Report(e); }
            return null;
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Console.Error.WriteLine("Exception: " + e);
        }

        internal static void Send(MonoBehaviour mb, string message)
        {
            var m = FindMethod(mb.GetType(), message, 0);
            if (m != null) Call(mb, m, null);
        }

        internal static bool SendMessage(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy) return false;
            bool any = false;
            foreach (var mb in go._comps.OfType<MonoBehaviour>().ToArray())
            {
                var m = FindMethod(mb.GetType(), name, -1);
                if (m == null || mb._destroyed) continue;
                any = true;
                Call(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            return any;
        }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (owner._destroyed || !owner._go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { Owner = owner, Name = name };
            co.Stack.Push(routine);
            Coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (!co.Done)
            {
                var top = co.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); co.Done = true; return; }
                if (co.Done) return;
                if (!more)
                {
                    co.Stack.Pop();
                    if (co.Stack.Count == 0) co.Done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator sub) { co.Stack.Push(sub); continue; }
                // Any yielded value other than a nested IEnumerator, WaitForSeconds, Coroutine,
                // AsyncOperation or WWW (for example WaitForEndOfFrame or WaitForFixedUpdate)
                // falls to the last branch and resumes only after Update of a later frame, unlike
                // Unity, which resumes those at the end of the frame or after FixedUpdate.
                int frame = Time.frameCount;
                if (y is WaitForSeconds w) { float at = Time.time + w.Seconds; co.Wait = () => Time.frameCount > frame && Time.time >= at; }
                else if (y is Coroutine other) co.Wait = () => other.Done;
                else if (y is AsyncOperation op) co.Wait = () => op.isDone;
                else if (y is WWW www) co.Wait = () => www.isDone;
                else co.Wait = () => Time.frameCount > frame;
                return;
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (var co in Coroutines) if (co.Owner == owner && (name == null || name == co.Name)) co.Done = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
            Invokes.Add(new Invoker { Owner = owner, Method = method, At = Time.time + time, Rate = rate, Frame = Time.frameCount });

        // ---- levels ----
        internal static AsyncOperation RequestLevel(int level, bool async)
        {
            PendingLevel = level;
            PendingOp = async ? new AsyncOperation() : null;
            return PendingOp;
        }

        static void LoadLevelNow()
        {
            int level = PendingLevel;
            var op = PendingOp;
            PendingLevel = -1; PendingOp = null;
            foreach (var g in Objects.ToArray())
                if (!g._destroyed && !g._keep && g.transform._parent == null) DestroyNow(g);
            LoadedLevel = level;
            // As in Unity, the scene's objects wake (Awake, OnEnable) once all of them exist.
            _building = true;
            try
            {
                if (Scenes.TryGetValue(level, out var build)) build();
                else Debug.LogError("Level " + level + " is not registered in StandIn.Scenes");
            }
            finally { _building = false; }
            foreach (var g in Objects.ToArray()) if (!g._destroyed && g.transform._parent == null && g.activeInHierarchy) Activate(g);
            foreach (var mb in Behaviours.ToArray())
            {
                if (!Live(mb)) continue;
                var m = FindMethod(mb.GetType(), "OnLevelWasLoaded", 1);
                if (m != null) Call(mb, m, new object[] { level });
            }
            op?.Finish();
        }
    }
}
