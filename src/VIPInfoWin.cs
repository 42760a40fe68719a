/*
 * Opens the VIP window from its prefab at the next CommonData depth. On dismiss it gives that
 * depth back, then destroys itself.
 */
using UnityEngine;

// VIP信息: the VIP levels and their privileges
public class VIPInfoWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("VIP/VIPInfoWin");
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
