// 副本 (Resources/MB/Instance.txt)
public struct InstanceMBInfo
{
    /// <summary>
    /// Row id, as INSTANCE_ID names them (INSTANCE_JINKUANG is 1).
    /// </summary>
    public uint ID;
    public string mode;
    public string Rule1;
}
