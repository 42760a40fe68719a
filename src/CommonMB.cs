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

	#region issue 4: battle
	static List<SoldierCounterData> soldier_counter_list;
	static Dictionary<uint, GuildInstanceInfo> guild_instance_info_map;
	static Dictionary<uint, ItemInfo> item_info_map;

	// 兵种相剋: 攻方兵种对守方兵种的伤害倍率
	public static List<SoldierCounterData> SoldierCounterList
	{
		get
		{
			if (soldier_counter_list == null)
			{
				soldier_counter_list = new List<SoldierCounterData>();
				foreach (Dictionary<string, string> row in LoadTable("SoldierCounter"))
				{
					SoldierCounterData data = new SoldierCounterData();
					data.SoldierID1 = int.Parse(row["SoldierID"]);
					data.CounterSoldierID2 = int.Parse(row["CounterSoldierID"]);
					data.CounterRate3 = float.Parse(row["CounterRate"], System.Globalization.CultureInfo.InvariantCulture);
					soldier_counter_list.Add(data);
				}
			}
			return soldier_counter_list;
		}
	}

	public static VictorPathCfg VictorPath_Cfg
	{
		get
		{
			VictorPathCfg cfg = new VictorPathCfg();
			cfg.AddNum = uint.Parse(LoadTable("VictorPathCfg")[0]["AddNum"]);
			return cfg;
		}
	}

	public static Dictionary<uint, GuildInstanceInfo> GuildInstanceInfo_Map
	{
		get
		{
			if (guild_instance_info_map == null)
			{
				guild_instance_info_map = new Dictionary<uint, GuildInstanceInfo>();
				foreach (Dictionary<string, string> row in LoadTable("GuildInstanceInfo"))
				{
					GuildInstanceInfo info = new GuildInstanceInfo();
					info.Stage = uint.Parse(row["Stage"]);
					info.Dev = uint.Parse(row["Dev"]);
					guild_instance_info_map[info.Stage] = info;
				}
			}
			return guild_instance_info_map;
		}
	}

	public static Dictionary<uint, ItemInfo> ItemInfo_Map
	{
		get
		{
			if (item_info_map == null)
			{
				item_info_map = new Dictionary<uint, ItemInfo>();
				foreach (Dictionary<string, string> row in LoadTable("Item"))
				{
					ItemInfo info = new ItemInfo();
					info.Name = row["Name"];
					info.IconName = row["IconName"];
					item_info_map[uint.Parse(row["ExcelID"])] = info;
				}
			}
			return item_info_map;
		}
	}
	#endregion
}
