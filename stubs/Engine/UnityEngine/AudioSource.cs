// Stand-in of UnityEngine.AudioSource: plays nothing but keeps which clip plays and whether it plays.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		bool m_Playing;

		public bool isPlaying
		{
			get { return m_Playing; }
		}

		public void Play()
		{
			m_Playing = clip != null;
		}

		public void Stop()
		{
			m_Playing = false;
		}
	}
}
