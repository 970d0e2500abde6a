// Stand-in for scene content the tables do not hold: blank objects for empty inspector fields and missing names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static int depth;

        internal static GameObject Make(string name, Transform parent, bool asset)
        {
            GameObject go = new GameObject(name, asset);
            go.placeholder = true;
            if (parent != null)
            {
                go.transform.parentTransform = parent;
                parent.children.Add(go.transform);
            }
            return go;
        }

        // transform.Find of a path the scene lacks: the missing part of the path is made of blank children.
        internal static Transform MakePath(Transform from, string path)
        {
            Transform t = from;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = t.FindExisting(part);
                t = next ?? Make(part, t, t.gameObject.asset).transform;
            }
            return t;
        }

        // GameObject.Find of a name the scene lacks: a blank root (and blank children for a path).
        internal static GameObject MakeRootPath(string path)
        {
            string trimmed = path.TrimStart('/');
            int cut = trimmed.IndexOf('/');
            string first = cut < 0 ? trimmed : trimmed.Substring(0, cut);
            GameObject root = null;
            foreach (GameObject go in Engine.SceneObjects())
                if (!go.destroyed && go.transform.parentTransform == null && go.name == first) { root = go; break; }
            if (root == null) root = Make(first, null, false);
            return cut < 0 ? root : MakePath(root.transform, trimmed.Substring(cut + 1)).gameObject;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (f.IsDefined(typeof(HideInInspector), false)) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        // Before Awake of a scene-made script (or when its scene is built): each empty serialized field of a
        // GameObject or Component type gets the scene's own object where the type is a singleton, else a
        // blank child named after the field; empty arrays, lists and strings become empty as Unity
        // would load them.
        // Scripts added to those blanks get theirs too, one level down and no further.
        internal static void Fill(MonoBehaviour mb)
        {
            if (depth > 1) return;
            depth++;
            try
            {
                Assembly stubs = typeof(MonoBehaviour).Assembly;
                for (Type t = mb.GetType(); t != null && t.Assembly != stubs; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(Flags))
                        if (Serialized(f)) FillField(mb, f);
            }
            finally
            {
                depth--;
            }
        }

        static void FillField(MonoBehaviour mb, FieldInfo f)
        {
            Type ft = f.FieldType;
            object value = f.GetValue(mb);
            if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
            {
                if ((Object)value != null) return;
                if (ft != typeof(GameObject) && (ft.IsAbstract || ft.IsInterface)) return;
                MonoBehaviour single = typeof(MonoBehaviour).IsAssignableFrom(ft) ? Engine.SceneSingleton(ft) : null;
                if (single != null)
                {
                    f.SetValue(mb, single);
                    return;
                }
                GameObject go = Make(f.Name, mb.transform, mb.gameObject.asset);
                f.SetValue(mb, ft == typeof(GameObject) ? (object)go : go.GetComponent(ft));
            }
            else if (value != null)
                return;
            else if (ft == typeof(string))
                f.SetValue(mb, "");
            else if (ft.IsArray && ft.GetArrayRank() == 1)
                f.SetValue(mb, Array.CreateInstance(ft.GetElementType(), 0));
            else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                f.SetValue(mb, Activator.CreateInstance(ft));
        }
    }
}
