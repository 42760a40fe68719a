namespace GAMECMD
{
	// 部署单元: the troops standing on one cell of the 3-column formation
	public struct ArmyDeploy
	{
		public int nRow1;						// 行
		public int nCol2;						// 列
		public uint nExcelID3;					// 兵种ID
		public uint nLevel4;					// 兵种等级
		public uint nNum5;						// 数量
	}
}
