//一次攻擊對一個目標的結果
public class BattleResultData
{
	public bool Attack;
	/// <summary>
	/// Miss and Crit describe how this one hit landed.
	/// </summary>
	public bool Miss;
	public bool Crit;
	public int SoldierID;
	public int SoldierLevel;
	public int PosX;
	public int PosY;
	public int Hurt;
	public int Num;
	public float LastHurt;
}
