using System;
using UnityEngine;

/// <summary>
/// Helpers every window uses: prefabs and children, messages to windows by path, the warn and
/// prompt windows, texts from the tables, and number and time strings.
/// </summary>
public static class U3dCmn
{
	// Byte size of T's fixed part in DataConvert's wire format
	public static int GetSizeofSimpleStructure<T>()
	{
		return DataConvert.SizeOf(typeof(T));
	}

	// A window from its prefab; it is named after the prefab path, so it can be found by it
	public static GameObject GetObjFromPrefab(string path)
	{
		GameObject prefab = Resources.Load(path) as GameObject;
		if (prefab == null)
			return null;
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(prefab);
		obj.name = path;
		return obj;
	}

	public static GameObject GetChildObjByName(GameObject parent, string name)
	{
		Transform child = FindChild(parent.transform, name);
		if (child == null)
			child = parent.transform.Find(name);
		return child != null ? child.gameObject : null;
	}

	static Transform FindChild(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name == name)
				return child;
			child = FindChild(child, name);
			if (child != null)
				return child;
		}
		return null;
	}

	public static void DeleteChildObj(GameObject parent)
	{
		for (int i = parent.transform.childCount - 1; i >= 0; i--)
			UnityEngine.Object.Destroy(parent.transform.GetChild(i).gameObject);
	}

	public static void SendMessage(string obj_path, string method, object value = null)
	{
		GameObject obj = GameObject.Find(obj_path);
		if (obj != null)
			obj.SendMessage(method, value);
	}

	// A message window: a prefab with a label "Text", shown again if it is already open
	static void ShowTextWindow(string path, string msg)
	{
		GameObject obj = GameObject.Find(path);
		if (obj == null)
			obj = GetObjFromPrefab(path);
		obj.SetActive(true);
		GetChildObjByName(obj, "Text").GetComponent<UILabel>().text = msg;
	}

	public static void ShowWarnWindow(string msg)
	{
		ShowTextWindow("WarnWin", msg);
	}

	public static void ShowPromptWindow(bool ok, string msg)
	{
		ShowTextWindow("PromptWin", msg);
		GetChildObjByName(GameObject.Find("PromptWin"), "Icon").GetComponent<UISprite>().spriteName = ok ? "ok" : "fail";
	}

	public static void ShowRechargePromptWindow()
	{
		ShowTextWindow("RechargePromptWin", GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.DIAMOND_NOT_ENOUGH));
	}

	public static void ShowLackVipWin(string msg)
	{
		ShowTextWindow("LackVipWin", msg);
	}

	public static string GetWarnErrTipFromMB(int id)
	{
		string text;
		return CommonMB.WarnErrTip_Map.TryGetValue(id, out text) ? text : id.ToString();
	}

	public static CMNCMD.DEVICE_TYPE GetDeviceType()
	{
		return CMNCMD.DEVICE_TYPE.IPHONE;
	}

	public static string GetNumStr(uint num)
	{
		return num.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string GetFloatStr(float value, int digits)
	{
		return value.ToString("F" + digits, System.Globalization.CultureInfo.InvariantCulture);
	}

	public static bool IsNumeric(string str)
	{
		if (string.IsNullOrEmpty(str))
			return false;
		foreach (char c in str)
		{
			if (!char.IsDigit(c))
				return false;
		}
		return true;
	}

	// hh:mm:ss
	public static string GetTimeStrFromSec(int sec)
	{
		if (sec < 0)
			sec = 0;
		return string.Format("{0:00}:{1:00}:{2:00}", sec / 3600, sec / 60 % 60, sec % 60);
	}

	// days first when there are any
	public static string GetFullTimeStrFromSec(int sec)
	{
		if (sec < 86400)
			return GetTimeStrFromSec(sec);
		return string.Format("{0}d {1}", sec / 86400, GetTimeStrFromSec(sec % 86400));
	}

	// mm:ss under an hour
	public static string GetSmpTimeStrFromSec(int sec)
	{
		if (sec >= 3600)
			return GetTimeStrFromSec(sec);
		if (sec < 0)
			sec = 0;
		return string.Format("{0:00}:{1:00}", sec / 60, sec % 60);
	}

	#region 邮件 (mail)
	// How far a label's text reaches below its top
	public static float GetLabelOffsetY(UILabel label)
	{
		return label.relativeSize.y * label.transform.localScale.y;
	}

	public static string GetDiamondIconName()
	{
		return "diamond";
	}

	public static string GetFoodIconName()
	{
		return "food";
	}

	public static string GetWoodIconName()
	{
		return "wood";
	}

	public static string GetOreIconName()
	{
		return "ore";
	}

	public static string GetGoldIconName()
	{
		return "gold";
	}

	public static string GetDragonMedalIcon()
	{
		return "dragon_medal";
	}

	public static string GetIconFromSoldierID(int excel_id, int level)
	{
		return "soldier" + excel_id + "_" + level;
	}

	public static ItemInfo GetItemInfo(uint excel_id)
	{
		ItemInfo info;
		CommonMB.ItemInfo_Map.TryGetValue(excel_id, out info);
		return info;
	}

	public static EquipDescInfo GetEquipDesc(uint excel_id)
	{
		EquipDescInfo info;
		CommonMB.EquipDescInfo_Map.TryGetValue(excel_id, out info);
		return info;
	}
	#endregion
}
