/// <summary>
/// The player's attributes as the char-attribute reply gives them, changed in place as replies
/// spend or add.
/// </summary>
public class PlayerOnlineInfo
{
	public ulong AccountID;
	public string AccountName = "";
	public string CharName = "";
	public uint Level;
	public uint Exp;
	public uint Food;
	public uint Wood;
	public uint Ore;
	public uint Gold;
	public uint Diamond;
	public uint TotalDiamond;
	public uint Vip;
	public uint AddBuildNum;
	public uint TotalBuildNum;
	public uint NewbieGuideStep;
	public uint nHeadID;
}
