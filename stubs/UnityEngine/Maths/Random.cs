// Stand-in for the game engine's API (UnityEngine): Random, the engine's seeded random numbers. Written from the calls in src/.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        /// <summary>A float in [min, max] (both ends included, as the engine's).</summary>
        public static float Range(float min, float max)
        {
            return min + (float)s_Random.NextDouble() * (max - min);
        }

        /// <summary>An int in [min, max) (max excluded, as the engine's); min when max is not above it.</summary>
        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            return s_Random.Next(min, max);
        }
    }
}
