// 建筑描述 (Resources/MB/BuildingDesc.txt)
public struct BuildingDesc
{
    /// <summary>
    /// The building's table id, which CommonMB.BuildingDesc_Map uses as an int key.
    /// </summary>
    public int ExcelID;
    public string Name;
}
