/// <summary>
/// The number of soldiers that died at one battle grid position.
/// </summary>
public struct ServerBattleResultData
{
	public int PosX1;
	public int PosY2;
	public int DeadNum3;
}
