// 道具 (Resources/MB/Item.txt)
public struct ItemInfo
{
    public uint ExcelID;
    public string Name;
    public string IconName;
}
