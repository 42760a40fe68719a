/*
 * Holds one city building's level and its current timed job, and opens that building's window with
 * a snapshot of this state. Job times are kept as an absolute end on the DataConvert.DateTimeToInt
 * scale, set either from the server's seconds left or from a new build's full time. Every level
 * change goes through SetStaticLevel, so BuildingManager's shared level for that kind follows it.
 * A finished build raises the level by one and clears the job.
 */
using System;
using GAMECMD;
using UnityEngine;

// 城市建筑: one of the seven city buildings (castle, university, warehouse, barrack, workshop,
// market, city wall). It keeps BuildingManager's static level of its kind current.
public class CityBuilding : MonoBehaviour
{
	public uint excel_id;
	public uint auto_id;
	public uint build_state;
	public uint now_level;
	ulong event_id;
	int end_time;       // absolute, DataConvert.DateTimeToInt scale
	int total_time;

	public void InitialData(BuildingUnit unit)
	{
		excel_id = unit.nExcelID2;
		auto_id = unit.nAutoID1;
		now_level = unit.nLevel3;
		SetStaticLevel();
	}

	// te.LeftTime is the seconds left
	public void InitialTimeTe(BuildingManager.TimeTeUnit te)
	{
		build_state = te.BuildState;
		event_id = te.EventID;
		total_time = (int)te.TotalTime;
		// Turns the seconds left into an absolute end: now at 1000 with 300 left gives 1300.
		end_time = DataConvert.DateTimeToInt(DateTime.Now) + (int)te.LeftTime;
	}

	public void BuildBeginCountdown(STC_GAMECMD_BUILD_BUILDING_T build)
	{
		build_state = build.nType7;
		event_id = build.nEventID2;
		// A new build starts with its whole time left, so the total and the remaining time both
		// equal nUseTime3.
		total_time = (int)build.nUseTime3;
		end_time = DataConvert.DateTimeToInt(DateTime.Now) + (int)build.nUseTime3;
	}

	public void BuildFinish()
	{
		// Only a finished build raises the level; a cancel leaves it unchanged.
		now_level++;
		build_state = (uint)BuildingState.IDLE;
		event_id = 0;
		SetStaticLevel();
	}

	public void CancelBuildRst(uint excel_id)
	{
		build_state = (uint)BuildingState.IDLE;
		event_id = 0;
	}

	public BuildingManager.BuildingStateInfo GetBuildingStateInfo()
	{
		// A struct filled field by field, so windows receive a copy of this state, not the live
		// building.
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

	public void OpenWorkShopWin()
	{
		BuildingWin.OpenWindow("Workshop/WorkshopWin", GetBuildingStateInfo());
	}

	public void OpenCastleInfoWin()
	{
		BuildingWin.OpenWindow("Building/CastleInfoWin", GetBuildingStateInfo());
	}

	public void OpenWareHouseInfoWin()
	{
		BuildingWin.OpenWindow("Building/WareHouseInfoWin", GetBuildingStateInfo());
	}

	public void OpenBarrackInfoWin()
	{
		// The barrack and market windows get their data by SendMessage to InitialData, while the
		// other windows go through BuildingWin.OpenWindow.
		InitialWin(BarrackWin.OpenWindow());
	}

	public void OpenUniversityWin()
	{
		BuildingWin.OpenWindow("Technology/UniversityWin", GetBuildingStateInfo());
	}

	public void OpenMarketWin()
	{
		InitialWin(MarketWin.OpenWindow());
	}

	void InitialWin(GameObject go)
	{
		if (go != null)
		{
			go.SendMessage("InitialData", GetBuildingStateInfo());
		}
	}

	void SetStaticLevel()
	{
		// Any other excel id leaves every shared level unchanged.
		switch (excel_id)
		{
			case (uint)CMNCMD.BuildingSort.CASTLE: BuildingManager.CastleLevel = now_level; break;
			case (uint)CMNCMD.BuildingSort.UNIVERSITY: BuildingManager.UniversityLevel = now_level; break;
			case (uint)CMNCMD.BuildingSort.WAREHOUSE: BuildingManager.WareHouseLevel = now_level; break;
			case (uint)CMNCMD.BuildingSort.BARRACK: BuildingManager.BarrackLevel = now_level; break;
			case (uint)CMNCMD.BuildingSort.WORKSHOP: BuildingManager.WorkShopLevel = now_level; break;
			case (uint)CMNCMD.BuildingSort.MARKET: BuildingManager.MarketLevel = now_level; break;
			case (uint)CMNCMD.BuildingSort.CITYWALL: BuildingManager.CityWallLevel = now_level; break;
		}
	}

	#region wall
	// the wall's window opens when its deployment arrives
	public void OpenCityWallWin()
	{
		DefenseManager.Instance.OpenDefenseWin(GetBuildingStateInfo());
	}
	#endregion
}
