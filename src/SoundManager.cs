// 声音: the game's sound effects and music. This build plays no audio.
public static class SoundManager
{
	#region city issue
	public static void PlayLevelupMusic()
	{
	}
	#endregion
}
