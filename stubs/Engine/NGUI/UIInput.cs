// Stand-in of NGUI's UIInput: keeps the typed text.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value; }
	}
}
