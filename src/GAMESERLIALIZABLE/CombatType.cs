namespace GAMESERLIALIZABLE
{
	// 战斗类型 as the wall's files name it: the wall's defence is the protocol's defence combat
	public enum CombatType
	{
		WAR_CLAN_DEFEND = CMNCMD.COMBAT_TYPE.combat_type_defense,
	}
}
