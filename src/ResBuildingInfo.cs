// 资源地产量/容量 per level (the Production and Capacity columns of Resources/MB/BuildingInfo.txt)
public struct ResBuildingInfo
{
    public uint Production;     // 每分钟
    public uint Capacity;
}
