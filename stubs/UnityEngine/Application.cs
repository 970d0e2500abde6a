// Stand-in for UnityEngine.Application: paths from settings, platform, quit flag, log callback, level loads.
using System;
using System.IO;

namespace UnityEngine
{
    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class Application
    {
        static string persistentPath;
        static string streamingPath;
        static string data;
        static LogCallback logCallback;

        // Settings: persistentDataPath comes from this property, else the env var UNITY_PERSISTENT_DATA_PATH,
        // else a folder under the system temp folder; it is created on first use.
        public static string persistentDataPath
        {
            get
            {
                if (persistentPath == null)
                {
                    persistentPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(persistentPath)) persistentPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
                }
                Directory.CreateDirectory(persistentPath);
                return persistentPath;
            }
            set { persistentPath = value; }
        }

        public static string temporaryCachePath
        {
            get
            {
                string p = Path.Combine(Path.GetTempPath(), "unity-cache");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        // The folder of the running program; dataPath + "/StreamingAssets" is streamingAssetsPath by default.
        public static string dataPath
        {
            get { return data ?? AppContext.BaseDirectory.TrimEnd('/', '\\'); }
            set { data = value; }
        }

        public static string streamingAssetsPath
        {
            get { return streamingPath ?? dataPath + "/StreamingAssets"; }
            set { streamingPath = value; }
        }

        // OSXEditor: the platform on which the game reads its package files from dataPath/StreamingAssets
        // and keeps downloads in persistentDataPath. The host may set another.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.OSXEditor;

        /// <summary>
        /// Always false here, even though platform defaults to OSXEditor; Unity returns true when
        /// running in the Editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static string version { get; set; } = "1.0";
        /// <summary>
        /// This and internetReachability are fixed defaults that the host may set, whereas Unity
        /// reads them from the device.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        // Set by Quit(); the host reads it and stops.
        public static bool quitRequested { get; private set; }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Only logged here; Unity opens the URL in the system browser.
            Debug.Log("Application.OpenURL " + url);
        }

        public static void RegisterLogCallback(LogCallback handler)
        {
            logCallback = handler;
        }

        [ThreadStatic] static bool inCallback;

        // As RegisterLogCallback in Unity 4: called for logs of the main thread, not re-entered.
        internal static void Log(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logCallback;
            if (cb == null || inCallback || !Engine.OnMainThread) return;
            inCallback = true;
            try
            {
                cb(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("log callback failed: " + e);
            }
            finally
            {
                inCallback = false;
            }
        }

        public static string loadedLevelName { get { return Scenes.loadedName; } }
        public static int loadedLevel { get { return Scenes.loadedIndex; } }
        public static bool isLoadingLevel { get { return Scenes.Loading; } }
        public static int levelCount { get { return SceneTable.Count; } }

        public static void LoadLevel(string name) { Scenes.Request(name, false); }
        public static void LoadLevel(int index) { Scenes.Request(SceneTable.NameAt(index), false); }
        public static void LoadLevelAdditive(string name) { Scenes.Request(name, true); }
        public static void LoadLevelAdditive(int index) { Scenes.Request(SceneTable.NameAt(index), true); }
        public static AsyncOperation LoadLevelAsync(string name) { return Scenes.Request(name, false); }
        public static AsyncOperation LoadLevelAsync(int index) { return Scenes.Request(SceneTable.NameAt(index), false); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Scenes.Request(name, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { return Scenes.Request(SceneTable.NameAt(index), true); }

        internal static void Reset()
        {
            quitRequested = false;
            logCallback = null;
            platform = RuntimePlatform.OSXEditor;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public enum SystemLanguage
    {
        Chinese = 6,
        English = 10,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42
    }
}
