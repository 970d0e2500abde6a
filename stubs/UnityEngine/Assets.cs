// Stand-in for UnityEngine.Resources, TextAsset and AssetBundle: blank placeholders for art; a bundle's
// bytes are a zip of named assets, where .txt/.bytes entries are TextAssets.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] data = new byte[0];

        public TextAsset() { }

        internal TextAsset(string name, byte[] data)
        {
            this.name = name;
            this.data = data;
        }

        public byte[] bytes { get { return data; } }

        public string text { get { return WWW.Decode(data); } }

        public override string ToString() { return text; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        // Nothing of the art is kept: any path gives a blank asset of the asked type (a blank prefab, named
        // after the file, for GameObject, Object and component types).
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object o;
            if (loaded.TryGetValue(key, out o) && o) return o;
            // A path with no asset still gives a blank one here, where Unity returns null. A
            // cached asset is reused only while it is not destroyed.
            o = Blank(FileName(path), systemTypeInstance);
            loaded[key] = o;
            return o;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object[] LoadAll(string path)
        {
            // Both LoadAll overloads always return an empty array here, whereas Unity returns
            // every asset under the folder.
            return new Object[0];
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return new Object[0];
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            // Only assets made by Resources.Load are listed here, whereas Unity's version also
            // lists scene objects and other loaded assets.
            List<T> list = new List<T>();
            foreach (Object o in loaded.Values)
                if (o is T && o) list.Add((T)o);
            return list.ToArray();
        }

        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        internal static void Clear()
        {
            loaded.Clear();
        }

        static string FileName(string path)
        {
            int cut = path.LastIndexOf('/');
            return cut < 0 ? path : path.Substring(cut + 1);
        }

        internal static Object Blank(string name, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = Prefabs.Make(name) ?? Placeholders.Make(name, null, true);
                if (type == typeof(Object) || type == typeof(GameObject)) return go;
                return go.GetComponent(type);
            }
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (type.IsAbstract) return null;
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
    }

    // The prefabs the host builds where the code expects an asset's own scripts (the art stays blank):
    // an asset of that name (a bundle's main asset, Resources.Load of .../NAME) is then that prefab.
    public static class Prefabs
    {
        static readonly Dictionary<string, Action<GameObject>> builders = new Dictionary<string, Action<GameObject>>();
        static int making;

        // build adds the prefab's parts (new GameObjects, components and their settings) to its root; events
        // are the method names of its clips' animation events, in the order the clips call them.
        public static void Register(string name, Action<GameObject> build, params string[] events)
        {
            builders[name] = events.Length == 0 ? build : root =>
            {
                build(root);
                root.AddComponent<AnimationEvents>().events = events;
            };
        }

        // While a builder runs, new GameObjects are parts of the prefab (assets), not scene objects.
        internal static bool Making { get { return making > 0; } }

        internal static GameObject Make(string name)
        {
            Action<GameObject> build;
            if (!builders.TryGetValue(name, out build)) return null;
            GameObject root = new GameObject(name, true);
            making++;
            try
            {
                build(root);
            }
            finally
            {
                making--;
            }
            return root;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> order = new List<string>();
        readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        Object main;

        internal AssetBundle(byte[] binary)
        {
            name = "AssetBundle";
            // Null, empty or unreadable bytes still give a bundle, just an empty one, where
            // Unity's load gives null.
            if (binary == null || binary.Length == 0) return;
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (Stream s = e.Open())
                        using (MemoryStream m = new MemoryStream())
                        {
                            s.CopyTo(m);
                            entries[e.FullName] = m.ToArray();
                        }
                        order.Add(e.FullName);
                    }
            }
            catch (InvalidDataException ex)
            {
                Debug.LogError("AssetBundle: the bytes are not a zip of assets: " + ex.Message);
            }
        }

        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            AssetBundleCreateRequest req = new AssetBundleCreateRequest();
            req.assetBundle = new AssetBundle(binary);
            // The request is completed at once here, where Unity finishes the load on a later
            // frame.
            req.Complete();
            return req;
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            return new AssetBundle(binary);
        }

        public static AssetBundle CreateFromFile(string path)
        {
            return File.Exists(path) ? new AssetBundle(File.ReadAllBytes(path)) : null;
        }

        // A blank prefab named after the first entry.
        public Object mainAsset
        {
            get
            {
                if (main == null) main = Resources.Blank(order.Count > 0 ? Path.GetFileNameWithoutExtension(order[0]) : "mainAsset", typeof(GameObject));
                return main;
            }
        }

        public bool Contains(string name)
        {
            return Entry(name) != null;
        }

        string Entry(string name)
        {
            if (entries.ContainsKey(name)) return name;
            foreach (string e in order)
                if (string.Equals(Path.GetFileNameWithoutExtension(e), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase)) return e;
            return null;
        }

        static bool IsText(string entry)
        {
            string ext = Path.GetExtension(entry).ToLowerInvariant();
            return ext == ".txt" || ext == ".bytes";
        }

        public Object Load(string name)
        {
            return Load(name, typeof(Object));
        }

        // A .txt/.bytes entry is a TextAsset; any other entry is a blank asset of the asked type.
        public Object Load(string name, Type type)
        {
            string entry = Entry(name);
            if (entry == null) return null;
            Object o;
            string key = type.FullName + ":" + entry;
            if (cache.TryGetValue(key, out o)) return o;
            if (IsText(entry)) o = new TextAsset(Path.GetFileNameWithoutExtension(entry), entries[entry]);
            else o = Resources.Blank(Path.GetFileNameWithoutExtension(entry), type == typeof(TextAsset) ? typeof(GameObject) : type);
            if (!type.IsInstanceOfType(o)) o = null;
            cache[key] = o;
            return o;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return Load(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            return Load(name, type);
        }

        public Object[] LoadAll()
        {
            return LoadAll(typeof(Object));
        }

        public Object[] LoadAll(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (string e in order)
            {
                Object o = Load(e, type);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in cache.Values) if (o != null) o.destroyed = true;
            cache.Clear();
            destroyed = true;
        }
    }
}
