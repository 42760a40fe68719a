/*
 * Places the free-gem window at the depth CommonData hands out, and on dismissal returns that
 * depth and destroys the window.
 */
using UnityEngine;

// 免费钻石: the free-gem offers
public class FreeGemWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("FreeGem/FreeGemWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
