/*
 * Opens the total-purchase window from its prefab at the next CommonData depth. On dismiss it
 * returns that depth, then destroys itself.
 */
using UnityEngine;

// 累计充值奖励: the total-purchase rewards; it only opens
public class TotalBuyWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Recharge/TotalBuyWin");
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
