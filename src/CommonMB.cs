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

	#region 邮件 (mail)
	static Dictionary<uint, ItemInfo> item_info_map;
	static Dictionary<uint, EquipDescInfo> equip_desc_info_map;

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
					info.IconName = row["IconName"];
					item_info_map[uint.Parse(row["ExcelID"])] = info;
				}
			}
			return item_info_map;
		}
	}

	public static Dictionary<uint, EquipDescInfo> EquipDescInfo_Map
	{
		get
		{
			if (equip_desc_info_map == null)
			{
				equip_desc_info_map = new Dictionary<uint, EquipDescInfo>();
				foreach (Dictionary<string, string> row in LoadTable("EquipDesc"))
				{
					EquipDescInfo info = new EquipDescInfo();
					info.IconName = row["IconName"];
					equip_desc_info_map[uint.Parse(row["ExcelID"])] = info;
				}
			}
			return equip_desc_info_map;
		}
	}
	#endregion
}
