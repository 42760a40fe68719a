using System.Collections;
using UnityEngine;

// 阵型: three saved formations of the deploy window, kept on this device per account
// ("abc:FORMATION0" = "slot:excel:level:num;..."); a loaded one replaces the deploy window's selection
public class ArmyFormationWin : MonoBehaviour
{
	public const int FORMATION_NUM = 3;
	public UILabel formation_label;

	// The prefab's buttons: save0..2 and load0..2
	void Awake()
	{
		for (int i = 0; i < FORMATION_NUM; i++)
		{
			int index = i;
			UIEventListener.Get(transform.Find("save" + i).gameObject).onClick = obj => SaveFormation(index);
			UIEventListener.Get(transform.Find("load" + i).gameObject).onClick = obj => LoadFormation(index);
		}
	}

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("March/ArmyFormationWin");
		if (go != null)
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		return go;
	}

	// one line a formation: its number and its soldiers in all
	public void InitialData()
	{
		string text = "";
		for (int i = 0; i < FORMATION_NUM; i++)
		{
			uint num = 0;
			foreach (GAMECMD.ArmyUnit unit in ReadFormation(i).Values)
				num += unit.nNum3;
			text += string.Format(U3dCmn.GetWarnErrTipFromMB(9110), i + 1, num) + "\n";
		}
		formation_label.text = text.TrimEnd('\n');
	}

	void SaveFormation(int index)
	{
		string text = "";
		foreach (DictionaryEntry pair in SoldierDeployWin.select_soldier_map)
		{
			GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)pair.Value;
			text += pair.Key + ":" + unit.nExcelID1 + ":" + unit.nLevel2 + ":" + unit.nNum3 + ";";
		}
		PlayerPrefs.SetString(Key(index), text);
		InitialData();
	}

	// the deploy window then fits the formation to the troops owned (SoldierDeployWin.LoadFormation)
	void LoadFormation(int index)
	{
		SoldierDeployWin.select_soldier_map = ReadFormation(index);
		U3dCmn.SendMessage("March/SoldierDeployWin", "LoadFormation");
		DismissPanel();
	}

	static Hashtable ReadFormation(int index)
	{
		Hashtable map = new Hashtable();
		foreach (string slot in PlayerPrefs.GetString(Key(index), "").Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
		{
			string[] values = slot.Split(':');
			GAMECMD.ArmyUnit unit = new GAMECMD.ArmyUnit();
			unit.nExcelID1 = uint.Parse(values[1]);
			unit.nLevel2 = uint.Parse(values[2]);
			unit.nNum3 = uint.Parse(values[3]);
			map[int.Parse(values[0])] = unit;
		}
		return map;
	}

	static string Key(int index)
	{
		return CommonData.player_online_info.AccountName + ":FORMATION" + index;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
