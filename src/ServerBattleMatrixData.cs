/// <summary>
/// One server battle formation cell: its position, soldier, level, attack, defence and count.
/// </summary>
public struct ServerBattleMatrixData
{
	public int PosX1;
	public int PosY2;
	public int SoldierID3;
	public int SoldierLevel4;
	public float Atk5;
	public float Def6;
	public int Num7;
}
