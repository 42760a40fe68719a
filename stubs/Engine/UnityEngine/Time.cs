// Stand-in of UnityEngine.Time: the virtual clock advanced by Engine.RunFrame.
namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static float delta;
		internal static int frames;

		public static float time
		{
			get { return (float)now; }
		}

		public static float deltaTime
		{
			get { return delta; }
		}

		/// <summary>
		/// Gives the virtual clock, as time does, unlike Unity, which gives real elapsed seconds.
		/// </summary>
		public static float realtimeSinceStartup
		{
			get { return (float)now; }
		}

		public static int frameCount
		{
			get { return frames; }
		}
	}
}
