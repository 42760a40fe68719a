/*
 * Opens the items window from its prefab at a CommonData depth; dismissing it hands back the depth
 * and destroys it.
 */
using UnityEngine;

// 道具: the player's items
public class ItemsWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Items/ItemsWin");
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
