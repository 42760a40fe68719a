// Stand-in of 2D Toolkit's tk2dAnimatedSprite: a clip plays for ClipLength seconds of the virtual clock, then
// animationCompleteDelegate(sprite, clipId) is called. Clip and sprite ids are given in the order names are met.
using System.Collections.Generic;
using UnityEngine;

public class tk2dAnimatedSprite : MonoBehaviour
{
	public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);

	public const float ClipLength = 0.5f;

	public AnimationCompleteDelegate animationCompleteDelegate;
	readonly List<string> clipNames = new List<string>();
	readonly List<string> spriteNames = new List<string>();
	string mClip = "";
	bool mPlaying;
	float mEndTime;

	public int spriteId { get; set; }

	public bool isPlaying
	{
		get { return mPlaying; }
	}

	public string clipName
	{
		get { return mClip; }
	}

	public int GetSpriteIdByName(string name)
	{
		return IdOf(spriteNames, name);
	}

	// Plays the current clip again.
	public void Play()
	{
		Play(mClip);
	}

	public void Play(string name)
	{
		mClip = name;
		mPlaying = true;
		mEndTime = Time.time + ClipLength;
	}

	public void Stop()
	{
		mPlaying = false;
	}

	void Update()
	{
		if (mPlaying && Time.time + 1e-4f >= mEndTime)
		{
			mPlaying = false;
			if (animationCompleteDelegate != null)
			{
				animationCompleteDelegate(this, IdOf(clipNames, mClip));
			}
		}
	}

	static int IdOf(List<string> names, string name)
	{
		int id = names.IndexOf(name);
		if (id < 0)
		{
			id = names.Count;
			names.Add(name);
		}
		return id;
	}
}
