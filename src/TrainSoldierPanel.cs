using UnityEngine;

/// <summary>
/// The barracks' panel for one soldier picked from the soldier tab: its picture, name, how many
/// the player has, and how many to train. While it shows, BarrackWin leaves it open across refreshes.
/// </summary>
public class TrainSoldierPanel : MonoBehaviour
{
	public UISprite		soldier_icon;
	public UILabel		soldier_name;
	public UILabel		soldier_num;
	public UIInput		train_num_input;
	SoldierMBInfo		now_info;

	public void RevealPanel(SoldierMBInfo info)
	{
		now_info = info;
		BarrackWin.ShowTrainSoldierUI = true;
		gameObject.SetActive(true);
		RefreshUI();
	}

	public void RefreshUI()
	{
		soldier_icon.spriteName = U3dCmn.GetIconFromSoldierID(now_info.ExcelID, now_info.Level);
		soldier_name.text = now_info.Name;
		string key = now_info.ExcelID + "_" + now_info.Level;
		uint num = SoldierManager.instance.SoldierMap.Contains(key) ? ((GAMECMD.ArmyUnit)SoldierManager.instance.SoldierMap[key]).nNum3 : 0;
		soldier_num.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.HAVE_NUMBER), num);
	}

	// 训练: a number above 0
	void TrainSoldier()
	{
		uint num;
		if (!uint.TryParse(train_num_input.text, out num) || num == 0)
		{
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.TRAIN_NUM_IS_NULL));
			return;
		}
		SoldierManager.instance.TrainSoldier((uint)now_info.ExcelID, (uint)now_info.Level, num);
	}

	// 返回士兵列表
	void HidePanel()
	{
		BarrackWin.ShowTrainSoldierUI = false;
		U3dCmn.SendMessage("Army/BarrackWin", "RefreshData");
	}
}
