namespace GAMECMD
{
	// 部署单元: 格子位置与部队
	public struct ArmyDeploy
	{
		public int nRow1;
		public int nCol2;
		public uint nExcelID3;
		public uint nLevel4;
		public uint nNum5;
	}
}
