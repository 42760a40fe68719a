/// <summary>
/// One row of the equipment level table (Resources/MB/EquipInfo.txt), by excel id and level.
/// ExcelID 0 means there is no such row. Exp is the experience needed to reach this level,
/// SynthExp what an item of this level gives when merged into another. Property holds the six
/// bonuses (percent) in CMNCMD.PropertyType order.
/// </summary>
public struct EquipInfo
{
    public uint ExcelID;
    public uint Level;
    public string Name;
    public uint Slot;
    public uint Quality;
    public uint Exp;
    public uint SynthExp;
    public uint[] Property;
}
