// Stand-in for the Unity engine: prefabs read from small text files under the Resources folder, and placeholders.
//
// A prefab is Resources/<path>.prefab (UTF-8). One statement per line; '#' starts a comment line; blank lines are skipped.
//   Types                       components on the root (simple or full type names, from any loaded assembly)
//   child/path: Types           a child by path under the root (created as needed) with components (may be none)
//   child/path!: Types          the same, and the child is inactive ('!' on the root path "!: Types" makes the root inactive)
//   [child/path:] [Type.]member = value
//                               sets a field or property on the component of that Type (added if missing); without
//                               Type, on the first component of that object that has the member
// Values, by the member's type:
//   @res/path                   another prefab (Resources.Load): the prefab GameObject, or its component of the member's type
//   /  or  /child/path          an object of this prefab (the root, or a child): the GameObject or its component
//   [n]                         an array or List<T> of n items; Object items are placeholder children named "member[i]"
//   a | b | c                   an array or List<T> of these items (each item may be @res/path, /path, null or a simple value)
//   text                        string (the rest of the line), int, float, bool, enum name, or "x y z" for Vector2/3/Color
// Example (a panel with a close button, an item template from another prefab and three star placeholders):
//   UIMain
//   Panel/BtnClose: tk2dUIItem
//   Hidden!:
//   Template = @cn/ui/item_Goods
//   Stars = [3]
//   Panel/BtnClose: tk2dUIItem.SendMessageOnClickMethodName = OnClose
//
// After the lines are read, every still-null serialized field (public, or [SerializeField]; not [HideInInspector], which the
// editor never sets) of a GameObject/Component type,
// or an array/List of them, on every component gets a placeholder: the descendant named after the field if there is one
// (given the field's component if it lacks it), else a new child named after the field carrying the field's type.
// Placeholder components are filled the same way (a type already being filled on the current path is left null).
// Fields of other Object types (Material, Sprite, AudioClip, ...) get a blank asset named after the field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Prefab
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static GameObject Load(string file, string name, Action<GameObject> cache)
        {
            var root = new GameObject(name, false);
            cache(root);
            var saved = _filled;
            _filled = new HashSet<Component>();
            var lines = File.ReadAllLines(file);
            try
            {
                for (int n = 0; n < lines.Length; n++)
                {
                    var line = lines[n].Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    try { Statement(root, line); }
                    catch (Exception e) { throw new FormatException(file + ":" + (n + 1) + ": " + e.Message, e); }
                }
                foreach (var g in root.Tree(true).ToArray())
                    foreach (var c in g._comps.ToArray()) if (!_filled.Contains(c)) Fill(c, new HashSet<Type> { c.GetType() });
            }
            finally { _filled = saved; }
            return root;
        }

        static void Statement(GameObject root, string line)
        {
            int eq = line.IndexOf('=');
            string left = eq < 0 ? line : line.Substring(0, eq);
            int colon = left.IndexOf(':');
            var go = root;
            if (colon >= 0)
            {
                go = Child(root, left.Substring(0, colon).Trim());
                left = left.Substring(colon + 1);
                line = line.Substring(colon + 1);
                eq = line.IndexOf('=');
            }
            if (eq < 0)
            {
                foreach (var tn in line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries)) Get(go, ResolveType(tn));
                return;
            }
            var target = left.Trim();
            var value = line.Substring(eq + 1).Trim();
            int dot = target.LastIndexOf('.');
            object comp;
            string member = target.Substring(dot + 1);
            if (dot >= 0) comp = Get(go, ResolveType(target.Substring(0, dot)));
            else comp = go._comps.FirstOrDefault(c => !(c is Transform) && FindMember(c.GetType(), member) != null)
                ?? throw new MissingMemberException("no component on '" + go.name + "' has a member '" + member + "'");
            var m = FindMember(comp.GetType(), member) ?? throw new MissingMemberException(comp.GetType().Name + "." + member);
            var type = m is FieldInfo fi ? fi.FieldType : ((PropertyInfo)m).PropertyType;
            var v = Parse(root, go, type, member, value, comp.GetType());
            if (m is FieldInfo f) f.SetValue(comp, v); else ((PropertyInfo)m).SetValue(comp, v);
        }

        static GameObject Child(GameObject root, string path)
        {
            bool inactive = path.EndsWith("!");
            path = path.TrimEnd('!').Trim('/');
            var go = root;
            if (path.Length > 0)
                foreach (var part in path.Split('/'))
                {
                    var t = go.transform.Find(part);
                    if (t == null) { var ch = new GameObject(part, false); ch.transform.SetParent(go.transform, false); t = ch.transform; }
                    go = t.gameObject;
                }
            if (inactive) go._active = false;
            return go;
        }

        static Component Get(GameObject go, Type t) => go.GetComponent(t) ?? go.AddComponent(t);

        static MemberInfo FindMember(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Members);
                if (f != null) return f;
                var p = t.GetProperty(name, Members);
                if (p != null && p.CanWrite) return p;
            }
            return null;
        }

        static object Parse(GameObject root, GameObject go, Type type, string member, string value, Type owner)
        {
            var elem = type.IsArray ? type.GetElementType() : Elem(type);
            if (elem == null || elem == typeof(char)) return Item(root, type, value);
            IList items;
            if (value.StartsWith("[") && value.EndsWith("]") && int.TryParse(value.Substring(1, value.Length - 2), out int n))
                items = Enumerable.Range(0, n).Select(i => Blank(go, elem, member + "[" + i + "]", new HashSet<Type> { owner })).ToList();
            else
                items = value.Split('|').Select(s => Item(root, elem, s.Trim())).ToList();
            return Collection(type, elem, items);
        }

        static object Item(GameObject root, Type type, string s)
        {
            if (s == "null" && !type.IsValueType) return null;
            if (typeof(Object).IsAssignableFrom(type) && s.StartsWith("@"))
                return As(Resources.Load(s.Substring(1).Trim()), type) ?? throw new FileNotFoundException("no resource " + s);
            if ((type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) && s.StartsWith("/"))
                return As(s == "/" ? root : Child(root, s), type);
            if (type == typeof(string)) return s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;
            if (type.IsEnum) return Enum.Parse(type, s, true);
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
            if (type.IsValueType)
            {
                object box = Activator.CreateInstance(type);
                var parts = s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var (f, p) in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.FieldType == typeof(float)).Zip(parts, (f, p) => (f, p)))
                    f.SetValue(box, float.Parse(p, CultureInfo.InvariantCulture));
                return box;
            }
            throw new NotSupportedException("can't give a value to a member of type " + type.Name);
        }

        static object As(Object o, Type type)
        {
            if (o is GameObject g && type != typeof(GameObject) && type != typeof(Object) && typeof(Component).IsAssignableFrom(type))
                return g.GetComponent(type) ?? throw new InvalidCastException(g.name + " has no " + type.Name);
            return o;
        }

        static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();
        static bool _loadedRefs;

        internal static Type ResolveType(string name)
        {
            if (Types.TryGetValue(name, out var t)) return t;
            t = Scan(name);
            if (t == null && !_loadedRefs)
            {
                _loadedRefs = true;
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies().ToArray())
                    foreach (var r in a.GetReferencedAssemblies())
                        try { Assembly.Load(r); } catch (Exception) { }
                t = Scan(name);
            }
            return Types[name] = t ?? throw new TypeLoadException("unknown component type '" + name + "'");
        }

        static Type Scan(string name) =>
            AppDomain.CurrentDomain.GetAssemblies().SelectMany(a =>
                {
                    try { return a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); }
                })
                .Where(x => typeof(Component).IsAssignableFrom(x) && (x.FullName == name || x.Name == name))
                .OrderBy(x => x.FullName == name ? 0 : 1).FirstOrDefault();

        // The item type of a one-dimensional array or a List<T>; null for other types.
        internal static Type Elem(Type t) =>
            t.IsArray ? (t.GetArrayRank() == 1 ? t.GetElementType() : null)
            : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        internal static object Collection(Type type, Type elem, IList items)
        {
            IList c = type.IsArray ? Array.CreateInstance(elem, items.Count) : (IList)Activator.CreateInstance(type);
            for (int i = 0; i < items.Count; i++) if (type.IsArray) c[i] = items[i]; else c.Add(items[i]);
            return c;
        }

        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        static bool Holds(Type t) => typeof(Object).IsAssignableFrom(t) && !t.IsAbstract;

        // Fills null serialized fields of Object types with placeholders (see the header).
        static HashSet<Component> _filled;

        static void Fill(Component c, HashSet<Type> path)
        {
            _filled.Add(c);
            var go = c.gameObject;
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(Members))
                {
                    // Unity leaves an unassigned reference null, so code that tests these fields
                    // for null finds a placeholder here instead.
                    if (!IsSerialized(f) || f.IsDefined(typeof(HideInInspector), true) || f.GetValue(c) != null) continue;
                    var ft = f.FieldType;
                    if (Holds(ft)) f.SetValue(c, Blank(go, ft, f.Name, path));
                    else if (Elem(ft) is Type et && Holds(et)) f.SetValue(c, Collection(ft, et, new List<object>()));
                }
        }

        // A placeholder of the given type for a member named `name` of a component on `go` (path: types being filled; null = none).
        static object Blank(GameObject go, Type type, string name, HashSet<Type> path)
        {
            if (!Holds(type)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                var asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            if (path.Contains(type)) return null;
            var found = go.Tree(true).Skip(1).FirstOrDefault(g => g.name == name);
            bool fresh = found == null;
            if (fresh) { found = new GameObject(name, false); found.transform.SetParent(go.transform, false); }
            if (type == typeof(GameObject)) return found;
            var comp = found.GetComponent(type);
            if (comp != null) return comp;
            comp = found.AddComponent(type);
            path.Add(type);
            Fill(comp, path);
            path.Remove(type);
            return comp;
        }
    }
}
