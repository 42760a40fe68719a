namespace GAMECMD
{
	// 部队单元: one kind of soldier and how many, as the army reply sends it
	public struct ArmyUnit
	{
		public uint nExcelID1;					// 兵种ID
		public uint nLevel2;					// 兵种等级
		public uint nNum3;						// 数量
	}
}
