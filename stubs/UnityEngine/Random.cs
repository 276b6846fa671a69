// Stand-in for UnityEngine.Random (Unity engine): a seedable generator.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static float value => (float)generator.NextDouble();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// An int from min up to max, max left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + value * (max - min);
        }
    }
}
