/*
 * Declares plain value structs that carry command results and list records, each with nested enums
 * that name the signed result codes. None of these types has methods, constructors or checks, so
 * every field holds its default (zero, or null for a byte[] array) until other code fills it. Most
 * result structs start with an int nRst1 next to an enum_rst that uses 0 for success and negative
 * numbers for distinct failures. Text fields are byte[] arrays, and each is paired with a const
 * Len that takes the number missing from the struct's field-name sequence. A const belongs to the
 * type, so it adds nothing to an instance.
 */
using UnityEngine;

namespace GAMECMD
{
    /// <summary>
    /// The enum_rst values are not contiguous: -1 to -4 form one run, then the numbering jumps to
    /// -10, -11 and -12. Casting an nRst1 of -5 to enum_rst therefore gives a value with no name,
    /// and Enum.IsDefined reports false for it.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_BURIED_TREASURE_T
    {
        /// <summary>
        /// Signed so it can hold the negative codes below. Its default is 0, which equals RST_OK,
        /// so an instance that was never filled reads as success.
        /// </summary>
        public int nRst1;
        /// <summary>
        /// A 64-bit unsigned identifier, wider than the 32-bit uint counters and times used in most
        /// of these structs.
        /// </summary>
        public ulong nObjID2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOT_LEADER = -1,
            RST_INSTANCE_STATUS = -2,
            RST_OBJ_NOT_IN_TEAM = -3,
            RST_NO_ARMY_LEFT = -4,
            RST_CHG_INSTANCE_STATUS = -10,
            RST_ADD_TE = -11,
            RST_ADD_TE_1 = -12,
        }
    };

    /// <summary>
    /// Carries only a result code. Here -4 is RST_ASSIT_NOT_EXISTS, while -4 means RST_NO_ARMY_LEFT
    /// in the struct above. A code therefore has meaning only against the enum nested in the struct
    /// it arrived in.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_COUNTER_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_OBJ_NOT_EXIST = -1,
            RST_NO_ARMY = -2,
            RST_ERR_ARMY_POSITION = -3,
            RST_ASSIT_NOT_EXISTS = -4,
            RST_ARMY_NOT_ENOUGH = -10,
            RST_LOCK_ASSIST_FAIL = -11,
        }
    };

    internal struct STC_GAMECMD_START_COMBAT_CUP_WAR_T
    {
        public int nRst1;
        /// <summary>
        /// An unsigned 32-bit value stored beside the result code. The same nRst1-plus-nMarchTime2
        /// pair recurs in several sibling structs below.
        /// </summary>
        public uint nMarchTime2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_OBJ_NOT_EXIST = -2,
            RST_ERR_ARMY_POSITION = -3,
            RST_MARCH_QUEUE_FULL = -4,
            RST_ARMY_NOT_ENOUGH = -10,
            /// <summary>
            /// Set far apart from the other codes, with the same number, -99, in every sibling enum
            /// that has this name.
            /// </summary>
            RST_CITY_OCCUPIED = -99,
        }
    };

    /// <summary>
    /// Has the same fields and codes as the cup-war result, plus RST_ACTIVITY_NOT_VALID at -5,
    /// which fills the slot before -10.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_DIAMOND_ORE_T
    {
        public int nRst1;
        public uint nMarchTime2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_OBJ_NOT_EXIST = -2,
            RST_ERR_ARMY_POSITION = -3,
            RST_MARCH_QUEUE_FULL = -4,
            RST_ACTIVITY_NOT_VALID = -5,
            RST_ARMY_NOT_ENOUGH = -10,
            RST_CITY_OCCUPIED = -99,
        }
    };

    /// <summary>
    /// The codes skip -2: they run -1, then -3 to -6, then -10 and -11. An nRst1 of -2 maps to no
    /// name.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_ELITECHALLENGE_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_LEVEL = -1,
            RST_NO_LEFT_NUM = -3,
            RST_NEED_ARMY = -4,
            RST_ERR_POSITION = -5,
            RST_NOT_IN_GUILD = -6,

            RST_ARMY_NOT_ENOUGH = -10,
            RST_ADD_TE_ERR = -11,
        }
    };

    /// <summary>
    /// The codes fall in three bands: -1 to -6, -10 to -12, and -20 on its own.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_GLOBAL_MINE_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_ACTIVITY_CLOSED = -1,
            RST_NO_GUILD = -2,
            RST_IN_SAME_GUILD = -3,
            RST_NO_ARMY = -4,
            RST_ERR_ARMY_POSITION = -5,
            RST_MARCH_QUEUE_FULL = -6,
            RST_ARMY_NOT_ENOUGH = -10,
            RST_ADD_EVENT_ERR_1 = -11,
            RST_ADD_EVENT_ERR_2 = -12,

            RST_GUILD_HAVE_MINE = -20,
        };
    };

    /// <summary>
    /// Skips -7 and adds a distant pair, -98 and -99. An nRst1 of -7 therefore has no named value
    /// here.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_PVP_T
    {
        public int nRst1;
        public uint nMarchTime2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_OBJ_NOT_EXIST = -2,
            RST_ERR_ARMY_POSITION = -3,
            RST_MARCH_QUEUE_FULL = -4,
            RST_OBJ_IN_PROTECT = -5,
            RST_CAN_NOT_ATTACK_GUILD = -6,
            RST_OBJ_OCCUPIED_BY_SELF = -8,
            RST_OBJ_OCCUPIED_BY_ALLY = -9,
            RST_ARMY_NOT_ENOUGH = -10,

            RST_CANNOT_ATTACK_OCCUPIER = -98,
            RST_CITY_OCCUPIED = -99,
        }
    };

    /// <summary>
    /// Numbered differently from the PVP result: -2 is RST_OCCUPIER_NOT_EXISTS and -3 is
    /// RST_OBJ_NOT_EXIST, against -2 RST_OBJ_NOT_EXIST and -3 RST_ERR_ARMY_POSITION in PVP. The two
    /// enums can't be swapped even where names match.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_RESCUE_T
    {
        public int nRst1;
        public uint nMarchTime2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_OCCUPIER_NOT_EXISTS = -2,
            RST_OBJ_NOT_EXIST = -3,
            RST_ERR_ARMY_POSITION = -4,
            RST_MARCH_QUEUE_FULL = -5,
            RST_OBJ_NOT_SAME_GUILD = -6,
            RST_ARMY_NOT_ENOUGH = -10,
            RST_CITY_OCCUPIED = -99,
        }
    };

    /// <summary>
    /// Declared public, while most sibling result structs are internal. Its codes match the
    /// elite-challenge enum at -1, -3, -4, -5, -10 and -11, but it adds RST_CANNOT_ATTACK at -2 and
    /// has nothing at -6.
    /// </summary>
    public struct STC_GAMECMD_START_COMBAT_VICTORPATH_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_LEVEL = -1,
            RST_CANNOT_ATTACK = -2,
            RST_NO_LEFT_NUM = -3,
            RST_NEED_ARMY = -4,
            RST_ERR_POSITION = -5,

            RST_ARMY_NOT_ENOUGH = -10,
            RST_ADD_TE_ERR = -11,
        }
    };

    /// <summary>
    /// Here -10 is RST_LOCK_FAIL and RST_ARMY_NOT_ENOUGH moves to -20, unlike the many sibling
    /// enums that put that name at -10.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_WORLDCONQUEST_T
    {
        public int nRst1;
        public ulong nShadowID2;
        // -21只是在状态正确，客户端发启动消息才可能出现
        // 表示种族为收费种族的时候，VIP等级不足且没钻石可以支付雇佣
        public uint nHireDiamond3;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_ERR_STATUS = -1,
            RST_LEFT_RETRY_TIMES = -2,
            RST_NEED_ARMY = -3,
            RST_ERR_POSITION = -4,
            RST_NEED_CREATE_FIRST = -5,
            RST_ERR_STAGE = -6,

            RST_LOCK_FAIL = -10,
            RST_ADD_TE_ERR = -11,
            RST_CREATE_FAIL = -12,
            RST_ARMY_NOT_ENOUGH = -20,
            RST_HIRE_SHADOW_FAIL = -21,
        }
    };

    /// <summary>
    /// Its fields and codes are identical to the world-boss result below. Each still declares its
    /// own nested enum type, so a value must be compared through the enum of the struct in hand.
    /// </summary>
    internal struct STC_GAMECMD_START_COMBAT_WORLDRES_T
    {
        public int nRst1;
        public uint nMarchTime2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_OBJ_NOT_EXIST = -2,
            RST_ERR_ARMY_POSITION = -3,
            RST_MARCH_QUEUE_FULL = -4,

            RST_ARMY_NOT_ENOUGH = -10,
            RST_CITY_OCCUPIED = -99,
        }
    };

    internal struct STC_GAMECMD_START_COMBAT_WORLD_BOSS_T
    {
        public int nRst1;
        public uint nMarchTime2;

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_OBJ_NOT_EXIST = -2,
            RST_ERR_ARMY_POSITION = -3,
            RST_MARCH_QUEUE_FULL = -4,

            RST_ARMY_NOT_ENOUGH = -10,
            RST_CITY_OCCUPIED = -99,
        }
    };

    /// <summary>
    /// Carries no result code, only a 64-bit event id paired with a 32-bit nExcelID2.
    /// </summary>
    internal struct STC_GAMECMD_STATUS_TE_T
    {
        public ulong nEventID1;
        public uint nExcelID2;
    };

    internal struct STC_GAMECMD_STORE_BILL_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            /// <summary>
            /// The only failure code, and the only name here without the RST_ prefix.
            /// </summary>
            ADD_BILL_ERR = -1,
        }
    };

    internal struct STC_GAMECMD_TE_MAKE_DIAMOND_T
    {
        public ulong nEventID1;
        public uint nNum2;
    };

    internal struct STC_GAMECMD_TE_MAKE_EQUIPMENT_T
    {
        public ulong nEventID1;
        public uint nExcelID2;
        public uint nNum3;
    };

    /// <summary>
    /// The first three fields mirror the equipment result above. The nNew* fields that follow are a
    /// second set of queue, id, count, 64-bit event and time values in the same message.
    /// </summary>
    internal struct STC_GAMECMD_TE_MAKE_ITEM_T
    {
        public ulong nEventID1;
        public uint nExcelID2;
        public uint nNum3;
        public uint nNewQueueID4;
        public uint nNewExcelID5;
        public uint nNewNum6;
        public ulong nNewEventID7;
        public uint nNewTime8;
    };

    internal struct STC_GAMECMD_TOTAL_RECHARGE_AWARD_T
    {
        public uint nTotalDiamond1;
        public uint nAwardDiamond2;
        /// <summary>
        /// A signed int, while the two diamond totals before it are unsigned.
        /// </summary>
        public int nItemUnitNum3;
    };

    /// <summary>
    /// Same shape as the item result, with level and type values added to both the first set and
    /// the nNew* set.
    /// </summary>
    internal struct STC_GAMECMD_TRAIN_ARMY_TE_T
    {
        public ulong nEventID1;
        public uint nExcelID2;
        public uint nLevel3;
        public uint nNum4;
        public uint nNewQueueID5;
        public uint nNewType6;
        public uint nNewExcelID7;
        public uint nNewLevel8;
        public uint nNewNum9;
        public ulong nNewEventID10;
        public uint nNewTime11;
    };

    internal struct STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T
    {
        public int nRst1;
        public uint nAutoID2;
        public uint nDstExcelID3;
        public uint nDiamond4;

        public enum enum_rst
        {
            RST_OK = 0,
            DST_NOT_RESOURCE = -1,
            BUILDING_NOT_EXISTS = -2,
            SRC_NOT_RESOURCE = -3,
            DST_SRC_SAME = -4,

            /// <summary>
            /// Set apart at -10 from the -1 to -4 codes. The unsigned nDiamond4 travels in the same
            /// message.
            /// </summary>
            DIAMOND_NOT_ENOUGH = -10,
        }
    };

    internal struct STC_GAMECMD_UNEQUIP_EQUIPMENT_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_EQUIP = -1,
        }
    };

    /// <summary>
    /// Carries a 64-bit event id, queue and time values, from and to levels, a count, and four
    /// unsigned resource amounts. RST_RES at -10 is the only code beyond -4.
    /// </summary>
    internal struct STC_GAMECMD_UPGRADE_ARMY_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nFromLevel3;
        public uint nToLevel4;
        public uint nNum5;
        public ulong nEventID6;
        public uint nQueueID7;
        public uint nUseTime8;
        public uint nFood9;
        public uint nWood10;
        public uint nOre11;
        public uint nGold12;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_ARMY_LEVEL_ERR = -1,
            RST_BARRACK_LEVEL = -2,
            RST_SRC_ARMY_NUM = -3,
            RST_WAIT_QUEUE_FULL = -4,

            RST_RES = -10,
        }
    };

    internal struct STC_GAMECMD_UPGRADE_SKILL_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nLevel3;
        /// <summary>
        /// Stored as a byte rather than a bool, like every b-prefixed field in these structs.
        /// </summary>
        public byte bUseDiamond4;
        public uint nDiamond5;
        public uint nNum6;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_SKILL_TOP = -1,
            RST_NO_ITEM = -2,
            RST_CHAR_LEVEL_LOW = -3,

            /// <summary>
            /// The two lack codes sit at -20 and -21, with nothing between -3 and -20.
            /// </summary>
            RST_LACK_DIAMOND = -20,
            RST_LACK_ITEM = -21,
        }
    };

    /// <summary>
    /// Its RST_ARMY_NOT_ENOUGH is -4, not the -10 that most sibling enums use for that name.
    /// </summary>
    internal struct STC_GAMECMD_UPLOAD_ARENA_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_ARMY = -1,
            RST_POS_TOO_MANY = -2,
            RST_ERR_POSITION = -3,
            RST_ARMY_NOT_ENOUGH = -4,
        }
    };
    
    internal struct STC_GAMECMD_UPLOAD_SHADOW_T
    {
        public int nRst1;
        public uint nNewForce2; // 上阵army的总战力
        public uint nNewTotalForce3; // 上阵army+草地army的战力
        public enum enum_rst
        {
            RST_OK = 0,
            /// <summary>
            /// These names carry no RST_ prefix, and the enum closes with "};", which C# accepts.
            /// </summary>
            ARMY_POS_EMPTY = -1,
            ARMY_POS_TOO_MANY = -2,
            ARMY_POS_ERR = -3,
            ARMY_FORCE_LOW = -4,
        };
    };

    /// <summary>
    /// Mixes three bands, near -10, near -20 and at -1010/-1011. There are three distinct
    /// ALREADY_USED names, at -10, -12 and -1010, so each must be matched by its own value.
    /// </summary>
    internal struct STC_GAMECMD_USE_CARD_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_CHECK_ERROR = -1,
            RST_ALREADY_USED = -10,
            RST_TYPE_NOT_EXISTS = -11,
            RST_ALREADY_USED_1 = -12,

            RST_ACCOUNT_USED_FULL = -20,
            RST_CHAR_USED_FULL = -21,

            RST_ALREADY_USED_2 = -1010,
            RST_ADD_MAIL_FAIL = -1011,
        }

    }

    internal struct STC_GAMECMD_USE_ITEM_ACCELERATE_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public ulong nEventID4;
        public uint nTEType5;
        public uint nTime6;
        /// <summary>
        /// A byte flag followed by an unsigned diamond count. The same bBuyFirst-then-nDiamond pair
        /// recurs in the experience, move, resource and status results below.
        /// </summary>
        public byte bBuyFirst7;
        public uint nDiamond8;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,
            NO_NEED_ACCE = -3,

            ITEM_NUM_NOT_ENOUGH = -10,

            RST_LACK_DIAMOND = -20,
        }
    };

    internal struct STC_GAMECMD_USE_ITEM_ARMY_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,

            ITEM_NUM_NOT_ENOUGH = -10,
            ADD_ARMY_FAIL = -11,
        }
    };

    internal struct STC_GAMECMD_USE_ITEM_ARMY_WITH_COST_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        /// <summary>
        /// Signed, unlike the unsigned nExcelID2 and nNum3 before it.
        /// </summary>
        public int nExtCostItemUnitNum4;
        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,
            ITEM_CFG_ERR = -3,

            ITEM_NUM_NOT_ENOUGH = -10,
            ADD_ARMY_FAIL = -11,
            EXT_COST_ITEM_NUM_NOT_ENOUGH = -12,
        }
    }

    /// <summary>
    /// Returns two unit counts, and its two add failures have separate codes, -11 and -12.
    /// </summary>
    internal struct STC_GAMECMD_USE_ITEM_BOX_RAND_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public uint nItemUnitNum4;
        public uint nEquipUnitNum5;
        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,
            ITEM_CFG_ERR = -3,

            ITEM_NUM_NOT_ENOUGH = -10,
            ADD_ITEM_FAIL = -11,
            ADD_EQUIP_FAIL = -12,
        }
    }

    internal struct STC_GAMECMD_USE_ITEM_BOX_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public uint nItemUnitNum4;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,

            ITEM_NUM_NOT_ENOUGH = -10,
            ADD_ITEM_FAIL = -11,
        }
    };
    
    internal struct STC_GAMECMD_USE_ITEM_EXP_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public byte bBuyFirst4;
        public uint nDiamond5;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,

            ITEM_NUM_NOT_ENOUGH = -10,
        }
    };

    /// <summary>
    /// Has the same codes as the plain move result below but no bBuyFirst flag or diamond count.
    /// </summary>
    internal struct STC_GAMECMD_USE_ITEM_MOVE_RAND_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nPosX3;
        public uint nPosY4;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,
            NO_AVAIL_POS = -3,

            ITEM_NUM_NOT_ENOUGH = -10,

            RST_CITY_OCCUPIED = -99,
        }
    };

    internal struct STC_GAMECMD_USE_ITEM_MOVE_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nPosX3;
        public uint nPosY4;
        public byte bBuyFirst5;
        public uint nDiamond6;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,
            NO_AVAIL_POS = -3,

            ITEM_NUM_NOT_ENOUGH = -10,

            RST_CITY_OCCUPIED = -99,
        }
    };

    internal struct STC_GAMECMD_USE_ITEM_RESOURCE_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public byte bBuyFirst4;
        public uint nDiamond5;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,

            ITEM_NUM_NOT_ENOUGH = -10,

            RST_LACK_DIAMOND = -20,
        }
    };

    internal struct STC_GAMECMD_USE_ITEM_STATUS_T
    {
        public int nRst1;
        public uint nExcelID2;
        public uint nNum3;
        public byte bBuyFirst4;
        public uint nDiamond5;
        public uint nStatusUnitNum6;

        public enum enum_rst
        {
            RST_OK = 0,
            ITEM_NOT_EXIST = -1,
            ITEM_TYPE_ERR = -2,

            ITEM_NUM_NOT_ENOUGH = -10,

            RST_LACK_DIAMOND = -20,
        }
    };

    /// <summary>
    /// All failure codes sit in -1 to -4, with no band at -10, and none carries the RST_ prefix.
    /// </summary>
    internal struct STC_GAMECMD_WATER_WISH_TREE_T
    {
        public int nRst1;
        public ulong nObjID2;
        public enum enum_rst
        {
            RST_OK = 0,

            ALREADY_RIPE = -1,
            BEGIN_RIPEN = -2, //这个错误主要是由于中央服务器更新导致的
            WATER_IN_CD = -3,
            ALREADY_WATERED = -4,
        }
    };

    internal struct STC_GAMECMD_WORLD_BOSS_CITY_GET_RANK_GUILD_MEMBER_T
    {
        public int nRst1;
        /// <summary>
        /// A signed int here, while the guild-rank struct below stores its nNum2 as uint. Assigning
        /// one to the other therefore needs an explicit cast.
        /// </summary>
        public int nNum2;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    };

    internal struct STC_GAMECMD_WORLD_BOSS_CITY_GET_RANK_GUILD_T
    {
        public int nRst1;
        public uint nNum2;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    }
    
    /// <summary>
    /// As in all the world-boss results here, the enum names only RST_OK, so any nonzero nRst1 has
    /// no name. This one reports both a total count and a count for the current message.
    /// </summary>
    internal struct STC_GAMECMD_WORLD_BOSS_GET_CITY_LIST_T
    {
        public int nRst1;
        public uint nTotalNum2;
        public uint nNum3;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    };

    internal struct STC_GAMECMD_WORLD_BOSS_GET_CITY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    };

    internal struct STC_GAMECMD_WORLD_BOSS_GET_RANK_PLAYER_LAST_T
    {
        public int nRst1;
        public uint nTotalNum2;
        public uint nNum3;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    };

    internal struct STC_GAMECMD_WORLD_BOSS_GET_RANK_PLAYER_T
    {
        public int nRst1;
        public uint nTotalNum2;
        public uint nNum3;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    }

    internal struct STC_GAMECMD_WORLD_BOSS_GET_STATUS_T
    {
        public int nRst1;
        public uint nScore2;
        /// <summary>
        /// An unsigned count, so it can't hold a negative remaining time.
        /// </summary>
        public uint nEndLeftTime3;
        public enum enum_rst
        {
            RST_OK = 0,
        }
    };


    /// <summary>
    /// Unlike the fixed-length name arrays, szText4 has no Len constant. A signed nTextLen3 comes
    /// before it, and szText4 stays null until assigned.
    /// </summary>
    internal struct STC_GAMECMD_WORLD_NOTIFY_T
    {
        public uint nChatID1;
        public uint nTime2;
        public int nTextLen3;
        public byte[] szText4;
    };

    internal struct SelfGuildJoinEvent
    {
        public ulong nGuildID1;
        public byte[] szGuildName3;
        /// <summary>
        /// Takes the number skipped between nGuildID1 and szGuildName3. As a const it is the same
        /// for every instance.
        /// </summary>
        public const int Len2 = 32;
    };

    /// <summary>
    /// Besides position and load, carries one unsigned produce value for each of four resources and
    /// a left/total time pair.
    /// </summary>
    public struct SelfOccupy
    {
        public ulong nCharID1;
        public byte[] szName3;
        public uint nPosX4;
        public uint nPosY5;
        public uint nLoad6;
        public uint nFoodProduce7;
        public uint nWoodProduce8;
        public uint nOreProduce9;
        public uint nGoldProduce10;
        public uint nLeftTime11;
        public uint nTotalTime12;
        public const int Len2 = 32;
    };

    public struct SentAssistDefender
    {
        public ulong nAccountID1;
        public uint nID2;
        public byte[] szName4;
        public uint nPosX5;
        public uint nPosY6;
        public const int Len3 = 32;
    }


    public struct ShadowUnit
    {
        public ulong nAccountID1;
        public byte[] szName3;
        public uint nLevel4;
        public uint nArmyForce5;
        public uint nHeadID6;
        public const int Len2 = 32;
    };

    internal struct SimpleCityCard
    {
        public ulong nAccountID1;
        public byte[] szName3;
        public byte[] szGuildName5;
        public uint nPosX6;
        public uint nPosY7;
        public byte bProtected8;
        public uint CharLevel9;
        public uint nTotalArmyForce10; // 总战力
        public byte bOccupied11; //是否被占领
        /// <summary>
        /// Len2 and Len4 fill the gaps before szName3 and szGuildName5. Both are 32.
        /// </summary>
        public const int Len2 = 32;
        public const int Len4 = 32;
    };

    public struct SkillUnit
    {
        public uint nExcelID1;
        public uint nLevel2;
    };

    public struct StatusUnit
    {
        public ulong nEventID1;
        public uint nExcelID2;
        public uint nLeftTime3;
    };

    internal struct SystemStatus
    {
        public uint nExcelID1;
        /// <summary>
        /// A signed int, unlike the uint nLeftTime fields in the other unit structs, so it alone
        /// can hold a negative value.
        /// </summary>
        public int nLeftTime2;
    };

    public struct TEMakeDiamondUnit
    {
        public ulong nEventID1;
        public uint nNum2;
        public uint nLeftTime3;
        public uint nTotalTime4;
    };

    public struct TEMakeEquipUnit
    {
        public ulong nEventID1;
        public uint nExcelID2;
        public uint nNum3;
        public uint nLeftTime4;
        public uint nTotalTime5;
    };

    public struct TEMakeItemUnit
    {
        public ulong nEventID1;
        public uint nExcelID2;
        public uint nNum3;
        public uint nLeftTime4;
        public uint nTotalTime5;
    };

    /// <summary>
    /// Its constants len2, len4 and len6 (32, 33 and 64) take the numbers before szAccountName3,
    /// szPass5 and szDeviceID7. The arrays themselves start null, and nothing here sizes them.
    /// </summary>
    internal struct TTY_CLIENT_LPGAMEPLAY_CREATEACCOUNT_T
    {
        public byte nCmd1;
        public byte[] szAccountName3;
        public byte[] szPass5;
        public byte[] szDeviceID7;
        public uint nDeviceType8;
        public byte bUseRandomName9;
        public int nAppID10;

        public const int len2 = 32;
        public const int len4 = 33;
        public const int len6 = 64;
    }

    internal struct TTY_CLIENT_LPGAMEPLAY_CREATECHAR_T
    {
        public byte nCmd1;
        public byte[] szName3;
        public uint nHeadID4;

        public const int szNameLen2 = 32;
    };

    internal struct TTY_CLIENT_LPGAMEPLAY_LOGIN_BY_DEVICEID_T
    {
        public byte nCmd1;
        public byte[] szDeviceID3;
        public uint nDeviceType4;
        public uint nAppID5;

        /// <summary>
        /// The same value, 64, as the device-id constants in the account-creation and login
        /// structs.
        /// </summary>
        public const int Len2 = 64;
    }

    /// <summary>
    /// szAccount3 and szDeviceID7 have constants (32 and 64), but szPass9 has none. Instead a
    /// signed nPassLen8 is placed just before it.
    /// </summary>
    internal struct TTY_CLIENT_LPGAMEPLAY_LOGIN_T
    {
        public byte nCmd1;
        public byte[] szAccount3;
        public uint nDeviceType4;
        public uint nAppID5;
        public byte[] szDeviceID7;
        public int nPassLen8;
        public byte[] szPass9;

        public const int szAccountLen2 = 32;
        public const int Len6 = 64;
    };

    internal struct TTY_CLIENT_LPGAMEPLAY_LOGOUT_T
    {
        public byte nCmd1;
    };

    public struct TechnologyUnit
    {
        public uint nExcelID1;
        public uint nLevel2;
    };

    public struct TimedStoreUnit
    {
        public uint nType1;
        public uint nExcelID2;
        public uint nLeftNum3;
        public uint nMaxNum4;
        public uint nBoughtNum5;
        public uint nLimitNum6;
        public uint nLeftTime7;
        public uint Price8;
        public byte Flag9;

        /// <summary>
        /// Starts at 1, so an nType1 of 0, its default, matches neither name. nType1 is uint and
        /// the enum is int-based, so comparing them needs a cast.
        /// </summary>
        public enum enum_type
        {
            ts_type_item = 1,
            ts_type_equip = 2,
        }
    };

    public struct VictorPathLevelStar
    {
        public uint nLevel1;
        public uint nStar2;
    };

    internal struct VictorPathStageStar
    {
        public uint nStage1;
        public uint nStar2;
    };

    public struct WishTreeLog
    {
        public ulong AccountID1;
        public uint nTime2;
        public byte[] szName4;
        public byte[] szGuildName6;
        public byte bCanWater7;
        public const int Len3 = 32;
        public const int Len5 = 32;
    };

    public struct WorldBossCityDetail
    {
        public byte[] szName2;
        public uint nPosX3;
        public uint nPosY4;
        public uint nLevel5;
        public uint nArmyForce6;
        public uint nTotalArmyForce7;
        public uint nCombatArmyUnitNum8;
        /// <summary>
        /// 33 here and in the list unit below, one more than the 32 used for names in most other
        /// structs.
        /// </summary>
        public const int Len1 = 33;
    };

    public struct WorldBossCityListUnit
    {
        public byte[] szName2;
        public uint nPosX3;
        public uint nPosY4;
        public uint nLevel5;
        public uint nArmyForce6;
        public uint nTotalArmyForce7;
        public const int Len1 = 33;
    };

    /// <summary>
    /// Joins a rank, a 64-bit guild id, a score and a bonus to a 32-byte name, per Len4.
    /// </summary>
    public struct WorldBossCityRankGuild
    {
        public uint nRank1;
        public ulong nGuildID2;
        public uint nScore3;
        public byte[] szName5;
        public uint Bonus6;
        public const int Len4 = 32;
    };

    public struct WorldBossCityRankGuildMember
    {
        public ulong nCharID1;
        public uint nScore2;
        public byte[] szName4;
        public const int Len3 = 32;
    };

    public struct WorldBossRankPlayer
    {
        public uint nRank1;
        public ulong nCharID2;
        public uint nScore3;
        public byte[] szName5;
        public byte[] szGuildName7;
        public const int Len4 = 32;
        public const int Len6 = 32;
    };

    /// <summary>
    /// State5 is a byte, while state_type is an int-based enum with values 0 to 2. A byte holds
    /// those values, but converting either way needs an explicit cast.
    /// </summary>
    internal struct WorldResSimpleInfo
    {
        public uint nPosX1;
        public uint nPosY2;
        public uint nType3;
        public uint nLevel4;
        public byte State5;
        public enum state_type
        {
            state_occupy_none = 0,
            state_occupy_self = 1,
            state_occupy_other = 2,
        }
    };
};
