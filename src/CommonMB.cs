/*
 * Loads the game's tab-separated data tables on first use and keeps each one as a cached static
 * map or list. LoadTable turns a file into rows that map column names to cells. ReadRow fills a
 * struct's public fields from a row by name, and LoadMap and LoadKeyed key those structs by one or
 * more columns. Each property builds its cache only on the first read and returns the same object
 * afterwards, so every caller shares it. BuildingInfo_Map fills two caches in one pass, and
 * ResBuildingInfo_Map depends on that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's data tables ("MB"), loaded once from the tab-separated files of Resources/MB/: a
/// header row naming the columns, then one row per record.
/// </summary>
public static class CommonMB
{
	static Dictionary<int, string> warn_err_tip_map;

	public static Dictionary<int, string> WarnErrTip_Map
	{
		get
		{
			if (warn_err_tip_map == null)
			{
				warn_err_tip_map = new Dictionary<int, string>();
				// A later row with the same ID replaces an earlier one, and a literal backslash-n
				// in the text becomes a line break.
				foreach (Dictionary<string, string> row in LoadTable("WarnErrTip"))
					warn_err_tip_map[int.Parse(row["ID"])] = row["Text"].Replace("\\n", "\n");
			}
			return warn_err_tip_map;
		}
	}

	public static List<Dictionary<string, string>> LoadTable(string name)
	{
		List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
		// Resources.Load finds the file by its path under a Resources folder, without the
		// extension, for example MB/Item.
		TextAsset asset = Resources.Load("MB/" + name, typeof(TextAsset)) as TextAsset;
		if (asset == null)
		{
			Debug.LogError("table not found: " + name);
			// A missing file is logged and gives an empty list, so every map built from it is
			// empty but not null.
			return rows;
		}
		// Carriage returns are stripped first, so files with Windows line endings split the same
		// way.
		string[] lines = asset.text.Replace("\r", "").Split('\n');
		string[] columns = lines[0].Split('\t');
		for (int i = 1; i < lines.Length; i++)
		{
			// Blank lines are skipped, including the one after a final line break.
			if (lines[i].Length == 0)
				continue;
			string[] values = lines[i].Split('\t');
			Dictionary<string, string> row = new Dictionary<string, string>();
			// A short row fills only the columns it has, and cells beyond the header's columns are
			// dropped.
			for (int j = 0; j < columns.Length && j < values.Length; j++)
				row[columns[j]] = values[j];
			rows.Add(row);
		}
		return rows;
	}

	#region 任务: quest, newbie quest, item, equipment and soldier description tables
	/// <summary>
	/// Each cache stays null until its property first runs, and nothing shown here clears them.
	/// </summary>
	static System.Collections.Hashtable char_quest_map, build_quest_map, daily_quest_map, newbie_quest_map, item_map, equip_desc_map, soldier_desc_map;
	static DailyQuestDescInfo[] daily_quest_desc;

	// "Type_Target_AddTarget" -> CharQuestInfo
	public static System.Collections.Hashtable CharQuestInfo_Map
	{
		// Keys are strings: Type 1, Target 5 and AddTarget 0 give "1_5_0".
		get { return char_quest_map ?? (char_quest_map = LoadMap<CharQuestInfo>("CharQuest", "Type", "Target", "AddTarget")); }
	}

	// "BuildID_Target" -> BuildQuestInfo
	public static System.Collections.Hashtable BuildQuestInfo_Map
	{
		get { return build_quest_map ?? (build_quest_map = LoadMap<BuildQuestInfo>("BuildQuest", "BuildID", "Target")); }
	}

	// "Type_Star" -> DailyQuestInfo
	public static System.Collections.Hashtable DailyQuestInfo_Map
	{
		get { return daily_quest_map ?? (daily_quest_map = LoadMap<DailyQuestInfo>("DailyQuest", "Type", "Star")); }
	}

	// int ID -> NewBieQuestInfo
	public static System.Collections.Hashtable NewBieQuestInfo_Map
	{
		get
		{
			if (newbie_quest_map == null)
			{
				newbie_quest_map = new System.Collections.Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("NewBieQuest"))
					newbie_quest_map[int.Parse(row["ID"])] = ReadRow<NewBieQuestInfo>(row);
			}
			return newbie_quest_map;
		}
	}

	public static DailyQuestDescInfo DailyQuestDesc_Info
	{
		get
		{
			if (daily_quest_desc == null)
				daily_quest_desc = LoadTable("DailyQuestDesc").ConvertAll(row => ReadRow<DailyQuestDescInfo>(row)).ToArray();
			return daily_quest_desc[0];
		}
	}

	// "ExcelID" -> ItemInfo
	public static System.Collections.Hashtable ItemInfo_Map
	{
		get { return item_map ?? (item_map = LoadMap<ItemInfo>("Item", "ExcelID")); }
	}

	// "ExcelID" -> EquipDescInfo
	public static System.Collections.Hashtable EquipDesc_Map
	{
		get { return equip_desc_map ?? (equip_desc_map = LoadMap<EquipDescInfo>("EquipDesc", "ExcelID")); }
	}

	// "ExcelID_Level" -> SoldierDescInfo
	public static System.Collections.Hashtable SoldierDesc_Map
	{
		get { return soldier_desc_map ?? (soldier_desc_map = LoadMap<SoldierDescInfo>("SoldierDesc", "ExcelID", "Level")); }
	}

	// rows keyed by their key columns joined with '_'
	static System.Collections.Hashtable LoadMap<T>(string name, params string[] keys) where T : struct
	{
		System.Collections.Hashtable map = new System.Collections.Hashtable();
		foreach (Dictionary<string, string> row in LoadTable(name))
			map[string.Join("_", System.Array.ConvertAll(keys, k => row[k]))] = ReadRow<T>(row);
		return map;
	}

	// each public field named like a column takes its value; empty cells leave the field as it is
	static T ReadRow<T>(Dictionary<string, string> row) where T : struct
	{
		// Boxed once so that FieldInfo.SetValue changes this single copy; setting fields on an
		// unboxed struct would change a temporary copy.
		object info = new T();
		foreach (System.Reflection.FieldInfo field in typeof(T).GetFields())
		{
			string value;
			// Columns with no matching field are ignored, and fields with no column keep their
			// default value.
			if (row.TryGetValue(field.Name, out value) && value.Length > 0)
				field.SetValue(info, System.Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
		}
		return (T)info;
	}
	#endregion

	#region equipment level table
	static System.Collections.Hashtable equip_info_map;

	// "ExcelID_Level" -> EquipInfo
	public static System.Collections.Hashtable EquipInfo_Map
	{
		get { return equip_info_map ?? (equip_info_map = LoadMap<EquipInfo>("EquipInfo", "ExcelID", "Level")); }
	}
	#endregion

	#region city
	static Hashtable building_info_map, res_building_info_map, building_desc_map, castle_info_map;
	static Hashtable warehouse_info_map, instance_info_map, common_define_map;
	static List<Dictionary<string, string>> build_queue_list, total_buy_list;

	// excel id (int) -> Hashtable of level (int) -> BuildingInfo; the plots' Production and
	// Capacity columns go to ResBuildingInfo_Map, keyed the same way
	public static Hashtable BuildingInfo_Map
	{
		get
		{
			if (building_info_map == null)
			{
				building_info_map = new Hashtable();
				res_building_info_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("BuildingInfo"))
				{
					BuildingInfo info = ReadRow<BuildingInfo>(row);
					// The first row of an id creates both level tables, so both maps always hold
					// the same ids.
					if (!building_info_map.Contains(info.ID))
					{
						building_info_map[info.ID] = new Hashtable();
						res_building_info_map[info.ID] = new Hashtable();
					}
					((Hashtable)building_info_map[info.ID])[info.Level] = info;
					((Hashtable)res_building_info_map[info.ID])[info.Level] = ReadRow<ResBuildingInfo>(row);
				}
			}
			return building_info_map;
		}
	}

	public static Hashtable ResBuildingInfo_Map
	{
		get
		{
			// Reading BuildingInfo_Map forces the shared load, which also fills
			// res_building_info_map; the value itself is thrown away.
			_ = BuildingInfo_Map;
			return res_building_info_map;
		}
	}

	// excel id (int) -> BuildingDesc
	public static Hashtable BuildingDesc_Map
	{
		get { return building_desc_map ?? (building_desc_map = LoadKeyed<BuildingDesc>("BuildingDesc", "ExcelID", false)); }
	}

	// castle level (uint) -> CastleInfo
	public static Hashtable CastleInfo_Map
	{
		get { return castle_info_map ?? (castle_info_map = LoadKeyed<CastleInfo>("Castle", "Level", true)); }
	}

	// warehouse level (uint) -> WareHouseInfo
	public static Hashtable WareHouseInfo_Map
	{
		get { return warehouse_info_map ?? (warehouse_info_map = LoadKeyed<WareHouseInfo>("WareHouse", "Level", true)); }
	}

	// instance id (uint) -> InstanceMBInfo
	public static Hashtable InstanceMBInfo_Map
	{
		get { return instance_info_map ?? (instance_info_map = LoadKeyed<InstanceMBInfo>("Instance", "ID", true)); }
	}

	// CommonDefineID (uint) -> number
	public static Hashtable CommonDefine_Map
	{
		get
		{
			if (common_define_map == null)
			{
				common_define_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("CommonDefine"))
					common_define_map[uint.Parse(row["ID"])] = int.Parse(row["Num"]);
			}
			return common_define_map;
		}
	}

	// rows Num (the nth bought queue), Vip (needed to buy it), Price (diamonds)
	public static List<Dictionary<string, string>> BuildQueue_List
	{
		get { return build_queue_list ?? (build_queue_list = LoadTable("BuildQueue")); }
	}

	// rows TotalDiamond (a tier of the diamonds bought in all), TotalGems (its reward), ascending
	public static List<Dictionary<string, string>> TotalBuy_List
	{
		get { return total_buy_list ?? (total_buy_list = LoadTable("TotalBuy")); }
	}

	// rows keyed by one column, as uint or int as the callers look them up
	static Hashtable LoadKeyed<T>(string name, string key, bool uint_key) where T : struct
	{
		Hashtable map = new Hashtable();
		foreach (Dictionary<string, string> row in LoadTable(name))
			map[uint_key ? (object)uint.Parse(row[key]) : int.Parse(row[key])] = ReadRow<T>(row);
		return map;
	}
	#endregion

	#region research
	static List<TechDesc> tech_desc_list;
	static Hashtable tech_info_map, university_info_map;
	static List<uint> riseofempire_open_list;

	// every tech, in the table's order
	public static List<TechDesc> TechDesc_List
	{
		// Rows keep the file's order.
		get { return tech_desc_list ?? (tech_desc_list = LoadTable("TechDesc").ConvertAll(row => ReadRow<TechDesc>(row))); }
	}

	// "ExcelID_TechLevel" -> TechInfo
	public static Hashtable TechInfo_Map
	{
		get { return tech_info_map ?? (tech_info_map = LoadMap<TechInfo>("TechInfo", "ExcelID", "TechLevel")); }
	}

	// "Level" -> UniversityInfo
	public static Hashtable UniversityInfo_Map
	{
		get { return university_info_map ?? (university_info_map = LoadMap<UniversityInfo>("University", "Level")); }
	}

	// the empire event's types that are open (CMNCMD.RISEOFEMPIRE_EVENT_TYPE)
	public static List<uint> RiseofEmpireOpen_List
	{
		// Only the Type column is read, and each row adds one type, duplicates included.
		get { return riseofempire_open_list ?? (riseofempire_open_list = LoadTable("RiseofEmpire").ConvertAll(row => uint.Parse(row["Type"]))); }
	}
	#endregion

	#region wall
	static List<SoldierMBInfo> soldier_mb_list;

	public static List<SoldierMBInfo> SoldierMB_List
	{
		get
		{
			if (soldier_mb_list == null)
			{
				soldier_mb_list = LoadTable("SoldierMB").ConvertAll(ReadRow<SoldierMBInfo>);
			}
			return soldier_mb_list;
		}
	}
	#endregion

	#region skills: skill level table
	static System.Collections.Hashtable skill_info_map;
	static List<SkillDesc> skill_desc_list;

	// every skill of the hero window, in the table's order
	public static List<SkillDesc> SkillDesc_List
	{
		get { return skill_desc_list ?? (skill_desc_list = LoadTable("SkillDesc").ConvertAll(row => ReadRow<SkillDesc>(row))); }
	}

	// "ExcelID_Level" -> SkillInfo
	public static System.Collections.Hashtable SkillInfo_Map
	{
		get { return skill_info_map ?? (skill_info_map = LoadMap<SkillInfo>("SkillInfo", "ExcelID", "Level")); }
	}
	#endregion

	#region battle
	static List<SoldierCounterData> soldier_counter_list;
	static System.Collections.Hashtable guild_instance_info_map;
	static VictorPathCfg[] victor_path_cfg;

	// 兵种相剋: 攻方兵种对守方兵种的伤害倍率
	public static List<SoldierCounterData> SoldierCounterList
	{
		get { return soldier_counter_list ?? (soldier_counter_list = LoadTable("SoldierCounter").ConvertAll(ReadRow<SoldierCounterData>)); }
	}

	public static VictorPathCfg VictorPath_Cfg
	{
		// Only the first row is used, as with DailyQuestDesc_Info.
		get { return (victor_path_cfg ?? (victor_path_cfg = LoadTable("VictorPathCfg").ConvertAll(ReadRow<VictorPathCfg>).ToArray()))[0]; }
	}

	// "Stage" -> GuildInstanceInfo
	public static System.Collections.Hashtable GuildInstanceInfo_Map
	{
		get { return guild_instance_info_map ?? (guild_instance_info_map = LoadMap<GuildInstanceInfo>("GuildInstanceInfo", "Stage")); }
	}
	#endregion

	#region barracks and market: server control and market tables
	static System.Collections.Hashtable server_control_map, market_info_map;

	// "ID" -> ServerControl
	public static System.Collections.Hashtable ServerControl_Map
	{
		get { return server_control_map ?? (server_control_map = LoadMap<ServerControl>("ServerControl", "ID")); }
	}

	// "Level" -> MarketInfo
	public static System.Collections.Hashtable MarketInfo_Map
	{
		get { return market_info_map ?? (market_info_map = LoadMap<MarketInfo>("Market", "Level")); }
	}
	#endregion

	#region deploy window (VIP, command, Victor Path levels)
	static System.Collections.Hashtable vip_info_map, victor_path_map;
	static List<Dictionary<string, string>> command_list;

	// "Level" -> VipInfo
	public static System.Collections.Hashtable VipInfo_Map
	{
		get { return vip_info_map ?? (vip_info_map = LoadMap<VipInfo>("Vip", "Level")); }
	}

	// rows Level, Com (the command of a character of that level), AddCom (the command the title
	// skill adds at that level)
	public static List<Dictionary<string, string>> Command_List
	{
		get { return command_list ?? (command_list = LoadTable("Command")); }
	}

	// "Stage_Level" -> VictorPathInfo; the Army, ArmyLevel and ArmyNum columns are lists "1,2,3"
	public static System.Collections.Hashtable VictorPathInfo_Map
	{
		get
		{
			if (victor_path_map == null)
			{
				victor_path_map = new System.Collections.Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("VictorPath"))
				{
					VictorPathInfo info = ReadRow<VictorPathInfo>(row);
					// Each list column is split on commas and parsed, so "1,2,3" gives 1, 2, 3; a
					// cell that is not a comma list of numbers throws.
					info.ArmyList = new List<string>(row["Army"].Split(',')).ConvertAll(uint.Parse);
					info.ArmyLevelList = new List<string>(row["ArmyLevel"].Split(',')).ConvertAll(uint.Parse);
					info.ArmyNumList = new List<string>(row["ArmyNum"].Split(',')).ConvertAll(uint.Parse);
					// The key is built from the parsed fields, so Stage 2 and Level 5 give "2_5".
					victor_path_map[info.Stage + "_" + info.Level] = info;
				}
			}
			return victor_path_map;
		}
	}
	#endregion
}
