using System.Collections;
using UnityEngine;

// 城防部署: the wall's six slots (2 rows x 3 columns) and the soldier list a slot picks from.
// It edits only DefenseManager.select_soldier_map; nothing is sent until the save.
public class CityDefensePanel : MonoBehaviour
{
	public const int POSITION_NUM = 6;
	public GameObject select_panel;
	public UIGrid select_grid;
	public DefensePositionItem[] position_items;
	int select_pos;

	void Awake()
	{
		if (position_items == null)
		{
			position_items = new DefensePositionItem[POSITION_NUM];
			for (int i = 0; i < POSITION_NUM; i++)
				position_items[i] = transform.Find("Position" + i).GetComponent<DefensePositionItem>();
		}
		foreach (DefensePositionItem item in position_items)
			item.deploy_panel = this;
		select_panel.SetActive(false);
	}

	public void InitialData()
	{
		for (int i = 0; i < position_items.Length; i++)
			position_items[i].InitialData(i);
	}

	// 选择兵种: list the soldiers not yet standing in another slot
	public void OpenSelectSoldierWin(int position)
	{
		select_pos = position;
		U3dCmn.DeleteChildObj(select_grid.gameObject);
		foreach (DictionaryEntry pair in FreeSoldiers())
		{
			GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)pair.Value;
			GameObject item = new GameObject((string)pair.Key);
			item.transform.parent = select_grid.transform;
			item.AddComponent<UILabel>().text = U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID1, (int)unit.nLevel2).Name + " " + U3dCmn.GetNumStr(unit.nNum3);
			UIEventListener.Get(item).onClick = obj => FinishSelectSoldier(unit);
		}
		select_grid.Reposition();
		select_panel.SetActive(true);
	}

	// the whole free number of that soldier stands in the slot
	void FinishSelectSoldier(GAMECMD.ArmyUnit unit)
	{
		DefenseManager.Instance.select_soldier_map[select_pos] = unit;
		select_panel.SetActive(false);
		position_items[select_pos].InitialData(select_pos);
	}

	public void UnSelectSoldier(int position)
	{
		select_panel.SetActive(false);
	}

	Hashtable FreeSoldiers()
	{
		Hashtable free = (Hashtable)SoldierManager.instance.SoldierMap.Clone();
		foreach (GAMECMD.ArmyUnit used in DefenseManager.Instance.select_soldier_map.Values)
		{
			string key = used.nExcelID1 + "_" + used.nLevel2;
			if (!free.Contains(key))
				continue;
			GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)free[key];
			if (unit.nNum3 > used.nNum3)
			{
				unit.nNum3 -= used.nNum3;
				free[key] = unit;
			}
			else
				free.Remove(key);
		}
		return free;
	}
}
