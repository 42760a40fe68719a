//一次行動: 出手的部隊與所有目標的結果
public class BattleTickData
{
	public BattleMatrixData AttackData;
	/// <summary>
	/// One result for each target that AttackData hits.
	/// </summary>
	public BattleResultData[] DefenseData;
}
