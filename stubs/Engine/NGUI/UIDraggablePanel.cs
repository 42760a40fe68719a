// Stand-in of NGUI's UIDraggablePanel: a scroll view; nothing is drawn, so there is no scroll to reset.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public void ResetPosition()
	{
	}
}
