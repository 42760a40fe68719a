// Stand-in of UnityEngine.AudioClip: a named sound, no data.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		internal AudioClip()
		{
		}
	}
}
