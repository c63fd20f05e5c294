// Stand-in for the Unity engine: Time, advanced by the player a fixed step (1/30 s) times timeScale per frame (unscaledDeltaTime: the step itself).
namespace UnityEngine
{
    public static class Time
    {
        internal const double Step = 1.0 / 30.0;
        internal static double now, real;
        internal static int frame;
        static float delta;

        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return delta; } }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)real; } }
        public static float unscaledDeltaTime { get { return frame > 0 ? (float)Step : 0f; } }

        internal static void Advance()
        {
            frame++;
            delta = (float)(Step * timeScale);
            now += Step * timeScale;
            real += Step;
        }

        internal static void Reset()
        {
            now = real = 0;
            frame = 0;
            delta = 0f;
            timeScale = 1f;
        }
    }
}
