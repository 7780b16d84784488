// Stand-in for the Unity engine's Time: a fixed step a frame, so that runs repeat exactly.
namespace UnityEngine
{
    public static class Time
    {
        public const float FrameStep = 1f / 30f;
        static float s_timeScale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeSinceLevelLoad { get; private set; }
        public static float fixedDeltaTime { get; set; }
        /// <summary>
        /// Never caps deltaTime here; Unity clamps each frame's deltaTime to it.
        /// </summary>
        public static float maximumDeltaTime { get; set; }
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = value; } }

        static Time() { Reset(); }

        internal static void Reset()
        {
            time = deltaTime = realtimeSinceStartup = timeSinceLevelLoad = 0f;
            s_timeScale = 1f;
            fixedDeltaTime = 0.02f;
            maximumDeltaTime = 1f / 3f;
        }

        internal static void Advance()
        {
            deltaTime = FrameStep * s_timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            // Unity reads this from the real clock; here it counts steps, unscaled.
            realtimeSinceStartup += FrameStep;
        }

        internal static void LevelLoaded() { timeSinceLevelLoad = 0f; }
    }
}
