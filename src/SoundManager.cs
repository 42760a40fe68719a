/*
 * Plays music and effects through three AudioSources. Each source is created on first use on its
 * own GameObject, kept across scene loads, and reused afterwards. All the attack sounds share one
 * source, so a new attack sound cuts off the one still playing. Clips are looked up in Resources
 * on every play.
 */
using UnityEngine;

// 声音: the game's sound effects and music, played through an AudioSource each for the main
// scene's music, the battle's music and the attack sounds (clips from Resources/Sound).
public static class SoundManager
{
	#region city
	public static void PlayLevelupMusic()
	{
	}
	#endregion

	#region battle
	static AudioSource main_scene_source;
	static AudioSource battle_source;
	static AudioSource effect_source;

	/// <summary>
	/// Takes the field by ref so a newly created source is stored back into the static for later
	/// calls. Calling a Stop method before any Play also creates the source.
	/// </summary>
	static AudioSource GetSource(ref AudioSource source, string name)
	{
		if (source == null)
		{
			GameObject go = new GameObject(name);
			Object.DontDestroyOnLoad(go);
			source = go.AddComponent<AudioSource>();
		}
		return source;
	}

	static void Play(AudioSource source, string clip_name, bool loop)
	{
		// Loaded on each call. A missing clip leaves clip null.
		source.clip = Resources.Load("Sound/" + clip_name, typeof(AudioClip)) as AudioClip;
		source.loop = loop;
		source.Play();
	}

	public static void PlayMainSceneSound()
	{
		Play(GetSource(ref main_scene_source, "MainSceneSound"), "main_scene", true);
	}

	public static void StopMainSceneSound()
	{
		GetSource(ref main_scene_source, "MainSceneSound").Stop();
	}

	public static void PlayBattleSound()
	{
		Play(GetSource(ref battle_source, "BattleSound"), "battle", true);
	}

	public static void StopBattleSound()
	{
		GetSource(ref battle_source, "BattleSound").Stop();
	}

	public static void PlaySwordSound()
	{
		Play(GetSource(ref effect_source, "EffectSound"), "sword", false);
	}

	public static void PlayArcherSound()
	{
		Play(GetSource(ref effect_source, "EffectSound"), "archer", false);
	}

	public static void PlayCavalrySound()
	{
		Play(GetSource(ref effect_source, "EffectSound"), "cavalry", false);
	}

	public static void PlayCatapultSound()
	{
		Play(GetSource(ref effect_source, "EffectSound"), "catapult", false);
	}

	public static void PlayDragonSound()
	{
		Play(GetSource(ref effect_source, "EffectSound"), "dragon", false);
	}
	#endregion
}
