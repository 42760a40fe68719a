/*
 * Declares the payloads of server-to-client command results as plain structs with no behaviour.
 * Each field name ends in its position in the message. Most structs begin with a signed nRst1
 * code, and a nested enum_rst names the codes: RST_OK is zero wherever it is declared, and the
 * other codes are negative. Where a const LenN appears, N is the position the field sequence
 * skips, and the next position holds a byte array. Array fields are null in a default instance
 * until assigned.
 */
namespace GAMECMD 
{
/// <summary>
/// This struct has no nRst1. Its enum_rst holds non-combat reasons numbered 0 to 4 rather than
/// negative codes, and nNoCombatReason1 is uint, so it takes an explicit cast to become enum_rst.
/// </summary>
internal struct STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T
{
	public uint nNoCombatReason1;
	public enum enum_rst 
	{
		reason_none                         = 0,
		reason_activity_closed              = 1,
		reason_no_guild                     = 2,
		reason_self_guild                   = 3,
		reason_obj_not_exists               = 4,
	}
}
/// <summary>
/// This struct carries only an unsigned combat result, and no enum here names its values.
/// </summary>
internal struct STC_GAMECMD_COMBAT_RESULT_NOTIFY_GLOBAL_MINE_T
{
	public uint nCombatResult1;
}
/// <summary>
/// The three IDs are ulong, while STC_GAMECMD_CHANGE_CHAR_POSITION_T keeps its object ID as Int64.
/// C# will not compare ulong with long directly, so matching them needs an explicit cast.
/// </summary>
internal struct STC_GAMECMD_COMBAT_RESULT_PVP_T
{
	public ulong nEventID1;
	public uint nCombatResult2;
	public uint nMarchTime3;
	public ulong nAttackerID4;
	public ulong nDefenderID5;
	public ulong nObjID6;
	public uint nCombatType7;
}
/// <summary>
/// Both the result and the reason are uint fields with no enum of their own in this struct.
/// </summary>
internal struct STC_GAMECMD_COMBAT_RESULT_RESCUE_T
{
	public ulong nEventID1;
	public uint nCombatResult2;
	public uint nNoCombatReason3;
}
/// <summary>
/// This struct is public, unlike most here, so it may appear in public members of other types. An
/// internal struct may not.
/// </summary>
public struct STC_GAMECMD_COMBAT_RESULT_VICTORPATH_T
{
	public uint nStar1;
}
internal struct STC_GAMECMD_COMBAT_RESULT_WORLDCONQUEST_T
{
	public uint nLeftArmyForce1;
}
/// <summary>
/// There is no result code. The position is sent as two unsigned coordinates.
/// </summary>
internal struct STC_GAMECMD_COMBAT_RESULT_WORLDRES_T
{
	public ulong nEventID1;
	public uint nCombatResult2;
	public uint nMarchTime3;
	public ulong nAttackerID4;
	public uint nPosX5;
	public uint nPosY6;
}
internal struct STC_GAMECMD_COMBAT_RESULT_WORLD_BOSS_T
{
	public ulong nEventID1;
	public uint nCombatResult2;
	public uint nMarchTime3;
}
/// <summary>
/// The codes run without a gap from 0 to -4. Any nRst1 below -4 still casts to enum_rst, but as a
/// value with no name.
/// </summary>
internal struct STC_GAMECMD_CONFIG_WALL_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ARMY_POS_TOO_MANY               = -1,
		RST_ARMY_POS_ERR                    = -2,
		RST_REVERT_ERR                      = -3,
		RST_ARMY_NOT_ENOUGH                 = -4,
	}
}
/// <summary>
/// The codes jump from -4 to RST_RES = -10, so -5 to -9 have no name. The payload fields run from 2
/// to 11 with no gaps.
/// </summary>
internal struct STC_GAMECMD_CONSCRIPT_ARMY_T
{
	public int nRst1;
	public uint nExcelID2;
	public uint nLevel3;
	public uint nNum4;
	public ulong nEventID5;
	public uint nQueueID6;
	public uint nUseTime7;
	public uint nFood8;
	public uint nWood9;
	public uint nOre10;
	public uint nGold11;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ARMY_LEVEL_ERR                  = -1,
		RST_BARRACK_LEVEL                   = -2,
		RST_SRC_ARMY_NUM                    = -3,
		RST_WAIT_QUEUE_FULL                 = -4,
		RST_RES                             = -10,
	}
}
/// <summary>
/// The codes fall into two bands: -10 and -11, then -1001 to -1012. Within the second band, -1004
/// to -1009 are skipped. A check such as nRst1 &lt;= -1000 picks out the second band.
/// </summary>
internal struct STC_GAMECMD_CREATE_BURIED_TREASURE_T
{
	public int nRst1;
	public ulong nInstanceID2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_IN_INSTANCE                     = -1001,
		RST_STAGE_TOO_BIG                   = -1002,
		RST_NO_LEFT_NUM                     = -1003,
		RST_INSTANCE_NOT_EXISTS             = -1010,
		RST_TEAM_FULL                       = -1011,
		RST_INSTANCE_START                  = -1012,
		RST_CREATE_FAIL                     = -10,
		RST_CHANGE_PLAYER_INFO              = -11,
	}
}
/// <summary>
/// RST_NAME_INVALID sits at -220, well away from the run -1 to -5.
/// </summary>
internal struct STC_GAMECMD_CREATE_GUILD_T
{
	public int nRst1;
	public ulong nGuildID2;
	public uint nGold3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ALREADY_IN_GUILD                = -1,
		RST_NAME_DUP                        = -2,
		RST_GOLD                            = -3,
		RST_GUILD_CREATE                    = -4,
		RST_SET_POSITION                    = -5,
		RST_NAME_INVALID                    = -220,
	}
}
/// <summary>
/// This enum has no zero member. A zero nRst1 cast to enum_rst yields a value with no name, and
/// Enum.IsDefined returns false for it.
/// </summary>
internal struct STC_GAMECMD_CREATE_WORLD_CONQUEST_T
{
	public int nRst1;
	public uint nStage2;
	public enum enum_rst 
	{
		ALREADY_IN_WORLD_CONQUEST           = -1,
		EXCEED_MAX_STAGE                    = -2,
		NO_LEFT_NUM                         = -3,
		STAGE_NOT_EXIST                     = -4,
	}
}
/// <summary>
/// Here nTotalNum2 and nNum3 are both uint.
/// </summary>
internal struct STC_GAMECMD_CUP_WAR_GET_CITY_LIST_T
{
	public int nRst1;
	public uint nTotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// Len2 is 33 here, while the other name lengths in this file are 32, except Len28 = 128. szName3
/// stays null in default(STC_GAMECMD_CUP_WAR_GET_CITY_T).
/// </summary>
public struct STC_GAMECMD_CUP_WAR_GET_CITY_T
{
	public const int Len2 = 33;
	public int nRst1;
	public byte[] szName3;
	public uint nPosX4;
	public uint nPosY5;
	public uint nLevel6;
	public uint nArmyForce7;
	public uint nTotalForce8;
	public uint nArmyDeployNum9;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// In the four CUP_WAR rank structs, nTotalNum2 is uint but nNum3 is int. Comparing them promotes
/// both to long, so nNum3 = -1 against nTotalNum2 = 5 compares as -1 &lt; 5 with no wraparound.
/// </summary>
internal struct STC_GAMECMD_CUP_WAR_GET_RANK_GUILD_LAST_T
{
	public int nRst1;
	public uint nTotalNum2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_CUP_WAR_GET_RANK_GUILD_T
{
	public int nRst1;
	public uint nTotalNum2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_CUP_WAR_GET_RANK_PLAYER_LAST_T
{
	public int nRst1;
	public uint nTotalNum2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_CUP_WAR_GET_RANK_PLAYER_T
{
	public int nRst1;
	public uint nTotalNum2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_CUP_WAR_GET_STATUS_T
{
	public int nRst1;
	public uint nScore2;
	public uint nEndLeftTime3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// The codes are -1 to -5, then -10, -11 and -13. Since -12 is skipped, it casts to an unnamed
/// value.
/// </summary>
internal struct STC_GAMECMD_DEFEND_GLOBAL_MINE_T
{
	public int nRst1;
	public uint nID2;
	public uint nPosition3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_ARMY                         = -1,
		RST_ERR_ARMY_POSITION               = -2,
		RST_ERR_POSITION                    = -3,
		RST_NOT_SELF_GUILD                  = -4,
		RST_POSITION_OCCUPIED               = -5,
		RST_IN_COMBAT                       = -10,
		RST_OCCUPIED_ONE                    = -11,
		RST_ARMY_NOT_ENOUGH                 = -13,
	}
}
/// <summary>
/// RST_NO_EVENT is the only failure code, and nObjID2 is unsigned.
/// </summary>
internal struct STC_GAMECMD_DELETE_FRIEND_T
{
	public int nRst1;
	public ulong nObjID2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_EVENT                        = -1,
	}
}
internal struct STC_GAMECMD_DELETE_MAIL_ALL_T
{
	public int nRst1;
	public uint nMailType2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ERR_TYPE                        = -1000,
	}
}
/// <summary>
/// MAIL_CANNOT_DEL has no RST_ prefix but follows the same sign rule as the other codes.
/// </summary>
internal struct STC_GAMECMD_DELETE_MAIL_T
{
	public int nRst1;
	public uint nMailID2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		MAIL_CANNOT_DEL                     = -1,
	}
}
/// <summary>
/// This struct has nRst1 but no enum_rst, so its codes have no names in this file.
/// </summary>
internal struct STC_GAMECMD_DEL_ARENA_COMBAT_LOG_T
{
	public int nRst1;
	public uint nID2;
}
internal struct STC_GAMECMD_DEL_GUILD_COMMENT_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_GUILD                        = -1,
		RST_NO_RIGHT                        = -2,
	}
}
/// <summary>
/// RST_CANNOT_DESTROY at -1 is the only failure named. nExcelID2 and nAutoID3 are unsigned.
/// </summary>
internal struct STC_GAMECMD_DESTROY_BUILDING_T
{
	public int nRst1;
	public uint nExcelID2;
	public uint nAutoID3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_CANNOT_DESTROY                  = -1,
	}
}
internal struct STC_GAMECMD_DESTROY_BURIED_TREASURE_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_IN_COMBAT                       = -1,
		RST_EXIT_FAIL                       = -10,
	}
}
/// <summary>
/// Besides RST_OK, the member names here drop the RST_ prefix.
/// </summary>
internal struct STC_GAMECMD_DESTROY_WORLD_CONQUEST_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		NOT_CREATE                          = -1,
		IN_COMBAT                           = -2,
	}
}
/// <summary>
/// This struct is public. Its codes run -1 to -5, then -10 and -11.
/// </summary>
public struct STC_GAMECMD_DIRECT_BUILD_BUILDING_T
{
	public int nRst1;
	public uint nExcelID2;
	public uint nAutoID3;
	public uint nDiamond4;
	public uint nType5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_EVENT_EXIST                     = -1,
		RST_BUILDING_NUM_MAX                = -2,
		RST_CANNOT_BUILD                    = -3,
		RST_EXCEL_ID_ERR                    = -4,
		RST_BUILDING_LEVEL_MAX              = -5,
		RST_BUILDING_LEVEL_ERR              = -10,
		RST_DIAMOND_NOT_ENOUGH              = -11,
	}
}
/// <summary>
/// STC_GAMECMD_DIRECT_UPGRADE_ARMY_T below uses the same payload field order and also gives -1 and
/// -10 the same names as here.
/// </summary>
internal struct STC_GAMECMD_DIRECT_CONSCRIPT_ARMY_T
{
	public int nRst1;
	public uint nDiamond2;
	public uint nExcelID3;
	public uint nLevel4;
	public uint nNum5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ARMY_NOT_EXISTS                 = -1,
		RST_DIAMOND                         = -10,
	}
}
/// <summary>
/// The codes -200 and -201 stand apart from the run -1 to -5.
/// </summary>
internal struct STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T
{
	public int nRst1;
	public uint nPrice2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_ACCEPT                      = -1,
		RST_FINISHED                        = -2,
		RST_DIAMOND_NOT_ENOUGH              = -3,
		RST_FINISH_FAIL                     = -4,
		RST_AWARD_FAIL                      = -5,
		RST_DB_ERR                          = -200,
		RST_SQL_ERR                         = -201,
	}
}
internal struct STC_GAMECMD_DIRECT_RESEARCH_T
{
	public int nRst1;
	public uint nExcelID2;
	public uint nLevel3;
	public uint nDiamond4;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_LACK_DIAMOND                    = -10,
	}
}
internal struct STC_GAMECMD_DIRECT_UPGRADE_ARMY_T
{
	public int nRst1;
	public uint nDiamond2;
	public uint nExcelID3;
	public uint nLevel4;
	public uint nNum5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ARMY_NOT_EXISTS                 = -1,
		RST_SRC_AMRY_NOT_ENOUGH             = -2,
		RST_DIAMOND                         = -10,
	}
}
/// <summary>
/// RST_IN_GUILDWAR = -10 and RST_IN_GLOBAL_MINE = -11 carry the same numbers here, in
/// STC_GAMECMD_EXIT_GUILD_T and in STC_GAMECMD_EXPEL_GUILD_MEMBER_T.
/// </summary>
internal struct STC_GAMECMD_DISMISS_GUILD_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_RIGHT                        = -1,
		RST_DEL_GUILD                       = -2,
		RST_DEL_GUILD_MEMBER                = -3,
		RST_IN_GUILDWAR                     = -10,
		RST_IN_GLOBAL_MINE                  = -11,
	}
}
/// <summary>
/// bUseDiamond7 is a byte, not a bool, so a test on it must compare with zero. The second nested
/// enum, lottery_type, is numbered 0 to 2 and is separate from enum_rst.
/// </summary>
public struct STC_GAMECMD_DRAW_LOTTERY_T
{
	public int nRst1;
	public uint nAwardChanceType2;
	public uint nAwardType3;
	public uint nAwardID4;
	public ulong nEquipID5;
	public uint nDiamond6;
	public byte bUseDiamond7;
	public uint nCostItemNum8;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		ERR_LOTTERY_TYPE                    = -1,
		ONLY_DIAMOND                        = -2,
		DIAMOND_NOT_ENOUGH                  = -10,
		ITEM_NOT_ENOUGH                     = -11,
		ADD_ITEM_FAIL                       = -20,
		ADD_EQUIP_FAIL                      = -21,
		ERR_AWARD_TYPE                      = -100,
	}
	public enum lottery_type 
	{
		lottery_award_none                  = 0,
		lottery_award_item                  = 1,
		lottery_award_equipment             = 2,
	}
}
internal struct STC_GAMECMD_EQUIP_EQUIPMENT_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_EQUIP                        = -1,
		RST_PUTBACK_OLD_EQUIP               = -10,
	}
}
/// <summary>
/// PlayerID2 and NewLeader3 lack the n prefix but follow the position numbering. The codes come in
/// groups: -1 and -2, -10 to -12, -20, -30, then -40.
/// </summary>
internal struct STC_GAMECMD_EXIT_BURIED_TREASURE_T
{
	public int nRst1;
	public ulong PlayerID2;
	public ulong NewLeader3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_IN_INSTANCE                 = -1,
		RST_IN_COMBAT                       = -2,
		RST_CHANGE_PLAYER_INFO              = -10,
		RST_REVERT_ARMY                     = -11,
		RST_HEAL_HURT_ARMY                  = -12,
		RST_CHANGE_PLAYER_NUM               = -20,
		RST_DESTROY_INSTANCE                = -30,
		RST_CHANGE_LEADER                   = -40,
	}
}
/// <summary>
/// RST_JUST_JOIN = -3 matches the same name in STC_GAMECMD_EXPEL_GUILD_MEMBER_T.
/// </summary>
internal struct STC_GAMECMD_EXIT_GUILD_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_GUILD                        = -1,
		RST_LEADER                          = -2,
		RST_JUST_JOIN                       = -3,
		RST_IN_GUILDWAR                     = -10,
		RST_IN_GLOBAL_MINE                  = -11,
	}
}
internal struct STC_GAMECMD_EXPEL_GUILD_MEMBER_T
{
	public int nRst1;
	public ulong nMemberID2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_RIGHT                        = -1,
		RST_DEL_MEMBER                      = -2,
		RST_JUST_JOIN                       = -3,
		RST_IN_GUILDWAR                     = -10,
		RST_IN_GLOBAL_MINE                  = -11,
	}
}
/// <summary>
/// Only RST_OK is named here, so every nonzero nRst1 casts to an unnamed value. Several structs
/// below share this shape.
/// </summary>
internal struct STC_GAMECMD_FETCH_ELITE_CHALLENGE_AWARD_T
{
	public int nRst1;
	public uint nStage2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// The codes are -1, -2, -10 and -20. Values between them have no name.
/// </summary>
internal struct STC_GAMECMD_FETCH_FREE_DIAMOND_T
{
	public int nRst1;
	public uint nExcelID2;
	public uint nDiamond3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_EXISTS                      = -1,
		RST_AWARD_OFF                       = -2,
		RST_FETCHED                         = -10,
		RST_NOT_IN_TIME                     = -20,
	}
}
/// <summary>
/// Some names here repeat STC_GAMECMD_DRAW_LOTTERY_T with different numbers: ADD_EQUIP_FAIL is -30
/// here but -21 there. A code must therefore be read through its own struct's enum_rst.
/// </summary>
internal struct STC_GAMECMD_FETCH_MAIL_AWARD_T
{
	public int nRst1;
	public uint nMailID2;
	public uint nDiamond3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		MAIL_NOT_EXISTS                     = -1,
		ERR_AWARD                           = -2,
		ADD_DIAMOND_FAIL                    = -10,
		ADD_ITEM_FAIL                       = -20,
		ADD_EQUIP_FAIL                      = -30,
		ERR_AWARD_TYPE                      = -100,
	}
}
internal struct STC_GAMECMD_FETCH_WISH_TREE_T
{
	public int nRst1;
	public uint nDiamond2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		NOT_RIPE                            = -1,
	}
}
/// <summary>
/// This struct and the two quest structs after it give -1, -2 and -10 the same three names.
/// </summary>
internal struct STC_GAMECMD_FINISH_BUILDING_QUEST_T
{
	public int nRst1;
	public uint nBuildingID2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_FINISH                      = -1,
		RST_ADD_ITEM_FAIL                   = -2,
		RST_UPDATE_QUEST_FAIL               = -10,
	}
}
internal struct STC_GAMECMD_FINISH_CHAR_QUEST_T
{
	public int nRst1;
	public uint nType2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_FINISH                      = -1,
		RST_ADD_ITEM_FAIL                   = -2,
		RST_UPDATE_QUEST_FAIL               = -10,
	}
}
internal struct STC_GAMECMD_FINISH_DAILY_QUEST_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_FINISH                      = -1,
		RST_ADD_ITEM_FAIL                   = -2,
		RST_UPDATE_QUEST_FAIL               = -10,
	}
}
internal struct STC_GAMECMD_FINISH_NEWBIE_QUEST_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ALREADY_FINISHED                = -1,
	}
}
/// <summary>
/// nVip4 and nVipPoint5 have the same names as fields 18 and 19 of STC_GAMECMD_GET_CHAR_ATB_T.
/// </summary>
internal struct STC_GAMECMD_FINISH_ONLINE_QUEST_T
{
	public int nRst1;
	public uint nType2;
	public uint nVal3;
	public uint nVip4;
	public uint nVipPoint5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// There is no result code. nAwardDiamond1 is unsigned and nItemUnitNum2 is signed.
/// </summary>
internal struct STC_GAMECMD_FIRST_RECHARGE_AWARD_T
{
	public uint nAwardDiamond1;
	public int nItemUnitNum2;
}
/// <summary>
/// EquipArray6 is a ulong array that starts null. nNum5 is a separate int, and nothing in this
/// struct ties it to the array's Length.
/// </summary>
internal struct STC_GAMECMD_FUSE_EQUIPMENT_T
{
	public int nRst1;
	public ulong nEquipID2;
	public uint nLevel3;
	public uint nExp4;
	public int nNum5;
	public ulong[] EquipArray6;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		EQUIP_NOT_EXISTS                    = -1,
		FUSED_EQUIP_NOT_EXISTS              = -2,
		EQUIP_TYPE_NOT_SAME                 = -3,
		EQUIP_CLASS_LOW                     = -4,
		EQUIP_LEVEL_MAX                     = -5,
	}
}
internal struct STC_GAMECMD_GET_ARENA_ARMY_DEPLOY_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		NOT_UPLOAD                          = -1,
	}
}
internal struct STC_GAMECMD_GET_ARENA_COMBAT_LOG_ALL_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// EventOpen8 is a byte and Multiple9 lacks the n prefix. NOT_UPLOAD = -1 here, as in
/// STC_GAMECMD_GET_ARENA_ARMY_DEPLOY_T.
/// </summary>
internal struct STC_GAMECMD_GET_ARENA_INFO_T
{
	public int nRst1;
	public uint nRank2;
	public uint nTotalFightTimes3;
	public uint nLeftFightTimes4;
	public uint nBuyFightTimes5;
	public uint nFightLeftTime6;
	public uint nFightCD7;
	public byte EventOpen8;
	public uint Multiple9;
	public uint nNum10;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		NOT_UPLOAD                          = -1,
	}
}
internal struct STC_GAMECMD_GET_ARENA_LIST_T
{
	public int nRst1;
	public uint TotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_ARMY_DEPLOY_IN_COLLECT_T
{
	public int nRst1;
	public uint nPosX2;
	public uint nPosY3;
	public uint nNum4;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_ARMY_DEPLOY_IN_MARCH_T
{
	public int nRst1;
	public ulong nEventID2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_ARMY_T
{
	public int nRst1;
	public int nNum2;
	public int nHurtNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_BUILDING_LIST_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_BUILDING_QUEST_T
{
	public int nRst1;
	public byte bCanFetch2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_BUILDING_TE_LIST_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_BURIED_TREASURE_DEFENDER_ARMY_T
{
	public int nRst1;
	public uint Level2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// This struct is public. Its counts mix types: nNum6 is int while the other payload fields are
/// uint.
/// </summary>
public struct STC_GAMECMD_GET_BURIED_TREASURE_LEVEL_STATUS_T
{
	public int nRst1;
	public uint nMarchBackLeftTime2;
	public uint nInstanceStatus3;
	public uint nLevel4;
	public uint nLeftArmyForce5;
	public int nNum6;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_BURIED_TREASURE_LIST_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// RST_NO_IN_TEAM = -1 is the only failure code. szObjName4 is null until assigned.
/// </summary>
public struct STC_GAMECMD_GET_BURIED_TREASURE_MEMBER_ARMY_T
{
	public const int Len3 = 32;
	public int nRst1;
	public ulong nObjID2;
	public byte[] szObjName4;
	public uint nLeftArmyForce5;
	public int nNum6;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NO_IN_TEAM                      = -1,
	}
}
public struct STC_GAMECMD_GET_BURIED_TREASURE_STATUS_T
{
	public int nRst1;
	public ulong nInstanceID2;
	public uint nMaxStage3;
	public uint nStatus4;
	public uint nLeftNum5;
	public uint nResetNum6;
	public uint nStage7;
	public uint nLevel8;
	public uint nInstanceStatus9;
	public ulong nCreatorID10;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_BURIED_TREASURE_TEAM_DATA_T
{
	public int nRst1;
	public ulong nCreatorID2;
	public uint nEndLeftTime3;
	public uint nNum4;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// This struct begins with nRst1 but declares no enum_rst. Its byte arrays szName4, szGuildName27
/// and szSignature29 sit at the positions after Len3 = 32, Len26 = 32 and Len28 = 128.
/// PlayerMode.Call copies every field here except nRst1.
/// </summary>
internal struct STC_GAMECMD_GET_CHAR_ATB_T
{
	public const int Len3 = 32;
	public const int Len26 = 32;
	public const int Len28 = 128;
	public int nRst1;
	public ulong nAccountID2;
	public byte[] szName4;
	public uint nLastLoginTime5;
	public uint nLastLogoutTime6;
	public uint nFood7;
	public uint nWood8;
	public uint nOre9;
	public uint nGold10;
	public uint nDiamond11;
	public uint nTotalDiamond12;
	public uint nLevel13;
	public uint nExp14;
	public uint nHeadID15;
	public uint nPosX16;
	public uint nPosY17;
	public uint nVip18;
	public uint nVipPoint19;
	public byte bVipDisplay20;
	public byte bBinded21;
	public uint nNotificationID22;
	public uint nGuideStep23;
	public uint nAddBuildNum24;
	public ulong nGuildID25;
	public byte[] szGuildName27;
	public byte[] szSignature29;
	public uint nTotalBuildNum30;
	public uint nFriendBuyTimes31;
	public byte bGuideQuestFinished32;
}
internal struct STC_GAMECMD_GET_CHAR_EQUIPMENT_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_CHAR_QUEST_T
{
	public int nRst1;
	public byte CanFetch2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_CITY_CARD_T
{
	public int nRst1;
}
internal struct STC_GAMECMD_GET_COLLECT_MARCH_STATUS_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// nCombatLogSize2 is an int and LogBuff3 is a byte array that starts null. No code in this struct
/// checks that the two agree. STC_GAMECMD_GET_KICK_CLIENT_ALL_T has the same length-and-buffer
/// shape.
/// </summary>
internal struct STC_GAMECMD_GET_COMBAT_LOG_BURIED_TREASURE_T
{
	public int nRst1;
	public int nCombatLogSize2;
	public byte[] LogBuff3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_EXISTS                      = -1,
	}
}
/// <summary>
/// bCanFetch2 is a byte flag, and the three counts after it are signed ints.
/// </summary>
internal struct STC_GAMECMD_GET_DAILY_QUEST_T
{
	public int nRst1;
	public byte bCanFetch2;
	public int nUsedNum3;
	public int nResetNum4;
	public int nNum5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_DEFEND_MARCH_STATUS_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_ELITE_CHALLENGE_STAGE_INFO_T
{
	public int nRst1;
	public uint nStage2;
	public uint nNumCombatArmyInfo3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		NOT_IN_GUILD                        = -1,
	}
}
internal struct STC_GAMECMD_GET_ELITE_CHALLENGE_STATUS_T
{
	public int nRst1;
	public uint nLeftNum2;
	public uint nResetNum3;
	public uint nStageStatusNum4;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_EQUIPMENT_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_FINISHED_QUEST_NUM_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_FREE_DIAMOND_STATUS_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// TotalNum2 drops the n prefix that the same field carries in STC_GAMECMD_GET_FRIEND_LIST_T.
/// </summary>
internal struct STC_GAMECMD_GET_FRIEND_APPLY_T
{
	public int nRst1;
	public uint TotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_FRIEND_LIST_T
{
	public int nRst1;
	public uint nTotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_CARD_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_COMBAT_STATUS_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_COMMENT_MAX_ID_T
{
	public int nRst1;
	public uint nMaxID2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_COMMENT_T
{
	public int nRst1;
	public uint nTotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_EVENT_T
{
	public int nRst1;
	public uint nTotalNum2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_INFO_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_JOIN_EVENT_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_LIST_T
{
	public int nRst1;
	public uint nTotalNum2;
	public int nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_MEMBER_T
{
	public int nRst1;
	public uint nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_GUILD_TECH_T
{
	public int nRst1;
	public uint nGuildLevel2;
	public uint nGuildDev3;
	public uint nGuildTechUnitNum4;
	public uint nResDonationNum5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_ITEM_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_KICK_CLIENT_ALL_T
{
	public int nRst1;
	public int nLength2;
	public byte[] Buff3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_LOTTERY_CONTENT_T
{
	public int nRst1;
	public uint nType2;
	public uint nLotteryUnitNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		REFRESH_AWARD_FAIL                  = -1,
	}
}
/// <summary>
/// The mail counts are int while nMailType2 is uint. RST_ERR_TYPE = -1000 matches
/// STC_GAMECMD_DELETE_MAIL_ALL_T.
/// </summary>
internal struct STC_GAMECMD_GET_MAIL_T
{
	public int nRst1;
	public uint nMailType2;
	public int nTotalMailNum3;
	public int nUnreadMailNum4;
	public int nNum5;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_ERR_TYPE                        = -1000,
	}
}
internal struct STC_GAMECMD_GET_MAKE_DIAMOND_QUEUE_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_MAKE_EQUIPMENT_QUEUE_T
{
	public int nRst1;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_MAKE_ITEM_QUEUE_T
{
	public int nRst1;
	public uint nTEUnitNum2;
	public uint nWaitUnitNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// This struct has no result code. Its single field is numbered 1.
/// </summary>
internal struct STC_GAMECMD_GET_NEXT_GUIDE_QUEST_T
{
	public uint nID1;
}
internal struct STC_GAMECMD_GET_NOTIFICATION_T
{
	public int nRst1;
	public int nNum2;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOT_EXIST                       = -1,
	}
}
internal struct STC_GAMECMD_GET_ONLINE_QUEST_T
{
	public int nRst1;
	public uint nNum2;
	public uint nRecordNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
/// <summary>
/// This struct starts at nObjID1 with no result code. bCanWater2 and bRipe3 are bytes rather than
/// bools.
/// </summary>
public struct STC_GAMECMD_GET_OTHER_WISH_TREE_T
{
	public const int Len6 = 32;
	public ulong nObjID1;
	public byte bCanWater2;
	public byte bRipe3;
	public uint nWateredNum4;
	public uint nRipeLeftTime5;
	public byte[] szName7;
}
/// <summary>
/// This struct is public. Its two byte arrays sit after Len3 and Len11, and RST_NOCHAR = -1 is its
/// only failure code.
/// </summary>
public struct STC_GAMECMD_GET_PLAYER_CARD_T
{
	public const int Len3 = 32;
	public const int Len11 = 32;
	public int nRst1;
	public ulong nAccountID2;
	public byte[] szName4;
	public uint nLevel5;
	public uint nHeadID6;
	public uint nVip7;
	public byte bVipDisplay8;
	public uint nArmyForce9;
	public ulong nGuildID10;
	public byte[] szGuildName12;
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_NOCHAR                          = -1,
	}
}
/// <summary>
/// In this struct and the next, both counts are uint, unlike the int nNum3 of the CUP_WAR rank
/// structs.
/// </summary>
internal struct STC_GAMECMD_GET_RANK_ARMY_FORCE_T
{
	public int nRst1;
	public uint nTotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
internal struct STC_GAMECMD_GET_RANK_KILLED_FORCE_ALL_T
{
	public int nRst1;
	public uint nTotalNum2;
	public uint nNum3;
	public enum enum_rst 
	{
		RST_OK                              =  0,
	}
}
}
