/// <summary>
/// One row of the equipment description table (Resources/MB/EquipDesc.txt), by excel id.
/// </summary>
public struct EquipDescInfo
{
    public uint ExcelID;
    public string Name;
    public string IconName;
}
