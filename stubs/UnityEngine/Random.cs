// Stand-in for the Unity engine: UnityEngine.Random, backed by System.Random so a seed repeats the outcomes.
namespace UnityEngine
{
	public static class Random
	{
		static int s_Seed = System.Environment.TickCount;
		static System.Random s_Rng = new System.Random(s_Seed);

		public static void InitState(int seed) { s_Seed = seed; s_Rng = new System.Random(seed); }

		public static int seed { get { return s_Seed; } set { InitState(value); } }

		// 0..1, both ends included.
		public static float value { get { return (float)(s_Rng.Next(0, (1 << 24) + 1) / (double)(1 << 24)); } }

		// min..max-1; min when max is not above min.
		public static int Range(int min, int max) { return max > min ? s_Rng.Next(min, max) : min; }

		// min..max, both ends included.
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
