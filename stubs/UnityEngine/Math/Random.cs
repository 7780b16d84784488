// Part of the stand-in for the Unity engine's API, written from what the game calls.
namespace UnityEngine
{
    public static class Random
    {
        // Fixed seed, so that runs repeat exactly.
        private static readonly System.Random s_random = new System.Random(0);

        // min inclusive, max exclusive; with max < min the range is (max, min].
        public static int Range(int min, int max)
        {
            if (min == max)
            {
                return min;
            }
            if (min < max)
            {
                return s_random.Next(min, max);
            }
            return s_random.Next(max + 1, min + 1);
        }

        // Both ends inclusive.
        public static float Range(float min, float max)
        {
            float t = (float)(s_random.Next(0, 16777217) / 16777216.0);
            return min + (max - min) * t;
        }
    }
}
