/// <summary>
/// One row of the VIP table (Resources/MB/Vip.txt): what a VIP level allows.
/// </summary>
public struct VipInfo
{
	public uint Level;
	public uint MarchNum;	// 同时出征的队伍数
}
