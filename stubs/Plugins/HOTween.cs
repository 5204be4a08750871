// Stand-in for HOTween 1.x (Holoville.HOTween): tweens set their target's properties/fields by reflection over player time and fire their callbacks; driven by a hidden runner object.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;
using UnityEngine;

namespace Holoville.HOTween.Core.TweenDelegate
{
    // The callback type UIMoving imports by this (namespace) name; TweenParms.OnComplete takes it through an extension.
    public delegate void TweenCallback();
}

namespace Holoville.HOTween.Core.Easing
{
    public static class EaseCurve
    {
        const float C1 = 1.70158f, C3 = C1 + 1f, HalfPi = MathF.PI / 2f;

        /// <summary>
        /// EaseInOutQuad, EaseOutExpo and Linear have no case of their own, so they fall to the
        /// linear default; HOTween itself plays EaseInOutQuad and EaseOutExpo on their curves.
        /// </summary>
        public static float Apply(EaseType e, float t) => e switch
        {
            EaseType.EaseInSine => 1f - MathF.Cos(t * HalfPi),
            EaseType.EaseOutSine => MathF.Sin(t * HalfPi),
            EaseType.EaseInOutSine => -(MathF.Cos(MathF.PI * t) - 1f) / 2f,
            EaseType.EaseInQuad => t * t,
            EaseType.EaseOutQuad => 1f - (1f - t) * (1f - t),
            EaseType.EaseInQuint => MathF.Pow(t, 5),
            EaseType.EaseOutQuint => 1f - MathF.Pow(1f - t, 5),
            EaseType.EaseInOutQuint => t < 0.5f ? 16f * MathF.Pow(t, 5) : 1f - MathF.Pow(-2f * t + 2f, 5) / 2f,
            EaseType.EaseInExpo => t <= 0f ? 0f : MathF.Pow(2f, 10f * t - 10f),
            EaseType.EaseInBack => C3 * t * t * t - C1 * t * t,
            EaseType.EaseOutBack => 1f + C3 * MathF.Pow(t - 1f, 3) + C1 * MathF.Pow(t - 1f, 2),
            EaseType.EaseOutBounce => Bounce(t),
            _ => t,
        };

        static float Bounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d; return n * t * t + 0.984375f;
        }
    }
}

namespace Holoville.HOTween.Core
{
    // Shared base of Tweener and Sequence.
    public abstract class ABSTweenComponent
    {
        internal bool paused, killed;
        internal UpdateType updateType = HOTween.defUpdateType;

        public bool isComplete { get; internal set; }

        public void Play() => paused = false;
        public void Pause() => paused = true;

        public void Kill()
        {
            killed = true;
            HOTween.Remove(this);
        }

        internal abstract bool Targets(object target);
        internal abstract float Duration { get; }
        // Advances by dt seconds; true when finished (completed or gone).
        internal abstract bool Step(float dt);
    }
}

namespace Holoville.HOTween
{
    public enum EaseType
    {
        Linear, EaseInSine, EaseOutSine, EaseInOutSine, EaseInQuad, EaseOutQuad, EaseInOutQuad,
        EaseInQuint, EaseOutQuint, EaseInOutQuint, EaseInExpo, EaseOutExpo, EaseInBack, EaseOutBack, EaseOutBounce,
    }

    public enum LoopType { Restart, Yoyo }
    public enum UpdateType { Update, LateUpdate, FixedUpdate, TimeScaleIndependentUpdate }
    public enum PathType { Linear, Curved }

    public class TweenDelegate
    {
        public delegate void TweenCallback();
        public delegate void TweenCallbackWParms(TweenEvent e);
    }

    public class TweenEvent
    {
        internal TweenEvent(object[] parms) { this.parms = parms; }
        public object[] parms { get; }
    }

    // A path tween over the given points (Curved is followed as straight segments).
    public class PlugVector3Path
    {
        internal readonly Vector3[] path;
        internal readonly bool relative;

        public PlugVector3Path(Vector3[] path, bool isRelative, PathType pathType)
        {
            this.path = path;
            relative = isRelative;
        }

        /// <summary>
        /// This returns the same plug and changes nothing, so the target is not turned to face
        /// along the path as it is in HOTween.
        /// </summary>
        public PlugVector3Path OrientToPath() => this;
    }

    public class TweenParms
    {
        internal readonly List<(string name, object end, bool relative)> props = new List<(string, object, bool)>();
        internal float delay;
        internal EaseType ease = EaseType.EaseOutQuad;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool speedBased;
        internal UpdateType updateType = HOTween.defUpdateType;
        internal TweenDelegate.TweenCallback onStart, onUpdate, onComplete;
        internal TweenDelegate.TweenCallbackWParms onCompleteW;
        internal object[] onCompleteParms;

        public TweenParms Prop(string propName, object endVal) => Prop(propName, endVal, false);

        public TweenParms Prop(string propName, object endVal, bool isRelative)
        {
            props.Add((propName, endVal, isRelative));
            return this;
        }

        public TweenParms Delay(float d) { delay = d; return this; }
        public TweenParms Ease(EaseType e) { ease = e; return this; }
        public TweenParms Loops(int count, LoopType type) { loops = count; loopType = type; return this; }
        public TweenParms SpeedBased() { speedBased = true; return this; }
        public TweenParms UpdateType(UpdateType t) { updateType = t; return this; }
        public TweenParms OnStart(TweenDelegate.TweenCallback f) { onStart = f; return this; }
        public TweenParms OnUpdate(TweenDelegate.TweenCallback f) { onUpdate = f; return this; }
        public TweenParms OnComplete(TweenDelegate.TweenCallback f) { onComplete = f; return this; }

        // Not `params object[]` alone: a parameterless `delegate { }` must bind to the overload above only.
        public TweenParms OnComplete(TweenDelegate.TweenCallbackWParms f, object p0, params object[] more)
        {
            onCompleteW = f;
            var all = new object[1 + (more?.Length ?? 0)];
            all[0] = p0;
            more?.CopyTo(all, 1);
            onCompleteParms = all;
            return this;
        }
    }

    public static class TweenParmsCoreCallbacks
    {
        public static TweenParms OnComplete(this TweenParms p, Core.TweenDelegate.TweenCallback f) =>
            p.OnComplete(f == null ? null : new TweenDelegate.TweenCallback(f));
    }

    public class SequenceParms
    {
        internal TweenDelegate.TweenCallback onComplete;
        internal UpdateType updateType = HOTween.defUpdateType;

        public SequenceParms OnComplete(TweenDelegate.TweenCallback f) { onComplete = f; return this; }
        public SequenceParms UpdateType(UpdateType t) { updateType = t; return this; }
    }

    public class Tweener : ABSTweenComponent
    {
        readonly object target;
        readonly TweenParms p;
        float duration, elapsed;
        bool started;
        PropTween[] props;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            this.duration = duration;
            p = parms ?? new TweenParms();
            updateType = p.updateType;
        }

        internal override bool Targets(object t) => ReferenceEquals(t, target);
        internal override float Duration => p.delay + duration * Math.Max(1, p.loops);

        internal override bool Step(float dt)
        {
            if (killed || isComplete) return true;
            if (target is UnityEngine.Object uo && uo == null) { killed = true; return true; }
            elapsed += dt;
            if (elapsed < p.delay) return false;
            if (!started)
            {
                started = true;
                props = Array.ConvertAll(p.props.ToArray(), x => new PropTween(target, x.name, x.end, x.relative));
                if (p.speedBased)
                {
                    float dist = 0f;
                    foreach (var pt in props) dist = Math.Max(dist, pt.Length);
                    duration = duration > 0f ? dist / duration : 0f;
                }
                p.onStart?.Invoke();
            }
            float t = elapsed - p.delay;
            bool done = p.loops >= 0 && t >= duration * Math.Max(1, p.loops);
            float u;
            if (done)
                u = p.loopType == LoopType.Yoyo && Math.Max(1, p.loops) % 2 == 0 ? 0f : 1f;
            else
            {
                float cycles = duration > 0f ? t / duration : 0f;
                int k = (int)Math.Floor(cycles);
                u = cycles - k;
                if (p.loopType == LoopType.Yoyo && k % 2 == 1) u = 1f - u;
                u = EaseCurve.Apply(p.ease, u);
            }
            foreach (var pt in props) pt.Apply(u);
            p.onUpdate?.Invoke();
            if (!done) return false;
            isComplete = true;
            p.onComplete?.Invoke();
            p.onCompleteW?.Invoke(new TweenEvent(p.onCompleteParms));
            return true;
        }

        // One tweened member: its values as float vectors (numbers, or the float fields of Vector3/Color/Quaternion…).
        sealed class PropTween
        {
            readonly object target;
            readonly PropertyInfo prop;
            readonly FieldInfo field;
            readonly Type type;
            readonly float[][] points;
            public readonly float Length;

            public PropTween(object target, string name, object end, bool relative)
            {
                this.target = target;
                for (var t = target.GetType(); t != null && prop == null && field == null; t = t.BaseType)
                {
                    const BindingFlags bf = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                    prop = t.GetProperty(name, bf);
                    if (prop != null && !(prop.CanRead && prop.CanWrite)) prop = null;
                    if (prop == null) field = t.GetField(name, bf);
                }
                if (prop == null && field == null)
                {
                    UnityEngine.Debug.LogError("HOTween: " + target.GetType().Name + " has no member " + name);
                    points = new float[0][];
                    return;
                }
                type = prop?.PropertyType ?? field.FieldType;
                var start = ToFloats(prop != null ? prop.GetValue(target) : field.GetValue(target));
                var ends = end is PlugVector3Path path ? Array.ConvertAll(path.path ?? new Vector3[0], v => (object)v) : new[] { end };
                bool rel = relative || (end as PlugVector3Path)?.relative == true;
                points = new float[ends.Length + 1][];
                points[0] = start;
                for (int i = 0; i < ends.Length; i++)
                {
                    var b = ToFloats(ends[i]);
                    var q = (float[])start.Clone();
                    for (int j = 0; j < Math.Min(q.Length, b.Length); j++) q[j] = rel ? q[j] + b[j] : b[j];
                    points[i + 1] = q;
                    Length += Dist(points[i], q);
                }
            }

            public void Apply(float u)
            {
                if (points.Length < 2) return;
                float[] v;
                if (points.Length == 2) v = Lerp(points[0], points[1], u);
                else
                {
                    float want = Length * u, acc = 0f;
                    v = points[points.Length - 1];
                    for (int i = 1; i < points.Length; i++)
                    {
                        float d = Dist(points[i - 1], points[i]);
                        if (acc + d >= want && d > 0f) { v = Lerp(points[i - 1], points[i], (want - acc) / d); break; }
                        acc += d;
                    }
                    if (u <= 0f) v = points[0];
                }
                var value = FromFloats(type, v);
                if (prop != null) prop.SetValue(target, value); else field.SetValue(target, value);
            }

            static float[] Lerp(float[] a, float[] b, float u)
            {
                var r = new float[a.Length];
                for (int i = 0; i < r.Length; i++) r[i] = a[i] + (b[i] - a[i]) * u;
                return r;
            }

            static float Dist(float[] a, float[] b)
            {
                double s = 0;
                for (int i = 0; i < a.Length; i++) s += (b[i] - a[i]) * (double)(b[i] - a[i]);
                return (float)Math.Sqrt(s);
            }

            static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

            static FieldInfo[] Fields(Type t)
            {
                if (!fieldCache.TryGetValue(t, out var fs))
                    fieldCache[t] = fs = Array.FindAll(t.GetFields(BindingFlags.Instance | BindingFlags.Public), f => f.FieldType == typeof(float));
                return fs;
            }

            static float[] ToFloats(object v)
            {
                if (v == null) return new float[0];
                if (v is IConvertible c && v.GetType().IsPrimitive) return new[] { c.ToSingle(null) };
                return Array.ConvertAll(Fields(v.GetType()), f => (float)f.GetValue(v));
            }

            static object FromFloats(Type t, float[] a)
            {
                if (t.IsPrimitive)
                    return t == typeof(float) || t == typeof(double) ? Convert.ChangeType(a[0], t) : Convert.ChangeType(Math.Round(a[0]), t);
                var o = Activator.CreateInstance(t);
                var fs = Fields(t);
                for (int i = 0; i < Math.Min(fs.Length, a.Length); i++) fs[i].SetValue(o, a[i]);
                return o;
            }
        }
    }

    // Plays its parts one after another once Play() is called.
    public class Sequence : ABSTweenComponent
    {
        readonly List<object> items = new List<object>();
        SequenceParms p;
        int index;
        float waited;

        public Sequence() : this(null) { }

        public Sequence(SequenceParms parms)
        {
            p = parms ?? new SequenceParms();
            updateType = p.updateType;
            paused = true;
            HOTween.Add(this);
        }

        internal override bool Targets(object t) => items.Exists(i => i is ABSTweenComponent c && c.Targets(t));
        internal override float Duration
        {
            get
            {
                float d = 0f;
                foreach (var i in items) d += i is ABSTweenComponent c ? c.Duration : (float)i;
                return d;
            }
        }

        public float Append(ABSTweenComponent part)
        {
            HOTween.Remove(part);
            part.paused = false;
            items.Add(part);
            return Duration;
        }

        public float AppendInterval(float duration)
        {
            items.Add(duration);
            return Duration;
        }

        public void Clear(SequenceParms parms = null)
        {
            items.Clear();
            index = 0;
            waited = 0f;
            p = parms ?? new SequenceParms();
            isComplete = false;
        }

        internal void KillParts(object target)
        {
            foreach (var i in items)
                if (i is Tweener t && t.Targets(target)) t.killed = true;
                else if (i is Sequence s) s.KillParts(target);
        }

        internal override bool Step(float dt)
        {
            if (killed || isComplete) return true;
            if (index < items.Count)
            {
                var item = items[index];
                bool done;
                if (item is ABSTweenComponent c) done = c.Step(dt);
                else { waited += dt; done = waited >= (float)item; }
                // When a part finishes, the rest of that frame's time is dropped, and the next
                // part only starts stepping on the following frame; HOTween instead places a
                // sequence's parts on one timeline.
                if (done) { index++; waited = 0f; }
            }
            if (index < items.Count) return false;
            isComplete = true;
            p.onComplete?.Invoke();
            return true;
        }
    }

    public static class HOTween
    {
        public static UpdateType defUpdateType = Holoville.HOTween.UpdateType.Update;

        static readonly List<ABSTweenComponent> tweens = new List<ABSTweenComponent>();
        static GameObject runner;

        public static Tweener To(object target, float duration, TweenParms parms)
        {
            var t = new Tweener(target, duration, parms);
            Add(t);
            return t;
        }

        public static Tweener To(object target, float duration, string propName, object endVal) =>
            To(target, duration, new TweenParms().Prop(propName, endVal));

        public static Tweener To(object target, float duration, string propName, object endVal, bool isRelative, EaseType easeType, float delay) =>
            To(target, duration, new TweenParms().Prop(propName, endVal, isRelative).Ease(easeType).Delay(delay));

        // Drops the target's tweens without completing them.
        public static int Kill(object target)
        {
            int n = 0;
            foreach (var t in tweens.ToArray())
                if (t is Tweener && t.Targets(target)) { t.Kill(); n++; }
                else if (t is Sequence s) s.KillParts(target);
            return n;
        }

        public static int Pause(object target) => ForTarget(target, t => t.Pause());
        public static int Play(object target) => ForTarget(target, t => t.Play());

        public static bool IsTweening(object target) =>
            tweens.Exists(t => !t.paused && !t.killed && !t.isComplete && t.Targets(target));

        static int ForTarget(object target, Action<ABSTweenComponent> a)
        {
            var found = tweens.FindAll(t => t.Targets(target));
            found.ForEach(a);
            return found.Count;
        }

        internal static void Add(ABSTweenComponent t)
        {
            if (runner == null)
            {
                if (!(runner is null)) tweens.Clear(); // the runner was destroyed with the scene objects: drop the old tweens
                runner = new GameObject("HOTween");
                runner.AddComponent<HOTweenRunner>();
                UnityEngine.Object.DontDestroyOnLoad(runner);
            }
            tweens.Add(t);
        }

        internal static void Remove(ABSTweenComponent t) => tweens.Remove(t);

        // Called once a frame by the runner; tweens added during the pass start next frame. A callback's exception
        // is passed on after the pass, for the player loop to report.
        internal static void Update()
        {
            Exception first = null;
            foreach (var t in tweens.ToArray())
            {
                if (t.killed || t.isComplete) { tweens.Remove(t); continue; }
                if (t.paused) continue;
                // Only TimeScaleIndependentUpdate gets unscaled time. LateUpdate and FixedUpdate
                // tweens are stepped in this same Update pass with Time.deltaTime, whereas HOTween
                // steps them in its LateUpdate and FixedUpdate loops.
                float dt = t.updateType == Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                try
                {
                    if (t.Step(dt)) tweens.Remove(t);
                }
                catch (Exception e)
                {
                    tweens.Remove(t);
                    first ??= e;
                }
            }
            if (first != null) ExceptionDispatchInfo.Capture(first).Throw();
        }
    }

    sealed class HOTweenRunner : MonoBehaviour
    {
        void Update() => HOTween.Update();
    }
}
