using UnityEngine;

// 资源地/铜钱地: a plot's or mint's window (BuildingWin); a built resource plot can change its resource
public class ResBuildingInfoWin : BuildingWin
{
	public GameObject change_btn;

	void Awake()
	{
		UIEventListener.Get(change_btn).onClick = delegate
		{
			GameObject win = ChangeResBuildingWin.OpenWindow();
			if (win != null)
				win.GetComponent<ChangeResBuildingWin>().InitialData(now_unit);
		};
	}

	public override void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		base.InitialData(unit);
		change_btn.SetActive(unit.ExcelID != EXCEL_ID.RES_MINT && unit.Level > 0);
	}
}
