/*
 * Opens the troop window at the next CommonData depth, and on DismissPanel returns that depth and
 * destroys the window.
 */
using UnityEngine;

// 部队信息: the player's troops
public class ArmyInfoWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("March/ArmyInfoWin");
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
