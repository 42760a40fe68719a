/// <summary>
/// One of the player's caravans on the road (from a MarketResourceTrade record). FromMarchType is
/// its march (1 going, 2 coming back; 0 is not shown); EndTime is absolute.
/// </summary>
public struct ResourceTradingData
{
	public ulong EventID;
	public uint FromMarchType;
	public uint ResType;
	public uint ResNum;
	public uint ObjResType;
	public uint ObjResNum;
	public int EndTime;
}
