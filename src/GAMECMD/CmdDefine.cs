/*
 * Declares plain data structs for game commands, one struct per command, each holding only scalar
 * fields and byte arrays, with no methods, no shared state and no required call order. Every field
 * name ends in a digit that gives its position. Length constants take numbering slots of their
 * own, so szName7 follows nArmyForce5 because Len6 fills slot 6. Where a struct has nRst1, that
 * field is an Int32, and the nested enum_rst also has int as its underlying type, so the two
 * convert with a plain cast. Each enum_rst is scoped to its own struct, so the same name can carry
 * different values in different structs.
 */
using System;

namespace GAMECMD
{
    /// <summary>
    /// Its enum_rst names only RST_OK = 0, so any other nRst1 value has no name here. nRst1 stays
    /// signed, which lets it hold the negative codes that other structs in this file define, while
    /// both counts are UInt32.
    /// </summary>
    internal struct STC_GAMECMD_GET_RANK_KILLED_FORCE_LAST_WEEK_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nTotalNum2;
		public UInt32 nNum3;
		}

    /// <summary>
    /// Has the same fields, types and order as the last-week struct above but is a separate type,
    /// so a value of one cannot be assigned to the other without copying field by field.
    /// </summary>
    internal struct STC_GAMECMD_GET_RANK_KILLED_FORCE_THIS_WEEK_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nTotalNum2;
		public UInt32 nNum3;
		}

    /// <summary>
    /// Has the same three-field shape as the two kill-ranking structs above, and is just as
    /// distinct a type for assignment.
    /// </summary>
    internal struct STC_GAMECMD_GET_RANK_TOTAL_ARMY_FORCE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nTotalNum2;
		public UInt32 nNum3;
		}

    internal struct STC_GAMECMD_GET_RANK_VICTOR_PATH_STAR_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nTotalNum2;
		public UInt32 nNum3;
		}

    /// <summary>
    /// Here the count nNum2 is UInt32. The received and sent assist-defender structs below all
    /// share this two-field shape.
    /// </summary>
    internal struct STC_GAMECMD_GET_RECEIVED_ASSIST_DEFENDER_ARMY_DEPLOY_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		}

    internal struct STC_GAMECMD_GET_RECEIVED_ASSIST_DEFENDER_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		}

    /// <summary>
    /// Unlike most counts in this file, nResearchingNum2 and nWaitNum3 are signed Int32, so adding
    /// them to a UInt32 count needs an explicit conversion.
    /// </summary>
    internal struct STC_GAMECMD_GET_RESEARCH_TE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nResearchingNum2;
		public Int32 nWaitNum3;
		}

    /// <summary>
    /// nNum2 is Int32 here, while the assist-defender structs around it use UInt32 for the same
    /// role.
    /// </summary>
    internal struct STC_GAMECMD_GET_SELF_GUILD_JOIN_EVENT_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    internal struct STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_ARMY_DEPLOY_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		}

    internal struct STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		}

    /// <summary>
    /// Has no result code. nTimeIntervalLocalToGMT2 is signed so it can hold a negative offset, and
    /// nTime1 is unsigned, so mixing them in arithmetic needs a cast, for example (Int64)nTime1 +
    /// nTimeIntervalLocalToGMT2.
    /// </summary>
    internal struct STC_GAMECMD_GET_SERVER_TIME_T
    {		
		public UInt32 nTime1;
		public Int32 nTimeIntervalLocalToGMT2;
		}

    /// <summary>
    /// The difference nTotalTime2 - nLeftTime3 only means something when nLeftTime3 &lt;=
    /// nTotalTime2, as in 600 - 120 = 480. If nLeftTime3 were larger, UInt32 subtraction would wrap
    /// to a huge value in an unchecked context.
    /// </summary>
    internal struct STC_GAMECMD_GET_SHADOW_LIST_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nTotalTime2;
		public UInt32 nLeftTime3;
		public UInt32 nNum4;
		}

    /// <summary>
    /// Has nRst1 but no enum_rst, so its result codes have no names in this struct. The resource
    /// amounts and nExp9 are UInt32 and cannot be negative.
    /// </summary>
    internal struct STC_GAMECMD_GET_SIMPLE_CHAR_ATB_T
    {		
        public Int32 nRst1;
		public UInt64 nAccountID2;
		public UInt32 nFood3;
		public UInt32 nWood4;
		public UInt32 nOre5;
		public UInt32 nGold6;
		public UInt32 nDiamond7;
		public UInt32 nLevel8;
		public UInt32 nExp9;
		}

    /// <summary>
    /// The count nNum2 is UInt32 here, while the status structs that follow use Int32.
    /// </summary>
    internal struct STC_GAMECMD_GET_SKILL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		}

    internal struct STC_GAMECMD_GET_STATUS_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    internal struct STC_GAMECMD_GET_SYSTEM_STATUS_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    /// <summary>
    /// Like the character-attribute struct, it has no enum_rst, and both fields are signed.
    /// </summary>
    internal struct STC_GAMECMD_GET_TECHNOLOGY_T
    {		
		public Int32 nRst1;
		public Int32 nNum2;
		}

    internal struct STC_GAMECMD_GET_TIMED_STORE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    /// <summary>
    /// Mirrors the research struct above, with signed nTrainingNum2 and nWaitNum3.
    /// </summary>
    internal struct STC_GAMECMD_GET_TRAIN_ARMY_TE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nTrainingNum2;
		public Int32 nWaitNum3;
		}

    /// <summary>
    /// nStage2 is unsigned but nNum3 is signed in the same struct, so comparing or adding them
    /// needs a cast.
    /// </summary>
    internal struct STC_GAMECMD_GET_VICTOR_PATH_STAR_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nStage2;
		public Int32 nNum3;
		}

    /// <summary>
    /// Every field after nRst1 is UInt32.
    /// </summary>
    internal struct STC_GAMECMD_GET_VICTOR_PATH_STATUS_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nLeftNum2;
		public UInt32 nResetNum3;
		public UInt32 nStage4;
		public UInt32 nLevel5;
		public UInt32 nNum6;
		}

    /// <summary>
    /// The two flags are single Byte fields rather than bool, so tests on them compare against a
    /// number, for example bAutoSupply2 != 0.
    /// </summary>
    internal struct STC_GAMECMD_GET_WALL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Byte bAutoSupply2;
		public Byte bAutoUseAssist3;
		public Int32 nNum4;
		}

    /// <summary>
    /// Another two-field result-plus-count shape, with a UInt32 count.
    /// </summary>
    internal struct STC_GAMECMD_GET_WISH_TREE_LOG_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		}

    /// <summary>
    /// Public, unlike most structs here, so it can be used outside this assembly. It has no result
    /// code at all: its first fields are Byte flags followed by UInt32 times and a count.
    /// </summary>
    public struct STC_GAMECMD_GET_WISH_TREE_T
    {		
		public Byte bCanWater1;
		public Byte bCanFetch2;
		public UInt32 nWateredNum3;
		public UInt32 nRipeLeftTime4;
		public UInt32 nWaterLeftTime5;
		}

    /// <summary>
    /// Also public. It carries eight fields after nRst1, all UInt32.
    /// </summary>
    public struct STC_GAMECMD_GET_WORLD_CONQUEST_STATUS_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nMaxStage2;
		public UInt32 nCurStage3;
		public UInt32 nStatus4;
		public UInt32 nLeftRetryTimes5;
		public UInt32 nLeftNum6;
		public UInt32 nResetNum7;
		public UInt32 nLeftArmyForce8;
		}

    /// <summary>
    /// Adds RST_ACTIVITY_CLOSED = -1 next to RST_OK. The other global-mine reply structs that
    /// follow also have it, except the status struct.
    /// </summary>
    internal struct STC_GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY_NPC_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_ACTIVITY_CLOSED = -1,
		}


		public Int32 nRst1;
		public UInt32 nID2;
		public UInt32 nArmyForce3;
		public UInt32 nNum4;
		}

    /// <summary>
    /// Len6 = 32 sits in numbering slot 6, between nArmyForce5 and szName7. szName7 is an array
    /// reference, so default(STC_GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY_T) leaves it null, and copying
    /// the struct shares one array between both copies.
    /// </summary>
    internal struct STC_GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY_T
    {		
		public const Int32 Len6 = 32;

        public enum enum_rst
		{
			RST_OK = 0,
			RST_ACTIVITY_CLOSED = -1,
		}


		public Int32 nRst1;
		public UInt32 nID2;
		public UInt32 nPosition3;
		public UInt64 nCharID4;
		public UInt32 nArmyForce5;
		public Byte[] szName7;
		public UInt32 nNum8;
		}

    /// <summary>
    /// Here nID2 is Int32, while the other global-mine structs use UInt32 for their nID2. Len5
    /// fills slot 5 ahead of szGuildName6, and szGuildName6 has the same null-default and
    /// shared-reference behaviour as other Byte[] fields.
    /// </summary>
    internal struct STC_GAMECMD_GLOBAL_MINE_GET_DEFENDER_LIST_T
    {		
		public const Int32 Len5 = 32;

        public enum enum_rst
		{
			RST_OK = 0,
			RST_ACTIVITY_CLOSED = -1,
		}


		public Int32 nRst1;
		public Int32 nID2;
		public UInt32 nAwardLeftTime3;
		public UInt64 nGuildID4;
		public Byte[] szGuildName6;
		public UInt32 nMineLevel7;
		public UInt32 nNum8;
		}

    /// <summary>
    /// Both left-time fields are UInt32 and so never negative.
    /// </summary>
    internal struct STC_GAMECMD_GLOBAL_MINE_GET_LIST_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_ACTIVITY_CLOSED = -1,
		}


		public Int32 nRst1;
		public UInt32 nRegenMineLeftTime2;
		public UInt32 nRefreshBufLeftTime3;
		public UInt32 nNum4;
		}

    /// <summary>
    /// Its enum_rst has only RST_OK, with no activity-closed code, unlike the global-mine structs
    /// before it.
    /// </summary>
    internal struct STC_GAMECMD_GLOBAL_MINE_GET_STATUS_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nLeftTime2;
		public UInt32 nID3;
		}

    /// <summary>
    /// Failure codes fall into bands: -1 and -2 for guild and count checks, -10 for item grants,
    /// -20 for diamond cost. nItemUnitNum9 is Int32 here, while the technology donation below uses
    /// UInt32 for nItemUnitNum10, so code shared between the two needs a conversion.
    /// </summary>
    internal struct STC_GAMECMD_GUILD_DONATE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,                  //捐献成功
			NOT_IN_GUILD = -1,           //没有公会
			DONATE_TIMES_FULL = -2,      //捐献次数已满
			ADD_ITEM_FAIL = -10,         //增加道具失败
			DIAMOND_NOT_ENOUGH = -20,    //钻石不足
		}


		public Int32 nRst1;
		public UInt32 nResType2;
		public Byte bUseDiamond3;
		public UInt32 nDevAdd4;
		public UInt32 nDevCur5;
		public UInt32 nLevelCur6;
		public UInt32 nResCost7;
		public UInt32 nDiamond8;
		public Int32 nItemUnitNum9;
		}

    /// <summary>
    /// Adds nExcelID3 after nResType2, which moves every later suffix up by one compared with the
    /// plain donation struct. It also adds the GUILD_LEVEL_LOW and RES_NOT_ENOUGH codes.
    /// </summary>
    internal struct STC_GAMECMD_GUILD_DONATE_TECH_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,                  //捐献成功
			NOT_IN_GUILD = -1,           //没有公会
			DONATE_TIMES_FULL = -2,      //捐献次数已满
			GUILD_LEVEL_LOW = -10,       //公会等级过低
			ADD_ITEM_FAIL = -11,         //增加道具失败
			DIAMOND_NOT_ENOUGH = -20,    //钻石不足
			RES_NOT_ENOUGH = -21,        //资源不足
		}


		public Int32 nRst1;             
		public UInt32 nResType2;
		public UInt32 nExcelID3;
		public Byte bUseDiamond4;
		public UInt32 nDevAdd5;
		public UInt32 nDevCur6;
		public UInt32 nLevelCur7;
		public UInt32 nResCost8;
		public UInt32 nDiamond9;
		public UInt32 nItemUnitNum10;
		}

    /// <summary>
    /// RST_DIAMOND and RST_GOLD sit at -11 and -12, after RST_NO_HURT_ARMY at -10.
    /// </summary>
    internal struct STC_GAMECMD_HEAL_ARMY_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_HURT_ARMY = -10,
			RST_DIAMOND = -11,
			RST_GOLD = -12,
		}


        public Int32 nRst1;
		public UInt32 nExcelID2;
		public UInt32 nLevel3;
		public UInt32 nNum4;
		public UInt32 nDiamond5;
		public UInt32 nGold6;
		}

    /// <summary>
    /// A single UInt64 field and no result code.
    /// </summary>
    internal struct STC_GAMECMD_IN_GUILD_T
    {		
		public UInt64 nGuildID1;
		}

    /// <summary>
    /// A single Byte flag, so callers compare it against zero rather than treating it as bool.
    /// </summary>
    internal struct STC_GAMECMD_IS_GUILD_MEMBER_IN_COMBAT_T
    {		
		public Byte bInCombat1;
		}

    /// <summary>
    /// Codes range from -1 down to -1012. RST_TEAM_FULL (-1011) and RST_TEAM_FULL_1 (-10) are
    /// distinct members with different values, and the suffix on the second keeps the two names
    /// apart.
    /// </summary>
    internal struct STC_GAMECMD_JOIN_BURIED_TREASURE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_IN_INSTANCE = -1001,
			RST_STAGE_TOO_BIG = -1002,
			RST_NO_LEFT_NUM = -1003,
			RST_INSTANCE_NOT_EXISTS = -1010,
			RST_TEAM_FULL = -1011,
			RST_INSTANCE_START = -1012,
			RST_NEED_CREATE = -1,
			RST_TEAM_FULL_1 = -10,
			RST_CHANGE_PLAYER_INFO = -11,
		}


		public Int32 nRst1;
		public UInt64 nAccountID2;
		public UInt64 nInstanceID3;
		}

    /// <summary>
    /// Its enum_rst has no zero member, so an nRst1 of 0 has no name here. Its negative codes match
    /// those of the join-guild struct below one for one.
    /// </summary>
    internal struct STC_GAMECMD_JOIN_GUILD_BY_NAME_T
    {		
        public enum enum_rst
		{
			RST_NO_GUILD = -1,
			RST_ALREADY_GUILD = -2,
			RST_ALREADY_APPLY = -3,
			RST_GUILD_FULL = -4,
		}


		public Int32 nRst1;
		public UInt64 nGuildID2;
		}

    internal struct STC_GAMECMD_JOIN_GUILD_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_GUILD = -1,
			RST_ALREADY_GUILD = -2,
			RST_ALREADY_APPLY = -3,
			RST_GUILD_FULL = -4,
		}


		public Int32 nRst1;
		public UInt64 nGuildID2;
		}

    /// <summary>
    /// Unlike the equipment and item structs below, it has no RES_NOT_ENOUGH code and no resource
    /// fields.
    /// </summary>
    internal struct STC_GAMECMD_MAKE_DIAMOND_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			CANNOT_MAKE = -1,
			NUM_CANNOT_0 = -3,
			ITEM_NOT_ENOUGH = -11,
		}


		public Int32 nRst1;
		public UInt32 nNum2;
		public UInt64 nEventID3;
		public UInt32 nTime4;
		public UInt32 nCostItemUnitNum5;
		}

    /// <summary>
    /// Food, wood, ore and gold costs come as separate UInt32 fields between nEventID4 and nTime9.
    /// </summary>
    internal struct STC_GAMECMD_MAKE_EQUIPMENT_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			CANNOT_MAKE = -1,
			NUM_CANNOT_0 = -3,
			RES_NOT_ENOUGH = -10,
			ITEM_NOT_ENOUGH = -11,
		}


		public Int32 nRst1;             
		public UInt32 nExcelID2;
		public UInt32 nNum3;
		public UInt64 nEventID4;
		public UInt32 nFood5;
		public UInt32 nWood6;
		public UInt32 nOre7;
		public UInt32 nGold8;
		public UInt32 nTime9;
		public UInt32 nCostItemUnitNum10;
		}

    /// <summary>
    /// Adds nQueueID5 and RST_WAIT_QUEUE_FULL = -2 compared with the equipment struct, which moves
    /// the time and resource suffixes.
    /// </summary>
    internal struct STC_GAMECMD_MAKE_ITEM_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			CANNOT_MAKE = -1,
			RST_WAIT_QUEUE_FULL = -2,
			RES_NOT_ENOUGH = -10,
			ITEM_NOT_ENOUGH = -11,
		}


        public Int32 nRst1;             
		public UInt32 nExcelID2;
		public UInt32 nNum3;
		public UInt64 nEventID4;
		public UInt32 nQueueID5;
		public UInt32 nTime6;
		public UInt32 nFood7;
		public UInt32 nWood8;
		public UInt32 nOre9;
		public UInt32 nGold10;
		public UInt32 nCostItemUnitNum11;
		}

    /// <summary>
    /// This struct and the march structs that follow mostly carry just a UInt64 nEventID1. The
    /// exception is the buried-treasure struct, which has no event ID.
    /// </summary>
    internal struct STC_GAMECMD_MARCH_ADVANCE_NOTIFY_RESCUE_DEFEND_T
    {		
		public UInt64 nEventID1;
		}

    internal struct STC_GAMECMD_MARCH_ADVANCE_NOTIFY_RESCUE_T
    {		
		public UInt64 nEventID1;
		}

    internal struct STC_GAMECMD_MARCH_BACK_ASSIST_DEFENDER_T
    {		
		public UInt64 nEventID1;
		}

    /// <summary>
    /// Here enum_rst lists destroy reasons 0, 1 and 2 rather than results. Its values line up with
    /// nDestroyReason2, which is UInt32, so comparing the two needs a cast, for example
    /// (UInt32)enum_rst.destroy_reason_win == nDestroyReason2.
    /// </summary>
    internal struct STC_GAMECMD_MARCH_BACK_BURIED_TREASURE_T
    {		
        public enum enum_rst
		{
			destroy_reason_none = 0,
			destroy_reason_win = 1,
			destroy_reason_fail = 2,
		}


		public Byte bDestroyed1;
		public UInt32 nDestroyReason2;
		public Int32 nLootLen3;
		/// <summary>
		/// An array reference that defaults to null, so
		/// default(STC_GAMECMD_MARCH_BACK_BURIED_TREASURE_T) has szLoot4 == null whatever nLootLen3
		/// holds.
		/// </summary>
		public Byte[] szLoot4;
		}

    internal struct STC_GAMECMD_MARCH_BACK_CUP_WAR_T
    {		
		public UInt64 nEventID1;
		}

    internal struct STC_GAMECMD_MARCH_BACK_DIAMOND_ORE_T
    {		
		public UInt64 nEventID1;
		}

    /// <summary>
    /// The only march-back struct here with a second ID, nAttackerID2.
    /// </summary>
    internal struct STC_GAMECMD_MARCH_BACK_PVP_T
    {		
		public UInt64 nEventID1;
		public UInt64 nAttackerID2;
		}

    internal struct STC_GAMECMD_MARCH_BACK_RESCUE_T
    {		
		public UInt64 nEventID1;
		}

    internal struct STC_GAMECMD_MARCH_BACK_WORLDRES_T
    {		
		public UInt64 nEventID1;
		}

    internal struct STC_GAMECMD_MARCH_BACK_WORLD_BOSS_T
    {		
		public UInt64 nEventID1;
		}

    /// <summary>
    /// Carries only nRst1. Validation failures run from -1 to -5, and the resource deletion failure
    /// is -10.
    /// </summary>
    internal struct STC_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RES_TYPE_ERR = -1,
			REQUIRE_RES_TYPE_ERR = -2,
			BENEFIT_ERR = -3,
			TOOL_NOT_ENOUGH = -4,
			RES_SAME_TYPE = -5,
			DEL_RES_FAIL = -10,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// nNum4 is Int32, while nLeftToolNum2 and nTotalNum3 are UInt32.
    /// </summary>
    internal struct STC_GAMECMD_MARKET_RESOURCE_BROWSE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nLeftToolNum2;
		public UInt32 nTotalNum3;
		public Int32 nNum4;
		}

    internal struct STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			DEAL_NOT_EXISTS = -1,
		}


		public Int32 nRst1;
		public UInt64 nEventID2;
		}

    internal struct STC_GAMECMD_MARKET_RESOURCE_GET_DEAL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nTotalNum2;
		public UInt32 nNum3;
		}

    internal struct STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    internal struct STC_GAMECMD_MARKET_RESOURCE_SYSTEM_CANCEL_DEAL_T
    {		
		public UInt64 nEventID1;
		}

    /// <summary>
    /// Pairs the event ID with a UInt32 march type and has no result code.
    /// </summary>
    internal struct STC_GAMECMD_MARKET_RESOURCE_TRADE_MARCH_NOTIFY_T
    {		
		public UInt64 nEventID1;
		public UInt32 nMarchType2;
		}

    internal struct STC_GAMECMD_MARKET_RESOURCE_TRADE_NOTIFY_T
    {		
		public UInt64 nEventID1;
		}

    /// <summary>
    /// Codes run -1 to -3, with -10 for insufficient resources, the same band used for resource
    /// failures in several structs above.
    /// </summary>
    internal struct STC_GAMECMD_MARKET_RESOURCE_TRADE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			DEAL_NOT_EXISTS = -1,
			TOOL_NOT_ENOUGH = -2,
			SELF_TRADE = -3,
			RES_NOT_ENOUGH = -10,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// nNum1 is Int32 here, while the other new-item and new-quest notices below use UInt32.
    /// </summary>
    internal struct STC_GAMECMD_NEW_EQUIPMENT_T
    {		
		public Int32 nNum1;
		}

    internal struct STC_GAMECMD_NEW_FINISHED_BUILDING_QUEST_T
    {		
		public UInt32 nNum1;
		}

    internal struct STC_GAMECMD_NEW_FINISHED_CHAR_QUEST_T
    {		
		public UInt32 nNum1;
		}

    internal struct STC_GAMECMD_NEW_FINISHED_DAILY_QUEST_T
    {		
		public UInt32 nNum1;
		}

    internal struct STC_GAMECMD_NEW_GUILD_POSITION_T
    {		
		public UInt32 nPosition1;
		}

    internal struct STC_GAMECMD_NEW_ITEM_T
    {		
		public UInt32 nNum1;
		}

    internal struct STC_GAMECMD_NEW_STATUS_T
    {		
		public UInt32 nNum1;
		}

    /// <summary>
    /// RST_PROMPT_TOO_LONG = -220 appears in both position-mark structs, and the guild-intro struct
    /// uses the same value for RST_INTRO_TOO_LONG.
    /// </summary>
    internal struct STC_GAMECMD_POSITION_MARK_ADD_RECORD_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_FULL = -1,
			RST_PROMPT_TOO_LONG = -220,
		}


		public Int32 nRst1;
		}

    internal struct STC_GAMECMD_POSITION_MARK_DEL_RECORD_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_FAIL = -1,
			RST_PROMPT_TOO_LONG = -220,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// Database and SQL failures are -200 and -201, outside the small negative range used
    /// elsewhere.
    /// </summary>
    internal struct STC_GAMECMD_POSITION_MARK_GET_RECORD_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_DB_ERR = -200,
			RST_SQL_ERR = -201,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    /// <summary>
    /// RST_ERR_TYPE = -1000 is returned alongside the nMailType2 field.
    /// </summary>
    internal struct STC_GAMECMD_READ_MAIL_ALL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_ERR_TYPE = -1000,
		}


		public Int32 nRst1;
		public UInt32 nMailType2;
		}

    internal struct STC_GAMECMD_READ_MAIL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public UInt32 nMailID2;
		}

    /// <summary>
    /// Object errors are -20 and -21, the same values the return-army struct below uses.
    /// </summary>
    internal struct STC_GAMECMD_RECALL_ARMY_ASSIST_DEFENDER_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_OBJ_NOT_EXIST = -20,
			RST_OBJ_LOCKED = -21,
		}


		public Int32 nRst1;
		public UInt64 nObjID2;
		public UInt32 nID3;
		}

    /// <summary>
    /// RST_NO_EVENT is -21 here but -1 in the plain collect-recall struct below, so these codes
    /// cannot be compared across the two enums by value.
    /// </summary>
    internal struct STC_GAMECMD_RECALL_ARMY_COLLECT_DIAMOND_ORE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_EVENT = -21,
		}


		public Int32 nRst1;
		public UInt32 nPosX2;
		public UInt32 nPosY3;
		public UInt64 nEventID4;
		public UInt32 nMarchTime5;
		}

    /// <summary>
    /// The position fields are named PosX2 and PosY3, without the n prefix that the diamond-ore
    /// recall struct uses.
    /// </summary>
    internal struct STC_GAMECMD_RECALL_ARMY_COLLECT_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_EVENT = -1,
		}


		public Int32 nRst1;
		public UInt32 PosX2;
		public UInt32 PosY3;
		public UInt64 nEventID4;
		public UInt32 nMarchTime5;
		}

    internal struct STC_GAMECMD_RECALL_ARMY_GLOBAL_MINE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_IN_COMBAT = -10,
			RST_NOT_SELF_GUILD = -11,
			RST_NOT_EXISTS = -20,
			RST_ADD_ARMY_FAIL = -21,
			RST_INIT_ERR = -30,
		}


		public Int32 nRst1;
		public UInt32 nID2;
		public UInt32 nPosition3;
		}

    internal struct STC_GAMECMD_RECALL_ARMY_NOTIFY_T
    {		
		public UInt64 nEventID1;
		public UInt32 nCombatType2;
		}

    /// <summary>
    /// Returns nDiamond4 together with the march time.
    /// </summary>
    internal struct STC_GAMECMD_RECALL_ARMY_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_EVENT = -1,
			RST_NOT_ADVANCE = -2,
			RST_CANNOT_RECALL = -3,
			RST_RECALL_FAIL = -10,
		}


		public Int32 nRst1;
		public UInt64 nEventID2;
		public UInt32 nMarchTime3;
		public UInt32 nDiamond4;
		}

    /// <summary>
    /// Has no result code. It carries three UInt32 values.
    /// </summary>
    internal struct STC_GAMECMD_RECHARGE_DIAMOND_T
    {		
		public UInt32 nAddedDiamond1;
		public UInt32 nGiftDiamond2;
		public UInt32 nVip3;
		}

    internal struct STC_GAMECMD_REFRESH_DAILY_QUEST_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_REWARD_NOT_FETCH = -1,
			RST_DIAMOND_NOT_ENOUGH = -2,
		}


		public Int32 nRst1;
		public UInt32 nPrice2;
		}

    internal struct STC_GAMECMD_REFRESH_SHADOW_LIST_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			DIAMOND_NOT_ENOUGH = -1,
		}


		public Int32 nRst1;
		public UInt32 nDiamond2;
		}

    internal struct STC_GAMECMD_REFUSE_FRIEND_APPLY_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_EVENT = -1,
		}


		public Int32 nRst1;
		public UInt64 nObjID2;
		}

    internal struct STC_GAMECMD_REFUSE_JOIN_GUILD_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_MGR_NOT_IN_GUILD = -1,
			RST_EVENT_NOT_EXIST = -2,
			RST_NO_RIGHT = -3,
		}


		public Int32 nRst1;
		public UInt64 nAccountID2;
		}

    /// <summary>
    /// Input validation codes sit at -10000 and below, separate from the -1 to -21 range.
    /// </summary>
    internal struct STC_GAMECMD_REGISTER_ACCOUNT_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NOT_EXIST = -1,
			RST_OLD_PASS_ERR = -10,
			RST_NAME_DUP = -20,
			RST_REGISTER_FAIL = -21,
			RST_PASS_TOO_LONG = -10000,
			RST_PASS_INVALID_LEN = -10001,
			RST_CONNECT_GS_FAIL = -10002,
			RST_INVALID_NAME = -10003,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// The wait-queue and resource codes are -10 and -20, leaving room below the -1 to -3 checks.
    /// </summary>
    internal struct STC_GAMECMD_RESEARCH_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_TECH = -1,
			RST_UNIVERSITY_LEVEL = -2,
			RST_ALREADY_RESEARCH = -3,
			RST_WAIT_QUEUE_FULL = -10,               //等待队列满了
			RST_RES_NOT_ENOUGH = -20,                //资源点不足
		}


		public Int32 nRst1;
		public UInt64 nEventID2;
		public UInt32 nQueueID3;
		public UInt32 nExcelID4;
		public UInt32 nLevel5;
		public UInt32 nTime6;
		public UInt32 nFood7;
		public UInt32 nWood8;
		public UInt32 nOre9;
		public UInt32 nGold10;
		}

    /// <summary>
    /// Carries two sets of IDs: nEventID1, nExcelID2 and nLevel3, then a New-prefixed set with a
    /// queue ID and time. It has no result code.
    /// </summary>
    internal struct STC_GAMECMD_RESEARCH_TE_T
    {		
		public UInt64 nEventID1;
		public UInt32 nExcelID2;
		public UInt32 nLevel3;
		public UInt64 nNewEventID4;
		public UInt32 nNewQueueID5;
		public UInt32 nNewTime6;
		public UInt32 nNewExcelID7;
		public UInt32 nNewLevel8;
		}

    /// <summary>
    /// The item failure is -10 and the diamond failure -20. bUseDiamond2 is a Byte, not a bool.
    /// </summary>
    internal struct STC_GAMECMD_RESET_BURIED_TREASURE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_HAVE_LEFT_NUM = -1,
			RST_NO_RESET_NUM = -2,
			RST_ITEM_NOT_ENOUGH = -10,
			RST_RESET_FAIL = -11,
			RST_DIAMOND_NOT_ENOUGH = -20,
		}


		public Int32 nRst1;
		public Byte bUseDiamond2;
		public UInt32 nDiamond3;
		public UInt32 nNum4;
		}

    /// <summary>
    /// Four distinct failure codes, -1 to -4, and no band gaps.
    /// </summary>
    internal struct STC_GAMECMD_RESET_DAILY_QUEST_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_REWARD_NOT_FETCH = -1,
			RST_FREE_TIMES_LEFT = -2,
			RST_DIAMOND_NOT_ENOUGH = -3,
			RST_NO_RESET_TIMES_LEFT = -4,
		}


		public Int32 nRst1;
		public UInt32 nPrice2;
		}

    /// <summary>
    /// The diamond failure here is -10, while the daily-quest reset above uses -3 for the same
    /// condition.
    /// </summary>
    internal struct STC_GAMECMD_RESET_ELITE_CHALLENGE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			NO_RESET_NUM_LEFT = -1,
			DIAMOND_NOT_ENOUGH = -10,
		}


		public Int32 nRst1;
		public UInt32 nDiamond2;
		}

    /// <summary>
    /// nNum3 is signed, while nDiamond2 is unsigned.
    /// </summary>
    internal struct STC_GAMECMD_RESET_SKILL_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			DIAMOND_NOT_ENOUGH = -10,
			ADD_ITEM_FAIL = -11,
		}


		public Int32 nRst1;
		public UInt32 nDiamond2;
		public Int32 nNum3;
		}

    /// <summary>
    /// Has the same four fields as the buried-treasure reset, but its codes are named without the
    /// RST_ prefix.
    /// </summary>
    internal struct STC_GAMECMD_RESET_VICTOR_PATH_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			LEFT_NUM_NOT_0 = -1,
			RESET_NUM_0 = -2,
			ITEM_NOT_ENOUGH = -10,
			RESET_FAIL = -11,
		}


		public Int32 nRst1;
		public Byte bUseDiamond2;
		public UInt32 nDiamond3;
		public UInt32 nNum4;
		}

    /// <summary>
    /// Shares the field layout of the two reset structs above.
    /// </summary>
    internal struct STC_GAMECMD_RESET_WORLD_CONQUEST_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			HAVE_LEFT_NUM = -1,
			CANNOT_RESET = -2,
			RESET_ITEM_NOT_ENOUGH = -10,
			RESET_FAIL = -11,
		}


		public Int32 nRst1;
		public Byte bUseDiamond2;
		public UInt32 nDiamond3;
		public UInt32 nNum4;
		}

    /// <summary>
    /// Carries nDefenderID2 where the recall struct has nObjID2, with the same error codes.
    /// </summary>
    internal struct STC_GAMECMD_RETURN_ARMY_ASSIST_DEFENDER_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_OBJ_NOT_EXIST = -20,
			RST_OBJ_LOCKED = -21,
		}


		public Int32 nRst1;
		public UInt64 nDefenderID2;
		public UInt32 nID3;
		}

    /// <summary>
    /// Both RST_NOT_SELF_GUILD_1 (-2) and RST_NOT_SELF_GUILD (-11) exist, and likewise the two
    /// not-exists codes. The suffix keeps the names distinct despite their different values.
    /// </summary>
    internal struct STC_GAMECMD_RETURN_ARMY_GLOBAL_MINE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NOT_LEADER = -1,
			RST_NOT_SELF_GUILD_1 = -2,
			RST_NOT_EXISTS_1 = -3,
			RST_IN_COMBAT = -10,
			RST_NOT_SELF_GUILD = -11,
			RST_NOT_EXISTS = -20,
			RST_ADD_ARMY_FAIL = -21,
			RST_INIT_ERR = -30,
		}


		public Int32 nRst1;
		public UInt32 nID2;
		public UInt32 nPosition3;
		}

    /// <summary>
    /// Public. Len9 and Len12 fill slots 9 and 12, so szName10 follows nAccountID8 and
    /// szGuildName13 follows nPlayerLevel11.
    /// </summary>
    public struct STC_GAMECMD_SCOUT_DIAMOND_ORE_T
    {		
		public const Int32 Len9 = 32;
		public const Int32 Len12 = 32;

        public enum enum_rst
		{
			RST_OK = 0,
			OBJ_NOT_EXIST = -1,
			GOLD_NOT_ENOUGH = -2,
		}


		public Int32 nRst1;
		public UInt32 nGoldCost2;
		public UInt32 nPosX3;
		public UInt32 nPosY4;
		public UInt32 nLevel5;
		public UInt32 nItemNum6;
		public UInt32 nCapacity7;
		public UInt64 nAccountID8;
		public Byte[] szName10;
		public UInt32 nPlayerLevel11;
		public Byte[] szGuildName13;
		public Int32 nNum14;
		}

    /// <summary>
    /// Its three length constants fill slots 6, 9 and 18 ahead of szName7, szGuildName10 and
    /// szObjName19. The second enum, city_status_rst, starts at 1, so a zero value matches none of
    /// its members. OpenHolyGrailWar15 lacks the b prefix used by the other Byte flags.
    /// </summary>
    public struct STC_GAMECMD_SCOUT_PLAYER_T
    {		
		public const Int32 Len6 = 32;
		public const Int32 Len9 = 32;
		public const Int32 Len18 = 32;

        public enum enum_rst
		{
			RST_OK = 0,
			OBJ_NOT_EXIST = -1,
			GOLD_NOT_ENOUGH = -2,
			OBJ_CANNOT_SCOUT = -3,
		}

		public enum city_status_rst
		{
			defender_type_self = 1,
			defender_type_assist = 2,
			defender_type_occupier = 3,
		}


		public Int32 nRst1;
		public UInt32 nGoldCost2;
		public UInt32 nPosX3;
		public UInt32 nPosY4;
		public UInt64 nAccountID5;
		public Byte[] szName7;
		public UInt32 nLevel8;
		public Byte[] szGuildName10;
		public UInt32 nFood11;
		public UInt32 nWood12;
		public UInt32 nOre13;
		public UInt32 nGold14;
		public Byte OpenHolyGrailWar15;
		public UInt32 nHolyGrailNum16;
		public Byte bAssistDefender17;
		public Byte[] szObjName19;
		public Int32 nNum20;
		}

    /// <summary>
    /// Public, with the same Len9 and Len12 slots as the diamond-ore scout struct but resource
    /// fields in slots 5 to 7.
    /// </summary>
    public struct STC_GAMECMD_SCOUT_WORLDRES_T
    {		
		public const Int32 Len9 = 32;
		public const Int32 Len12 = 32;

        public enum enum_rst
		{
			RST_OK = 0,
			OBJ_NOT_EXIST = -1,
			GOLD_NOT_ENOUGH = -2,
		}

		public Int32 nRst1;
		public UInt32 nGoldCost2;
		public UInt32 nPosX3;
		public UInt32 nPosY4;
		public UInt32 nResType5;
		public UInt32 nResLevel6;
		public UInt32 nResNum7;
		public UInt64 nAccountID8;
		public Byte[] szName10;
		public UInt32 nLevel11;
		public Byte[] szGuildName13;
		public Int32 nNum14;
		}

    /// <summary>
    /// nNum2 is signed here.
    /// </summary>
    internal struct STC_GAMECMD_SEARCH_GUILD_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		public Int32 nNum2;
		}

    internal struct STC_GAMECMD_SET_GUILD_INTRO_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_RIGHT = -1,
			RST_INTRO_TOO_LONG = -220,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// Echoes nMemberID2 and nPosition3 along with the result.
    /// </summary>
    internal struct STC_GAMECMD_SET_GUILD_POSITION_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_RIGHT = -1,
			RST_NO_POSITION = -2,
			RST_FULL = -3,
		}


		public Int32 nRst1;
		public UInt64 nMemberID2;
		public UInt32 nPosition3;
		}

    internal struct STC_GAMECMD_SET_VIP_DISPLAY_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// Start failures at -10 and -11 are separated from the -1 to -3 checks.
    /// </summary>
    internal struct STC_GAMECMD_START_BURIED_TREASURE_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NOT_LEADER = -1,
			RST_INSTANCE_START = -2,
			RST_PLAYER_NOT_READY = -3,
			RST_CHANGE_INSTANCE_STATUS = -10,
			RST_GEN_LEVEL_FAIL = -11,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// RST_ADD_TE_ERR = -10 follows checks -1 to -4.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_ARENA_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NOT_UPLOAD = -1,
			RST_NO_LEFT_NUM = -2,
			RST_IN_CD = -3,
			RST_NOT_IN_FIGHT_LIST = -4,
			RST_ADD_TE_ERR = -10,
		}


		public Int32 nRst1;
		}

    /// <summary>
    /// Codes run -1 to -8 with no member at -5, then -10, -20, -21 and -99, so any unnamed value in
    /// between has no name in this enum.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_ASSIST_DEFENDER_T
    {		
        public enum enum_rst
		{
			RST_OK = 0,
			RST_NO_ARMY = -1,
			RST_OBJ_NOT_EXIST = -2,
			RST_ERR_ARMY_POSITION = -3,
			RST_MARCH_QUEUE_FULL = -4,
			RST_OBJ_NOT_SAME_GUILD = -6,
			RST_SELF = -7,
			RST_DEFENDER_FULL = -8,
			RST_ARMY_NOT_ENOUGH = -10,
			RST_SELF_CANNOT_ASSIST = -20,
			RST_OBJ_CANNOT_ASSIST = -21,
			RST_CITY_OCCUPIED = -99,
		}


		public Int32 nRst1;
		}

}
