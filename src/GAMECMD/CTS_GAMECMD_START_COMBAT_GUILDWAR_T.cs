namespace GAMECMD
{
	// 开打军团副本: the stage and the army, as the other START_COMBAT requests send it
	internal struct CTS_GAMECMD_START_COMBAT_GUILDWAR_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStage3;
		public int nSize4;
		public byte[] nArmyData5;
	}
}
