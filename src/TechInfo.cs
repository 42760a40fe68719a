/// <summary>
/// Plain value record for a tech level, with food, wood, ore, gold and diamond amounts, research
/// time and effect.
/// </summary>
public struct TechInfo
{
    public uint ExcelID;
    public string Name;
    public uint TechLevel;
    public uint UniversityLevel;
    public int ResearchTime;
    public uint Food;
    public uint Wood;
    public uint Ore;
    public uint Gold;
    public float Effect;
    public uint Diamond;
    public float DevelopPoint;
}
