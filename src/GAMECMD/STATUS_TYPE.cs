namespace GAMECMD
{
	// 状态的excel id (KingdomStatusManager.GetStatus)
	public enum STATUS_TYPE
	{
		ATTACK_ENHANCE = 2,		// 攻击加成
		DEFECE_ENHANCE = 3,		// 防御加成
	}
}
