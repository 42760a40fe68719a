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
				foreach (Dictionary<string, string> row in LoadTable("WarnErrTip"))
					warn_err_tip_map[int.Parse(row["ID"])] = row["Text"].Replace("\\n", "\n");
			}
			return warn_err_tip_map;
		}
	}

	public static List<Dictionary<string, string>> LoadTable(string name)
	{
		List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
		TextAsset asset = Resources.Load("MB/" + name, typeof(TextAsset)) as TextAsset;
		if (asset == null)
		{
			Debug.LogError("table not found: " + name);
			return rows;
		}
		string[] lines = asset.text.Replace("\r", "").Split('\n');
		string[] columns = lines[0].Split('\t');
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Length == 0)
				continue;
			string[] values = lines[i].Split('\t');
			Dictionary<string, string> row = new Dictionary<string, string>();
			for (int j = 0; j < columns.Length && j < values.Length; j++)
				row[columns[j]] = values[j];
			rows.Add(row);
		}
		return rows;
	}

	#region city issue
	static Hashtable building_info_map, res_building_info_map, building_desc_map, castle_info_map;
	static Hashtable warehouse_info_map, instance_info_map, common_define_map, item_info_map, equip_desc_map;
	static List<Dictionary<string, string>> build_queue_list, total_buy_list;

	static uint U(Dictionary<string, string> row, string column)
	{
		string value;
		return row.TryGetValue(column, out value) && value.Length > 0 ? uint.Parse(value) : 0;
	}

	static int I(Dictionary<string, string> row, string column)
	{
		string value;
		return row.TryGetValue(column, out value) && value.Length > 0 ? int.Parse(value) : 0;
	}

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
					BuildingInfo info = new BuildingInfo();
					info.ID = I(row, "ID");
					info.Name = row["Name"];
					info.Level = I(row, "Level");
					info.BuildTime = I(row, "BuildTime");
					info.Food = I(row, "Food");
					info.Wood = I(row, "Wood");
					info.Ore = I(row, "Ore");
					info.BeginID = U(row, "BeginID");
					info.EndID = U(row, "EndID");
					info.DiamondPrice = I(row, "DiamondPrice");
					ResBuildingInfo res = new ResBuildingInfo();
					res.Production = U(row, "Production");
					res.Capacity = U(row, "Capacity");
					if (!building_info_map.Contains(info.ID))
					{
						building_info_map[info.ID] = new Hashtable();
						res_building_info_map[info.ID] = new Hashtable();
					}
					((Hashtable)building_info_map[info.ID])[info.Level] = info;
					((Hashtable)res_building_info_map[info.ID])[info.Level] = res;
				}
			}
			return building_info_map;
		}
	}

	public static Hashtable ResBuildingInfo_Map
	{
		get
		{
			Hashtable loaded = BuildingInfo_Map;
			return res_building_info_map;
		}
	}

	// excel id (int) -> BuildingDesc
	public static Hashtable BuildingDesc_Map
	{
		get
		{
			if (building_desc_map == null)
			{
				building_desc_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("BuildingDesc"))
				{
					BuildingDesc desc = new BuildingDesc();
					desc.ExcelID = I(row, "ExcelID");
					desc.Name = row["Name"];
					building_desc_map[desc.ExcelID] = desc;
				}
			}
			return building_desc_map;
		}
	}

	// castle level (uint) -> CastleInfo
	public static Hashtable CastleInfo_Map
	{
		get
		{
			if (castle_info_map == null)
			{
				castle_info_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("Castle"))
				{
					CastleInfo info = new CastleInfo();
					info.Level = U(row, "Level");
					info.ResNum = U(row, "ResNum");
					info.MintNum = U(row, "MintNum");
					info.FoodProduce = U(row, "FoodProduce");
					info.FoodCap = U(row, "FoodCap");
					info.WoodProduce = U(row, "WoodProduce");
					info.WoodCap = U(row, "WoodCap");
					info.OreProduce = U(row, "OreProduce");
					info.OreCap = U(row, "OreCap");
					info.GoldProduce = U(row, "GoldProduce");
					info.GoldCap = U(row, "GoldCap");
					castle_info_map[info.Level] = info;
				}
			}
			return castle_info_map;
		}
	}

	// warehouse level (uint) -> WareHouseInfo
	public static Hashtable WareHouseInfo_Map
	{
		get
		{
			if (warehouse_info_map == null)
			{
				warehouse_info_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("WareHouse"))
				{
					WareHouseInfo info = new WareHouseInfo();
					info.Level = U(row, "Level");
					info.Storage = U(row, "Storage");
					warehouse_info_map[info.Level] = info;
				}
			}
			return warehouse_info_map;
		}
	}

	// instance id (uint) -> InstanceMBInfo
	public static Hashtable InstanceMBInfo_Map
	{
		get
		{
			if (instance_info_map == null)
			{
				instance_info_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("Instance"))
				{
					InstanceMBInfo info = new InstanceMBInfo();
					info.ID = U(row, "ID");
					info.mode = row["mode"];
					info.Rule1 = row["Rule1"];
					instance_info_map[info.ID] = info;
				}
			}
			return instance_info_map;
		}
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
					common_define_map[U(row, "ID")] = I(row, "Num");
			}
			return common_define_map;
		}
	}

	// rows Num (the nth bought queue), Vip (needed to buy it), Price (diamonds)
	public static List<Dictionary<string, string>> BuildQueue_List
	{
		get
		{
			if (build_queue_list == null)
				build_queue_list = LoadTable("BuildQueue");
			return build_queue_list;
		}
	}

	// rows TotalDiamond (a tier of the diamonds bought in all), TotalGems (its reward), ascending
	public static List<Dictionary<string, string>> TotalBuy_List
	{
		get
		{
			if (total_buy_list == null)
				total_buy_list = LoadTable("TotalBuy");
			return total_buy_list;
		}
	}

	// item excel id (uint) -> ItemInfo
	public static Hashtable ItemInfo_Map
	{
		get
		{
			if (item_info_map == null)
			{
				item_info_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("Item"))
				{
					ItemInfo info = new ItemInfo();
					info.ExcelID = U(row, "ExcelID");
					info.Name = row["Name"];
					info.IconName = row["IconName"];
					item_info_map[info.ExcelID] = info;
				}
			}
			return item_info_map;
		}
	}

	// equipment excel id (uint) -> EquipDescInfo
	public static Hashtable EquipDesc_Map
	{
		get
		{
			if (equip_desc_map == null)
			{
				equip_desc_map = new Hashtable();
				foreach (Dictionary<string, string> row in LoadTable("EquipDesc"))
				{
					EquipDescInfo info = new EquipDescInfo();
					info.ExcelID = U(row, "ExcelID");
					info.IconName = row["IconName"];
					equip_desc_map[info.ExcelID] = info;
				}
			}
			return equip_desc_map;
		}
	}
	#endregion

	#region wall (issue 8)
	static List<SoldierMBInfo> soldier_mb_list;

	public static List<SoldierMBInfo> SoldierMB_List
	{
		get
		{
			if (soldier_mb_list == null)
			{
				soldier_mb_list = new List<SoldierMBInfo>();
				foreach (Dictionary<string, string> row in LoadTable("SoldierMB"))
				{
					SoldierMBInfo info = new SoldierMBInfo();
					info.ExcelID = int.Parse(row["ExcelID"]);
					info.Level = int.Parse(row["Level"]);
					info.Name = row["Name"];
					soldier_mb_list.Add(info);
				}
			}
			return soldier_mb_list;
		}
	}
	#endregion
}
