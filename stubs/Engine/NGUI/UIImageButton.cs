// Stand-in of NGUI's UIImageButton: a button whose look is the target sprite.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;

	void Awake()
	{
		if (target == null)
		{
			target = GetComponentInChildren<UISprite>();
		}
	}
}
