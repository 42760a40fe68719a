// 装备描述 (Resources/MB/EquipDesc.txt)
public struct EquipDescInfo
{
    public uint ExcelID;
    public string IconName;
}
