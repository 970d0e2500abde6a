// Stand-in for Unity's message calls: lifecycle methods and SendMessage/BroadcastMessage found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Finds message methods by name through reflection, caching them per type and name, and calls
    /// them with one optional argument, logging any exception the method throws. For a script,
    /// lookup walks from its own type up to, but not into, MonoBehaviour. Send reaches each live
    /// script on an active object that has a matching method. Broadcast repeats Send down the
    /// active part of the hierarchy.
    /// </summary>
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        // The methods of that name with 0 or 1 parameters, most derived first.
        static MethodInfo[] Methods(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!cache.TryGetValue(type, out byName)) cache[type] = byName = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] found;
            if (byName.TryGetValue(name, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Flags))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
            byName[name] = found = list.ToArray();
            return found;
        }

        static MethodInfo Pick(MethodInfo[] methods, object value, bool hasValue)
        {
            if (methods.Length == 0) return null;
            if (hasValue)
                foreach (MethodInfo m in methods)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return m;
                }
            foreach (MethodInfo m in methods)
                if (m.GetParameters().Length == 0) return m;
            return methods[0];
        }

        static object Call(object target, MethodInfo m, object value)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type pt = ps[0].ParameterType;
                if (value != null && !pt.IsInstanceOfType(value))
                {
                    try { value = Convert.ChangeType(value, pt); }
                    catch (Exception) { value = null; }
                }
                if (value == null && pt.IsValueType) value = Activator.CreateInstance(pt);
                args = new object[] { value };
            }
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        internal static bool Has(object target, string name)
        {
            return Methods(target.GetType(), name).Length > 0;
        }

        // Awake, Start, Update...: returns what the method returned (Start may be a coroutine).
        internal static object CallLifecycle(MonoBehaviour mb, string name)
        {
            MethodInfo m = Pick(Methods(mb.GetType(), name), null, false);
            if (m == null || m.GetParameters().Length != 0) return null;
            return Call(mb, m, null);
        }

        // Invoke/StartCoroutine by name.
        internal static object Invoke(MonoBehaviour mb, string name, object value, bool hasValue)
        {
            MethodInfo m = Pick(Methods(mb.GetType(), name), value, hasValue);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return null;
            }
            return Call(mb, m, value);
        }

        internal static bool Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            if (go.activeInHierarchy)
            {
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.destroyed) continue;
                    MethodInfo m = Pick(Methods(mb.GetType(), name), value, hasValue);
                    if (m == null) continue;
                    received = true;
                    object r = Call(mb, m, value);
                    if (r is IEnumerator && !mb.destroyed && mb.gameObject.activeInHierarchy) mb.StartCoroutine((IEnumerator)r);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
            return received;
        }

        internal static void Broadcast(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = BroadcastTree(go.transform, name, value, hasValue);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + name + " has no receiver!");
        }

        static bool BroadcastTree(Transform t, string name, object value, bool hasValue)
        {
            bool received = false;
            if (!t.gameObject.activeInHierarchy) return false;
            received |= Send(t.gameObject, name, value, hasValue, SendMessageOptions.DontRequireReceiver);
            foreach (Transform c in t.children.ToArray()) received |= BroadcastTree(c, name, value, hasValue);
            return received;
        }
    }
}
