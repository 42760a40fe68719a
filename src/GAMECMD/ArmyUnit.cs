namespace GAMECMD
{
	// 部队单元: one record of the army-list reply
	public struct ArmyUnit
	{
		public uint nExcelID1;					// 兵种ID
		public uint nLevel2;					// 兵种等级
		public uint nNum3;						// 数量
	}
}
