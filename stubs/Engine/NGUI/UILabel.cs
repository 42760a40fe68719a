// Stand-in of NGUI's UILabel: keeps its text (no drawing).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value; }
	}
}
