/*
 * Declares more plain field structs and small enums with no methods: item, alliance, building,
 * quest, ranking and combat records, plus connection messages that each begin with a byte nCmd1.
 * As in the other namespace, byte[] fields stay null until filled, and each const len takes the
 * gap in its struct's field numbering.
 */
namespace STCCMD
{
    internal struct AddItemDesc
    {
        public ulong nItemID1;
        /// <summary>
        /// nExcelID2 and nNum3 are signed here, while most id and count fields in these structs are
        /// uint.
        /// </summary>
        public int nExcelID2;
        public int nNum3;
    };

    public struct AllianceJoinEvent
    {
        public ulong nAccountID1;
        public byte[] szName3;
        public uint nLevel4;
        public uint nHeadID5;
        public const int len2 = 32;
    };

    public struct AllianceMemberUnit
    {
        public ulong nAccountID1;
        public byte[] szName3;
        public uint nPosition4;
        public uint nDevelopment5;
        public uint nTotalDevelopment6;
        public uint nLevel7;
        public uint nCup8;

        public const int len2 = 32;
    };

    /// <summary>
    /// Mixes signed int positions and counts with float Atk5 and Def6.
    /// </summary>
    public struct ArmyUnitOld
    {
        public int PosX1;
        public int PosY2;
        public int SoldierID3;
        public int SoldierLevel4;
        public float Atk5;
        public float Def6;
        public int Num7;
        public int nHurtNum8;
        public int DeadNum9;
    };

    public struct BuildingQuest
    {
        public uint nType1;
        public uint nBuildingID2;
        public uint nVal3;
        public byte bFinished4;
    };

    internal struct BuildingTEUnit
    {
        public uint nBeginTime1;
        public uint nEndTime2;
        public uint nAutoID3;
        public uint nExcelID4;
        public uint nType5;
    };

    internal struct BuildingUnit
    {
        public uint nAutoID1;
        public uint nExcelID2;
        public uint nLevel3;
    };

    public struct CAAFS4Web_CLIENT_CAAFS4WebINFO_T
    {
        public byte nCmd1;
        public byte nVerCmpMode2;
        public byte[] szVer4;
        /// <summary>
        /// A signed 16-bit value, while the queue-info struct below holds its queue size as int.
        /// </summary>
        public short nQueueSize5;
        public int nSelfNotify6;
        public int len7;
        public byte[] info8;

        public const int PNGS_VER_LEN3 = 32;

        public enum CAAFS4Web_CLIENT_CAAFS4WebINFO_T_CMD
        {
            /// <summary>
            /// The only named value. Zero, the default of an int field, has no name in this enum.
            /// </summary>
            SELF_NOTIFY_REFUSEALL = 1
        }
    };

    public struct CAAFS4Web_CLIENT_GOTOCLS4Web_T
    {
        public byte nCmd1;
        /// <summary>
        /// A signed 16-bit field: a port above 32767, such as 40000, stored in it reads back as
        /// -25536 unless converted with (ushort).
        /// </summary>
        public short nPort2;
        public int IP3;
        public int nPassword4;
        public int nClientID5;
    };

    public struct CAAFS4Web_CLIENT_QUEUEINFO_T
    {
        public byte nCmd1;
        public int nChannel2;
        public int nQueueSize3;
    };

    //角色的子命令及其返回结果
    internal enum CHAR_RST
    {
        TTY_CHARCMD_GETCHARINFO_SMP_RST = 0,
        TTY_CHARCMD_GETALLCHARINFO_SMP_RST = 1,
        /// <summary>
        /// The values skip 2 and 3, so those numbers have no name.
        /// </summary>
        TTY_CHARCMD_SELECT_RST = 4,
    }

    //内部返回结果
    internal enum CHAR_SUB_RST
    {
        TTY_CHARCMD_RST_OK = 0,
    }

    public struct ChallengeListUnit
    {
        public uint nRank1;
        public ulong nAccountID2;
        public byte[] szName4;
        public uint nLevel5;
        public uint nHeadID6;
        public uint nTotalForce7;
        public const int len3 = 32;
    }

    public struct CharQuest
    {
        public uint nType1;
        public uint nVal2;
        public byte bFinished3;
    };

    public struct CharRankInfo
    {
        public ulong nAccountID1;
        public byte[] szName3;
        public uint nLevel4;
        public uint nHeadID5;
        public uint nRank6;
        public uint nData7;
        public byte[] szAllianceName9;

        public const int len2 = 32;
        public const int len8 = 32;
    };

    internal struct CityCard
    {
        public ulong nAccountID1;
        public byte[] szName3;
        public uint nLevel4;
        public uint nVip5;
        public ulong nAllianceID6;
        /// <summary>
        /// Len7 (32) takes the number before this array, just as len2 does for szName3.
        /// </summary>
        public byte[] szAllianceName8;
        public uint nPosX9;
        public uint nPosY10;
        public uint nProtectTime11;
        public byte bDisplayVip12;
        public const int len2 = 32;
        public const int len7 = 32;
    };

    public struct CombatDesc
    {
        public ulong nCombatID1;
        public int nCombatType2;
        public ulong nObjID3;
        public int nRestTime4; //战斗剩余时间，单位为秒
        public int nStatus5;
        public byte[] szName7;
        public const int len6 = 32;
    };

    public struct DailyQuest
    {
        public uint nType1;
        public uint nStar2;
        public uint nCurVal3;
        public byte bFinished4;
        public byte bAccepted5;
    };
};
