// Stand-in for UnityEngine.Input: keys and mouse buttons that the host feeds between frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> queuedDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> queuedUp = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        // Host side: the key (or mouse button, KeyCode.Mouse0 + n) goes down in the next frame and up in the one after.
        public static void PressKey(KeyCode key)
        {
            queuedDown.Add(key);
            pressed.Add(key);
        }

        // Host side: hold a key down from the next frame until ReleaseKey.
        public static void HoldKey(KeyCode key)
        {
            queuedDown.Add(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            queuedUp.Add(key);
        }

        // Host side: the mouse position in screen pixels.
        public static void SetMousePosition(Vector3 position)
        {
            mousePosition = position;
        }

        public static Vector3 mousePosition { get; private set; }

        public static bool anyKey { get { return held.Count > 0; } }
        public static bool anyKeyDown { get { return down.Count > 0; } }
        public static int touchCount { get { return 0; } }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }

        internal static void BeginFrame()
        {
            foreach (KeyCode k in queuedUp) if (held.Remove(k)) up.Add(k);
            queuedUp.Clear();
            foreach (KeyCode k in queuedDown) if (held.Add(k)) down.Add(k);
            queuedDown.Clear();
            queuedUp.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }

        internal static void Reset()
        {
            held.Clear(); down.Clear(); up.Clear(); queuedDown.Clear(); queuedUp.Clear(); pressed.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
