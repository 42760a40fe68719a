namespace GAMECMD
{
	// 建筑单元: one record of the building-list reply
	public struct BuildingUnit
	{
		public uint nAutoID1;					// 自增序号
		public uint nExcelID2;					// ExcelID
		public uint nLevel3;					// 等级
	}
}
