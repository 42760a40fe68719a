namespace GAMECMD
{
	// 出征行军状态: one record of the GET_ATTACK_MARCH_STATUS reply
	public struct AttackMarchStatus
	{
		public ulong nEventID1;
		public uint nCombatType2;		// CMNCMD.COMBAT_TYPE
		public uint nPosX3;				// 目标坐标
		public uint nPosY4;
		public uint nLeftTime5;			// 剩余时间(秒)
	}
}
