// Stand-in for the Unity engine: Resources (from StandIn.ResourcesPath), TextAsset, AssetBundle (a zip of named text assets), AsyncOperation.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> Cache = new Dictionary<string, Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance ?? typeof(Object);
            var full = Path.Combine(StandIn.ResourcesPath ?? "", path);
            var name = Path.GetFileName(path);
            bool wantsPrefab = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            if (wantsPrefab && File.Exists(full + ".prefab"))
            {
                var key = "prefab:" + full;
                if (!Cache.TryGetValue(key, out var asset))
                    try { asset = Prefab.Load(full + ".prefab", name, g => Cache[key] = g); }
                    catch { Cache.Remove(key); throw; }
                var go = (GameObject)asset;
                return type == typeof(Object) || type == typeof(GameObject) ? go : go.GetComponent(type);
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                var dir = Path.GetDirectoryName(full);
                var file = Directory.Exists(dir)
                    ? Directory.GetFiles(dir, name + ".*").Where(f => Path.GetFileNameWithoutExtension(f) == name && !f.EndsWith(".meta") && !f.EndsWith(".prefab")).OrderBy(f => f).FirstOrDefault()
                    : null;
                if (file == null) return null;
                if (!Cache.TryGetValue("text:" + file, out var text)) Cache["text:" + file] = text = new TextAsset(File.ReadAllBytes(file)) { name = name };
                return text;
            }
            if (wantsPrefab || type.IsAbstract) return null;
            // Any other concrete type gives a blank instance named after the path, cached per type
            // and path, even when no file exists; Unity returns null when nothing is found there.
            if (!Cache.TryGetValue(type.FullName + ":" + full, out var blank))
            {
                blank = (Object)Activator.CreateInstance(type, true);
                blank.name = name;
                Cache[type.FullName + ":" + full] = blank;
            }
            return blank;
        }

        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Finish(); return op; }
    }

    public class TextAsset : Object
    {
        readonly byte[] _bytes;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { _bytes = bytes; }
        public string text => Decode(_bytes);
        internal static string Decode(byte[] b)
        {
            if (b == null) return "";
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }
        public override string ToString() => text;
    }

    public class AsyncOperation : YieldInstruction
    {
        bool _done;
        public bool isDone => _done;
        public float progress => _done ? 1f : 0.9f;
        internal void Finish() => _done = true;
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class AssetBundle : Object
    {
        readonly List<KeyValuePair<string, byte[]>> _entries = new List<KeyValuePair<string, byte[]>>();
        readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

        internal static AssetBundle FromBytes(byte[] data)
        {
            try
            {
                var b = new AssetBundle();
                using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                    foreach (var e in zip.Entries.Where(e => e.Name.Length > 0))
                        using (var s = e.Open())
                        {
                            var ms = new MemoryStream();
                            s.CopyTo(ms);
                            b._entries.Add(new KeyValuePair<string, byte[]>(e.FullName, ms.ToArray()));
                        }
                return b;
            }
            catch (InvalidDataException)
            {
                Debug.LogError("The asset bundle can't be loaded because it is not a valid zip archive.");
                return null;
            }
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) => FromBytes(binary);
        public static AssetBundle CreateFromFile(string path) => File.Exists(path) ? FromBytes(File.ReadAllBytes(path)) : null;

        static string Short(string entry) => Path.GetFileNameWithoutExtension(entry);

        public Object mainAsset => _entries.Count == 0 ? null : Load(Short(_entries[0].Key));
        public Object Load(string name) => Load(name, typeof(Object));
        public Object Load(string name, Type type)
        {
            var e = _entries.FirstOrDefault(x => string.Equals(x.Key, name, StringComparison.OrdinalIgnoreCase));
            if (e.Key == null) e = _entries.FirstOrDefault(x => string.Equals(Short(x.Key), name, StringComparison.OrdinalIgnoreCase));
            if (e.Key == null) return null;
            type = type ?? typeof(Object);
            var key = type.FullName + ":" + e.Key;
            if (_loaded.TryGetValue(key, out var o)) return o;
            var shortName = Short(e.Key);
            // Only text assets carry the entry's bytes; a component or GameObject comes back as a
            // new empty object, and other types as a blank instance, none built from the entry's
            // content.
            if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(e.Value);
            else if (typeof(Component).IsAssignableFrom(type)) o = new GameObject(shortName, false).AddComponent(type);
            else if (type != typeof(GameObject) && !type.IsAbstract) o = (Object)Activator.CreateInstance(type, true);
            else o = new GameObject(shortName, false);
            o.name = shortName;
            return _loaded[key] = o;
        }
        public AssetBundleRequest LoadAsync(string name, Type type)
        {
            // The request is done at once here, while Unity loads the asset over later frames.
            var r = new AssetBundleRequest { asset = Load(name, type) };
            r.Finish();
            return r;
        }
        public void Unload(bool unloadAllLoadedObjects)
        {
            _destroyed = true;
            if (unloadAllLoadedObjects) foreach (var o in _loaded.Values) o._destroyed = true;
        }
    }
}
