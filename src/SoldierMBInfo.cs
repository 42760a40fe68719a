/// <summary>
/// One row of the soldier table (SoldierMB), by soldier type and level.
/// </summary>
public struct SoldierMBInfo
{
	public int ExcelID;
	public int Level;
	public string Name;

	// barracks (issue 6)
	public uint BarrackLevel;
}
