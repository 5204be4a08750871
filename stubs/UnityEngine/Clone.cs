// Stand-in for the Unity engine: Instantiate as a deep copy of a hierarchy that re-points references inside the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                var a = original.CloneAsset();
                a.name = original.name + "(Clone)";
                return a;
            }
            var src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
            var root = Copy(src, null, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.rotation = rotation.Value;
            foreach (var g in root.Tree(true).ToArray())
            {
                g._inScene = true;
                StandIn.Objects.Add(g);
                StandIn.Behaviours.AddRange(g._comps.OfType<MonoBehaviour>());
            }
            if (root.activeInHierarchy) StandIn.Activate(root);
            return map[original];
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<object, Object> map)
        {
            var dst = new GameObject(src.name, false) { tag = src.tag, layer = src.layer, _active = src._active };
            map[src] = dst;
            var st = src.transform;
            var dt = dst.transform;
            map[st] = dt;
            dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
            if (parent != null) { dt._parent = parent; parent._children.Add(dt); }
            foreach (var c in src._comps)
            {
                if (c is Transform || c._destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.Attach(n);
                map[c] = n;
            }
            foreach (var ch in st._children.ToArray()) Copy(ch.gameObject, dt, map);
            return dst;
        }

        // Copies every instance field: values and strings as they are, Objects re-pointed into the copy, arrays and List<T> as
        // new containers; other references are shared when serialized, except delegates and collections (those stay fresh).
        static void CopyFields(object src, object dst, Dictionary<object, Object> map)
        {
            for (var t = src.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                {
                    if (f.IsLiteral) continue;
                    var v = f.GetValue(src);
                    // Value, string and Object fields are copied whether they are serialized or
                    // not, so private fields keep their source values; Unity copies only
                    // serialized fields and leaves the others as the constructor set them.
                    if (v == null || v is string || v.GetType().IsValueType) { f.SetValue(dst, v); continue; }
                    if (v is Object o) { f.SetValue(dst, Map(o, map)); continue; }
                    if (Prefab.Elem(v.GetType()) is Type elem)
                        f.SetValue(dst, Prefab.Collection(v.GetType(), elem, ((IList)v).Cast<object>().Select(e => Map(e, map)).ToList()));
                    else if (!(v is Delegate) && !(v is IEnumerable) && Prefab.IsSerialized(f)) f.SetValue(dst, v);
                }
        }

        static object Map(object v, Dictionary<object, Object> map) => v is Object o && map.TryGetValue(o, out var m) ? m : v;
    }
}
