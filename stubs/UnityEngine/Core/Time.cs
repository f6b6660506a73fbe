// Stand-in for the game engine's API (UnityEngine): frame timing, driven by FrameLoop. Written from the calls in src/.
namespace UnityEngine
{
    /// <summary>
    /// Game time. FrameLoop advances it: each frame adds its delta to time; inside
    /// FixedUpdate, deltaTime and time answer the fixed step values, as in the engine.
    /// realtimeSinceStartup is the unscaled time the loop has run (deterministic, not the wall clock).
    /// </summary>
    public static class Time
    {
        private static float s_DeltaTime;
        private static float s_UnscaledDeltaTime;
        private static float s_Time;
        private static float s_FixedTime;
        private static float s_FixedDeltaTime = 0.02f;
        private static float s_TimeScale = 1f;
        private static float s_LevelLoadTime;
        private static int s_FrameCount;
        private static double s_Realtime;

        internal static bool s_InFixedStep;

        public static float deltaTime
        {
            get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; }
        }

        public static float time
        {
            get { return s_InFixedStep ? s_FixedTime : s_Time; }
        }

        public static float fixedDeltaTime
        {
            get { return s_FixedDeltaTime; }
            set { s_FixedDeltaTime = value < 0.0001f ? 0.0001f : value; }
        }

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_Realtime; }
        }

        public static float timeSinceLevelLoad
        {
            get { return time - s_LevelLoadTime; }
        }

        /// <summary>Starts a frame of dt unscaled seconds.</summary>
        internal static void BeginFrame(float dt)
        {
            if (dt < 0f) dt = 0f;
            s_FrameCount++;
            s_UnscaledDeltaTime = dt;
            s_DeltaTime = dt * s_TimeScale;
            s_Time += s_DeltaTime;
            s_Realtime += dt;
        }

        /// <summary>True while a fixed step is due (fixed time still behind game time); advances fixed time by one step.</summary>
        internal static bool NextFixedStep()
        {
            if (s_FixedTime + s_FixedDeltaTime * 0.001f >= s_Time) return false;
            s_FixedTime += s_FixedDeltaTime;
            return true;
        }

        /// <summary>Drops fixed steps that could not be run this frame (the engine's maximum delta).</summary>
        internal static void CatchUpFixedTime()
        {
            if (s_FixedTime < s_Time) s_FixedTime = s_Time;
        }

        internal static void MarkLevelLoaded()
        {
            s_LevelLoadTime = s_Time;
        }
    }
}
