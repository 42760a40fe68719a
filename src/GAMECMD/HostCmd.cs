/*
 * Declares one plain struct per game request kind; each holds that request's values as public
 * fields and has no methods or constructors. Every struct opens with a byte nCmd1 and a uint
 * nGameCmd2, followed by zero or more request-specific fields whose name suffixes rise in
 * declaration order. Variable-length data is a signed int count immediately followed by the array
 * it sizes, marked size(...) in the trailing comment, while fixed-width text is a byte array
 * paired with a LenN constant, marked len:32. Nothing in the structs allocates an array or checks
 * a count against one, so a default instance has null arrays and zero counts.
 */
namespace GAMECMD
{
	internal struct CTS_GAMECMD_ACCELERATE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// nEventID3 is a ulong, the same width as nEventID3 in the CANCEL_TE_* requests below, so
		/// an event ID fits either request without narrowing.
		/// </summary>
		public ulong nEventID3;
		public uint nType4;
	}
	internal struct CTS_GAMECMD_ACCEPT_DAILY_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nType3;
	}
	internal struct CTS_GAMECMD_ACCEPT_GUILD_MEMBER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nMemberID3;
	}
	/// <summary>
	/// The LAST and current rank requests share an identical page number and page size layout; only
	/// the struct type and the value put in nGameCmd2 tell them apart.
	/// </summary>
	internal struct CTS_GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_LAST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	/// <summary>
	/// Status requests like this carry no fields beyond the two leading ones, so nCmd1 and
	/// nGameCmd2 alone identify the whole request.
	/// </summary>
	internal struct CTS_GAMECMD_ACTIVITY_ARENA_GET_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_LAST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_ACTIVITY_DEVELOP_GET_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_ACTIVITY_GET_CHAMPION_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// nExcelID3 is a uint, the type every nExcelID field in this file uses.
		/// </summary>
		public uint nExcelID3;
	}
	internal struct CTS_GAMECMD_ACTIVITY_GET_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_ADD_GM_MAIL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// nTextLen3 is a signed int, so a negative count is representable; nothing here rejects it
		/// or compares it with szText4.Length, so whoever fills the struct sets both, for example 5
		/// with a five-byte array.
		/// </summary>
		public int nTextLen3;
		/// <summary>
		/// A byte array rather than a string, so the text reaches this struct already encoded; the
		/// struct records no encoding.
		/// </summary>
		public byte[] szText4;// size(nTextLen3)
	}
	internal struct CTS_GAMECMD_ADD_GUILD_COMMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public int nTextLen3;
		public byte[] szText4;// size(nTextLen3)
	}
	/// <summary>
	/// Title and text are two independent length-prefixed arrays, each after its own count: a
	/// 10-byte title with a 200-byte text gives nTitleLen3 = 10 and nTextLen5 = 200.
	/// </summary>
	internal struct CTS_GAMECMD_ADD_GUILD_MAIL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public int nTitleLen3;
		public byte[] szTitle4;// size(nTitleLen3)
		public int nTextLen5;
		public byte[] szText6;// size(nTextLen5)
	}
	internal struct CTS_GAMECMD_ADD_MAIL_BY_NAME_T
	{
		/// <summary>
		/// Len3 is a compile-time constant and takes no space in an instance; it records the
		/// 32-byte width of szToCharName4 but neither sizes nor checks the array. In every struct
		/// with a LenN constant, the field suffixes skip N just before the fixed array, here 3.
		/// </summary>
		public const int Len3 = 32;
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// No count field precedes this array, so a name shorter than Len3 bytes has no field
		/// recording its real length.
		/// </summary>
		public byte[] szToCharName4;// len:32
		public int nTitleLen5;
		public byte[] szTitle6;// size(nTitleLen5)
		public int nTextLen7;
		public byte[] szText8;// size(nTextLen7)
	}
	internal struct CTS_GAMECMD_ADD_MAIL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// Addresses the recipient by a 64-bit character ID where ADD_MAIL_BY_NAME uses a 32-byte
		/// name; title and text then follow in the same order.
		/// </summary>
		public ulong nToCharID3;
		public int nTitleLen4;
		public byte[] szTitle5;// size(nTitleLen4)
		public int nTextLen6;
		public byte[] szText7;// size(nTextLen6)
	}
	internal struct CTS_GAMECMD_APPLY_FRIEND_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_APPROVE_FRIEND_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public byte bAutoAssist3;
	}
	internal struct CTS_GAMECMD_ASSIST_DEFENDER_SET_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nID3;
		public byte nStatus4;
	}
	internal struct CTS_GAMECMD_BIND_DEVICE_T
	{
		/// <summary>
		/// The only fixed-width array in this file that is 64 bytes wide; every other LenN constant
		/// is 32.
		/// </summary>
		public const int Len3 = 64;
		public byte nCmd1;
		public uint nGameCmd2;
		public byte[] szDeviceID4;// len:64
	}
	internal struct CTS_GAMECMD_BLACK_LIST_ADD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_BLACK_LIST_DEL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_BLACK_LIST_GET_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_BROWSE_WORLD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// Gives a rectangle as begin and end corners in uint coordinates; nothing orders them, so
		/// a begin value above its end value is representable.
		/// </summary>
		public uint nPosXBegin3;
		public uint nPosYBegin4;
		public uint nPosXEnd5;
		public uint nPosYEnd6;
	}
	/// <summary>
	/// nAutoID4 is a uint, matching nAutoID3 in DESTROY_BUILDING, so the same identifier fits both
	/// requests.
	/// </summary>
	internal struct CTS_GAMECMD_BUILD_BUILDING_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;// 建筑编号
		public uint nAutoID4;// 自增ID
	}
	internal struct CTS_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public int nSize3;
		/// <summary>
		/// A raw byte buffer whose layout is not defined in this struct; nSize3 gives its length in
		/// bytes.
		/// </summary>
		public byte[] ArmyBuff4;// size(nSize3)
	}
	internal struct CTS_GAMECMD_BURIED_TREASURE_KICK_PLAYER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_BURIED_TREASURE_READY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public byte bReady3;
	}
	internal struct CTS_GAMECMD_BUY_ARENA_FIGHT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_BUY_BUILD_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_BUY_FRIEND_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_BUY_IN_TIMED_STORE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nType3;
		public uint nExcelID4;
		public uint nNum5;
	}
	internal struct CTS_GAMECMD_BUY_ITEM_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
		public uint nNum4;
	}
	/// <summary>
	/// Wait-queue cancellations name a uint nQueueID3, while the CANCEL_TE_* requests name a ulong
	/// nEventID3; the two IDs differ in width.
	/// </summary>
	internal struct CTS_GAMECMD_CANCEL_ARMY_WAIT_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nQueueID3;
	}
	internal struct CTS_GAMECMD_CANCEL_BUILD_BUILDING_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_CANCEL_JOIN_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nGuildID3;
	}
	internal struct CTS_GAMECMD_CANCEL_MAKE_ITEM_WAIT_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nQueueID3;
	}
	internal struct CTS_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nQueueID3;
	}
	internal struct CTS_GAMECMD_CANCEL_TE_MAKE_DIAMOND_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_CANCEL_TE_MAKE_EQUIPMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_CANCEL_TE_MAKE_ITEM_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_CANCEL_TE_RESEARCH_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_CANCEL_TE_TRAIN_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_LAST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_LAST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CHAMPIONSHIP_GET_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	/// <summary>
	/// Has exactly the same field layout as DEFEND_GLOBAL_MINE; nArmyData6 is an opaque buffer of
	/// nSize5 bytes.
	/// </summary>
	internal struct CTS_GAMECMD_CHANGE_ARMY_DEPLOY_GLOBAL_MINE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nID3;
		public uint nPosition4;
		public int nSize5;
		public byte[] nArmyData6;// size(nSize5)
	}
	internal struct CTS_GAMECMD_CHANGE_CHAR_NAME_T
	{
		public const int Len3 = 32;
		public byte nCmd1;
		public uint nGameCmd2;
		public byte[] szName4;// len:32
	}
	internal struct CTS_GAMECMD_CHANGE_HEAD_ID_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
		public uint nHeadID4;
		public byte bBuyFirst5;
	}
	internal struct CTS_GAMECMD_CHANGE_NAME_T
	{
		public const int Len4 = 32;
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// Stored as a uint although enum_rst is int-based, so setting it takes a cast such as
		/// (uint)enum_rst.type_guild_name, giving 2. No member is 0, so a default instance names
		/// neither type.
		/// </summary>
		public uint nType3;// enum_rst
		public byte[] szName5;// len:32
		public enum enum_rst
		{
			type_char_name = 1,
			type_guild_name = 2,
		}
	}
	internal struct CTS_GAMECMD_CHAT_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public int nTextLen3;
		public byte[] szText4;// size(nTextLen3)
		/// <summary>
		/// Text and extra data are separate length-prefixed buffers; with a count of 0 the struct
		/// allows either an empty array or null.
		/// </summary>
		public int nExtDataLen5;
		public byte[] szExtData6;// size(nExtDataLen5)
	}
	internal struct CTS_GAMECMD_CHAT_PRIVATE_T
	{
		public const int Len4 = 32;
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// The recipient appears twice, as a 64-bit account ID here and as a 32-byte name in szTo5;
		/// the struct does not check that the two agree.
		/// </summary>
		public ulong nPeerAccountID3;
		public byte[] szTo5;// len:32
		public int nTextLen6;
		public byte[] szText7;// size(nTextLen6)
	}
	/// <summary>
	/// Same layout as CHAT_GUILD; only the struct type and nGameCmd2 set them apart.
	/// </summary>
	internal struct CTS_GAMECMD_CHAT_WORLD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public int nTextLen3;
		public byte[] szText4;// size(nTextLen3)
		public int nExtDataLen5;
		public byte[] szExtData6;// size(nExtDataLen5)
	}
	internal struct CTS_GAMECMD_CITY_OCCUPY_GET_ARMY_DEPLOY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_CITY_OCCUPY_GET_OCCUPIED_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_CITY_OCCUPY_RECALL_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_CONFIG_WALL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public byte bAutoSupply3;
		/// <summary>
		/// Comes after the one-byte bAutoSupply3, so the count and buffer sit at suffixes 4 and 5
		/// here, not 3 and 4.
		/// </summary>
		public int nSize4;
		public byte[] nArmyData5;// size(nSize4)
	}
	internal struct CTS_GAMECMD_CONSCRIPT_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
		public uint nLevel4;
		public uint nNum5;
	}
	internal struct CTS_GAMECMD_CREATE_BURIED_TREASURE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStage3;
	}
	internal struct CTS_GAMECMD_CREATE_GUILD_T
	{
		public const int Len3 = 32;
		public byte nCmd1;
		public uint nGameCmd2;
		public byte[] szGuildName4;// len:32
	}
	internal struct CTS_GAMECMD_CREATE_WORLD_CONQUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStage3;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_CITY_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_CITY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// Picks one city by map coordinates rather than by ID; GET_CITY_CARD uses the same nPosX3
		/// and nPosY4 pair.
		/// </summary>
		public uint nPosX3;
		public uint nPosY4;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_RANK_GUILD_LAST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_RANK_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_RANK_PLAYER_LAST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_RANK_PLAYER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_CUP_WAR_GET_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_DEFEND_GLOBAL_MINE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nID3;
		public uint nPosition4;
		public int nSize5;
		public byte[] nArmyData6;// size(nSize5)
	}
	/// <summary>
	/// Names the friend by a ulong, the same width as nObjID3 in APPLY_FRIEND and APPROVE_FRIEND.
	/// </summary>
	internal struct CTS_GAMECMD_DELETE_FRIEND_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nFriendID3;
	}
	internal struct CTS_GAMECMD_DELETE_MAIL_ALL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// nMailType3 is a uint, while GET_MAIL carries its mail type in the one-byte nMailType5,
		/// so a value above 255 fits here but not there.
		/// </summary>
		public uint nMailType3;
	}
	internal struct CTS_GAMECMD_DELETE_MAIL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nMailID3;
	}
	internal struct CTS_GAMECMD_DEL_ARENA_COMBAT_LOG_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nID3;
	}
	internal struct CTS_GAMECMD_DEL_GUILD_COMMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nID3;
	}
	internal struct CTS_GAMECMD_DESTROY_BUILDING_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nAutoID3;
	}
	internal struct CTS_GAMECMD_DESTROY_BURIED_TREASURE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_DESTROY_WORLD_CONQUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	/// <summary>
	/// Field for field the same layout as BUILD_BUILDING; only the struct type and nGameCmd2
	/// differ.
	/// </summary>
	internal struct CTS_GAMECMD_DIRECT_BUILD_BUILDING_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
		public uint nAutoID4;
	}
	/// <summary>
	/// Same three uint fields in the same order as CONSCRIPT_ARMY and DIRECT_UPGRADE_ARMY.
	/// </summary>
	internal struct CTS_GAMECMD_DIRECT_CONSCRIPT_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
		public uint nLevel4;
		public uint nNum5;
	}
	internal struct CTS_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_DIRECT_RESEARCH_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
	}
	internal struct CTS_GAMECMD_DIRECT_UPGRADE_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
		public uint nLevel4;
		public uint nNum5;
	}
	internal struct CTS_GAMECMD_DISMISS_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_DRAW_LOTTERY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nType3;
		public byte bUseDiamond4;
	}
	internal struct CTS_GAMECMD_EQUIP_EQUIPMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEquipID3;
	}
	internal struct CTS_GAMECMD_EXIT_BURIED_TREASURE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_EXIT_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_EXPEL_GUILD_MEMBER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nMemberID3;
	}
	internal struct CTS_GAMECMD_FETCH_ELITE_CHALLENGE_AWARD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStage3;
	}
	internal struct CTS_GAMECMD_FETCH_FREE_DIAMOND_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nExcelID3;
	}
	internal struct CTS_GAMECMD_FETCH_MAIL_AWARD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nMailID3;
	}
	internal struct CTS_GAMECMD_FETCH_WISH_TREE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_FINISH_BUILDING_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nBuildingID3;
	}
	internal struct CTS_GAMECMD_FINISH_CHAR_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nType3;
	}
	internal struct CTS_GAMECMD_FINISH_DAILY_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_FINISH_NEWBIE_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStep3;
	}
	internal struct CTS_GAMECMD_FINISH_ONLINE_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nType3;
		public uint nVal4;
	}
	internal struct CTS_GAMECMD_FUSE_EQUIPMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEquipID3;
		/// <summary>
		/// nNum4 counts ulong elements, not bytes: three IDs in EquipArray5 give nNum4 = 3, which
		/// is 24 bytes of data. nEquipID3 is a separate field and is not counted in nNum4.
		/// </summary>
		public int nNum4;
		public ulong[] EquipArray5;// size(nNum4)
	}
	internal struct CTS_GAMECMD_GET_ARENA_ARMY_DEPLOY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_ARENA_COMBAT_LOG_ALL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_ARENA_INFO_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	/// <summary>
	/// Uses the same page number and page size pair as the rank and friend list requests.
	/// </summary>
	internal struct CTS_GAMECMD_GET_ARENA_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_ARMY_DEPLOY_IN_COLLECT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPosX3;
		public uint nPosY4;
		public uint nCombatType5;
	}
	internal struct CTS_GAMECMD_GET_ARMY_DEPLOY_IN_MARCH_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nEventID3;
	}
	internal struct CTS_GAMECMD_GET_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_ATTACK_MARCH_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BUILDING_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BUILDING_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BUILDING_TE_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BURIED_TREASURE_DEFENDER_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BURIED_TREASURE_LEVEL_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BURIED_TREASURE_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStage3;
	}
	internal struct CTS_GAMECMD_GET_BURIED_TREASURE_MEMBER_ARMY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_GET_BURIED_TREASURE_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_BURIED_TREASURE_TEAM_DATA_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nInstanceID3;
	}
	internal struct CTS_GAMECMD_GET_CHAR_ATB_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_CHAR_EQUIPMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_CHAR_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_CHAT_GUILD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_CHAT_WORLD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_CITY_CARD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPosX3;
		public uint nPosY4;
	}
	internal struct CTS_GAMECMD_GET_COLLECT_MARCH_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_COMBAT_LOG_BURIED_TREASURE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_DAILY_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_DEFEND_MARCH_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_ELITE_CHALLENGE_STAGE_INFO_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nStage3;
	}
	internal struct CTS_GAMECMD_GET_ELITE_CHALLENGE_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_EQUIPMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_FINISHED_QUEST_NUM_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_FREE_DIAMOND_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_FRIEND_APPLY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_FRIEND_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_GUILD_CARD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nGuildID3;
	}
	internal struct CTS_GAMECMD_GET_GUILD_COMBAT_STATUS_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_GUILD_COMMENT_MAX_ID_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_GUILD_COMMENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_GUILD_EVENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// Holds an event_type value as a uint, cast from the int-based enum.
		/// </summary>
		public uint nEventType3;// event_type
		public uint nPage4;
		public uint nPageSize5;
		/// <summary>
		/// Apart from guild_event_none at 0, each member is a distinct power of two, so OR-ing them
		/// gives values such as 1 | 4 = 5 with no shared bits; the enum carries no Flags attribute.
		/// </summary>
		public enum event_type
		{
			guild_event_none = 0,
			guild_event_donation = 1,
			guild_event_combat = 2,
			guild_event_elite_challenge = 4,
			guild_event_dynamic = 8,
		}
	}
	internal struct CTS_GAMECMD_GET_GUILD_INFO_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_GUILD_JOIN_EVENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_GUILD_LIST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_GUILD_MEMBER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_GUILD_TECH_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_ITEM_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_KICK_CLIENT_ALL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_LOTTERY_CONTENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nType3;
	}
	internal struct CTS_GAMECMD_GET_MAIL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		/// <summary>
		/// Selects mail by a from and to number rather than by page and page size, as most list
		/// requests here do; nothing orders the two bounds.
		/// </summary>
		public uint nFromNum3;
		public uint nToNum4;
		public byte nMailType5;
	}
	internal struct CTS_GAMECMD_GET_MAKE_DIAMOND_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_MAKE_EQUIPMENT_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_MAKE_ITEM_QUEUE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_NEXT_GUIDE_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_NOTIFICATION_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nNotificationID3;
	}
	internal struct CTS_GAMECMD_GET_ONLINE_QUEST_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_OTHER_WISH_TREE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
	}
	internal struct CTS_GAMECMD_GET_PLAYER_CARD_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nAccountID3;
	}
	internal struct CTS_GAMECMD_GET_RANK_ARMY_FORCE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_RANK_KILLED_FORCE_ALL_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_RANK_KILLED_FORCE_LAST_WEEK_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_RANK_KILLED_FORCE_THIS_WEEK_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_RANK_TOTAL_ARMY_FORCE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	internal struct CTS_GAMECMD_GET_RANK_VICTOR_PATH_STAR_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public uint nPage3;
		public uint nPageSize4;
	}
	/// <summary>
	/// Names a received assist by two keys, the ulong nDefenderID3 and the uint nID4; the SENT
	/// variant below has the same shape with nObjID3 in the first slot.
	/// </summary>
	internal struct CTS_GAMECMD_GET_RECEIVED_ASSIST_DEFENDER_ARMY_DEPLOY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nDefenderID3;
		public uint nID4;
	}
	internal struct CTS_GAMECMD_GET_RECEIVED_ASSIST_DEFENDER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_RESEARCH_TE_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_SELF_GUILD_JOIN_EVENT_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
	internal struct CTS_GAMECMD_GET_SENT_ASSIST_DEFENDER_ARMY_DEPLOY_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
		public ulong nObjID3;
		public uint nID4;
	}
	/// <summary>
	/// Like the other bare list and status requests, carries only nCmd1 and nGameCmd2.
	/// </summary>
	internal struct CTS_GAMECMD_GET_SENT_ASSIST_DEFENDER_T
	{
		public byte nCmd1;
		public uint nGameCmd2;
	}
}
