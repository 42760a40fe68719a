//兵種相剋
public struct SoldierCounterData
{
	public int SoldierID1;
	public int CounterSoldierID2;
	/// <summary>
	/// The counter rate of SoldierID1 against CounterSoldierID2.
	/// </summary>
	public float CounterRate3;
}
