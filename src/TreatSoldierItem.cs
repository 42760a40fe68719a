using UnityEngine;

// 伤兵的一行: the wounded of one soldier type and level, and how many of them to heal
public class TreatSoldierItem : MonoBehaviour
{
	public UILabel name_label;
	public UILabel num_label;
	public UIInput treat_input;
	public GAMECMD.HurtArmyUnit now_unit;

	// all of them are healed unless the player types fewer
	public void InitialTreatData(GAMECMD.HurtArmyUnit unit)
	{
		now_unit = unit;
		name_label.text = U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID1, (int)unit.nLevel2).Name;
		num_label.text = U3dCmn.GetNumStr(unit.nNum3);
		treat_input.text = unit.nNum3.ToString();
	}
}
