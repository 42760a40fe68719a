namespace GAMECMD
{
	// 寻宝队伍的战斗状态 (STC_GAMECMD_GET_BURIED_TREASURE_STATUS_T.nInstanceStatus9); 0 is resting
	public enum BATTLE_STATUS
	{
		BATTLE_STATUS_ATTACK = 1,	// 出征
		BATTLE_STATUS_RETURN = 2,	// 返回
	}
}
