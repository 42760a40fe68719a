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

	#region issue 12: equipment tables
	static Dictionary<string, EquipInfo> equip_info_map;
	static Dictionary<uint, EquipDescInfo> equip_desc_map;

	// Resources/MB/EquipInfo.txt by "ExcelID_Level"; the bonus columns are named as CMNCMD.PropertyType
	public static Dictionary<string, EquipInfo> EquipInfo_Map
	{
		get
		{
			if (equip_info_map == null)
			{
				equip_info_map = new Dictionary<string, EquipInfo>();
				string[] property = System.Enum.GetNames(typeof(CMNCMD.PropertyType));
				foreach (Dictionary<string, string> row in LoadTable("EquipInfo"))
				{
					EquipInfo info = new EquipInfo();
					info.ExcelID = uint.Parse(row["ExcelID"]);
					info.Level = uint.Parse(row["Level"]);
					info.Name = row["Name"];
					info.Slot = uint.Parse(row["Slot"]);
					info.Quality = uint.Parse(row["Quality"]);
					info.Exp = uint.Parse(row["Exp"]);
					info.SynthExp = uint.Parse(row["SynthExp"]);
					info.Property = new uint[property.Length];
					for (int i = 0; i < property.Length; i++)
						info.Property[i] = uint.Parse(row[property[i]]);
					equip_info_map[info.ExcelID + "_" + info.Level] = info;
				}
			}
			return equip_info_map;
		}
	}

	// Resources/MB/EquipDesc.txt by ExcelID
	public static Dictionary<uint, EquipDescInfo> EquipDesc_Map
	{
		get
		{
			if (equip_desc_map == null)
			{
				equip_desc_map = new Dictionary<uint, EquipDescInfo>();
				foreach (Dictionary<string, string> row in LoadTable("EquipDesc"))
				{
					EquipDescInfo desc = new EquipDescInfo();
					desc.ExcelID = uint.Parse(row["ExcelID"]);
					desc.Name = row["Name"];
					desc.IconName = row["IconName"];
					equip_desc_map[desc.ExcelID] = desc;
				}
			}
			return equip_desc_map;
		}
	}
	#endregion
}
