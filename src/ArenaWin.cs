/*
 * Opens the arena window at the next CommonData depth, and on DismissPanel returns that depth and
 * destroys the window.
 */
using UnityEngine;

// 竞技场: the arena
public class ArenaWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Arena/ArenaWin");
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
