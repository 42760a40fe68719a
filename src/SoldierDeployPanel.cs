using System.Collections;
using UnityEngine;

// 出征部署: the march's six slots (2 rows x 3 columns, key row*3+col) and the list a slot picks from.
// It edits SoldierDeployWin's selection through FinishSelectSoldier; nothing is sent until the march.
public class SoldierDeployPanel : MonoBehaviour
{
	public const int POSITION_NUM = 6;
	public GameObject select_panel;
	public UIGrid select_grid;
	int select_pos;

	void Awake()
	{
		select_panel.SetActive(false);
	}

	// The slots are the same for every combat type: each shows its troops and a click on it gives
	// them back (a filled slot) or opens the pick list (an empty one)
	public void InitialData(uint combat_type)
	{
		for (int i = 0; i < POSITION_NUM; i++)
		{
			Transform position = transform.Find("Position" + i);
			string name = "", num = "";
			if (SoldierDeployWin.select_soldier_map.Contains(i))
			{
				GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)SoldierDeployWin.select_soldier_map[i];
				name = U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID1, (int)unit.nLevel2).Name;
				num = unit.nNum3.ToString();
			}
			position.Find("soldier_name").GetComponent<UILabel>().text = name;
			position.Find("soldier_num").GetComponent<UILabel>().text = num;
			int pos = i;
			UIEventListener.Get(position.gameObject).onClick = obj => SelectPosition(pos);
		}
	}

	void SelectPosition(int position)
	{
		if (SoldierDeployWin.select_soldier_map.Contains(position))
			UnSelectSoldier(position);
		else
			OpenSelectSoldierWin(position);
	}

	// 选择兵种: the troops not yet picked
	void OpenSelectSoldierWin(int position)
	{
		select_pos = position;
		U3dCmn.DeleteChildObj(select_grid.gameObject);
		foreach (DictionaryEntry pair in SoldierDeployWin.own_soldier_map)
		{
			GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)pair.Value;
			if (unit.nNum3 == 0)
				continue;	// a formation may use a type up exactly
			GameObject item = new GameObject((string)pair.Key);
			item.transform.parent = select_grid.transform;
			item.AddComponent<UILabel>().text = U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID1, (int)unit.nLevel2).Name + " " + U3dCmn.GetNumStr(unit.nNum3);
			UIEventListener.Get(item).onClick = obj => SelectSoldier(unit);
		}
		select_grid.Reposition();
		select_panel.SetActive(true);
	}

	// a slot takes as many of that soldier as the command (统帅) leads, at most all that are free
	void SelectSoldier(GAMECMD.ArmyUnit unit)
	{
		select_panel.SetActive(false);
		uint com = (uint)System.Math.Max(0, U3dCmn.GetComOfChar() + U3dCmn.GetAddCom());
		transform.parent.GetComponent<SoldierDeployWin>().FinishSelectSoldier(select_pos, unit, unit.nNum3 < com ? unit.nNum3 : com);
	}

	// 撤下兵种: the slot's troops are free again
	void UnSelectSoldier(int position)
	{
		GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)SoldierDeployWin.select_soldier_map[position];
		SoldierDeployWin.select_soldier_map.Remove(position);
		string army_id = unit.nExcelID1 + "_" + unit.nLevel2;
		if (SoldierDeployWin.own_soldier_map.Contains(army_id))
			unit.nNum3 += ((GAMECMD.ArmyUnit)SoldierDeployWin.own_soldier_map[army_id]).nNum3;
		if (unit.nNum3 > 0)
			SoldierDeployWin.own_soldier_map[army_id] = unit;
		transform.parent.GetComponent<SoldierDeployWin>().InitialData();
	}
}
