/*
 * One resource plot's state: type, ids, level, build state, running event and timing. Production
 * and capacity are looked up from the table for the current type and level. The Initial methods
 * set it from the building list, timed events and build replies, and the Rst methods update it.
 * GetBuildingStateInfo packs it for the info window.
 */
using System;
using GAMECMD;
using UnityEngine;

// 资源地/铜钱地: a mint or resource plot. A tile stays hidden until the castle level unlocks it.
public class ResBuilding : MonoBehaviour
{
	public uint excel_id;
	public uint auto_id;
	public uint build_state;
	public uint now_level;
	public uint production;     // 每分钟
	public uint capacity;
	ulong event_id;
	int end_time;       // absolute, DataConvert.DateTimeToInt scale
	int total_time;

	public void InitialData()
	{
		now_level = 0;
		production = 0;
		capacity = 0;
		event_id = 0;
		build_state = (uint)BuildingState.EMPTY;
		// An emptied plot is hidden until InitialBuilding or InitialTile shows it again.
		gameObject.SetActive(false);
	}

	public void InitialBuilding(BuildingUnit unit)
	{
		excel_id = unit.nExcelID2;
		auto_id = unit.nAutoID1;
		now_level = unit.nLevel3;
		build_state = (uint)BuildingState.IDLE;
		RefreshProduction();
		gameObject.SetActive(true);
	}

	// Unlocks the tile; a plot already built or building keeps its type
	public void InitialTile(uint excel_id)
	{
		// Only an empty, level-0 plot takes the unlocked type.
		if (now_level == 0 && build_state == (uint)BuildingState.EMPTY)
		{
			this.excel_id = excel_id;
		}
		gameObject.SetActive(true);
	}

	public void InitialTimeTe(BuildingManager.TimeTeUnit te)
	{
		excel_id = te.ExcelID;
		build_state = te.BuildState;
		event_id = te.EventID;
		total_time = (int)te.TotalTime;
		// The remaining time becomes an absolute end on the DateTimeToInt scale, e.g. now 1000
		// with LeftTime 60 gives end_time 1060.
		end_time = DataConvert.DateTimeToInt(DateTime.Now) + (int)te.LeftTime;
	}

	public void BuildBeginCountdown(STC_GAMECMD_BUILD_BUILDING_T build)
	{
		excel_id = build.nExcelID4;
		build_state = build.nType7;
		event_id = build.nEventID2;
		total_time = (int)build.nUseTime3;
		end_time = DataConvert.DateTimeToInt(DateTime.Now) + (int)build.nUseTime3;
	}

	public void BuildFinish(uint excel_id)
	{
		this.excel_id = excel_id;
		// Each finished build raises the level by one, and production is refreshed for the new
		// level.
		now_level++;
		build_state = (uint)BuildingState.IDLE;
		event_id = 0;
		RefreshProduction();
	}

	public void CancelBuildRst(uint excel_id)
	{
		// Cancelling on an empty plot returns it to EMPTY; on a built plot it returns to IDLE and
		// the level stays.
		build_state = now_level > 0 ? (uint)BuildingState.IDLE : (uint)BuildingState.EMPTY;
		event_id = 0;
	}

	public void DestroyBuildingRst(uint excel_id)
	{
		now_level = 0;
		build_state = (uint)BuildingState.EMPTY;
		// Production and capacity are looked up for level 0 of the current type.
		RefreshProduction();
	}

	public void ChangeResType(uint excel_id)
	{
		this.excel_id = excel_id;
		RefreshProduction();
	}

	public BuildingManager.BuildingStateInfo GetBuildingStateInfo()
	{
		BuildingManager.BuildingStateInfo info;
		info.ExcelID = excel_id;
		info.AutoID = auto_id;
		info.EventID = event_id;
		info.Level = now_level;
		info.BuildState = build_state;
		info.BuildEndTime = end_time;
		info.BuildTotalTime = total_time;
		return info;
	}

	// a click on the tile
	public void OpenResBuildingInfoWin()
	{
		BuildingWin.OpenWindow("Building/ResBuildingInfoWin", GetBuildingStateInfo());
	}

	void RefreshProduction()
	{
		ResBuildingInfo info = U3dCmn.GetResBuildingInfoFromMb((int)excel_id, (int)now_level);
		production = info.Production;
		capacity = info.Capacity;
	}
}
