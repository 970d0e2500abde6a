// Stand-in for Unity's player loop: the host drives frames; lifecycle calls, destroy queue and level loads.
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The host calls Engine.Frame()/RunFrames(n); each frame advances Time by FrameTime.
    public static class Engine
    {
        // Seconds of game time per frame (before Time.timeScale).
        public static float FrameTime = 1f / 30f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static int buildDepth;

        internal static bool inFrame;
        internal static bool inEndOfFrame;
        static int mainThread;

        // The thread that runs frames (the first to call Frame or Build).
        internal static bool OnMainThread
        {
            get { return mainThread == 0 || mainThread == Environment.CurrentManagedThreadId; }
        }

        static void NoteMainThread()
        {
            if (mainThread == 0) mainThread = Environment.CurrentManagedThreadId;
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Frame()
        {
            NoteMainThread();
            inFrame = true;
            try
            {
                // Each frame moves time by exactly FrameTime, while Unity measures the real time
                // passed since the last frame.
                Time.Advance(FrameTime);
                Input.BeginFrame();
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (mb.started || !Live(mb)) continue;
                    mb.started = true;
                    object r = Messages.CallLifecycle(mb, "Start");
                    if (r is System.Collections.IEnumerator && Live(mb)) mb.StartCoroutine((System.Collections.IEnumerator)r);
                }
                // FixedUpdate runs exactly once per frame here; Unity runs it zero or more times
                // per frame to keep pace with Time.fixedDeltaTime.
                Each("FixedUpdate");
                Each("Update");
                Invokes.Run();
                Coroutines.Run(false);
                Each("LateUpdate");
                inEndOfFrame = true;
                Coroutines.Run(true);
                inEndOfFrame = false;
                RunDestroyQueue();
                Scenes.RunPending();
            }
            finally
            {
                inEndOfFrame = false;
                inFrame = false;
                Input.EndFrame();
            }
        }

        static void Each(string method)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && Live(mb)) Messages.CallLifecycle(mb, method);
        }

        static bool Live(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.onEnabled;
        }

        // Runs build (which makes a scene's objects and scripts, setting their inspector fields) with
        // Awake/OnEnable held back until it returns, as a loaded scene does; empty inspector fields of
        // the scripts made here get blank placeholders.
        public static void Build(Action build)
        {
            NoteMainThread();
            buildDepth++;
            try
            {
                build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                buildDepth--;
            }
            if (buildDepth > 0) return;
            MonoBehaviour[] pending = pendingAwake.ToArray();
            pendingAwake.Clear();
            // A loaded scene has its fields set whether or not its objects are active.
            foreach (MonoBehaviour mb in pending)
                if (!mb.destroyed) FillOnce(mb);
            foreach (MonoBehaviour mb in pending)
                if (!mb.destroyed && mb.gameObject.activeInHierarchy) Activate(mb);
        }

        internal static bool Building { get { return buildDepth > 0; } }

        // Every object of the scene (not assets), alive.
        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.ToArray();
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            GameObject go = c.gameObject;
            mb.fillPlaceholders = go.placeholder || Building && !go.asset;
            if (go.asset)
            {
                // A script on a blank asset (code that sets up a prefab itself) gets its blanks there too.
                if (go.placeholder) FillOnce(mb);
                return;
            }
            behaviours.Add(mb);
            if (go.placeholder && !Building) FillOnce(mb);
            if (Building) pendingAwake.Add(mb);
            else if (go.activeInHierarchy) Activate(mb);
        }

        // Adds cloned behaviours (Instantiate) once the whole copy is made.
        internal static void ClonesAdded(List<MonoBehaviour> clones)
        {
            behaviours.AddRange(clones);
            if (Building) { pendingAwake.AddRange(clones); return; }
            foreach (MonoBehaviour mb in clones)
                if (!mb.destroyed && mb.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                FillOnce(mb);
                Messages.CallLifecycle(mb, "Awake");
            }
            if (mb.enabled && !mb.onEnabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.onEnabled = true;
                Messages.CallLifecycle(mb, "OnEnable");
            }
        }

        static void FillOnce(MonoBehaviour mb)
        {
            if (!mb.fillPlaceholders || mb.filled) return;
            mb.filled = true;
            Placeholders.Fill(mb);
        }

        // The live scene-made script of a singleton type (one with a static Instance()), which a scene
        // links into the fields that name that type; null when the scene has none.
        internal static MonoBehaviour SceneSingleton(Type type)
        {
            if (type.GetMethod("Instance", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null) == null) return null;
            foreach (MonoBehaviour mb in behaviours)
                if (!mb.destroyed && !mb.gameObject.placeholder && type.IsInstanceOfType(mb)) return mb;
            return null;
        }

        static void Deactivate(MonoBehaviour mb)
        {
            if (!mb.onEnabled) return;
            mb.onEnabled = false;
            Messages.CallLifecycle(mb, "OnDisable");
        }

        static List<MonoBehaviour> BehavioursUnder(GameObject root)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            List<Transform> order = new List<Transform>();
            Collect(root.transform, order);
            foreach (Transform t in order)
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
            return list;
        }

        static void Collect(Transform t, List<Transform> order)
        {
            order.Add(t);
            foreach (Transform c in t.children.ToArray()) Collect(c, order);
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            if (go.asset) return;
            foreach (MonoBehaviour mb in BehavioursUnder(go))
            {
                if (active)
                {
                    if (pendingAwake.Contains(mb)) continue;
                    if (!mb.destroyed && mb.gameObject.activeInHierarchy) Activate(mb);
                }
                else if (!mb.gameObject.activeInHierarchy)
                {
                    Deactivate(mb);
                    Coroutines.StopAll(mb);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || !mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (enabled && !mb.onEnabled)
            {
                mb.onEnabled = true;
                Messages.CallLifecycle(mb, "OnEnable");
            }
            else if (!enabled) Deactivate(mb);
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.timeExact + t));
        }

        static void RunDestroyQueue()
        {
            foreach (KeyValuePair<Object, double> e in destroyQueue.ToArray())
            {
                if (e.Value > Time.timeExact + 1e-6) continue;
                destroyQueue.Remove(e);
                if (e.Key) DestroyNow(e.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                List<MonoBehaviour> list = BehavioursUnder(go);
                foreach (MonoBehaviour mb in list) Deactivate(mb);
                foreach (MonoBehaviour mb in list)
                    if (mb.awoken && !mb.destroyed) Messages.CallLifecycle(mb, "OnDestroy");
                List<Transform> order = new List<Transform>();
                Collect(go.transform, order);
                foreach (Transform t in order)
                {
                    foreach (Component c in t.gameObject.components) Forget(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null)
                {
                    Deactivate(mb);
                    if (mb.awoken && !mb.destroyed) Messages.CallLifecycle(mb, "OnDestroy");
                }
                Forget(comp);
                comp.gameObject.components.Remove(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            behaviours.Remove(mb);
            pendingAwake.Remove(mb);
            Coroutines.StopAll(mb);
            Invokes.Cancel(mb, null);
        }

        // Level load: destroys every root object not kept by DontDestroyOnLoad.
        internal static void DestroyScene()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parentTransform == null && !go.dontDestroyOnLoad) DestroyNow(go);
        }

        // Sends a message to every active root object and its children (OnApplicationPause, OnApplicationQuit...).
        public static void BroadcastAll(string methodName, object value = null)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parentTransform == null && go.activeInHierarchy)
                    go.BroadcastMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        // Forgets every object, behaviour and pending work, and resets time, input and prefs (for tests).
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) if (!go.destroyed) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            pendingAwake.Clear();
            destroyQueue.Clear();
            buildDepth = 0;
            mainThread = 0;
            Coroutines.Clear();
            Invokes.Clear();
            Scenes.Reset();
            Resources.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Application.Reset();
        }

        // The active object of that name (or path 'a/b'), or null: GameObject.Find without placeholders.
        public static GameObject Find(string name)
        {
            return FindObject(name, false);
        }

        // The scene's root objects, active or not, in creation order.
        public static GameObject[] Roots()
        {
            return objects.FindAll(go => !go.destroyed && go.transform.parentTransform == null).ToArray();
        }

        internal static GameObject FindObject(string name, bool makePlaceholder)
        {
            GameObject found = null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string first = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject go in objects)
                {
                    if (go.destroyed || go.transform.parentTransform != null || go.name != first) continue;
                    Transform t = cut < 0 ? go.transform : go.transform.FindExisting(path.Substring(cut + 1));
                    if (t != null && t.gameObject.activeInHierarchy) { found = t.gameObject; break; }
                }
            }
            else
            {
                foreach (GameObject go in objects)
                    if (!go.destroyed && go.name == name && go.activeInHierarchy) { found = go; break; }
            }
            if (found != null || !makePlaceholder) return found;
            return Placeholders.MakeRootPath(name);
        }

        static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        internal static Type FindType(string name)
        {
            Type t;
            if (typesByName.TryGetValue(name, out t)) return t;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                }
                catch (System.Reflection.ReflectionTypeLoadException) { t = null; }
                if (t != null) break;
            }
            typesByName[name] = t;
            return t;
        }
    }
}
