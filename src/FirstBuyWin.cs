/*
 * Creates the first-purchase window from its prefab at the next CommonData depth; dismissing it
 * gives the depth back and destroys the object.
 */
using UnityEngine;

// 首充奖励: the first-purchase reward; it only opens
public class FirstBuyWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Recharge/FirstBuyWin");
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
