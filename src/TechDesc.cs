/// <summary>
/// A tech's name, description (a format string with {0} for the effect in percent) and icon;
/// ExcelID 0 when the table has no such tech.
/// </summary>
public struct TechDesc
{
    public uint ExcelID;
    public string Name;
    public string Desc;
    public string IconName;
}
