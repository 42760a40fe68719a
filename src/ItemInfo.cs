/// <summary>
/// One row of the item table (Item).
/// </summary>
public struct ItemInfo
{
	public string Name;
	public string IconName;
}
