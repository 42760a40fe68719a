namespace GAMECMD
{
	// 建筑时间事件: one record of the building-queue reply
	public struct BuildingTEUnit
	{
		public ulong nEventID1;					// 事件ID
		public uint nLeftTime2;					// 剩余时间
		public uint nTotalTime3;				// 总时间
		public uint nAutoID4;					// 自增序号
		public uint nExcelID5;					// ExcelID
		public uint nLevel6;					// 等级
		public uint nType7;						// 类型
	}
}
