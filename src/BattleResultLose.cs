/*
 * Opens the lost-battle window one depth step nearer than the last window, and gives that step
 * back when dismissed.
 */
using UnityEngine;

public class BattleResultLose : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("Battle/BattleResultLose");
		// Without a window, no depth step is taken.
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0, 0, CommonData.GetDepth());
		}
		return obj;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
