using System;
using System.Collections;
using System.Collections.Generic;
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

	// The records that follow a reply's fixed header T
	public static byte[] GetBodyAfter<T>(byte[] buff)
	{
		return GetBytesFrom(buff, GetSizeofSimpleStructure<T>());
	}

	public static byte[] GetBytesFrom(byte[] buff, int from)
	{
		byte[] rest = new byte[buff.Length - from];
		Array.Copy(buff, from, rest, 0, rest.Length);
		return rest;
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

	#region city
	// A blank row (BeginID 0) when the table has no such level
	public static BuildingInfo GetBuildingInfoFromMb(int excel_id, int level)
	{
		Hashtable levels = (Hashtable)CommonMB.BuildingInfo_Map[excel_id];
		if (levels != null && levels.Contains(level))
			return (BuildingInfo)levels[level];
		return new BuildingInfo();
	}

	public static ResBuildingInfo GetResBuildingInfoFromMb(int excel_id, int level)
	{
		Hashtable levels = (Hashtable)CommonMB.ResBuildingInfo_Map[excel_id];
		if (levels != null && levels.Contains(level))
			return (ResBuildingInfo)levels[level];
		return new ResBuildingInfo();
	}

	public static BuildingDesc GetBuildingDescFromMb(int excel_id)
	{
		if (CommonMB.BuildingDesc_Map.Contains(excel_id))
			return (BuildingDesc)CommonMB.BuildingDesc_Map[excel_id];
		return new BuildingDesc();
	}

	public static int GetCmnDefNum(uint id)
	{
		if (CommonMB.CommonDefine_Map.Contains(id))
			return (int)CommonMB.CommonDefine_Map[id];
		return 0;
	}

	// The VIP level needed to buy one more queue after add_build_num bought ones (0: no gate)
	public static int GetNextVipAddBuildQueue(int add_build_num)
	{
		foreach (Dictionary<string, string> row in CommonMB.BuildQueue_List)
		{
			if (int.Parse(row["Num"]) == add_build_num + 1)
				return int.Parse(row["Vip"]);
		}
		return 0;
	}

	// The lowest VIP level above vip that buys a queue
	public static int GetNextVipBuyBuildQueue(int vip)
	{
		int next = 0;
		foreach (Dictionary<string, string> row in CommonMB.BuildQueue_List)
		{
			int need = int.Parse(row["Vip"]);
			if (need > vip && (next == 0 || need < next))
				next = need;
		}
		return next;
	}

	// The price of the num-th bought queue; 0 when no more can be bought
	public static uint GetBuildingQueuePrice(uint num)
	{
		foreach (Dictionary<string, string> row in CommonMB.BuildQueue_List)
		{
			if (uint.Parse(row["Num"]) == num)
				return uint.Parse(row["Price"]);
		}
		return 0;
	}

	// The next tier above the diamonds bought so far; blank when every tier is passed
	public static TotalBuyInfo GetTotalBuyInfo(int total_buy)
	{
		TotalBuyInfo info = new TotalBuyInfo();
		foreach (Dictionary<string, string> row in CommonMB.TotalBuy_List)
		{
			if (uint.Parse(row["TotalDiamond"]) > total_buy)
			{
				info.TotalDiamond = uint.Parse(row["TotalDiamond"]);
				info.TotalGems = uint.Parse(row["TotalGems"]);
				break;
			}
		}
		return info;
	}
	#endregion

	#region 任务: quest rows, reward icons
	// A missing row gives a blank info (empty texts, no rewards)
	static T GetRow<T>(System.Collections.Hashtable map, params object[] keys) where T : struct
	{
		string key = string.Join("_", keys);
		return map.Contains(key) ? (T)map[key] : new T();
	}

	public static CharQuestInfo GetCharQuestFromMb(int type, int val, int ext_val)
	{
		return GetRow<CharQuestInfo>(CommonMB.CharQuestInfo_Map, type, val, ext_val);
	}

	public static BuildQuestInfo GetBuildingQuestFromMb(int building_id, int val)
	{
		return GetRow<BuildQuestInfo>(CommonMB.BuildQuestInfo_Map, building_id, val);
	}

	public static DailyQuestInfo GetDailyQuestFromMb(int type, int star)
	{
		return GetRow<DailyQuestInfo>(CommonMB.DailyQuestInfo_Map, type, star);
	}

	public static ItemInfo GetItemInfo(uint excel_id)
	{
		return GetRow<ItemInfo>(CommonMB.ItemInfo_Map, excel_id);
	}

	public static EquipDescInfo GetEquipDesc(uint excel_id)
	{
		return GetRow<EquipDescInfo>(CommonMB.EquipDesc_Map, excel_id);
	}

	public static SoldierDescInfo GetSoldierDescFromMb(int excel_id, int level)
	{
		return GetRow<SoldierDescInfo>(CommonMB.SoldierDesc_Map, excel_id, level);
	}

	// soldier icons are named by type and level: "soldier1_3"
	public static string GetIconFromSoldierID(int excel_id, int level)
	{
		return "soldier" + excel_id + "_" + level;
	}

	public static string GetExpIconName() { return "icon_exp"; }
	public static string GetFoodIconName() { return "icon_food"; }
	public static string GetWoodIconName() { return "icon_wood"; }
	public static string GetOreIconName() { return "icon_ore"; }
	public static string GetGoldIconName() { return "icon_gold"; }
	public static string GetDiamondIconName() { return "icon_diamond"; }
	#endregion

	#region research
	public static TechDesc GetTechDescFromMb(uint excel_id)
	{
		foreach (TechDesc desc in CommonMB.TechDesc_List)
		{
			if (desc.ExcelID == excel_id)
				return desc;
		}
		return new TechDesc();
	}

	// A blank row (ExcelID 0) when the tech has no such level
	public static TechInfo GetTechInfoFromMb(uint excel_id, uint level)
	{
		return GetRow<TechInfo>(CommonMB.TechInfo_Map, excel_id, level);
	}

	public static UniversityInfo GetUniversityInfo(uint level)
	{
		return GetRow<UniversityInfo>(CommonMB.UniversityInfo_Map, level);
	}

	public static bool IsEventOpenOfRiseofEmpire(CMNCMD.RISEOFEMPIRE_EVENT_TYPE type)
	{
		return CommonMB.RiseofEmpireOpen_List.Contains((uint)type);
	}

	public static void ShowIsOkIcon(UISprite icon, bool ok)
	{
		icon.spriteName = ok ? "ok" : "fail";
	}

	public static string GetTransparentPic()
	{
		return "transparent";
	}
	#endregion

	#region equipment
	// ExcelID 0 when the table has no such row (e.g. the level after the last)
	public static EquipInfo GetEquipInfo(uint excel_id, uint level)
	{
		return GetRow<EquipInfo>(CommonMB.EquipInfo_Map, excel_id, level);
	}

	// The item's non-zero bonuses in CMNCMD.PropertyType order, with their icon and title
	public static System.Collections.Generic.List<CMNCMD.PropertyIconInfo> GetEquipValidProperty(EquipInfo info)
	{
		uint[] nums = { info.ATK, info.DEF, info.CRIT, info.RESIST, info.AVOID, info.ACCURATE };
		System.Collections.Generic.List<CMNCMD.PropertyIconInfo> list = new System.Collections.Generic.List<CMNCMD.PropertyIconInfo>();
		for (int i = 0; i < nums.Length; i++)
		{
			if (nums[i] == 0)
				continue;
			CMNCMD.PropertyIconInfo property = new CMNCMD.PropertyIconInfo();
			property.icon_name = "property" + (i + 1);
			property.title = GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.ATK_TITLE + i);
			property.num = nums[i];
			list.Add(property);
		}
		return list;
	}

	// star copies of star_item in a row under parent, in place of the ones shown before
	public static void ShowEquipStar(GameObject parent, GameObject star_item, int star)
	{
		DeleteChildObj(parent);
		for (int i = 0; i < star; i++)
			NGUITools.AddChild(parent, star_item).transform.localPosition = new Vector3(i * 20f, 0f, 0f);
	}
	#endregion

	#region 邮件: mail
	// How far a label's text reaches below its top: its lines times its scale (the font size)
	public static float GetLabelOffsetY(UILabel label)
	{
		return label.text.Split('\n').Length * label.transform.localScale.y;
	}

	public static string GetDragonMedalIcon()
	{
		return "icon_dragon_medal";
	}
	#endregion

	#region wall
	public static SoldierMBInfo GetSoldierInfoFromMb(int excel_id, int level)
	{
		return CommonMB.SoldierMB_List.Find(info => info.ExcelID == excel_id && info.Level == level);
	}
	#endregion

	#region skills
	// ExcelID 0 when the table has no such row (e.g. the level after the last)
	public static SkillInfo GetSkillInfoFromMb(uint skill_id, uint level)
	{
		return GetRow<SkillInfo>(CommonMB.SkillInfo_Map, skill_id, level);
	}
	#endregion

	#region battle
	public static CMNCMD.IPHONE_TYPE GetIphoneType()
	{
		return CMNCMD.IPHONE_TYPE.IPHONE5;
	}

	// 战斗头像 (小图)
	public static string GetCharSmpIconName(int head_id)
	{
		return "head_smp_" + head_id;
	}

	public static GuildInstanceInfo GetGuildInstanceInfo(uint stage)
	{
		return GetRow<GuildInstanceInfo>(CommonMB.GuildInstanceInfo_Map, stage);
	}

	// 胜利或失败的结果窗口
	public static void ShowBattleResultWin(bool win)
	{
		if (win)
			GetObjFromPrefab("Battle/BattleResultWin").transform.localPosition = new Vector3(0, 0, CommonData.GetDepth());
		else
			BattleResultLose.OpenWindow();
	}

	// 战报: 双方名字
	public static void OpenBattleResult(CombatData combat_data)
	{
		WCBattleResultWin.OpenWindow().GetComponent<WCBattleResultWin>().InitialByCombatData(combat_data);
	}
	#endregion

	#region barracks and market: server control, resources, market levels
	public static ServerControl GetServerControl(int id)
	{
		return GetRow<ServerControl>(CommonMB.ServerControl_Map, id);
	}

	public static MarketInfo GetMarketInfo(uint level)
	{
		return GetRow<MarketInfo>(CommonMB.MarketInfo_Map, level);
	}

	// the lowest market level above level with more caravans than caravan_num; 0 when none
	public static uint GetNextMarketLevelForCaravan(uint level, uint caravan_num)
	{
		uint next = 0;
		foreach (MarketInfo info in CommonMB.MarketInfo_Map.Values)
		{
			if (info.Level > level && info.CaravanNum > caravan_num && (next == 0 || info.Level < next))
				next = info.Level;
		}
		return next;
	}

	// ALL, then the names of MB_TEXT.FOOD .. GOLD, in RESOURCE_TYPE order
	public static string GetResName(uint res_type)
	{
		return GetWarnErrTipFromMB(res_type == 0 ? 1601 : (int)CMNCMD.MB_TEXT.FOOD - 1 + (int)res_type);
	}

	// a resource menu item is named after its RESOURCE_TYPE ("Food")
	public static CMNCMD.RESOURCE_TYPE GetResType(string name)
	{
		return (CMNCMD.RESOURCE_TYPE)Enum.Parse(typeof(CMNCMD.RESOURCE_TYPE), name, true);
	}

	public static string GetResIconName(uint res_type)
	{
		return new string[] { "", GetFoodIconName(), GetWoodIconName(), GetOreIconName(), GetGoldIconName() }[res_type];
	}
	#endregion

	#region deploy window
	// 统帅: the command of the character's level
	public static int GetComOfChar()
	{
		return GetCommand(CommonData.player_online_info.Level, "Com");
	}

	// the command the title skill (爵位, skill 100) adds at its level
	public static int GetAddCom()
	{
		return GetCommand(SkillManager.instance.GetSkillInfo((uint)CMNCMD.SKILL_TYPE.COM).nLevel2, "AddCom");
	}

	// the table's row of the highest level up to level (0 below its first row)
	static int GetCommand(uint level, string column)
	{
		uint best = 0;
		int com = 0;
		foreach (Dictionary<string, string> row in CommonMB.Command_List)
		{
			uint row_level = uint.Parse(row["Level"]);
			if (row_level <= level && row_level >= best)
			{
				best = row_level;
				com = int.Parse(row[column]);
			}
		}
		return com;
	}

	public static VipInfo GetVipInfo(int vip)
	{
		return GetRow<VipInfo>(CommonMB.VipInfo_Map, vip);
	}

	// empty lists when the table has no such level
	public static VictorPathInfo GetVPInfoByID(uint stage, uint level)
	{
		VictorPathInfo info = GetRow<VictorPathInfo>(CommonMB.VictorPathInfo_Map, stage, level);
		if (info.ArmyList == null)
		{
			info.ArmyList = new List<uint>();
			info.ArmyLevelList = new List<uint>();
			info.ArmyNumList = new List<uint>();
		}
		return info;
	}
	#endregion
}
