using UnityEngine;

// 建筑队列不足: the build queue is full; offers to buy another queue
public class LackBuildQueueWin : MonoBehaviour
{
	public UILabel text_label;

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Building/LackBuildQueueWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	// level is the building's now; the refused job would reach the next
	public void InitialData(uint excel_id, uint level, uint auto_id)
	{
		text_label.text = U3dCmn.GetBuildingDescFromMb((int)excel_id).Name + " Lv" + (level + 1) + ": " + U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILD_QUEUE_FULL);
	}

	void BuyBuildQueue()
	{
		DismissPanel();
		BuildingManager.instance.BuyBuildQueue();
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
