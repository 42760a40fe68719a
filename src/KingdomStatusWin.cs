using System;
using System.Collections;
using GAMECMD;
using UnityEngine;

// 王国状态: the kingdom's statuses; its build panel lists the build queue
public class KingdomStatusWin : MonoBehaviour
{
	public GameObject build_panel;
	public UILabel build_label;

	// Opens the window on its build panel
	public static bool show_build_panel = false;

	// the deploy window opens it on the attack or defence buff panel
	public GameObject atk_status_panel;
	public GameObject def_status_panel;
	public static bool show_atk_status_panel = false;
	public static bool show_def_status_panel = false;

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("KingdomStatus/KingdomStatusWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	void Start()
	{
		build_panel.SetActive(show_build_panel);
		show_build_panel = false;
		atk_status_panel.SetActive(show_atk_status_panel);
		def_status_panel.SetActive(show_def_status_panel);
		show_atk_status_panel = show_def_status_panel = false;
		InitialData();
	}

	// One line a queued build: name, the level it reaches (nLevel6 is the level it has meanwhile)
	// and time left (BuildingTeMap holds absolute ends)
	public void InitialData()
	{
		string text = "";
		int now = DataConvert.DateTimeToInt(DateTime.Now);
		foreach (DictionaryEntry de in BuildingManager.BuildingTeMap)
		{
			BuildingTEUnit unit = (BuildingTEUnit)de.Value;
			int left = (int)unit.nLeftTime2 - now;
			text += U3dCmn.GetBuildingDescFromMb((int)unit.nExcelID5).Name + " Lv" + (unit.nLevel6 + 1) + " " + U3dCmn.GetFullTimeStrFromSec(left > 0 ? left : 0) + "\n";
		}
		build_label.text = text;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
