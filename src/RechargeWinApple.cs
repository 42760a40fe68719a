using UnityEngine;

// 充值: the recharge window; it only opens, nothing is bought here
public class RechargeWinApple : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Recharge/RechargeWinApple");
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
