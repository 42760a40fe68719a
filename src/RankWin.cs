/*
 * Opens the ranking window from its prefab at the next UI depth; DismissPanel gives that depth
 * back and destroys it.
 */
using UnityEngine;

// 排行榜: the force ranking
public class RankWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Rank/RankWin");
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
