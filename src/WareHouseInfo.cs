// 仓库 (Resources/MB/WareHouse.txt)
public struct WareHouseInfo
{
    /// <summary>
    /// Plain data: nothing here limits Level or Storage or ties them together.
    /// </summary>
    public uint Level;
    public uint Storage;
}
