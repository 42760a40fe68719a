// Stand-in of UnityEngine.WaitForSeconds: a coroutine yield that waits on the virtual clock.
namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
