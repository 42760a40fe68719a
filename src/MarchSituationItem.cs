/*
 * Fills one label with a single formatted line. Each Initial method picks a message template by
 * number and formats its own values into it, overwriting any earlier text.
 */
using GAMECMD;
using UnityEngine;

// 行军情况的一行: one march, gathering, assistance, siege or standing army, in one line
public class MarchSituationItem : MonoBehaviour
{
	public UILabel info_label;

	// 寻宝队伍出征中
	public void InitialBTData()
	{
		info_label.text = U3dCmn.GetWarnErrTipFromMB(9107);
	}

	public void InitialAllianceCrystalData(uint cave_id)
	{
		info_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB(9108), cave_id);
	}

	// 城防部队: the soldiers standing on the wall
	public void InitialDefenseData()
	{
		uint num = 0;
		// Adds up nNum3 of every wall unit; an empty map gives 0, and units of 200 and 150 give
		// 350.
		foreach (ArmyUnit unit in DefenseManager.Instance.defense_soldier_map.Values)
			num += unit.nNum3;
		info_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB(9109), U3dCmn.GetNumStr(num));
	}

	public void InitialAssistData(SentAssistDefender unit)
	{
		info_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB(9105), DataConvert.BytesToStr(unit.szName4), unit.nPosX5, unit.nPosY6);
	}

	public void InitialSiegeData(SelfOccupy unit)
	{
		// Seconds left are cast to int for GetTimeStrFromSec, as in the collect and march lines.
		info_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB(9106), DataConvert.BytesToStr(unit.szName3), unit.nPosX4, unit.nPosY5, U3dCmn.GetTimeStrFromSec((int)unit.nLeftTime11));
	}

	public void InitialCollectData(CollectMarchStatus unit)
	{
		info_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB(9104), unit.nPosX4, unit.nPosY5, U3dCmn.GetTimeStrFromSec((int)unit.nLeftTime6));
	}

	public void InitialMarchData(AttackMarchStatus unit)
	{
		info_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB(9103), unit.nPosX3, unit.nPosY4, U3dCmn.GetTimeStrFromSec((int)unit.nLeftTime5));
	}
}
