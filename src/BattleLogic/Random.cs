namespace BattleLogic
{
	/// <summary>
	/// Seeded generator that gives the same sequence on every machine (32-bit linear congruential
	/// steps, upper bits used). Next(min, max) draws from min to max, both included.
	/// </summary>
	public class Random
	{
		private uint state;

		public Random(int seed)
		{
			state = (uint)seed;
		}

		public int Next(int min, int max)
		{
			state = state * 1664525u + 1013904223u;
			return min + (int)((state >> 8) % (uint)(max - min + 1));
		}
	}
}
