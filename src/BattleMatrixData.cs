//戰鬥中一格部隊的資料 (一個BattleMatrix方陣)
public class BattleMatrixData
{
	public bool Attack;
	public int SoldierID;
	public int SoldierLevel;
	/// <summary>
	/// PosX and PosY place the square in the battle grid.
	/// </summary>
	public int PosX;
	public int PosY;
	/// <summary>
	/// OriginalNum is kept beside Num, the current count.
	/// </summary>
	public int OriginalNum;
	public int Num;
	public float Atk;
	public float Def;
	public int Crit;
	public int Resistance;
	public int Accurate;
	public int Avoid;
	public float Hurt;
	public bool FinishAtk;
}
