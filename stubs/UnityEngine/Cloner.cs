// Stand-in for Object.Instantiate: copies a GameObject's hierarchy and components, re-pointing inner references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The thing you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, null, true);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = go ?? comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(source, null, map, pairs);
            root.name = source.name + "(Clone)";
            root.transform.localPosition = position ?? source.transform.position;
            root.transform.localRotation = rotation ?? source.transform.rotation;
            root.transform.localScale = source.transform.localScale;
            List<MonoBehaviour> clones = new List<MonoBehaviour>();
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                CopyFields(p.Key, p.Value, map, false);
                MonoBehaviour mb = p.Value as MonoBehaviour;
                if (mb != null)
                {
                    mb.fillPlaceholders = ((MonoBehaviour)p.Key).fillPlaceholders;
                    clones.Add(mb);
                }
            }
            Engine.ClonesAdded(clones);
            return go != null ? (Object)root : map[comp];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = new GameObject(src.name, false);
            copy.activeFlag = src.activeFlag;
            copy.placeholder = src.placeholder;
            copy.layer = src.layer;
            copy.tag = src.tag;
            Transform t = copy.transform;
            if (parent != null)
            {
                t.parentTransform = parent;
                parent.children.Add(t);
            }
            t.localPosition = src.transform.localPosition;
            t.localRotation = src.transform.localRotation;
            t.localScale = src.transform.localScale;
            map[src] = copy;
            map[src.transform] = t;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.owner = copy;
                copy.components.Add(cc);
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in src.transform.children)
                if (!child.destroyed) CopyTree(child.gameObject, t, map, pairs);
            return copy;
        }

        static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fields;
            if (fieldCache.TryGetValue(type, out fields)) return fields;
            List<FieldInfo> list = new List<FieldInfo>();
            Assembly stubs = typeof(Object).Assembly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsLiteral || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    // Unity 4 serializes no generic type but List<T>: a dictionary, set or queue of a script
                    // starts fresh in the clone, as its field initializer made it.
                    if (t.Assembly != stubs && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() != typeof(List<>)) continue;
                    // The stand-ins keep their state in plain fields: copy them all. Game scripts: what Unity
                    // serializes (public or [SerializeField], not [NonSerialized]); the rest starts fresh.
                    bool serialized = t.Assembly == stubs
                        || ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false));
                    if (serialized) list.Add(f);
                }
            fieldCache[type] = fields = list.ToArray();
            return fields;
        }

        static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map, bool shallow)
        {
            Behaviour sb = src as Behaviour;
            if (sb != null) ((Behaviour)dst).CopyEnabled(sb);
            foreach (FieldInfo f in Fields(src.GetType()))
                f.SetValue(dst, shallow ? f.GetValue(src) : Map(f.GetValue(src), map));
        }

        static object Map(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object o = value as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : value;
            }
            Array array = value as Array;
            if (array != null && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Map(array.GetValue(i), map), i);
                return copy;
            }
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(vt);
                foreach (object e in (IList)value) copy.Add(Map(e, map));
                return copy;
            }
            // Any other reference, such as an instance of a plain serializable class, comes back
            // as is, so the original and the clone share one object; Unity serializes such values
            // and gives the clone its own copy.
            return value;
        }
    }
}
