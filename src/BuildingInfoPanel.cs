using System;
using UnityEngine;

/// <summary>
/// The detail tab of a building window: the next level's cost and time, and the buttons that fit
/// the building's state. Its buttons call the static callbacks that the open window sets.
/// </summary>
public class BuildingInfoPanel : MonoBehaviour
{
	public delegate void BuildingOperateDelegate();
	public static BuildingOperateDelegate UpgradeCallBack;
	public static BuildingOperateDelegate InstantUpgradeCallBack;
	public static BuildingOperateDelegate CancelsUpgradeCallBack;
	public static BuildingOperateDelegate SpeedUpCallBack;

	public UILabel		food_label;
	public UILabel		wood_label;
	public UILabel		ore_label;
	public UILabel		time_label;
	public UILabel		diamond_label;
	public GameObject	upgrade_btn;
	public GameObject	instant_btn;
	public GameObject	cancel_btn;
	public GameObject	speedup_btn;
	BuildingManager.BuildingStateInfo now_unit;
	bool building;

	void Awake()
	{
		// What the prefab wires: each button calls its callback
		UIEventListener.Get(upgrade_btn).onClick = delegate { if (UpgradeCallBack != null) UpgradeCallBack(); };
		UIEventListener.Get(instant_btn).onClick = delegate { if (InstantUpgradeCallBack != null) InstantUpgradeCallBack(); };
		UIEventListener.Get(cancel_btn).onClick = delegate { if (CancelsUpgradeCallBack != null) CancelsUpgradeCallBack(); };
		UIEventListener.Get(speedup_btn).onClick = delegate { if (SpeedUpCallBack != null) SpeedUpCallBack(); };
	}

	void Update()
	{
		// 建造中: the time left counts down
		if (building)
			time_label.text = U3dCmn.GetTimeStrFromSec(now_unit.BuildEndTime - DataConvert.DateTimeToInt(DateTime.Now));
	}

	// Idle or an empty plot: upgrade (build) and instant upgrade, with the next level's cost;
	// building: cancel and speed-up; at the top level no button
	public void InitialBuildingData(BuildingManager.BuildingStateInfo unit)
	{
		now_unit = unit;
		BuildingInfo next = U3dCmn.GetBuildingInfoFromMb((int)unit.ExcelID, (int)unit.Level + 1);
		building = unit.BuildState == (uint)BuildingState.BUILD || unit.BuildState == (uint)BuildingState.UPGRADE;
		bool top = next.Level == 0;
		food_label.text = U3dCmn.GetNumStr((uint)next.Food);
		wood_label.text = U3dCmn.GetNumStr((uint)next.Wood);
		ore_label.text = U3dCmn.GetNumStr((uint)next.Ore);
		diamond_label.text = next.DiamondPrice.ToString();
		time_label.text = top ? U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.BUILDING_TOP_LEVEL) : U3dCmn.GetTimeStrFromSec(next.BuildTime);
		upgrade_btn.SetActive(!building && !top);
		instant_btn.SetActive(!building && !top);
		cancel_btn.SetActive(building);
		speedup_btn.SetActive(building);
		Update();
	}
}
