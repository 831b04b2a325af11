// Stand-in of Unity's Random (seeded by EngineHost.Start, so runs repeat) for running the game without the engine.
namespace UnityEngine
{
	public sealed class Random
	{
		static System.Random s_Random = new System.Random(0);

		internal static void Reset(int seed)
		{
			s_Random = new System.Random(seed);
		}

		/// <summary>A float between min and max, both included.</summary>
		public static float Range(float min, float max)
		{
			double unit = s_Random.Next() / (double)(int.MaxValue - 1);
			return min + (float)unit * (max - min);
		}

		/// <summary>An int from min (included) to max (excluded); min when they are equal.</summary>
		public static int Range(int min, int max)
		{
			if (min == max)
			{
				return min;
			}
			if (min > max)
			{
				return max + 1 + s_Random.Next(min - max);
			}
			return min + s_Random.Next(max - min);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f)
					{
						return v;
					}
				}
			}
		}
	}
}
