/*
 * Declares plain data structs with public fields and no methods. Each CTS_GAMECMD_*_T type begins
 * with a byte nCmd1 and a uint nGameCmd2, followed by the arguments for one command. The other
 * types group values such as ranks, quests, equipment, march states, combat logs and friends. The
 * trailing number on every field counts up through its struct, and a LenN constant takes the
 * number just before the fixed-width byte array it goes with, as Len3 comes before szGuildName4.
 * Every byte array either follows such a constant or follows an int member numbered one lower, as
 * nSize4 comes before nArmyData5. Nothing here fills, sizes or checks a field, so every byte array
 * is null in a default instance.
 */
using System.Security.Cryptography;
using UnityEngine;

namespace GAMECMD
{
    /// <summary>
    /// Holds only the two leading members that every CTS_GAMECMD type shares. Many GET, RESET and
    /// REFRESH requests below have exactly this two-field shape, such as GET_SHADOW_LIST,
    /// GET_SKILL, GET_STATUS and RESET_SKILL.
    /// </summary>
    internal struct CTS_GAMECMD_GET_SERVER_TIME_T
    {
        /// <summary>
        /// A single byte, narrower than the uint after it. Neither member gets a value here, so a
        /// new instance has both at zero until the caller sets them.
        /// </summary>
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_SHADOW_LIST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_SIMPLE_CHAR_ATB_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_SKILL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_SYSTEM_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_TECHNOLOGY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_TIMED_STORE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_TRAIN_ARMY_TE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    /// <summary>
    /// Adds one uint nStage3 after the common pair. START_COMBAT_ELITECHALLENGE,
    /// START_COMBAT_VICTORPATH and START_COMBAT_WORLDCONQUEST also carry a uint nStage3 as their
    /// third member.
    /// </summary>
    internal struct CTS_GAMECMD_GET_VICTOR_PATH_STAR_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nStage3;
    }

    internal struct CTS_GAMECMD_GET_VICTOR_PATH_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_WALL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_WISH_TREE_LOG_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_WISH_TREE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_WORLD_CONQUEST_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    /// <summary>
    /// Takes only nID3, while GET_ARMY_DEPLOY below adds nPosition4. RECALL_ARMY_GLOBAL_MINE and
    /// RETURN_ARMY_GLOBAL_MINE use that same uint nID3 and nPosition4 pair.
    /// </summary>
    internal struct CTS_GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY_NPC_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;
    }

    internal struct CTS_GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;

        public uint nPosition4;
    }

    internal struct CTS_GAMECMD_GLOBAL_MINE_GET_DEFENDER_LIST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;
    }

    internal struct CTS_GAMECMD_GLOBAL_MINE_GET_LIST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GLOBAL_MINE_GET_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GUILD_DONATE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nResType3;

        /// <summary>
        /// A byte rather than a bool, so it takes exactly one byte and can hold any value from 0 to
        /// 255. Every b-prefixed member in these types is typed the same way.
        /// </summary>
        public byte bUseDiamond4;
    }

    /// <summary>
    /// Same as GUILD_DONATE_T, except that a uint nExcelID4 sits before the flag, which moves the
    /// flag's number from 4 to 5.
    /// </summary>
    internal struct CTS_GAMECMD_GUILD_DONATE_TECH_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nResType3;

        public uint nExcelID4;

        public byte bUseDiamond5;
    }

    /// <summary>
    /// Names the army by nExcelID3 together with nLevel4, and holds the count nNum5 as a uint, so
    /// it cannot be negative. UPGRADE_ARMY_T instead carries a separate from level and to level.
    /// </summary>
    internal struct CTS_GAMECMD_HEAL_ARMY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nLevel4;

        public uint nNum5;

        public byte bUseDiamond6;
    }

    internal struct CTS_GAMECMD_IS_GUILD_MEMBER_IN_COMBAT_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_JOIN_BURIED_TREASURE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        /// <summary>
        /// A ulong, like the other instance, event, object, guild, account, equip, member,
        /// defender, assist and shadow IDs in the request types. Mail, excel, auto and plain nID
        /// values are uint.
        /// </summary>
        public ulong nInstanceID3;
    }

    internal struct CTS_GAMECMD_JOIN_GUILD_BY_NAME_T
    {
        /// <summary>
        /// A compile-time constant, not part of any instance. It neither creates szGuildName4 nor
        /// limits its length, so a caller that needs a 32-byte array must create and fill it.
        /// </summary>
        public const int Len3 = 32;

        public byte nCmd1;

        public uint nGameCmd2;

        /// <summary>
        /// A reference field, so copying the struct copies only the reference. Both copies then
        /// share the same bytes, and a change through one is seen through the other.
        /// </summary>
        public byte[] szGuildName4;
    }

    /// <summary>
    /// Carries a ulong nGuildID3 where JOIN_GUILD_BY_NAME_T carries a name array.
    /// </summary>
    internal struct CTS_GAMECMD_JOIN_GUILD_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nGuildID3;
    }

    internal struct CTS_GAMECMD_LOG_RECHARGE_TRY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nDiamond3;
    }

    internal struct CTS_GAMECMD_MAKE_DIAMOND_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nNum3;
    }

    internal struct CTS_GAMECMD_MAKE_EQUIPMENT_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;
    }

    /// <summary>
    /// Matches MAKE_EQUIPMENT_T field for field, yet it is a separate type. C# gives no conversion
    /// between the two, so values must be copied across member by member.
    /// </summary>
    internal struct CTS_GAMECMD_MAKE_ITEM_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;
    }

    /// <summary>
    /// Holds two type and amount pairs, nResType3 with nResNum4 and nRequireResType5 with
    /// nRequireResNum6, all four as uint.
    /// </summary>
    internal struct CTS_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nResType3;

        public uint nResNum4;

        public uint nRequireResType5;

        public uint nRequireResNum6;
    }

    /// <summary>
    /// Combines two uint resource types with nPage5 and nPageSize6 and the byte bSelf7. The
    /// WORLD_BOSS list and rank requests use the same uint page and size pair on its own.
    /// </summary>
    internal struct CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nOfferResType3;

        public uint nRequireResType4;

        public uint nPage5;

        public uint nPageSize6;

        public byte bSelf7;
    }

    /// <summary>
    /// CANCEL_DEAL, MARKET_RESOURCE_TRADE and RECALL_ARMY each send only a ulong nEventID3 after
    /// the common pair.
    /// </summary>
    internal struct CTS_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nEventID3;
    }

    internal struct CTS_GAMECMD_MARKET_RESOURCE_GET_DEAL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_MARKET_RESOURCE_GET_TRADE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_MARKET_RESOURCE_TRADE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nEventID3;
    }

    internal struct CTS_GAMECMD_POSITION_MARK_ADD_RECORD_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public uint nType5;

        /// <summary>
        /// szName7 has no LenN constant. This int is the only length-related member, and nothing in
        /// the struct ties its value to the array's actual Length.
        /// </summary>
        public int nLength6;

        public byte[] szName7;
    }

    /// <summary>
    /// Identified by the nPosX3 and nPosY4 pair alone, without the nType5 or name that ADD_RECORD
    /// carries.
    /// </summary>
    internal struct CTS_GAMECMD_POSITION_MARK_DEL_RECORD_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    internal struct CTS_GAMECMD_POSITION_MARK_GET_RECORD_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    /// <summary>
    /// Takes a uint nMailType3 where READ_MAIL_T takes a single uint nMailID3.
    /// </summary>
    internal struct CTS_GAMECMD_READ_MAIL_ALL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nMailType3;
    }

    internal struct CTS_GAMECMD_READ_MAIL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nMailID3;
    }

    /// <summary>
    /// Pairs a ulong nObjID3 with a uint nID4. RETURN_ARMY_ASSIST_DEFENDER_T uses the same widths,
    /// with its ulong named nDefenderID3.
    /// </summary>
    internal struct CTS_GAMECMD_RECALL_ARMY_ASSIST_DEFENDER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nObjID3;

        public uint nID4;
    }

    /// <summary>
    /// Has the same nPosX3 and nPosY4 layout as RECALL_ARMY_COLLECT_T, POSITION_MARK_DEL_RECORD_T,
    /// the three SCOUT requests, WORLD_BOSS_GET_CITY_T and WORLD_BOSS_CITY_GET_RANK_GUILD_MEMBER_T.
    /// Each is its own type, so none can be passed where another is expected.
    /// </summary>
    internal struct CTS_GAMECMD_RECALL_ARMY_COLLECT_DIAMOND_ORE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    internal struct CTS_GAMECMD_RECALL_ARMY_COLLECT_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    internal struct CTS_GAMECMD_RECALL_ARMY_GLOBAL_MINE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;

        public uint nPosition4;
    }

    internal struct CTS_GAMECMD_RECALL_ARMY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nEventID3;
    }

    internal struct CTS_GAMECMD_REFRESH_DAILY_QUEST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_REFRESH_SHADOW_LIST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_REFUSE_FRIEND_APPLY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nObjID3;
    }

    internal struct CTS_GAMECMD_REFUSE_JOIN_GUILD_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nAccountID3;
    }

    internal struct CTS_GAMECMD_REGISTER_ACCOUNT_T
    {
        /// <summary>
        /// Covers only szAccount4. The two later arrays, szPass6 and szOldPass8, each follow an int
        /// member instead (nPassLen5 and nOldPassLen7), so this struct mixes both kinds of byte
        /// array.
        /// </summary>
        public const int Len3 = 32;

        public byte nCmd1;

        public uint nGameCmd2;

        public byte[] szAccount4;

        public int nPassLen5;

        public byte[] szPass6;

        public int nOldPassLen7;

        public byte[] szOldPass8;
    }

    internal struct CTS_GAMECMD_RESEARCH_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;
    }

    /// <summary>
    /// RESET_BURIED_TREASURE, RESET_VICTOR_PATH and RESET_WORLD_CONQUEST carry a bUseDiamond3 byte.
    /// RESET_DAILY_QUEST, RESET_ELITE_CHALLENGE and RESET_SKILL carry nothing beyond the common
    /// pair.
    /// </summary>
    internal struct CTS_GAMECMD_RESET_BURIED_TREASURE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public byte bUseDiamond3;
    }

    internal struct CTS_GAMECMD_RESET_DAILY_QUEST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_RESET_ELITE_CHALLENGE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_RESET_SKILL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_RESET_VICTOR_PATH_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public byte bUseDiamond3;
    }

    internal struct CTS_GAMECMD_RESET_WORLD_CONQUEST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public byte bUseDiamond3;
    }

    internal struct CTS_GAMECMD_RETURN_ARMY_ASSIST_DEFENDER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nDefenderID3;

        public uint nID4;
    }

    internal struct CTS_GAMECMD_RETURN_ARMY_GLOBAL_MINE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;

        public uint nPosition4;
    }

    internal struct CTS_GAMECMD_SCOUT_DIAMOND_ORE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    internal struct CTS_GAMECMD_SCOUT_PLAYER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    internal struct CTS_GAMECMD_SCOUT_WORLDRES_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    /// <summary>
    /// Same shape as JOIN_GUILD_BY_NAME_T, with a 32 Len3 constant and the array named szName4.
    /// </summary>
    internal struct CTS_GAMECMD_SEARCH_GUILD_T
    {
        public const int Len3 = 32;

        public byte nCmd1;

        public uint nGameCmd2;

        public byte[] szName4;
    }

    internal struct CTS_GAMECMD_SET_GUILD_INTRO_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public int nLen3;

        public byte[] szIntroduction4;
    }

    /// <summary>
    /// Pairs a ulong nMemberID3 with a uint nPosition4. The GLOBAL_MINE requests also use a uint
    /// nPosition4, but beside a uint nID3.
    /// </summary>
    internal struct CTS_GAMECMD_SET_GUILD_POSITION_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nMemberID3;

        public uint nPosition4;
    }

    internal struct CTS_GAMECMD_SET_VIP_DISPLAY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public byte bDisplay3;
    }

    internal struct CTS_GAMECMD_START_BURIED_TREASURE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_START_COMBAT_ARENA_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nObjID3;
    }

    internal struct CTS_GAMECMD_START_COMBAT_ASSIST_DEFENDER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nObjID3;

        /// <summary>
        /// An int, while the neighbouring counts are uint, and numbered just before nArmyData5.
        /// Every START_COMBAT request that carries army bytes, and UPLOAD_ARENA_T, follows this
        /// order of an int and then the array.
        /// </summary>
        public int nSize4;

        public byte[] nArmyData5;
    }

    internal struct CTS_GAMECMD_START_COMBAT_BURIED_TREASURE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nObjID3;
    }

    /// <summary>
    /// Carries a uint nID3 and a ulong nAssistID4 before the army bytes, so its int size member
    /// lands at number 5.
    /// </summary>
    internal struct CTS_GAMECMD_START_COMBAT_COUNTER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;

        public ulong nAssistID4;

        public int nSize5;

        /// <summary>
        /// Capitalised without the n prefix, like ArmyData7 in PVP and ArmyData6 in WORLDRES.
        /// </summary>
        public byte[] ArmyData6;
    }

    internal struct CTS_GAMECMD_START_COMBAT_CUP_WAR_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public int nSize5;

        public byte[] nArmyData6;
    }

    internal struct CTS_GAMECMD_START_COMBAT_DIAMOND_ORE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public int nSize5;

        public byte[] nArmyData6;
    }

    internal struct CTS_GAMECMD_START_COMBAT_ELITECHALLENGE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nStage3;

        public int nSize4;

        public byte[] nArmyData5;
    }

    internal struct CTS_GAMECMD_START_COMBAT_GLOBAL_MINE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nID3;

        public int nSize4;

        public byte[] nArmyData5;
    }

    /// <summary>
    /// The only START_COMBAT request with an nMode5 member, which sits after the position pair and
    /// before nSize6.
    /// </summary>
    internal struct CTS_GAMECMD_START_COMBAT_PVP_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public uint nMode5;

        public int nSize6;

        public byte[] ArmyData7;
    }

    /// <summary>
    /// Adds a ulong nObjID5 after the position pair, which moves the size and array members to
    /// numbers 6 and 7.
    /// </summary>
    internal struct CTS_GAMECMD_START_COMBAT_RESCUE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public ulong nObjID5;

        public int nSize6;

        public byte[] nArmyData7;
    }

    /// <summary>
    /// Declared public while every other CTS_GAMECMD struct here is internal, so it alone is
    /// visible outside its assembly.
    /// </summary>
    public struct CTS_GAMECMD_START_COMBAT_VICTORPATH_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nStage3;

        public uint nLevel4;

        public int nSize5;

        public byte[] nArmyData6;
    }

    /// <summary>
    /// Has the most members before its army bytes of any START_COMBAT request: a uint stage, the
    /// one-byte bAutoCreate4 and a ulong nShadowID5.
    /// </summary>
    internal struct CTS_GAMECMD_START_COMBAT_WORLDCONQUEST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nStage3;

        public byte bAutoCreate4;

        public ulong nShadowID5;

        public int nSize6;

        public byte[] nArmyData7;
    }

    internal struct CTS_GAMECMD_START_COMBAT_WORLDRES_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public int nSize5;

        public byte[] ArmyData6;
    }

    internal struct CTS_GAMECMD_START_COMBAT_WORLD_BOSS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public int nSize5;

        public byte[] nArmyData6;
    }

    internal struct CTS_GAMECMD_STORE_BILL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nClientTime3;

        /// <summary>
        /// An int numbered just before szBill5. As with the army data, nothing here checks that it
        /// equals szBill5.Length.
        /// </summary>
        public int nBillLen4;

        public byte[] szBill5;
    }

    internal struct CTS_GAMECMD_TRANSFER_RESOURCE_BUILDING_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nAutoID3;

        public uint nDstExcelID4;
    }

    internal struct CTS_GAMECMD_UNEQUIP_EQUIPMENT_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nEquipID3;
    }

    /// <summary>
    /// Carries nFromLevel4 and nToLevel5 as separate uints, and the struct keeps no rule about how
    /// the two relate.
    /// </summary>
    internal struct CTS_GAMECMD_UPGRADE_ARMY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nFromLevel4;

        public uint nToLevel5;

        public uint nNum6;
    }

    internal struct CTS_GAMECMD_UPGRADE_SKILL_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public byte bUseDiamond4;
    }

    /// <summary>
    /// The shortest of the army-bytes requests: nSize3 and nArmyData4 follow the common pair
    /// directly, with no stage, position or object.
    /// </summary>
    internal struct CTS_GAMECMD_UPLOAD_ARENA_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public int nSize3;

        public byte[] nArmyData4;
    }

    internal struct CTS_GAMECMD_UPLOAD_FACEBOOK_ACCOUNT_T
    {
        /// <summary>
        /// At 129 this constant differs from the 32 used by the name arrays. As with every LenN,
        /// the array is not created at this size automatically.
        /// </summary>
        public const int Len3 = 129;

        public byte nCmd1;

        public uint nGameCmd2;

        public byte[] szFacebookAccount4;
    }

    internal struct CTS_GAMECMD_UPLOAD_SHADOW_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_USE_CARD_T
    {
        /// <summary>
        /// At 17 this constant differs from the other LenN values, and it does not size szCard4
        /// either.
        /// </summary>
        public const int Len3 = 17;

        public byte nCmd1;

        public uint nGameCmd2;

        public byte[] szCard4;
    }

    /// <summary>
    /// The widest USE_ITEM request: besides nExcelID3 and nNum4 it carries a ulong nEventID5 and a
    /// uint nTEType6 before the bBuyFirst7 byte.
    /// </summary>
    internal struct CTS_GAMECMD_USE_ITEM_ACCELERATE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;

        public ulong nEventID5;

        public uint nTEType6;

        public byte bBuyFirst7;
    }

    internal struct CTS_GAMECMD_USE_ITEM_ARMY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;
    }

    /// <summary>
    /// Field for field identical to USE_ITEM_ARMY_T, yet a distinct type with no conversion between
    /// the two.
    /// </summary>
    internal struct CTS_GAMECMD_USE_ITEM_ARMY_WITH_COST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;
    }

    internal struct CTS_GAMECMD_USE_ITEM_BOX_RAND_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;
    }

    /// <summary>
    /// Matches USE_ITEM_BOX_RAND_T exactly, and the two types cannot stand in for each other.
    /// </summary>
    internal struct CTS_GAMECMD_USE_ITEM_BOX_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;
    }

    /// <summary>
    /// USE_ITEM_EXP, USE_ITEM_RESOURCE and USE_ITEM_STATUS share nExcelID3, nNum4 and bBuyFirst5
    /// exactly.
    /// </summary>
    internal struct CTS_GAMECMD_USE_ITEM_EXP_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;

        public byte bBuyFirst5;
    }

    /// <summary>
    /// Carries only nExcelID3, whereas USE_ITEM_MOVE_T adds nPosX4, nPosY5 and a bBuyFirst6 byte.
    /// </summary>
    internal struct CTS_GAMECMD_USE_ITEM_MOVE_RAND_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;
    }

    internal struct CTS_GAMECMD_USE_ITEM_MOVE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nPosX4;

        public uint nPosY5;

        public byte bBuyFirst6;
    }

    internal struct CTS_GAMECMD_USE_ITEM_RESOURCE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;

        public byte bBuyFirst5;
    }

    internal struct CTS_GAMECMD_USE_ITEM_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nExcelID3;

        public uint nNum4;

        public byte bBuyFirst5;
    }

    internal struct CTS_GAMECMD_WATER_WISH_TREE_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public ulong nObjID3;
    }

    internal struct CTS_GAMECMD_WORLD_BOSS_CITY_GET_RANK_GUILD_MEMBER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    /// <summary>
    /// Uses the same position pair as the GET_RANK_GUILD_MEMBER request, plus a uint nNum5.
    /// </summary>
    internal struct CTS_GAMECMD_WORLD_BOSS_CITY_GET_RANK_GUILD_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;

        public uint nNum5;
    }

    /// <summary>
    /// WORLD_BOSS_GET_CITY_LIST, GET_RANK_PLAYER_LAST and GET_RANK_PLAYER all share the uint pair
    /// nPage3 and nPageSize4.
    /// </summary>
    internal struct CTS_GAMECMD_WORLD_BOSS_GET_CITY_LIST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPage3;

        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_WORLD_BOSS_GET_CITY_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPosX3;

        public uint nPosY4;
    }

    internal struct CTS_GAMECMD_WORLD_BOSS_GET_RANK_PLAYER_LAST_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPage3;

        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_WORLD_BOSS_GET_RANK_PLAYER_T
    {
        public byte nCmd1;

        public uint nGameCmd2;

        public uint nPage3;

        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_WORLD_BOSS_GET_STATUS_T
    {
        public byte nCmd1;

        public uint nGameCmd2;
    }

    /// <summary>
    /// Has the same layout as CupWarRankGuild below, member names included, yet C# treats the two
    /// as unrelated types.
    /// </summary>
    public struct ChampionshipRankGuild
    {
        public const int Len4 = 32;

        public const int Len6 = 32;

        public uint nRank1;

        public ulong nGuildID2;

        public uint nScore3;

        public byte[] szName5;

        public byte[] szLeaderName7;
    }

    /// <summary>
    /// Identical to CupWarRankPlayer. It differs from the guild variant only in holding a ulong
    /// nAccountID2 and szGuildName7 where that one holds nGuildID2 and szLeaderName7.
    /// </summary>
    public struct ChampionshipRankPlayer
    {
        public const int Len4 = 32;

        public const int Len6 = 32;

        public uint nRank1;

        public ulong nAccountID2;

        public uint nScore3;

        public byte[] szName5;

        public byte[] szGuildName7;
    }

    /// <summary>
    /// EquipUnit below holds the same ulong ID and uint excel, level and exp values without
    /// nEquipType2, so each shared member has a number one lower there.
    /// </summary>
    public struct CharEquip
    {
        public ulong nEquipID1;

        public uint nEquipType2;

        public uint nExcelID3;

        public uint nLevel4;

        public uint nExp5;
    }

    /// <summary>
    /// FinishedCharQuest keeps nType1, nVal2 and nExtVal3 but has no bFinished4 byte.
    /// </summary>
    public struct CharQuest
    {
        public uint nType1;

        public uint nVal2;

        public uint nExtVal3;

        public byte bFinished4;
    }

    /// <summary>
    /// Puts its two 32-width name arrays at numbers 3 and 6, each just after its Len2 or Len5
    /// constant, and ends with the uint nProtectTime9.
    /// </summary>
    internal struct CityCard
    {
        public const int Len2 = 32;

        public const int Len5 = 32;

        public ulong nAccountID1;

        public byte[] szName3;

        public uint nLevel4;

        public byte[] szGuildName6;

        public uint nPosX7;

        public uint nPosY8;

        public uint nProtectTime9;
    }

    public struct CollectMarchStatus
    {
        public ulong nEventID1;

        public uint nType2;

        public uint nLevel3;

        public uint nPosX4;

        public uint nPosY5;

        /// <summary>
        /// Dividing this uint by another uint such as nTotalTime7 truncates, so 30 / 120 gives 0. A
        /// ratio needs a cast to float first, like the float fProduction8.
        /// </summary>
        public uint nLeftTime6;

        public uint nTotalTime7;

        public float fProduction8;

        public uint nLootResNum9;

        public uint nLoad10;

        public uint nCombatType11;
    }

    /// <summary>
    /// CombatLogArmyUnit below repeats these seven members in the same order and adds nHurtNum8 and
    /// nDeadNum9.
    /// </summary>
    public struct CombatArmyUnit
    {
        public uint nRow1;

        public uint nCol2;

        public uint nExcelID3;

        public uint nLevel4;

        public float fAtk5;

        public float fDef6;

        public uint nNum7;
    }

    public struct CombatLog
    {
        /// <summary>
        /// This and the five constants after it are all 32. Each is numbered just below its name
        /// array: 8 and 9, 12 and 13, 17 and 18, 21 and 22, 23 and 24, 25 and 26.
        /// </summary>
        public const int Len8 = 32;

        public const int Len12 = 32;

        public const int Len17 = 32;

        public const int Len21 = 32;

        public const int Len23 = 32;

        public const int Len25 = 32;

        public uint nRand1;

        public byte bAttackerFirst2;

        public uint nCombatType3;

        public uint nCombatResult4;

        /// <summary>
        /// The account, level and head members of both sides drop the n prefix, for example
        /// AttackerAccountID5 and DefenderHeadID16, while the position members keep it.
        /// </summary>
        public ulong AttackerAccountID5;

        public uint AttackerLevel6;

        public uint AttackerHeadID7;

        /// <summary>
        /// A reference, so the struct holds six array references rather than 6 × 32 = 192 inline
        /// bytes. A default CombatLog has all six null.
        /// </summary>
        public byte[] AttackerName9;

        public uint nAttackerPosX10;

        public uint nAttackerPosY11;

        public byte[] AttackerGuildName13;

        public ulong DefenderAccountID14;

        public uint DefenderLevel15;

        public uint DefenderHeadID16;

        public byte[] DefenderName18;

        public uint nDefenderPosX19;

        public uint nDefenderPosY20;

        public byte[] DefenderGuildName22;

        public byte[] szObjName24;

        public byte[] szObjGuildName26;

        /// <summary>
        /// Crit, resist, avoid and accurate appear in the same order for the attacker (27 to 30)
        /// and the defender (31 to 34), all as float.
        /// </summary>
        public float fAttackerCrit27;

        public float fAttackerResist28;

        public float fAttackerAvoid29;

        public float fAttackerAccurate30;

        public float fDefenderCrit31;

        public float fDefenderResist32;

        public float fDefenderAvoid33;

        public float fDefenderAccurate34;

        /// <summary>
        /// Only the two unit counts are stored here; CombatLog itself holds no array of unit
        /// entries.
        /// </summary>
        public uint nAttackerUnitNum35;

        public uint nDefenderUnitNum36;

        public uint nLootNum37;
    }

    public struct CombatLogArmyUnit
    {
        public uint nRow1;

        public uint nCol2;

        public uint nExcelID3;

        public uint nLevel4;

        public float fAtk5;

        public float fDef6;

        public uint nNum7;

        public uint nHurtNum8;

        public uint nDeadNum9;
    }

    /// <summary>
    /// Matches CupWarCityListUnit up to nTotalArmyForce7 and adds nArmyDeployNum8. It is internal,
    /// while CupWarCityListUnit is public.
    /// </summary>
    internal struct CupWarCityDetail
    {
        public const int Len1 = 33;

        public byte[] szName2;

        public uint nPosX3;

        public uint nPosY4;

        public uint nLevel5;

        public uint nArmyForce6;

        public uint nTotalArmyForce7;

        public uint nArmyDeployNum8;
    }

    public struct CupWarCityListUnit
    {
        public const int Len1 = 33;

        public byte[] szName2;

        public uint nPosX3;

        public uint nPosY4;

        public uint nLevel5;

        public uint nArmyForce6;

        public uint nTotalArmyForce7;
    }

    public struct CupWarRankGuild
    {
        public const int Len4 = 32;

        public const int Len6 = 32;

        public uint nRank1;

        public ulong nGuildID2;

        public uint nScore3;

        public byte[] szName5;

        public byte[] szLeaderName7;
    }

    public struct CupWarRankPlayer
    {
        public const int Len4 = 32;

        public const int Len6 = 32;

        public uint nRank1;

        public ulong nAccountID2;

        public uint nScore3;

        public byte[] szName5;

        public byte[] szGuildName7;
    }

    /// <summary>
    /// FinishedDailyQuest keeps nType1, nStar2 and nCurVal3 but neither byte flag.
    /// </summary>
    public struct DailyQuest
    {
        public uint nType1;

        public uint nStar2;

        public uint nCurVal3;

        public byte bFinished4;

        public byte bAccepted5;
    }

    /// <summary>
    /// Carries both a peer position pair and a combat position pair, then two names preceded by
    /// Len10 and Len12, and last a ulong nGuildID14.
    /// </summary>
    public struct DefendMarchStatus
    {
        public const int Len10 = 32;

        public const int Len12 = 32;

        public ulong nEventID1;

        public uint nCombatType2;

        public uint nMarchType3;

        public uint nMarchTime4;

        public uint nTotalTime5;

        public uint nPeerPosX6;

        public uint nPeerPosY7;

        public uint nCombatPosX8;

        public uint nCombatPosY9;

        public byte[] szName11;

        public byte[] szDstName13;

        public ulong nGuildID14;
    }

    public struct EliteChallengeStageStatus
    {
        public uint nStage1;

        public uint nTotalForce2;

        /// <summary>
        /// A uint, like nTotalForce2. Unchecked uint subtraction wraps, so 5 - 7 gives
        /// 4,294,967,294 rather than a negative number.
        /// </summary>
        public uint nLeftForce3;

        public byte bFinished4;

        public byte bFetched5;
    }

    public struct EquipUnit
    {
        public ulong nEquipID1;

        public uint nExcelID2;

        public uint nLevel3;

        public uint nExp4;
    }

    public struct ExtTileUnit
    {
        public uint nPosX1;

        public uint nPosY2;

        public byte nType3;

        public byte nExtData4;

        public byte nExtData5;

        public byte nExtData6;

        /// <summary>
        /// Uses int as its underlying type and starts at 1, so default(city_type) is 0, which
        /// matches no member. Comparing a byte value such as nType3 with these members needs an
        /// explicit cast.
        /// </summary>
        public enum city_type : int
        {
            type_char_city = 1,
            type_worldres = 2,
            type_cup_war_city = 3,
            type_diamond_ore = 4,
            type_world_boss = 5
        }
    }

    internal struct FinishedBuildingQuest
    {
        public uint nBuildingID1;

        public uint nVal2;
    }

    internal struct FinishedCharQuest
    {
        public uint nType1;

        public uint nVal2;

        public uint nExtVal3;
    }

    internal struct FinishedDailyQuest
    {
        public uint nType1;

        public uint nStar2;

        public uint nCurVal3;
    }

    internal struct FreeDiamondStatus
    {
        public uint nExcelID1;

        public byte bOnOff2;

        public uint nDiamond3;

        /// <summary>
        /// The only field here without the lowercase n or b prefix.
        /// </summary>
        public byte CanFetch4;
    }

    /// <summary>
    /// Its first four members match FriendUnit below. In FriendUnit, bCanWater6 and nLastLoginTime7
    /// push the army force member to number 8, and a second name array follows it.
    /// </summary>
    public struct FriendApplyUnit
    {
        public const int Len2 = 32;

        public ulong nAccountID1;

        public byte[] szName3;

        public uint nLevel4;

        public uint nHeadID5;

        public uint nTotalArmyForce6;
    }

    public struct FriendUnit
    {
        public const int Len2 = 32;

        public const int Len9 = 32;

        public ulong nAccountID1;

        public byte[] szName3;

        public uint nLevel4;

        public uint nHeadID5;

        public byte bCanWater6;

        public uint nLastLoginTime7;

        public uint nTotalArmyForce8;

        public byte[] szGuildName10;
    }
}
