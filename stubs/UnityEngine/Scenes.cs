// Stand-in for Unity's scene loading: the host registers each scene as a function that builds its objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Host side: SceneTable.Register("Login", () => { var go = new GameObject("UI Root"); ... });
    // Scene indices (LoadLevel(int)) follow the order of registration.
    public static class SceneTable
    {
        static readonly List<string> names = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void Register(string sceneName, Action buildScene)
        {
            if (!builders.ContainsKey(sceneName)) names.Add(sceneName);
            builders[sceneName] = buildScene;
        }

        public static void Clear()
        {
            names.Clear();
            builders.Clear();
        }

        public static int Count { get { return names.Count; } }

        internal static string NameAt(int index)
        {
            return index >= 0 && index < names.Count ? names[index] : "#" + index;
        }

        internal static int IndexOf(string name)
        {
            return names.IndexOf(name);
        }

        internal static Action Builder(string name)
        {
            Action a;
            builders.TryGetValue(name, out a);
            return a;
        }
    }

    internal static class Scenes
    {
        sealed class LoadRequest
        {
            public string name;
            public bool additive;
            public AsyncOperation op;
        }

        static readonly List<LoadRequest> pending = new List<LoadRequest>();
        internal static string loadedName = "";
        internal static int loadedIndex = -1;

        internal static bool Loading { get { return pending.Count > 0; } }

        // Loads happen at the end of the current frame (the next one when called between frames).
        internal static AsyncOperation Request(string name, bool additive)
        {
            AsyncOperation op = new AsyncOperation();
            pending.Add(new LoadRequest { name = name, additive = additive, op = op });
            return op;
        }

        internal static void RunPending()
        {
            while (pending.Count > 0)
            {
                LoadRequest r = pending[0];
                pending.RemoveAt(0);
                Load(r.name, r.additive);
                r.op.Complete();
            }
        }

        static void Load(string name, bool additive)
        {
            Action build = SceneTable.Builder(name);
            if (build == null)
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the scene table (SceneTable.Register).");
                return;
            }
            Debug.Log((additive ? "LoadLevelAdditive " : "LoadLevel ") + name);
            if (!additive)
            {
                Engine.DestroyScene();
                loadedName = name;
                loadedIndex = SceneTable.IndexOf(name);
                Time.levelLoadTime = Time.timeExact;
            }
            Engine.Build(build);
        }

        internal static void Reset()
        {
            pending.Clear();
            loadedName = "";
            loadedIndex = -1;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        bool done;

        public bool isDone { get { return done; } }
        /// <summary>
        /// progress jumps straight from 0 to 1 in this stub; Unity reports values in between while
        /// a load runs.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }
        public int priority { get; set; }
        /// <summary>
        /// allowSceneActivation is stored but never read here; in Unity, setting it to false holds
        /// a scene load at progress 0.9 until it is set back to true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        internal void Complete()
        {
            done = true;
        }
    }
}
