// Stand-in of UnityEngine.Mathf.
namespace UnityEngine
{
	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)System.Math.Ceiling(f);
		}
	}
}
