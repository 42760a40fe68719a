using System.Collections.Generic;

/// <summary>
/// One level of a Victor Path stage (Resources/MB/VictorPath.txt): its enemy troops, by index in a
/// three-column formation, and the stage's bonuses to their attack and defence.
/// </summary>
public struct VictorPathInfo
{
	public uint Stage;
	public uint Level;
	public List<uint> ArmyList;			// 兵种
	public List<uint> ArmyLevelList;	// 兵种等级
	public List<uint> ArmyNumList;		// 数量
	public float AtkAdd;
	public float DefAdd;
}
