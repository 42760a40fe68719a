using UnityEngine;

// 关卡敌军: the enemy troops of a stage, one line a slot
public class BTLevelTroopWin : MonoBehaviour
{
	public UILabel army_label;

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("BuriedTreasure/BTLevelTroopWin");
		if (go != null)
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		return go;
	}

	// "row,col name num ATK DEF" a line
	public void InitialVPArmy(VictorPathInfo vp_info, GAMECMD.CombatArmyUnit[] army)
	{
		string text = "";
		foreach (GAMECMD.CombatArmyUnit unit in army)
		{
			text += unit.nRow1 + "," + unit.nCol2 + " " + U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID3, (int)unit.nLevel4).Name
				+ " " + unit.nNum7 + " " + U3dCmn.GetFloatStr(unit.fAtk5, 1) + " " + U3dCmn.GetFloatStr(unit.fDef6, 1) + "\n";
		}
		army_label.text = text.TrimEnd('\n');
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
