/*
 *  功能：士兵Class
 */
using UnityEngine;

public class SoldierClass : MonoBehaviour 
{
	public TrainSoldierPanel	train_soldier_panel;
	private SoldierMBInfo		now_info;
	public UISprite				soldier_icon;
	public UILabel				soldier_name;
	public UILabel				soldier_desc;
	public UILabel				soldier_num;
	public GameObject			lock_icon;
	public UILabel				unlock_label;
	/// <summary>
	/// Set by InitialData from the barrack-level check. OpenTrainSoldierWin only opens the training
	/// panel when it is true.
	/// </summary>
	private bool				can_train = true;

	void Start () 
	{
	
	}

	public void InitialData(SoldierMBInfo soldier_info)
	{
		// Entries with a zero ExcelID or Level are not displayed or stored, but the lock check
		// below still runs for them.
		if (soldier_info.ExcelID > 0 && soldier_info.Level > 0)
		{
			now_info = soldier_info;
			soldier_icon.spriteName = U3dCmn.GetIconFromSoldierID(soldier_info.ExcelID, soldier_info.Level);
			soldier_name.text = soldier_info.Name;
			soldier_desc.text = U3dCmn.GetSoldierDescFromMb(soldier_info.ExcelID, soldier_info.Level).Desc;
			// Owned count lookup key, e.g. ExcelID 3 and Level 2 give "3_2". A missing key shows
			// 0.
			string key = soldier_info.ExcelID + "_" + soldier_info.Level;
			uint num = 0;
			if (SoldierManager.instance.SoldierMap.Contains(key)) 
			{
				num = ((GAMECMD.ArmyUnit)SoldierManager.instance.SoldierMap[key]).nNum3;
			}
			soldier_num.text = string.Format (U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.HAVE_NUMBER), num);
		}
		//判断训练场等级
		if (soldier_info.BarrackLevel > BuildingManager.BarrackLevel)
		{
			lock_icon.SetActive (true);
			can_train = false;
			unlock_label.text = string.Format (U3dCmn.GetWarnErrTipFromMB ((int)CMNCMD.MB_TEXT.UNLOCK_SOLDIER_NEED_LEVEL), soldier_info.BarrackLevel);
			soldier_desc.text = string.Empty;
		} 
		else
		{
			lock_icon.SetActive (false);
			can_train = true;
			unlock_label.text = string.Empty;
		}
	}

	void OpenTrainSoldierWin()
	{
		// Locked soldiers do nothing when selected.
		if (can_train) 
		{
			train_soldier_panel.RevealPanel (now_info);
		}
	}
}
