// Stand-in of NGUI's UISlider: keeps its value, held between 0 and 1.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	public float sliderValue
	{
		get { return mValue; }
		set { mValue = value < 0f ? 0f : value > 1f ? 1f : value; }
	}
}
