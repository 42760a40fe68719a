/// <summary>
/// One row of the equipment level table (Resources/MB/EquipInfo.txt), by excel id and level.
/// ExcelID 0 means there is no such row. Exp is the experience needed to reach this level,
/// SynthExp what an item of this level gives when merged into another; ATK..ACCURATE are the
/// bonuses in percent, named as CMNCMD.PropertyType.
/// </summary>
public struct EquipInfo
{
    public uint ExcelID;
    public string Name;
    public uint Slot;
    public uint Quality;
    public uint Exp;
    public uint SynthExp;
    public uint ATK;
    public uint DEF;
    public uint CRIT;
    public uint RESIST;
    public uint AVOID;
    public uint ACCURATE;
}
