// Stand-in of NGUI's UITweener: runs over duration seconds of the virtual clock, forward or back, then stops
// and sends callWhenFinished(this) to eventReceiver. Starts disabled until played (as the prefabs held them).
using UnityEngine;

public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float mFactor;
	int mDirection = 1;

	public UITweener()
	{
		m_Enabled = false;
	}

	public void Play(bool forward)
	{
		mDirection = forward ? 1 : -1;
		enabled = true;
	}

	// Back to the start of the current direction.
	public void Reset()
	{
		mFactor = mDirection < 0 ? 1f : 0f;
		OnUpdate(mFactor);
	}

	void Update()
	{
		mFactor = duration > 0f ? mFactor + mDirection * Time.deltaTime / duration : (mDirection > 0 ? 1f : 0f);
		bool finished = mDirection > 0 ? mFactor >= 1f : mFactor <= 0f;
		if (finished)
		{
			mFactor = mDirection > 0 ? 1f : 0f;
		}
		OnUpdate(mFactor);
		if (finished)
		{
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			{
				eventReceiver.SendMessage(callWhenFinished, this, true, false);
			}
			// As NGUI: stops unless the call played it the other way (a second Play(false) at the start stops it).
			if (mFactor == (mDirection > 0 ? 1f : 0f))
			{
				enabled = false;
			}
		}
	}

	// Applies the tween at factor 0..1.
	protected virtual void OnUpdate(float factor)
	{
	}
}
