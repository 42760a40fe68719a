// Stand-in of NGUI's UISprite: keeps its sprite name (no drawing).
using UnityEngine;

public class UISprite : MonoBehaviour
{
	string mSpriteName;

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}
}
