/// <summary>
/// One row of the item table (Item).
/// </summary>
public struct ItemInfo
{
	public uint ExcelID;
	public string Name;
	public string IconName;
	public uint AccTime;		// a speed-up item's seconds, else 0
}
