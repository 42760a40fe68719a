/*
 * Defines fixed-shape command records for the game, one value type per command, with no behaviour
 * of their own. Every struct begins with the same two fields, a one-byte nCmd1 and a four-byte
 * nGameCmd2, followed by that command's own arguments. No struct carries a StructLayout attribute,
 * so C# gives each the default sequential layout. When converted with Marshal, fields keep
 * declaration order with natural alignment under the default packing of 8. Arrays marked MarshalAs
 * ByValArray are laid inline at exactly their SizeConst length, so each struct has one fixed
 * marshaled size whatever its count fields hold.
 */
using System.Runtime.InteropServices;		//StructLayout
using System;
using CTSCMD;

#region CLIENT-TO-SERVER COMMAND DATA STRUCTURES

namespace CTSCMD
{
    /// <summary>
    /// Marshaled layout traced field by field: nCmd1 at 0, nGameCmd2 at 4, nItemID3 at 8 (aligned
    /// to 8), nNum4 at 16..19. The struct is then padded from 20 to 24 bytes, because its largest
    /// field is 8 bytes wide.
    /// </summary>
    internal struct CTS_GAMECMD_DEL_ITEM_T               //INETCMD_GAMECMD_DEL_ITEM
    {
        /// <summary>
        /// The shared leading byte is followed by three padding bytes in the marshaled form, so
        /// nGameCmd2 always starts at offset 4 in every struct here.
        /// </summary>
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nItemID3;
        public Int32 nNum4;
    }

    /// <summary>
    /// A struct with only the shared header marshals to 8 bytes (1 + 3 padding + 4). Every other
    /// header-only struct below has this same size.
    /// </summary>
    internal struct CTS_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T               //INETCMD_GAMECMD_DIRECT_FINISH_DAILY_QUEST
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_INSTANCE_CONFIG_HERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
        public Int32 nNum4;
        /// <summary>
        /// The array field is a reference and is null in a default struct, so give it exactly five
        /// elements before marshaling. All five UInt64 slots are written inline whatever nNum4
        /// holds: the array starts at offset 24 (after nNum4 at 16 and padding), and the struct
        /// totals 64 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt64[] nHeroID5;//UInt64
    }

    internal struct CTS_GAMECMD_INSTANCE_SAVE_HERO_DEPLOY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
        public Int32 nNum4;
        /// <summary>
        /// Only five raw bytes are laid inline here, starting at offset 20 right after nNum4,
        /// because byte arrays need no alignment. The data ends at 25 and the struct pads to 32
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] data5;//Byte  一个unsigned long long为8个字节
    }
    /// <summary>
    /// The Int32 nExcelID3 at offset 8 fills the slot before the first UInt64, so nInstnaceID4
    /// starts at 16 with no gap. nObjID5 sits at 24, for a total of 32 bytes.
    /// </summary>
    internal struct CTS_GAMECMD_KICK_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public UInt64 nInstnaceID4;
        public UInt64 nObjID5;
    }

    /// <summary>
    /// Two UInt64 fields at offsets 8 and 16 give a 24-byte struct.
    /// </summary>
    internal struct CTS_GAMECMD_INSTANCE_KICK_PLAYER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
        public UInt64 nObjID4;
    }
    
    internal struct CTS_GAMECMD_INSTANCE_READY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
        /// <summary>
        /// A Byte rather than a bool, so the marshaler writes exactly one byte here instead of the
        /// four-byte default it uses for bool fields. With padding the struct is 24 bytes (17 used,
        /// rounded to 8).
        /// </summary>
        public Byte bReady4;
    }

    /// <summary>
    /// No 8-byte field here, so alignment is 4 and the struct is 12 bytes: header in 8, then
    /// nCombatType3 at offset 8.
    /// </summary>
    internal struct CTS_GAMECMD_INSTANCE_BUY_NUM_T               //INETCMD_GAMECMD_INSTANCE_BUY_NUM
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nCombatType3;
    }

    internal struct CTS_GAMECMD_CONFIG_CITY_DEFENSE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        /// <summary>
        /// A one-byte flag at offset 8; it is followed by three padding bytes so that nSize4 lands
        /// at 12.
        /// </summary>
        public Byte bAutoSupply3;
        public Int32 nSize4;
        /// <summary>
        /// The count in nSize4 is separate from this buffer, which always marshals as five bytes at
        /// offset 16. The struct ends at 21 and pads to 24 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] nHeroData5;
    }

    /// <summary>
    /// Header plus one UInt64 at offset 8 makes 16 bytes. The two structs that follow have the same
    /// shape.
    /// </summary>
    internal struct CTS_GAMECMD_EXIT_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }

    internal struct CTS_GAMECMD_JOIN_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }

    /// <summary>
    /// Two uints at offsets 8 and 12 make 16 bytes. CTS_GAMECMD_GET_INSTANCE_LIST_T below has the
    /// identical shape.
    /// </summary>
    internal struct CTS_GAMECMD_CREATE_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
        public uint nStage4;
    }

    /// <summary>
    /// The five hero ids are separate UInt64 fields rather than an array, so a default value of
    /// this struct marshals without first allocating anything. Offsets are: nExcelID3 at 8,
    /// nInstanceID4 at 16, then n1Hero5 through n5Hero9 at 24, 32, 40, 48 and 56, for 64 bytes in
    /// all.
    /// </summary>
    internal struct CTS_GAMECMD_CONFIG_INSTANCEHERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public UInt64 nInstanceID4;
        public UInt64 n1Hero5;
        public UInt64 n2Hero6;
        public UInt64 n3Hero7;
        public UInt64 n4Hero8;
        public UInt64 n5Hero9;
    }

    /// <summary>
    /// Declared public, while every other struct here is internal, so it is visible outside this
    /// assembly. Its layout is nCombatType3 at 8, then nInstanceID4 aligned to 16, giving 24 bytes.
    /// </summary>
    public struct CTS_GAMECMD_INSTANCE_SUPPLY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nCombatType3;
        public UInt64 nInstanceID4;
    }

    internal struct CTS_GAMECMD_GET_BUILDING_TE_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    /// <summary>
    /// The UInt64 at offset 8 gives 16 bytes. CTS_GAMECMD_GET_PRODUCTION_EVENT_T further down has
    /// the same shape.
    /// </summary>
    internal struct CTS_GAMECMD_GET_PRODUCTION_TE_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nAccountID3;
    }

    internal struct CTS_GAMECMD_GET_TRAINING_TE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_RESEARCH_TE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_VALOR_CITY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    /// <summary>
    /// Paging arguments as two uints at offsets 8 and 12, for 16 bytes. The three structs that
    /// follow and CTS_GAMECMD_GET_GOLD_DEAL_T share exactly this layout, so layout alone cannot
    /// tell them apart.
    /// </summary>
    internal struct CTS_GAMECMD_GET_VALOR_WAR_LOG_ALLIANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPage3;
        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_GET_VALOR_WAR_LOG_MAN_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPage3;
        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_GET_VALOR_WAR_RANK_ALLIANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPage3;
        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_GET_VALOR_WAR_RANK_MAN_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPage3;
        public uint nPageSize4;
    }
    
    internal struct CTS_GAMECMD_GET_COMBAT_LOG_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }

    internal struct CTS_GAMECMD_OPERATE_READ_NOTIFICATION_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nNotificationID3;
    }

    internal struct CTS_GAMECMD_FINISH_ONLINE_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
    }

    /// <summary>
    /// Two uints at offsets 8 and 12, for 16 bytes. The single-argument quest structs around it
    /// stop at 12 bytes.
    /// </summary>
    internal struct CTS_GAMECMD_FINISH_BUILDING_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
        public uint nBuildingID4;
    }
    
    internal struct CTS_GAMECMD_FINISH_CHAR_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
    }

    internal struct CTS_GAMECMD_FINISH_DAILY_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_FINISH_NEWBIE_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nStep3;
    }

    internal struct CTS_GAMECMD_GET_ONLINE_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_BUILDING_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_CHAR_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_CHAR_ATB_T_OLD
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_IMPORTANT_CHAR_ATB_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_BUILDING_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    
    internal struct CTS_GAMECMD_GET_GEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_EQUIP_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    
    internal struct CTS_GAMECMD_GET_TECHNOLOGY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_HERO_DATA_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nNum3;
        /// <summary>
        /// Same rule as the other five-slot arrays: the reference starts null and must hold five
        /// elements when marshaled. After nNum3 at offset 8, the array aligns to 16 and the struct
        /// totals 56 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt64[] HeroIDs4;
    }

    internal struct CTS_GAMECMD_GET_TILE_INFO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPosX3;
        public uint nPosY4;
    }
   
    /// <summary>
    /// Four coordinate uints at offsets 8, 12, 16 and 20 make a 24-byte struct.
    /// CTS_GAMECMD_GET_TILE_INFO_T above carries only the first pair and is 16 bytes.
    /// </summary>
    internal struct CTS_GAMECMD_GET_WORLD_AREA_INFO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPosX3;
        public uint nPosY4;
        public uint nToPosX5;
        public uint nToPosY6;
    }

    internal struct CTS_GAMECMD_GET_WORLD_RES_CARD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nID3;
    }

    internal struct CTS_GAMECMD_GET_NOTIFICATION_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ENEMY_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_FRIEND_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    internal struct CTS_GAMECMD_GET_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_FINISHED_QUEST_NUM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    internal struct CTS_GAMECMD_GET_DAILY_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    /// <summary>
    /// One uint after the header gives 12 bytes. CTS_GAMECMD_GET_INSTANCESTATUS_T just below has
    /// only the header and is 8 bytes, despite the similar name.
    /// </summary>
    internal struct CTS_GAMECMD_GET_INSTANCE_STATUS_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nCombatType3;
    }

    internal struct CTS_GAMECMD_GET_INSTANCESTATUS_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    /// <summary>
    /// Header plus one UInt64, 16 bytes. Compare CTS_GAMECMD_GET_INSTANCELOOT_T below, which has a
    /// different shape.
    /// </summary>
    internal struct CTS_GAMECMD_GET_INSTANCE_LOOT_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }

    internal struct CTS_GAMECMD_GET_INSTANCE_CHAR_DATA_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }

    /// <summary>
    /// Two Int32 fields at offsets 8 and 12, 16 bytes.
    /// </summary>
    internal struct CTS_GAMECMD_GET_INSTANCEDESC_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public Int32 nClass4;
    }

    /// <summary>
    /// Unlike CTS_GAMECMD_GET_INSTANCE_LOOT_T, this adds an Int32 nExcelID3 at offset 8 before
    /// nInstanceID4 at 16, so it marshals to 24 bytes, not 16. CTS_GAMECMD_GET_INSTANCEDATA_T below
    /// matches it byte for byte.
    /// </summary>
    internal struct CTS_GAMECMD_GET_INSTANCELOOT_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public UInt64 nInstanceID4;
    }

    internal struct CTS_GAMECMD_GET_INSTANCEDATA_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public UInt64 nInstanceID4;
    }

    internal struct CTS_GAMECMD_GET_INSTANCE_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
        public uint nStage4;
    }

    internal struct CTS_GAMECMD_GET_INSTANCE_HERO_DATA_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }

    /// <summary>
    /// Header plus a UInt64 event id at offset 8, 16 bytes. The two combat-log structs that follow
    /// share this layout.
    /// </summary>
    internal struct CTS_GAMECMD_GET_COMBAT_LOG_VALORCITY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nEventID3;
    }

    internal struct CTS_GAMECMD_GET_COMBAT_LOG_WORLDRES_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nEventID3;
    }

    internal struct CTS_GAMECMD_GET_COMBAT_LOG_PVP_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nEventID3;
    }

    internal struct CTS_GAMECMD_GET_DEFENDER_DEPLOY_VICTORPATH_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nLevel3;
    }

    /// <summary>
    /// Three uints at offsets 8, 12 and 16 make 20 bytes. The victor-path variant above carries a
    /// single uint and is 12 bytes.
    /// </summary>
    internal struct CTS_GAMECMD_GET_DEFENDER_DEPLOY_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
        public uint nStageID4;
        public uint nLevel5;
    }
    internal struct CTS_GAMECMD_GET_MAIL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nFromNum3;
        public uint nToNum4;
        /// <summary>
        /// The trailing Byte still costs four bytes after padding: 17 bytes are used, and alignment
        /// 4 rounds the size up to 20.
        /// </summary>
        public Byte nType5;
    }

    internal struct CTS_GAMECMD_GET_PRIVATE_LOG_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_MARCH_STATUS_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    

    internal struct CTS_GAMECMD_GET_MY_ALLIANCE_JOIN_EVENT_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_JOIN_EVENT_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_MEMBER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_BUILDING_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_BUILDING_TE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_INFO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_LOG_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_MAIL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_ALLIANCE_TRADE_INFO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_PAY_SERIAL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_GOLD_DEAL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPage3;
        public uint nPageSize4;
    }

    internal struct CTS_GAMECMD_GET_SELF_GOLD_DEAL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    internal struct CTS_GAMECMD_GET_PRODUCTION_EVENT_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nAccountID3;
    }

    internal struct CTS_GAMECMD_GET_SOLDIER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
    
    internal struct CTS_GAMECMD_GET_SERVER_TIME_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }


    /// <summary>
    /// Two UInt64 ids at 8 and 16, then two Int32 fields at 24 and 28, make exactly 32 bytes with
    /// no tail padding.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_MOUNT_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
        public UInt64 nEquipID4;
        public Int32 nSlotIdx5;
        public Int32 nExcelID6;
    }        

    /// <summary>
    /// Three uints at offsets 8, 12 and 16, 20 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_GET_GOLDMINE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nArea3;
        public uint nLevel4;
        public uint nIdx5;
    }

    unsafe internal struct CTS_GAMECMD_GET_SELF_GOLDMINE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_GOLDMINE_CONFIG_HERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nSize3;
        /// <summary>
        /// Five inline bytes at offset 12, right after nSize3. The struct ends at 17 and pads to
        /// 20, because no field here needs 8-byte alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] nHeroData4;
    }    

    unsafe internal struct CTS_GAMECMD_HERO_SUPPLY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nCombatType3;
        public Int32 nNum4;
        /// <summary>
        /// nCombatType3 sits at 8 and nNum4 at 12, so the five-slot UInt64 array starts at 16 with
        /// no gap. The struct totals 56 bytes, and the array still needs five elements whatever
        /// nNum4 says.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt64[] HeroIDs5;
    }        

    unsafe internal struct CTS_GAMECMD_DROP_GOLDMINE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_GET_GOLDORE_SMP_INFO_ALL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nNum3;
        /// <summary>
        /// After nNum3 at offset 8, the array aligns to 16, so this also marshals to 56 bytes with
        /// five UInt64 slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt64[] AccountIdArray4;
    }        

    unsafe internal struct CTS_GAMECMD_GET_OTHER_GOLDORE_INFO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nAccountID3;
    }        

    unsafe internal struct CTS_GAMECMD_OPERATE_ABDICATE_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        /// <summary>
        /// A const is compile-time only and adds no bytes, so szMemberName4 follows nGameCmd2
        /// directly at offset 8, giving 40 bytes. Because SizeConst refers to len3, changing the
        /// constant changes both the marshaled size and the array length that must be supplied.
        /// </summary>
        public const Int32 len3 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szMemberName4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ACCEPT_ALLI_MEMBER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nMemberID3;
    }

    /// <summary>
    /// Four uints at offsets 8 through 20, 24 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_ACCE_BUILDING_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nAutoID3;
        public uint nType4;
        public uint nTime5;
        public uint nMoneyType6;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ACCE_GOLD_PRODUCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nAutoID3;
        public uint nTime4;
        public uint nMoneyType5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ACCE_RESEARCH_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
        public uint nTime4;
        public uint nMoneyType5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ADD_ALLIANCE_MAIL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nLen3;
        /// <summary>
        /// The length field and the buffer travel separately. The buffer is always 256 inline bytes
        /// at offset 12 whatever nLen3 holds, so the struct is 268 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] szText4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ADD_GM_MAIL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nLength3;
        /// <summary>
        /// 301 inline bytes at offset 12 end at 313. Alignment 4 pads the struct to 316 bytes, the
        /// only odd-length buffer here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301)]
        public Byte[] szGmMail4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ADD_GOLD_DEAL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nGold3;
        public uint nPrice4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ADD_GROW_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
        /// <summary>
        /// A float marshals as four bytes at offset 16 after the UInt64 hero id. The struct pads
        /// from 20 to 24.
        /// </summary>
        public float fGrow4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ADD_TRAINING_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nTimeUnitNum3;
        public Int32 nNum4;
        /// <summary>
        /// nTimeUnitNum3 at 8 and nNum4 at 12, then the five UInt64 slots at 16, for a total of 56
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt64[] HeroIDs5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_ALLIANCE_TRADE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_APPLY_FRIEND_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nPeerAccountID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_APPROVE_FRIEND_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nPeerAccountID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_BIND_DEVICE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        /// <summary>
        /// Here len3 is 64, so this buffer is twice the 32-byte name fields elsewhere. The struct
        /// is 72 bytes.
        /// </summary>
        public const Int32 len3 = 64;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szMAC4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_BUILD_ALLI_BUILDING_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_BUILD_BUILDING_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
        public uint nAutoID4;
    }

    /// <summary>
    /// The UInt64 at offset 8 and the uint at 16 end at 20, which rounds up to 24.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_BUY_GOLD_IN_MARKET_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nTransactionID3;
        public uint nMoneyType4;
    }

    /// <summary>
    /// Three uints at offsets 8, 12 and 16, 20 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_BUY_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
        public uint nNum4;
        public uint nMoneyType5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CANCEL_FRIEND_APPLY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nPeerAccountID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CANCEL_GOLD_DEAL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nTransactionID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CANCEL_JOIN_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CHANGE_HERO_NAME_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
        /// <summary>
        /// The const again takes no space: nHeroID3 at 8 is followed by the 32-byte name at 16, for
        /// 48 bytes in all.
        /// </summary>
        public const Int32 len4 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len4)]
        public Byte[] szNewName5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CHANGE_NAME_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public const Int32 len3 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szNewName4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CHECK_DRAW_LOTTERY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
    }

    /// <summary>
    /// The UInt64 at 8, then three Int32 fields at 16, 20 and 24, end at 28 and pad to 32.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_CONFIG_HERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
        public Int32 nArmyType4;
        public Int32 nArmyLevel5;
        public Int32 nArmyNum6;
    }

    /// <summary>
    /// Three uints, 20 bytes. CTS_GAMECMD_OPERATE_DISMISS_SOLDIER_T below has the identical layout.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_CONSCRIPT_SOLDIER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
        public uint nLevel4;
        public uint nNum5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CONTRIBUTE_ALLIANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nGold3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CONVERT_DIAMOND_GOLD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nDiamond3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_CREATE_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public const Int32 len3 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szAllianceName4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_DELETE_ENEMY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nEnemyID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_DELETE_FRIEND_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nFriendID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_DISMISS_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_DISMISS_SOLDIER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
        public uint nLevel4;
        public uint nNum5;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_DRAW_LOTTERY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_EXIT_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_EXIT_TRAINING_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_EXPEL_ALLI_MEMBER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nMemberID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_FETCH_CHRISTMAS_TREE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_FETCH_GOLD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nAutoID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_FETCH_LOTTERY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nMoneyType3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_FETCH_MAIL_REWARD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nMailID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_FIRE_HERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_GET_HERO_HIRE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_GET_HERO_REFRESH_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    /// <summary>
    /// The uint nSlotID3 at 8 leaves a four-byte gap before nHeroID4, which aligns to 16, so the
    /// struct is 24 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_HIRE_HERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nSlotID3;
        public UInt64 nHeroID4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_JOIN_ALLI_NAME_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public const Int32 len3 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szAllianceName4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_JOIN_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nAllianceID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_LEVELUP_HERO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_MOVE_CITY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nPosX3;
        public uint nPosY4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_PRODUCE_GOLD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nAutoID3;
        /// <summary>
        /// Stored as a uint, while the nested enum below has the default int underlying type, so a
        /// value needs an explicit cast: (uint)enum_produce.PRODUCE_FOUR gives 2.
        /// </summary>
        public uint nProductionChoice4;
        /// <summary>
        /// A nested type contributes nothing to the struct's layout, which stays 16 bytes: header
        /// plus two uints.
        /// </summary>
        public enum enum_produce
        {
            PRODUCE_HALF = 0,
            PRODUCE_ONE = 1,
            PRODUCE_FOUR = 2,
            PRODUCE_EIGHT = 3
        };
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_REFUSE_FRIEND_APPLY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nPeerAccountID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_REFUSE_JOIN_ALLI_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nApplicantID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_REGISTER_ACCOUNT_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public const Int32 len3 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szAccount4;
        /// <summary>
        /// Layout traced: szAccount4 fills 8..39, nPassLen5 sits at 40, szPass6 at 44..75,
        /// nOldPassLen7 at 76 and szOldPass8 at 80..111, so the struct is 112 bytes. The two
        /// password buffers use a literal 32 rather than len3, so changing len3 resizes only the
        /// account buffer.
        /// </summary>
        public Int32 nPassLen5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] szPass6;
        public Int32 nOldPassLen7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] szOldPass8;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_RESEARCH_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nExcelID3;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_SELL_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nItemID3;
        public uint nNum4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_SET_ALLI_INTRO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nLen3;
        /// <summary>
        /// Same shape as the alliance-mail struct: a separate length, then 256 inline bytes, 268
        /// bytes in total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] szIntroduction4;
    }

    /// <summary>
    /// The UInt64 at 8 and the uint at 16 pad to 24 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_SET_ALLI_POSITION_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nMemberID3;
        public uint nPosition4;
    }

    unsafe internal struct CTS_GAMECMD_OPERATE_SET_VIP_DISPLAY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        /// <summary>
        /// A single Byte rather than a bool, so one byte is written. The struct is 12 bytes after
        /// padding (9 used).
        /// </summary>
        public Byte bVipDisplay3;
    }

    /// <summary>
    /// The UInt64 at 8 and the uint at 16, 24 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_OPERATE_STEAL_GOLD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nPeerAccountID3;
        public uint nAutoID4;
    }

    unsafe internal struct CTS_GAMECMD_GET_MY_FRIEND_APPLY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_GET_OTHERS_FRIEND_APPLY_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
	
    /// <summary>
    /// Two Int32 fields at 8 and 12, 16 bytes. CTS_GAMECMD_DISCOMPOS_ITEM_T below is identical in
    /// layout.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_COMPOS_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public Int32 nNum4;
    }

    unsafe internal struct CTS_GAMECMD_DISCOMPOS_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
        public Int32 nNum4;
    }	
	
    /// <summary>
    /// Two uints bounding the range at offsets 8 and 12, 16 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_GET_ALLIANCE_CARD_BY_RANK_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nFromRank3;
        public uint nToRank4;
    }

    unsafe internal struct CTS_GAMECMD_GET_ALLIANCE_CARD_BY_ID_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nAllianceID3;
    }

    /// <summary>
    /// Three uints at offsets 8, 12 and 16, 20 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_GET_RANK_LIST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
        public uint nFrom4;
        public uint nNum5;
    }

    unsafe internal struct CTS_GAMECMD_GET_MY_RANK_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nType3;
    }

    unsafe internal struct CTS_GAMECMD_GET_DONATE_SOLDIER_QUEUE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_GET_LEFT_DONATE_SOLDIER_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_GET_CITY_DEFENSE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }

    unsafe internal struct CTS_GAMECMD_GET_PLAYERCARD_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nAccountID3;
    }

    unsafe internal struct CTS_GAMECMD_GET_PLAYERCARD_POS_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nPosX3;
        public uint nPosY4;
    }

    unsafe internal struct CTS_GAMECMD_GET_PLAYERCARD_NAME_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        /// <summary>
        /// The const adds no bytes, so the 32-byte name starts at offset 8 and the struct is 40
        /// bytes.
        /// </summary>
        public const Int32 len3 = 32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = len3)]
        public Byte[] szCharName4;
    }

    unsafe internal struct CTS_GAMECMD_DESTROY_INSTANCE_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nInstanceID3;
    }
	
    unsafe internal struct CTS_GAMECMD_GET_CHRISTMAS_TREE_INFO_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
    }
	
    /// <summary>
    /// One uint, 12 bytes. CTS_GAMECMD_DELETE_MAIL_T below has the same layout with a different
    /// argument.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_DELETE_MAIL_ALL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nMailType3;
    }

    unsafe internal struct CTS_GAMECMD_DELETE_MAIL_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public uint nMailID3;
    }

    /// <summary>
    /// Two UInt64 fields at 8 and 16, 24 bytes. CTS_GAMECMD_EQUIP_ITEM_T at the end of the
    /// namespace has the identical layout, so the two cannot be told apart by their bytes alone.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_DISEQUIP_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
        public UInt64 nItemID4;
    }

    /// <summary>
    /// A single Int32 after the header, 12 bytes.
    /// </summary>
    unsafe internal struct CTS_GAMECMD_DONE_QUEST_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public Int32 nExcelID3;
    }

    unsafe internal struct CTS_GAMECMD_EQUIP_ITEM_T
    {
        public Byte nCmd1;
        public uint nGameCmd2;
        public UInt64 nHeroID3;
        public UInt64 nItemID4;
    }

}

#endregion
