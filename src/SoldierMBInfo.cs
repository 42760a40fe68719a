/// <summary>
/// One row of the soldier table (SoldierMB), by soldier type and level.
/// </summary>
public struct SoldierMBInfo
{
	public int ExcelID;
	public int Level;
	public string Name;

	// barracks
	public uint BarrackLevel;

	// deploy window
	public int Traffic;			// 负重
	public int TreatGold;		// 治疗一个的金币
	public float TreatDiamond;	// 治疗一个的钻石
	public float ATK;
	public float DEF;
}
