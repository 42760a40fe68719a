using System;
using UnityEngine;

/// <summary>
/// One row of the barracks' training tab: a batch in training (its time left counts down) or
/// waiting for its turn.
/// </summary>
public class TrainingItem : MonoBehaviour
{
	public UISprite		soldier_icon;
	public UILabel		soldier_name;
	public UILabel		soldier_num;
	public UILabel		time_label;
	int					end_time;		// absolute; 0 while waiting

	void Update()
	{
		if (end_time > 0)
			time_label.text = U3dCmn.GetTimeStrFromSec(end_time - DataConvert.DateTimeToInt(DateTime.Now));
	}

	public void InitialTrainData(TrainUnit unit)
	{
		ShowSoldier(unit.nExcelID2, unit.nLevel3, unit.nNum4);
		end_time = (int)unit.nLeftTime5;
		Update();
	}

	public void InitialWaitTrainData(WaitTrainUnit unit)
	{
		ShowSoldier(unit.nExcelID2, unit.nLevel3, unit.nNum4);
		end_time = 0;
		time_label.text = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.WAITING);
	}

	void ShowSoldier(uint excel_id, uint level, uint num)
	{
		soldier_icon.spriteName = U3dCmn.GetIconFromSoldierID((int)excel_id, (int)level);
		soldier_name.text = U3dCmn.GetSoldierInfoFromMb((int)excel_id, (int)level).Name;
		soldier_num.text = num.ToString();
	}
}
