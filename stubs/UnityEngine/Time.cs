// Stand-in for UnityEngine.Time: a clock that advances a fixed step per frame, so runs repeat.
namespace UnityEngine
{
    public static class Time
    {
        static double now;
        static double real;
        static float delta;

        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return delta; } }
        public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
        /// <summary>
        /// Setting fixedDeltaTime is ignored here, and it always reads the frame step; Unity keeps
        /// the value that was set.
        /// </summary>
        public static float fixedDeltaTime { get { return Engine.FrameTime; } set { } }
        public static float realtimeSinceStartup { get { return (float)real; } }
        public static float timeSinceLevelLoad { get { return (float)(now - levelLoadTime); } }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static double timeExact { get { return now; } }
        internal static double levelLoadTime;

        internal static void Advance(float step)
        {
            frameCount++;
            delta = step * timeScale;
            now += delta;
            real += step;
        }

        internal static void Reset()
        {
            now = real = levelLoadTime = 0;
            delta = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
