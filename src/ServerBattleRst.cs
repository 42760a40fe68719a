/// <summary>
/// A battle result byte, plus the result counts for the attacking and defending sides.
/// </summary>
public struct ServerBattleRst
{
	public byte BattleResult1;
	public int AttackResultNum2;
	public int DefenseResultNum3;
}
