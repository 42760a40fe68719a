// Stand-in of UnityEngine.Random: seedable, so a run is the same every time.
namespace UnityEngine
{
	public static class Random
	{
		static int mSeed;
		static System.Random rng = new System.Random(0);

		public static int seed
		{
			get { return mSeed; }
			set
			{
				mSeed = value;
				rng = new System.Random(value);
			}
		}

		// min inclusive, max exclusive (the int form in Unity).
		public static int Range(int min, int max)
		{
			return max <= min ? min : rng.Next(min, max);
		}
	}
}
