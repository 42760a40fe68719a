/// <summary>
/// One row of the skill table (Resources/MB/SkillInfo.txt): a skill at one level, the character
/// level and the items it needs, and its effect as a fraction. ExcelID 0 means there is no row.
/// </summary>
public struct SkillInfo
{
	public uint		ExcelID;
	public uint		CharLevel;
	public float	Effect;
	public uint		ItemID;
	public uint		ItemNum;
}
