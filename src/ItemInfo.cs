/// <summary>
/// A row of the item table (Resources/MB/Item.txt).
/// </summary>
public struct ItemInfo
{
	public string IconName;
}
