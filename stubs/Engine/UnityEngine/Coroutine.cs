// Stand-in of UnityEngine.Coroutine: a running coroutine, advanced each frame by Engine.RunFrame.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		internal object waitFor;        // what the routine yielded last
		internal double resumeAt;       // for WaitForSeconds, on the virtual clock
		internal int yieldFrame;

		internal Coroutine()
		{
		}
	}
}
