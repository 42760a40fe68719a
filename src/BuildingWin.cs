using UnityEngine;

/// <summary>
/// A building's window: its BuildingInfoPanel joined to BuildingManager as BarrackWin's detail tab
/// joins it (upgrade or build, instant upgrade, cancel after a confirm, speed-up). The castle,
/// warehouse, workshop and plot windows are one each.
/// </summary>
public class BuildingWin : MonoBehaviour
{
	public UILabel		title_label;
	public GameObject	buidling_obj;
	protected BuildingManager.BuildingStateInfo now_unit;

	public static GameObject OpenWindow(string path, BuildingManager.BuildingStateInfo unit)
	{
		GameObject go = U3dCmn.GetObjFromPrefab(path);
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
			go.SendMessage("InitialData", unit);
		}
		return go;
	}

	// BuildingManager sends it again after a speed-up
	public virtual void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		now_unit = unit;
		title_label.text = U3dCmn.GetBuildingDescFromMb((int)unit.ExcelID).Name + " Lv" + unit.Level;
		BuildingManager.BuildFinishCallBack = BuildFinish;
		BuildingInfoPanel.UpgradeCallBack = UpgradeBuilding;
		BuildingInfoPanel.InstantUpgradeCallBack = InstantUpgradeBuilding;
		BuildingInfoPanel.CancelsUpgradeCallBack = CancelUpgrade;
		BuildingInfoPanel.SpeedUpCallBack = SpeedUp;
		buidling_obj.GetComponent<BuildingInfoPanel>().InitialBuildingData(unit);
	}

	void DismissPanel()
	{
		BuildingManager.BuildFinishCallBack = null;
		BuildingInfoPanel.UpgradeCallBack = null;
		BuildingInfoPanel.InstantUpgradeCallBack = null;
		BuildingInfoPanel.CancelsUpgradeCallBack = null;
		BuildingInfoPanel.SpeedUpCallBack = null;
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	// an empty plot is built to its tile's type the same way
	void UpgradeBuilding()
	{
		BuildingManager.instance.ReqBuild(now_unit.ExcelID, now_unit.AutoID);
		DismissPanel();
	}

	void InstantUpgradeBuilding()
	{
		BuildingManager.instance.ReqInstantBuild(now_unit.ExcelID, now_unit.AutoID);
	}

	void BuildFinish(uint AutoID)
	{
		if (now_unit.AutoID == AutoID)
		{
			now_unit.BuildState = (uint)BuildingState.IDLE;
			now_unit.Level++;
			InitialData(now_unit);
		}
	}

	void CancelUpgrade()
	{
		PopConfirmWin.instance.ShowPopWin(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SURE_CANCEL_BUILDING), SureCancelUpgrade);
	}

	void SureCancelUpgrade(GameObject obj)
	{
		BuildingManager.instance.CancelBuild(now_unit.EventID);
		DismissPanel();
	}

	void SpeedUp()
	{
		GameObject win = AccelerateWin.OpenWindow();
		if (win != null)
		{
			win.GetComponent<AccelerateWin>().InitialData((uint)now_unit.BuildEndTime, (uint)now_unit.BuildTotalTime, now_unit.EventID, (uint)CMNCMD.enum_accelerate_type.building);
		}
	}
}
