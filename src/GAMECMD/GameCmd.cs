/*
 * Declares the message codes and data layouts exchanged with the game server. HEAD_MSG lists the
 * top-level message kinds. The unit structs describe entries that appear inside lists and replies.
 * One struct per game command carries a signed result code nRst1, with its enum_rst values, plus
 * the fields returned with it. None of these types has methods, only fields, so filling and
 * reading them is left to other code. Field names end in a running number in declaration order;
 * gaps in that run are taken by LenN constants, each set just before the byte array it pairs with.
 */
namespace GAMECMD
{
	/// <summary>
	/// Top-level message kinds, numbered 3 to 8 with no gaps. The enum has no access modifier, so
	/// it is internal to the assembly. Ordinary gameplay traffic travels as
	/// TTY_CLIENT_LPGAMEPLAY_GAME_CMD, whose payload begins with a command header; the other
	/// members cover account and character setup.
	/// </summary>
	enum HEAD_MSG
	{
		TTY_CLIENT_LPGAMEPLAY_LOGIN					= 3,																// 客户端请求登录														请求			：AccID + dwServerIP + Port													响应：STC_GAMECMD_LOGIN_HEAD_T + stcAccount
		TTY_CLIENT_LPGAMEPLAY_CREATECHAR			= 4,																// 客户端请求创建角色													请求			：STC_GAMECMD_CREATECHAR_HEAD_T + stcCreateChar								响应：STC_GAMECMD_CREATECHAR_HEAD_T + stcCharacter															
		TTY_CLIENT_LPGAMEPLAY_CREATEACCOUNT			= 5,																// 客户端请求创建帐号													请求			：STC_GAMECMD_CREATEACCOUNT_HEAD_T + szAccName								无响应
		TTY_CLIENT_LPGAMEPLAY_GAME_CMD				= 6,																// 游戏命令																请求			：STC_GAMECMD_HEAD_T
		TTY_CLIENT_LPGAMEPLAY_LOGOUT				= 7,																// 登出																	请求			：char[16]																	响应：char[16] 16位的AccID
		TTY_CLIENT_LPGAMEPLAY_LOGIN_BY_DEVICEID		= 8,																// 设备ID登陆
	}

#region head

#endregion

#region struct

	// 联盟卡
	public struct GuildCard
	{
		/// <summary>
		/// Len2 and Len5 fill the gaps in the field numbering (1, 3, 4, 6). They pair with
		/// szGuildName3 and szLeaderName6, and both are 32. They are const, so changing one changes
		/// every compiled use of GuildCard.
		/// </summary>
		public const int Len2 = 32;
		public const int Len5 = 32;

		public ulong						nGuildID1;					// 联盟ID
		/// <summary>
		/// A byte[] inside a struct is null in default(GuildCard) until a buffer is assigned, so
		/// code reading a freshly declared card must allow for a null name.
		/// </summary>
		public byte[]						szGuildName3;				// 联盟名字
		public ulong						nLeaderID4;					// 盟主ID
		public byte[]						szLeaderName6;				// 盟主名字
		public uint 						nRank7;							// 联盟等级
		public uint							nArmyForce8;				// 部队战力
		public uint 						nLevel9;					// 等级
		public uint 						nMemberNum10;				// 成员数
		public uint 						nMaxMemberNum11;			// 成员上限
		/// <summary>
		/// A byte flag is used rather than bool, which keeps the field one byte wide.
		/// </summary>
		public byte							bApplyJoin12;				// 是否申请入盟
		/// <summary>
		/// This signed length of Initro14 is declared right before it. The same length-then-bytes
		/// pairing is used for every variable text in this file: intros, comment text, mail parts,
		/// chat text and mark notes.
		/// </summary>
		public int							nIntroLength13;				// 盟宣长度
		public byte[]						Initro14;					// 盟宣
	}

	// 联盟战争状态
	public struct GuildCombatStatus
	{
		/// <summary>
		/// Len3 and Len6 fill the gaps around nObjID2 and nAttackerID5, and pair with szObjName4
		/// and szAttackerName7.
		/// </summary>
		public const int Len3 = 32;
		public const int Len6 = 32;

		//联盟战争状态
		public enum enum_status
		{
			status_none						= 0,																						// 无联盟战争
			status_marching					= 1,																						// 队伍行军中
			status_occupying				= 2,																						// 占领中
		}

		/// <summary>
		/// Holds an enum_status value as a plain uint rather than the enum type, so comparing needs
		/// a cast. For example, nStatus1 == 1 matches status_marching, and nothing stops a value
		/// outside 0 to 2 from being stored.
		/// </summary>
		public uint							nStatus1;					// 状态
		public ulong						nObjID2;					// 目标ID
		public byte[]						szObjName4;					// 目标名字
		public ulong						nAttackerID5;				// 占领者ID
		public byte[]						szAttackerName7;			// 占领者名字
	}

	// 联盟留言
	public struct GuildComment
	{
		/// <summary>
		/// Len2 pairs with szName3, the only fixed-size text here; szText7 is sized by nTextLen6
		/// instead.
		/// </summary>
		public const int Len2 = 32;

		public ulong						nCharID1;					// 写留言人
		public byte[]						szName3;					// 分享者名字
		public uint							nID4;						// 留言ID
		public uint							nTime5;						// 留言时间
		public int							nTextLen6;					// 留言长度
		public byte[]						szText7;					// 留言内容			
	}

	// 联盟事件
	public struct GuildEvent
	{
		public uint							nID1;						// 事件id，ID按 成员申请加入（1-500），主动退盟（501-900）gm踢除（901-1200），解散（1201-1300）递增，客户端收到最大值就不发了
		public uint							nType2;						// 事件类型 STC_GAMECMD_GUILD_EVENT_T::enum_event_type
		public uint							nTime3;						// 事件发生时间
		/// <summary>
		/// Length of Content5, signed like the other length prefixes in this file.
		/// </summary>
		public int							nLength4;					// 事件长度
		public byte[]						Content5;					// 事件内容
	}

	// 联盟入盟事件
	public struct GuildJoinEvent
	{
		/// <summary>
		/// Len2 pairs with szName3 and fills the gap between nAccountID1 and szName3.
		/// </summary>
		public const int Len2 = 32;

		public ulong						nAccountID1;				// 角色ID
		public byte[]						szName3;					// 角色名字
		public uint							nLevel4;					// 角色等级
		public uint							nHeadID5;					// 头像ID
		public uint							nArmyForce6;				// 部队战力
	}

	// 联盟成员简略信息头
	public struct GuildMemberUnit
	{
		/// <summary>
		/// Same Len2/szName3 pairing as the join event. Position, contribution and last login time
		/// follow as unsigned values.
		/// </summary>
		public const int Len2 = 32;

		public ulong						nAccountID1;				// 角色ID
		public byte[]						szName3;					// 角色名字
		public uint							nPosition4;					// 职位
		public uint							nDev5;						// 贡献度
		public uint 						nLevel6;					// 等级
		public uint 						nLastLoginTime7;			// 上次登陆时间
		public uint							nArmyForce8;				// 部队战力
	}

	// 联盟资源捐赠单元
	struct GuildResDonationUnit
	{
		/// <summary>
		/// The struct holding this field has no access modifier, so it is internal while the units
		/// around it are public; code outside the assembly cannot use it.
		/// </summary>
		public uint							nResType1;					// 捐赠资源类型
		public uint							nTimes2;					// 次数
	}

	// 联盟简要信息
	public struct GuildSmpInfo
	{
		/// <summary>
		/// Len2 and Len4 pair with szGuildName3 and szLeaderName5. Unlike GuildCard there is no
		/// leader ID between the two names, so the numbering runs 1, 3, 5 with the constants at 2
		/// and 4.
		/// </summary>
		public const int Len2 = 32;
		public const int Len4 = 32;

		public ulong						nGuildID1;					// 联盟ID
		public byte[]						szGuildName3;				// 联盟名字
		public byte[]						szLeaderName5;				// 盟主名字
		public uint							nRank6;						// 联盟等级
		public uint 						nMemberNum7;				// 成员数
		public uint 						nMemberMaxNum8;				// 成员上限
		public uint 						nLevel9;					// 等级
		public uint							nTotalForce10;				// 总战力
		public byte							bApplyJoin11;				// 是否申请入盟
	}

	// 联盟科技
	public struct GuildTechUnit
	{
		public uint							nExcelID1;					// 科技ID
		public uint							nLevel2;					// 科技等级
		public uint 						nDev3;						// 科技贡献度
	}

	// 联盟信息
	public struct GuildUnit
	{
		/// <summary>
		/// Same Len2/Len5 layout as GuildCard for the two names. After the guild totals come the
		/// reader's own position and contribution, then a length-prefixed intro.
		/// </summary>
		public const int Len2 = 32;
		public const int Len5 = 32;

		public ulong						nGuildID1;					// 联盟ID
		public byte[]						szGuildName3;				// 联盟名字
		public ulong						nLeaderID4;					// 盟主ID
		public byte[]						szLeaderName6;				// 盟主名字
		public uint							nDev7;						// 发展度
		public uint 						nRank8;						// 联盟等级
		public uint							nArmyForce9;				// 联盟战力
		public uint 						nMemberNum10;				// 成员数
		public uint 						nMemberMaxNum11;			// 成员上限
		public uint							nLevel12;					// 等级
		/// <summary>
		/// These two per-viewer fields describe the requesting member, not the guild as a whole.
		/// </summary>
		public uint 						nSelfPosition13;			// 自己职位
		public uint 						nSelfDev14;					// 自己贡献度
		public int							nIntroLength15;				// 盟宣长度
		public byte[]						szIntro16;					// 盟宣
	}

	// 敌军情报信息单元
	public struct HurtArmyUnit
	{
		public uint							nExcelID1;					// 兵种ID
		public uint							nLevel2;					// 兵种等级
		public uint							nNum3;						// 数量
	}

	// 包裹单元
	public struct ItemUnit
	{
		/// <summary>
		/// A pair of item table ID and count. Several replies carry the same two values inline, for
		/// example nExcelID2 and nNum3 of STC_GAMECMD_BUY_ITEM_T.
		/// </summary>
		public uint							nExcelID1;					// 包裹物品ID
		public uint							nNum2;						// 物品数量
	}

	// 洗劫单元
	public struct LootUnit
	{
		/// <summary>
		/// Kinds of loot stored in nType1 as a uint, with 0 marking an empty entry. The enum is
		/// named enum_rst like the result enums elsewhere, but its members are loot types, not
		/// results.
		/// </summary>
		public enum enum_rst
		{
			loot_type_none					= 0,						// 无效值
			loot_type_food					= 1,						// 固
			loot_type_wood					= 2,						// 木头
			loot_type_ore					= 3,						// 矿石
			loot_type_gold					= 4,						// 金币
			loot_type_diamond				= 5,						// 钻石
			loot_type_item					= 6,						// 物品
			loot_type_exp					= 7,						// 经验
			loot_type_equip					= 8,						// 装备
			loot_type_championship_score	= 9,						// 冠军赛积分
			loot_type_cup_war_score			= 10,						// 璀璨之星活动积分
			loot_type_world_boss_score		= 11,						// 世界boss(无尽战场)活动积分
		}

		public uint							nType1;						// 类型
		public uint							nExtData2;					// 扩展数据
		/// <summary>
		/// The count is a signed int, unlike the unsigned counts in the other units, so a negative
		/// amount can be represented.
		/// </summary>
		public int							nNum3;						// 数量
	}

	// 十连抽签单元
	public struct LotteryUnit
	{
		public uint							nChanceType1;				// 机会类型 1为高兴概率 0为不高兴概率
		public uint							nAwardType2;				// 获奖类型 1为item 2为equip
		public uint							nAwardID3;					// 获奖物品ID，equip为装备ID，item为物品ID
	}

	// 邮件信息
	public struct MailUnit
	{
		/// <summary>
		/// Len7 and Len9 pair with szSender8 and szGuildName10. The fixed-size names therefore sit
		/// between nTime6 and the three variable parts.
		/// </summary>
		public const int Len7 = 32;
		public const int Len9 = 32;

		public uint							nMailID1;					// 邮件ID
		public ulong						nSenderID2;					// 发送者ID 0为系统邮件
		public byte							nType3;						// 邮件类型
		public byte							nFlag4;						// 邮件标志
		public byte							bReaded5;					// 已读标志 0未读 1已读
		public uint							nTime6;						// 时间
		public byte[]						szSender8;					// 发送者名字
		public byte[]						szGuildName10;				// 联盟简称
		/// <summary>
		/// Three length-prefixed blocks follow in a fixed order: title, text, extra data. Each int
		/// length is declared right before its bytes, so nTitleLen11 describes szTitle12,
		/// nTextLen13 describes szText14, and nExtDataLen15 describes szExtData16.
		/// </summary>
		public int							nTitleLen11;				// 标题长度
		public byte[]						szTitle12;					// 标题
		public int							nTextLen13;					// 内容长度
		public byte[]						szText14;					// 内容
		public int							nExtDataLen15;				// 扩展数据长度
		public byte[]						szExtData16;				// 扩展数据
	}

	// 制造物品等待队列单元
	public struct MakeItemWaitQueueUnit
	{
		/// <summary>
		/// The queue ID is a uint here, while running time events use ulong event IDs. The cancel
		/// reply STC_GAMECMD_CANCEL_MAKE_ITEM_WAIT_QUEUE_T returns this same uint queue ID.
		/// </summary>
		public uint							nQueueID1;					// 队列ID
		public uint							nExcelID2;					// 物品ID
		public uint							nNum3;						// 数量
	}

	// 资源交易行回执信息
	public struct MarketResourceDeal_Browse  
	{
		/// <summary>
		/// Browse entries include the seller's account ID and fBenefit8, the only floating-point
		/// field in this file. The self view below has neither, and gives a remaining time instead
		/// of a trade duration.
		/// </summary>
		public ulong						nEventID1;					// 事件ID
		public ulong						nAccountID2;				// 角色ID
		public uint							nToolNum3;					// 流通票数量
		public uint							nResType4;					// 资源类型
		public uint							nResNum5;					// 资源数量
		public uint							nRequireResType6;			// 要求资源类型
		public uint							nRequireResNum7;			// 要求资源数量
		public float						fBenefit8;					// 收益
		public uint							nTradeTime9;				// 交易时长
	}

	// 资源交易_交易信息
	struct MarketResourceDeal_Self
	{
		/// <summary>
		/// Declared without an access modifier, so internal. It has the same fields as the browse
		/// entry minus account ID and benefit, with nLeftTime7 in place of nTradeTime9.
		/// </summary>
		public ulong						nEventID1;					// 时间ID
		public uint							nToolNum2;					// 流通票数量
		public uint							nResType3;					// 资源类型
		public uint							nResNum4;					// 数量
		public uint							nRequireResType5;			// 期望资源类型
		public uint							nRequireResNum6;			// 期望资源数量
		public uint							nLeftTime7;					// 剩余时间
	}

	// 资源交易单元
	// 当nMarchType为GO时，角色ID及交易状态入最外层结构体（STC_GAMECMD_TD_MARKET_LIST_T）
	// 当nMarchType为BACK时，角色ID及交易状态入eTransaction中
	public struct MarketResourceTrade
	{
		/// <summary>
		/// Values for nMarchType4, which is a uint: 1 for GO, 2 for BACK. Per the notes above the
		/// struct, this value decides whether the counterpart's ID and state live in this unit or
		/// in the enclosing list reply.
		/// </summary>
		public enum march_enum
		{
			GO = 1,
			BACK = 2,
		}

		public ulong						nEventID1;					// 处理事件ID
		public ulong						nTransactionID2;			// 交易目标事件ID  为0则代表交易中
		public ulong						nAccountID3;				// 交易目标玩家账号  为0则代表交易中
		public uint							nMarchType4;				// 行军状态
		public uint							nToolNum5;					// 使用流通票数量
		public uint							nResType6;					// 资源类型
		public uint							nResNum7;					// 资源数量
		public uint							nLeftTime8;					// 剩余时间
		/// <summary>
		/// nLeftTime8 counts down within nTotalTime9, the one-way time. For example, 30 left of 120
		/// means 90 have passed, three quarters of the leg.
		/// </summary>
		public uint							nTotalTime9;				// 单程时间	
		public uint							nHeadID10;					// 头像ID
		/// <summary>
		/// The nObj fields from here on describe the trading partner and mirror the own-side fields
		/// above.
		/// </summary>
		public uint							nObjHeadID11;				// 对方头像ID
		public uint							nObjResType12;				// 对方资源类型
		public uint							nObjResNum13;				// 对方资源数量	
		public uint							nObjToolNum14;				// 对方使用流通票数量
	}

	// 在线任务单元
	public struct OnlineQuest
	{
		public uint							nType1;						// 作为数组序号
		public uint							nVal2; 						// 值
	}

	// 在线任务完成单元(客户端发起完成协议)
	public struct OnlineQuestRecord
	{
		/// <summary>
		/// Has the same two uint fields as OnlineQuest. That one is reported to the client, while
		/// this one is sent by the client to claim completion.
		/// </summary>
		public uint							nType1;						// 任务类型
		public uint							nVal2;						// 任务值
	}

	// 坐标标记
	public struct PositionMark
	{
		/// <summary>
		/// Values for nType3, starting at 1. There is no zero member, so a default PositionMark
		/// holds a type outside this enum.
		/// </summary>
		public enum mark_type
		{
			res								= 1,						// 资源
			friend							= 2,						// 友军
			enemy							= 3,						// 敌军
		}

		public uint							nPosX1;						// 坐标X
		public uint							nPosY2;						// 坐标Y
		public uint 						nType3;						// 标记类型
		/// <summary>
		/// Length of the note szName5. The note has no fixed-size constant, unlike the names in
		/// other structs.
		/// </summary>
		public int							nLength4;					// 备注长度
		public byte[]						szName5;					// 备注名
	}

	// 部队战力排行榜
	public struct RankArmyForceUnit
	{
		/// <summary>
		/// Len2 and Len4 pair with szName3 and szGuildName5. All three ranking units share rank,
		/// name, guild short name and level. They differ in field 7 (uint force, ulong killed
		/// force, or uint star count) and in whether field 8 is called an account or a character
		/// ID.
		/// </summary>
		public const int Len2 = 32;
		public const int Len4 = 32;

		public uint							nRank1;						// 排名
		public byte[]						szName3;					// 角色名字
		public byte[]						szGuildName5;				// 联盟简称
		public uint							nLevel6;					// 等级
		public uint							nArmyForce7;				// 部队战力
		public ulong						nAccountID8;				// 角色ID
	}

	// 部队战斗力公示
	public struct RankKilledArmyForceUnit
	{
		public const int Len2 = 32;
		public const int Len4 = 32;

		public uint							nRank1;						// 排名;
		public byte[]						szName3;					// 角色名字
		public byte[]						szGuildName5;				// 联盟简称
		public uint							nLevel6;					// 等级
		/// <summary>
		/// Killed force is 64-bit, so it can exceed the uint range that nArmyForce7 allows in the
		/// force ranking unit.
		/// </summary>
		public ulong						nKilledArmyForce7;			// 杀伤战力
		public ulong						nCharID8;					// 角色ID
	}

	// 征途之星排行榜
	public struct RankVictorPathStarUnit
	{
		public const int Len2 = 32;
		public const int Len4 = 32;

		public uint							nRank1;						// 排名;
		public byte[]						szName3;					// 角色名字
		public byte[]						szGuildName5;				// 联盟简称
		public uint							nLevel6;					// 等级
		public uint							nStar7;						// 星数
		public ulong						nAccountID8;				// 角色ID
	}

	// 收到的援助玩家信息
	public struct ReceivedAssistDefender
	{
		/// <summary>
		/// Values for nType11, stored as a byte; nStatus10 likewise keeps a status defined on
		/// another command type as a byte.
		/// </summary>
		public enum assist_type
		{
			type_assist_defender			= 1,						// 援助防守
			type_resuce						= 2,						// 救援
		}

		/// <summary>
		/// Len3 pairs with szName4, which comes after the uint event ID nID2.
		/// </summary>
		public const int Len3 = 32;

		public ulong						nAccountID1;				// 角色ID
		public uint							nID2;						// 事件ID
		public byte[]						szName4;					// 角色名字
		public uint							nArmyForce5;				// 援助部队战力
		/// <summary>
		/// Together with nTotalTime7 this gives march progress; for example, 10 left of 40 means 30
		/// of the march has passed.
		/// </summary>
		public uint							nLeftTime6;					// 剩余时间
		public uint							nTotalTime7;				// 总行军时间
		public uint							nPosX8;						// 行军时坐标X
		public uint							nPosY9;						// 行军时坐标Y
		public byte							nStatus10;					// STC_GAMECMD_ASSIST_DEFENDER_SET_STATUS_HEAD_T
		public byte							nType11;					// STC_GAMECMD_RECEIVED_ASSIST_DEFENDER_T::assist_type
	}

	// 科技升级等待队列
	public struct ResearchWaitUnit
	{
		/// <summary>
		/// Waiting entries use a uint queue ID while ResearchTimeEvent uses a ulong event ID.
		/// STC_GAMECMD_CANCEL_TE_RESEARCH_T returns both kinds. The semicolon after the struct body
		/// is allowed by C# and has no effect.
		/// </summary>
		public uint nID1;			// 队列ID
		public uint nExcelID2;		// 科技ID
		public uint nLevel3;		// 科技等级
	} ;

	// 科技升级时间事件
	public struct ResearchTimeEvent
	{
		/// <summary>
		/// nLeftTime4 counts down from nTotalTime5; for example, 60 left of 300 means 240 have
		/// elapsed.
		/// </summary>
		public ulong nEventID1;		// 事件ID
		public uint nExcelID2;		// 升级科技ID
		public uint nLevel3;		// 升级科技等级
		public uint nLeftTime4;		// 剩余时间
		public uint nTotalTime5;	// 总升级时间
	} ;


#endregion

#region command

	#region 试探协议

	#region 放弃每日任务 STC_GAMECMD_ABANDON_DAILY_QUEST_T

	/// <summary>
	/// Reply to giving up a daily quest. nRst1 carries an enum_rst value as a plain int, so callers
	/// cast before comparing, and each negative member names a failure reason.
	/// </summary>
	internal struct STC_GAMECMD_ABANDON_DAILY_QUEST_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_REWARD_NOT_FETCH	= -1,
			RST_NO_ACCEPTED_QUEST	= -2,
			RST_REFRESH_FAIL		= -3,
		}

		public int nRst1;						// 结果处理
	}

	#endregion
	
	#region 卸任盟主 STC_GAMECMD_ABDICATE_GUILD_T

	internal struct STC_GAMECMD_ABDICATE_GUILD_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_NOT_LEADER			= -1,
			RST_MEMBER_NOT_IN		= -2,
		}

		public int nRst1;						// 结果处理
	}

	#endregion
	
	#region 加速 STC_GAMECMD_ACCELERATE_T

	/// <summary>
	/// Failure codes jump from -1 to -10, leaving the values between unused. nType3 says which kind
	/// of timed event nEventID2 refers to.
	/// </summary>
	internal struct STC_GAMECMD_ACCELERATE_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			NO_NEED_ACCE			= -1,
			DIAMOND_NOT_ENOUGH		= -10,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 事件ID
		public uint nType3;						// EVENT_TIME中time的类型
		public uint nDiamond4;					// 已消耗的钻石
	}

	#endregion
	
	#region 接受每日任务 STC_GAMECMD_ACCEPT_DAILY_QUEST_T

	internal struct STC_GAMECMD_ACCEPT_DAILY_QUEST_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_ACCEPTED			= -1,
			RST_NO_FREE_TIMES		= -2,
		}

		public int nRst1;						// 结果处理
		public uint nType2;						// 任务类型
	}

	#endregion

	#region 接受入盟请求 STC_GAMECMD_ACCEPT_GUILD_MEMBER_T

	/// <summary>
	/// The codes -1 to -4 cover membership, rights and capacity checks, while -5 and -6 are named
	/// after removing the join event and adding the member. nMemberID2 returns the accepted
	/// character.
	/// </summary>
	internal struct STC_GAMECMD_ACCEPT_GUILD_MEMBER_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_NOT_IN_GUILD		= -1,
			RST_NO_JOIN_EVENT		= -2,
			RST_NO_RIGHT			= -3,
			RST_MEMBER_FULL			= -4,
			RST_DELETE_EVENT		= -5,
			RST_ADD_MEMBER			= -6,
		}

		public int nRst1;						// 结果处理
		public ulong nMemberID2;				// 角色ID
	}

	#endregion
	
	#region 获取竞技场竞技玩家 STC_GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_T

	/// <summary>
	/// Paged ranking reply. nTotalNum2 is the size of the whole list and nNum3 how many
	/// STC_GAMECMD_ARENA_PLAYER_UNIT entries follow this header; for example, 100 and 20 mean 20 of
	/// 100 entries are in this message.
	/// </summary>
	internal struct STC_GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_ARENA_PLAYER_UNIT
	}

	#endregion

	#region 获取竞技场上轮竞技玩家 STC_GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_LAST_T

	/// <summary>
	/// Same shape as the current-round reply above, for the previous round.
	/// </summary>
	internal struct STC_GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_LAST_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_ARENA_PLAYER_UNIT
	}

	#endregion

	#region 获取竞技场状态 STC_GAMECMD_ACTIVITY_ARENA_GET_STATUS_T

	/// <summary>
	/// nEndLeftTime3 is a remaining time, not an absolute end time, so it shrinks as the activity
	/// nears its end.
	/// </summary>
	internal struct STC_GAMECMD_ACTIVITY_ARENA_GET_STATUS_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nScore2;					// 积分
		public uint nEndLeftTime3;				// 活动结束剩余时间
	}

	#endregion

	#region 获取发展之赛玩家 STC_GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_T

	/// <summary>
	/// The development contest lists use the arena player unit for their entries, with the same
	/// total and page counts.
	/// </summary>
	internal struct STC_GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_ARENA_PLAYER_UNIT
	}

	#endregion

	#region 获取发展之赛上轮玩家 STC_GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_LAST_T

	internal struct STC_GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_LAST_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_ARENA_PLAYER_UNIT
	}

	#endregion

	#region 获取发展之赛状态 STC_GAMECMD_ACTIVITY_DEVELOP_GET_STATUS_T

	internal struct STC_GAMECMD_ACTIVITY_DEVELOP_GET_STATUS_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nScore2;					// 积分
		public uint nEndLeftTime3;				// 活动结束剩余时间
	}

	#endregion

	#region 领取冠军称号 STC_GAMECMD_ACTIVITY_GET_CHAMPION_T

	/// <summary>
	/// nNum3 is a signed count of the item units that follow, per the trailing note, while
	/// nExcelID2 names the title granted.
	/// </summary>
	internal struct STC_GAMECMD_ACTIVITY_GET_CHAMPION_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nExcelID2;					// 称号Excel	
		public int nNum3; 						// 数量
		// Item_Unit*Num
	}

	#endregion

	#region 获取活动状态 STC_GAMECMD_ACTIVITY_GET_STATUS_T

	/// <summary>
	/// nNum2 counts the activity units placed after the header; with 0, the header stands alone.
	/// </summary>
	internal struct STC_GAMECMD_ACTIVITY_GET_STATUS_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public int nNum2;						// 活动个数
		//ACTIVITY_UNIT×nActivityNum
	}

	#endregion

	#region 增加系统邮件 STC_GAMECMD_ADD_GM_MAIL_T

	/// <summary>
	/// Text-too-long is -1000 here as in the other mail and name replies, far below the -1, -10 and
	/// -20 bands.
	/// </summary>
	internal struct STC_GAMECMD_ADD_GM_MAIL_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_TEXT_TOO_LONG		= -1000,
		}

		public int nRst1;						// 结果处理
	}

	#endregion

	#region 发表联盟留言 STC_GAMECMD_ADD_GUILD_COMMENT_T

	internal struct STC_GAMECMD_ADD_GUILD_COMMENT_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_NO_GUILD			= -1,
		}

		public int nRst1;						// 结果处理
		public uint nID2;						// 留言ID
	}

	#endregion

	#region 发送联盟邮件 STC_GAMECMD_ADD_GUILD_MAIL_T

	internal struct STC_GAMECMD_ADD_GUILD_MAIL_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_NO_GUILD			= -1,
			RST_TEXT_TOO_LONG		= -1000,
		}

		public int nRst1;						// 结果处理
	}

	#endregion

	#region 发送邮件 STC_GAMECMD_ADD_MAIL_T

	/// <summary>
	/// The codes fall into bands: -1 to -4 for receiver and sender limits, -10 for the black list,
	/// and -1000 and -1001 for text and self-send checks.
	/// </summary>
	internal struct STC_GAMECMD_ADD_MAIL_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_RECEIVER_NOT_EXIST	= -1,
			RST_SENDER_SEND_MAX		= -2,
			RST_RECEIVER_MAIL_FULL	= -3,
			RST_MGSID_NOT_EXIST		= -4,
			RST_BLACK_LIST			= -10,
			RST_TEXT_TOO_LONG		= -1000,
			RST_CANNOT_SEND_SELF	= -1001,
		}

		public int nRst1;						// 结果处理
	}

	#endregion

	#region 加好友申请 STC_GAMECMD_APPLY_FRIEND_T

	/// <summary>
	/// The self check is -3 here but -4 in the approve reply, so codes cannot be shared across
	/// enum_rst types even when names match.
	/// </summary>
	internal struct STC_GAMECMD_APPLY_FRIEND_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_ALREADY_FRIEND		= -1,
			RST_ALREADY_EVENT		= -2,
			RST_YOURSELF			= -3,
			RST_SELF_MAX_FRIEND		= -4,
			RST_PEER_MAX_FRIEND		= -5,
		}

		public int nRst1;						// 结果处理
		public ulong nObjID2;					// 目标ID
	}

	#endregion

	#region 批准加好友 STC_GAMECMD_APPROVE_FRIEND_T

	internal struct STC_GAMECMD_APPROVE_FRIEND_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_NO_EVENT			= -1,
			RST_MY_FRIEND_MAX		= -2,
			RST_PEER_FRIEND_MAX		= -3,
			RST_YOURSELF			= -4,
		}

		public int nRst1;						// 结果处理
		/// <summary>
		/// AccountID2 lacks the n prefix used elsewhere but is the same 64-bit ID type as nObjID2
		/// in the apply reply.
		/// </summary>
		public ulong AccountID2;				// 目标ID
	}

	#endregion

	#region 设置自动接受援助 STC_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T

	internal struct STC_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public byte bAutoAssist2;				// 是否自动接受援助0否1是
	}

	#endregion

	#region 设置援助状态 STC_GAMECMD_ASSIST_DEFENDER_SET_STATUS_T

	/// <summary>
	/// nStatus3 is a byte status like ReceivedAssistDefender.nStatus10, and nID2 is a uint event ID
	/// like that unit's nID2.
	/// </summary>
	internal struct STC_GAMECMD_ASSIST_DEFENDER_SET_STATUS_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_OBJ_NOT_EXIST		= -1,
			RST_SELF_OCCUPIED		= -2,
			RST_OBJ_LOCKED			= -10,
		}

		public int nRst1;						// 结果处理
		public uint nID2;						// 行动事件ID
		public byte nStatus3;					// 状态
	}

	#endregion

	#region 自动召回部队 STC_GAMECMD_AUTO_RECALL_ARMY_NOTIFY_T

	/// <summary>
	/// A notification with no result code, carrying only the recalled event and the combat type it
	/// came from.
	/// </summary>
	internal struct STC_GAMECMD_AUTO_RECALL_ARMY_NOTIFY_T
	{
		public ulong nEventID1;					// 事件ID
		public uint nCombatType2;				// 战斗类型STC_GAMECMD_CHANGE_CI_T::combat_type
	}

	#endregion

	#region 绑定设备号请求 STC_GAMECMD_BIND_DEVICE_T

	/// <summary>
	/// This enum_rst has no RST_OK member; only the two failure codes are named, so 0 has no named
	/// meaning here.
	/// </summary>
	internal struct STC_GAMECMD_BIND_DEVICE_T
	{
		public enum enum_rst
		{
			RST_BIND_FAIL			= -1,
			RST_BINDED_IN_GROUP		= -2,
		}

		public int nRst1;						// 结果处理
	}

	#endregion

	#region 黑名单增加 STC_GAMECMD_BLACK_LIST_ADD_T

	internal struct STC_GAMECMD_BLACK_LIST_ADD_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
			RST_OBJ_NOT_EXIST		= -1,
			RST_ALREADY_EXIST		= -2,
		}

		public int nRst1;						// 结果处理
	}

	#endregion

	#region 黑名单删除 STC_GAMECMD_BLACK_LIST_DEL_T

	internal struct STC_GAMECMD_BLACK_LIST_DEL_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
	}

	#endregion

	#region 黑名单获取 STC_GAMECMD_BLACK_LIST_GET_T

	/// <summary>
	/// nNum2 counts the 64-bit IDs that follow, per the trailing int64 note; 3 means 24 bytes of
	/// IDs after the header.
	/// </summary>
	internal struct STC_GAMECMD_BLACK_LIST_GET_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nNum2;						// 黑名单人数
		//int64[nNum]
	}

	#endregion

	#region 浏览世界 STC_GAMECMD_BROWSE_WORLD_T

	/// <summary>
	/// enum_rst names only POSITION_ERR. Three arrays follow the header in order: city units,
	/// resource units, then tile units, counted by nCityNum6, nResNum7 and nExtTileUnitNum8. Counts
	/// of 3, 2 and 0 mean three city units, two resource units and no tile units.
	/// </summary>
	internal struct STC_GAMECMD_BROWSE_WORLD_T
	{
		public enum enum_rst
		{
			POSITION_ERR				= -1,
		}

		public int nRst1;						// 结果处理
		public uint nPosXBegin2;				// 起始坐标X
		public uint nPosYBegin3;				// 起始坐标Y
		public uint nPosXEnd4;					// 结束坐标X
		public uint nPosYEnd5;					// 结束坐标Y
		public uint nCityNum6;					// 城池数量
		public uint nResNum7;					// 资源数量
		public uint nExtTileUnitNum8;			// 块地数量STC_GAMECMD_BROWSE_WORLD_TILE_T
		// 城池格单元[]									// 城池格单元排序成顺时针螺旋排列
		// 资源田单元[]								// 资源田单元排序成顺时针螺旋排列STC_GAMECMD_BROWSE_WORLD_RES_ARRAY_T
		// 块地单元[]								// 块地单元排序成顺时针螺旋排列
	}

	#endregion

	#region 建筑升级切换 STC_GAMECMD_BUILDING_TE_T

	/// <summary>
	/// A building timed-event entry without a result code. nAutoID2 tells apart several buildings
	/// that share an nExcelID3.
	/// </summary>
	internal struct STC_GAMECMD_BUILDING_TE_T
	{
		public ulong nEventID1;					// 事件ID
		public uint nAutoID2;					// 自增序号
		public uint nExcelID3;					// ExcelID
		public uint nLevel4;					// 等级
		public uint nType5;						// 类型
	}

	#endregion

	#region 建造建筑 STC_GAMECMD_BUILD_BUILDING_T

	/// <summary>
	/// The only command struct here declared public. Failure codes come in bands: -1 to -5 for
	/// building rules, -10 and -11 for level and queue, and -20 to -22 for cost and timed-event
	/// setup. nFood8, nWood9 and nOre10 report the resources left.
	/// </summary>
	public struct STC_GAMECMD_BUILD_BUILDING_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_EVENT_EXIST				= -1,
			RST_BUILDING_NUM_MAX		= -2,
			RST_CANNOT_BUILD			= -3,
			RST_EXCEL_ID_ERR			= -4,
			RST_BUILDING_LEVEL_MAX		= -5,
			RST_BUILDING_LEVEL_ERR		= -10,
			RST_BUILD_QUEUE_FULL		= -11,
			RST_RES_NOT_ENOUGH			= -20,
			RST_ADD_TE_DATA_ERR			= -21,
			RST_ADD_TE_ERR				= -22,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 事件ID
		public uint nUseTime3;					// 消耗的时间
		public uint nExcelID4;					// 配置表ID
		public uint nAutoID5;					// 建筑编号
		public uint nLevel6;					// 等级
		public uint nType7;						// 类型
		public uint nFood8;						// 剩余固
		public uint nWood9;						// 木头
		public uint nOre10;						// 石头
	}

	#endregion

	#region 置换兵力部队 STC_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T

	/// <summary>
	/// Like the kick and ready replies below, this reply is followed by a ready notification, per
	/// its trailing note.
	/// </summary>
	internal struct STC_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_IN_INSTANCE			= -1,
			RST_INSTANCE_START			= -2,
			RST_ARMY_POS_ERR			= -3,
			RST_REVERT_ARMY_FAIL		= -10,
			RST_ARMY_NOT_ENOUGH			= -11,
			RST_CHANGE_ARMY_DEPLOY		= -12,
		}

		public int nRst1;						// 结果处理
		public ulong nAccountID2;				// 角色ID
		public uint nArmyForce3;				// 兵力部队战力
		// STC_GAMECMD_BURIED_TREASURE_READY_NTF_T
	}

	#endregion

	#region 踢除队员 STC_GAMECMD_BURIED_TREASURE_KICK_PLAYER_T

	internal struct STC_GAMECMD_BURIED_TREASURE_KICK_PLAYER_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_LEADER				= -1,
			RST_INSTANCE_START			= -2,
			RST_NOT_IN_TEAM				= -3,
			RST_EXIT_FAIL				= -10,
		}

		public int nRst1;						// 结果处理
		public ulong nObjID2;					// 目标角色ID
		// STC_GAMECMD_BURIED_TREASURE_READY_NTF_T
	}

	#endregion

	#region 通知是否已经准备好开启藏宝图探险 STC_GAMECMD_BURIED_TREASURE_READY_T

	internal struct STC_GAMECMD_BURIED_TREASURE_READY_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_ERR_STATUS				= -1,
			RST_NOT_IN_INSTANCE			= -2,
			RST_INSTANCE_START			= -3,
			RST_READY_NEED_ARMY			= -4,
			RST_CHANGE_STATUS_FAIL		= -10,
		}

		public int nRst1;						// 结果处理
		// STC_GAMECMD_BURIED_TREASURE_READY_NTF_T
	}

	#endregion

	#region 购买竞技场次数 STC_GAMECMD_BUY_ARENA_FIGHT_T

	/// <summary>
	/// -1 and -2 are named after upload and free-fight checks, and -10 and -11 after the diamond
	/// purchase. nDiamond2 is the diamond amount.
	/// </summary>
	internal struct STC_GAMECMD_BUY_ARENA_FIGHT_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			NOT_UPLOAD					= -1,
			FREE_FIGHT_LEFT				= -2,
			DIAMOND_NOT_ENOUGH			= -10,
			BUY_FAIL					= -11,
		}

		public int nRst1;						// 结果处理
		public uint nDiamond2;					// 消耗钻石
	}

	#endregion
	
	#region 购买建造队列 STC_GAMECMD_BUY_BUILD_QUEUE_T

	internal struct STC_GAMECMD_BUY_BUILD_QUEUE_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			CANNOT_BUY					= -10,
			DIAMOND_NOT_ENOUGH			= -11,
		}

		public int nRst1;						// 结果处理
		public uint nBuildQueue2;				// 购买结果
		public uint nDiamond3;					// 消耗钻石
	}

	#endregion
	
	#region 购买好友列表 STC_GAMECMD_BUY_FRIEND_LIST_T

	internal struct STC_GAMECMD_BUY_FRIEND_LIST_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			LACK_DIAMOND				= -1,
		}

		public int nRst1;						// 结果处理
		public uint nDiamond2;					// 消耗钻石
	}

	#endregion
	
	#region 购买限时商店商品 STC_GAMECMD_BUY_IN_TIMED_STORE_T

	/// <summary>
	/// ADD_ITEM_ERR and ADD_EQUIP_ERR sit together at -20 and -21, and TYPE_ERR stands alone at
	/// -100. nType3 and nExcelID4 identify the bought goods.
	/// </summary>
	internal struct STC_GAMECMD_BUY_IN_TIMED_STORE_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			NOT_IN_STORE				= -1,
			LEFT_NUM_NOT_ENOUGH			= -2,
			REACH_BUY_LIMIT				= -3,
			DIAMOND_NOT_ENOUGH			= -10,
			ADD_ITEM_ERR				= -20,
			ADD_EQUIP_ERR				= -21,
			TYPE_ERR					= -100,
		}

		public int nRst1;						// 结果处理
		public uint nDiamond2;					// 钻石消耗
		public uint nType3;						// 类型
		public uint nExcelID4;					// 商品ID
		public uint nNum5;						// 数量
	}

	#endregion

	#region 购买商品 STC_GAMECMD_BUY_ITEM_T

	internal struct STC_GAMECMD_BUY_ITEM_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			DIAMOND_NOT_ENOUGH			= -10,
		}

		public int nRst1;						// 结果处理
		public uint nExcelID2;					// 包裹物品ID
		public uint nNum3;						// 物品数量
		public uint nDiamond4;					// 消耗钻石
	}

	#endregion

	#region 取消兵营训练队列 STC_GAMECMD_CANCEL_ARMY_WAIT_QUEUE_T

	/// <summary>
	/// This enum_type has the same members and values as the one in
	/// STC_GAMECMD_CANCEL_TE_TRAIN_ARMY_T, which is why nType3 points there. They are separate
	/// types, so moving a value between them needs a cast.
	/// </summary>
	internal struct STC_GAMECMD_CANCEL_ARMY_WAIT_QUEUE_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public enum enum_type
		{
			tarin_army					= 1,						// 训练兵种
			upgrade_army				= 2,						// 升级兵种
		}

		public int nRst1;						// 结果处理
		public uint nQueueID2;					// 等待队列ID
		public uint nType3;						// 类型STC_GAMECMD_CANCEL_TE_TRAIN_ARMY_T::enum_type
		public uint nExcelID4;					// 兵种ID
		public uint nLevel5;					// 兵种等级
		public uint nNum6;						// 取消的数量
	}

	#endregion

	#region 取消建造建筑 STC_GAMECMD_CANCEL_BUILD_BUILDING_T

	internal struct STC_GAMECMD_CANCEL_BUILD_BUILDING_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			EVENT_NOT_EXIST				= -1,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 取消哪个建造事件
		public uint nExcelID3;					// 配置表ID
		public uint nAutoID4;					// 建筑编号
	}

	#endregion

	#region 取消入盟 STC_GAMECMD_CANCEL_JOIN_GUILD_T

	internal struct STC_GAMECMD_CANCEL_JOIN_GUILD_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public ulong nGuildID2;					// 联盟ID
	}

	#endregion

	#region 取消装备制作 STC_GAMECMD_CANCEL_MAKE_ITEM_WAIT_QUEUE_T

	internal struct STC_GAMECMD_CANCEL_MAKE_ITEM_WAIT_QUEUE_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_EXIST				= -1,
		}

		public int nRst1;						// 结果处理
		public uint nQueueID2;					// 队列ID
	}

	#endregion

	#region 取消当前研究等级 STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T

	internal struct STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nQueueID2;					// 队列ID
	}

	#endregion

	#region 钻石提炼取消 STC_GAMECMD_CANCEL_TE_MAKE_DIAMOND_T

	internal struct STC_GAMECMD_CANCEL_TE_MAKE_DIAMOND_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_EXIST				= -1,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 要删除的事件ID
	}

	#endregion

	#region 装备制取消 STC_GAMECMD_CANCEL_TE_MAKE_EQUIPMENT_T

	internal struct STC_GAMECMD_CANCEL_TE_MAKE_EQUIPMENT_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_EXIST				= -1,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 要删除的事件ID
	}

	#endregion

	#region 制作物品取消 STC_GAMECMD_CANCEL_TE_MAKE_ITEM_T

	/// <summary>
	/// Cancelling may start the next queued item, so read nNewEventID3 first. When it is 0, the
	/// other nNew fields carry no new event.
	/// </summary>
	internal struct STC_GAMECMD_CANCEL_TE_MAKE_ITEM_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_EXIST				= -1,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 要取消的队列ID
		public ulong nNewEventID3;				// 新开始届列的事件ID 没有开新事件就是0
		public uint nNewQueueID4;				// 同上
		public uint nNewTime5;					// 同上
		public uint nNewExcelID6;				// 同上
		public uint nNewNum7;					// 同上
	}

	#endregion
	
	#region 获取研究队列 STC_GAMECMD_CANCEL_TE_RESEARCH_T

	/// <summary>
	/// The nNew fields describe the research started in place of the cancelled one, and
	/// nNewQueueID4 is a uint queue ID like ResearchWaitUnit.nID1.
	/// </summary>
	internal struct STC_GAMECMD_CANCEL_TE_RESEARCH_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 取消的事件ID
		public ulong nNewEventID3;				// 内涵 不为0为继续的下一队列信息
		public uint nNewQueueID4;				// 目前研究的ID
		public uint nNewTime5;					// 此项事件将于何时完成
		public uint nNewExcelID6;				// 科技的表ID
		public uint nNewLevel7;					// 等级
	}

	#endregion

	#region 兵营招募／升级 STC_GAMECMD_CANCEL_TE_TRAIN_ARMY_T

	/// <summary>
	/// Carries the cancelled training or upgrade, with nType3 taking enum_type, and in the nNew
	/// fields the next event if one started. nNum6 and nNewNum13 are unit counts, not IDs.
	/// </summary>
	internal struct STC_GAMECMD_CANCEL_TE_TRAIN_ARMY_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NO_EVENT				= -1,
		}

		public enum enum_type
		{
			tarin_army					= 1,						// 训练兵种
			upgrade_army				= 2,						// 升级兵种
		}

		public int nRst1;						// 结果处理
		public ulong nEventID2;					// 事件ID
		public uint nType3;						// 类型
		public uint nExcelID4;					// 兵种ID
		public uint nLevel5;					// 兵种等级
		public uint nNum6;						// 取消的数量
		public ulong nNewEventID7;				// 新开始事件ID 没有开事件就都是0
		public uint nNewQueueID8;				// 同上
		public uint nNewType9;					// 同上
		public uint nNewTime10;					// 同上
		public uint nNewExcelID11;				// 同上
		public uint nNewLevel12;				// 同上
		public uint nNewNum13;					// 同上
	}

	#endregion

	#region 排行榜冠军赛发展度排行榜2 STC_GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_LAST_T

	/// <summary>
	/// Guild rankings use STC_GAMECMD_CHAMPIONSHIP_GUILD_UNIT entries, though the count comments
	/// speak of accounts.
	/// </summary>
	internal struct STC_GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_LAST_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_CHAMPIONSHIP_GUILD_UNIT
	}

	#endregion

	#region 排行榜冠军赛发展度排行榜 STC_GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_T

	internal struct STC_GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_CHAMPIONSHIP_GUILD_UNIT
	}

	#endregion

	#region 排行榜冠军赛发展度排行榜2 STC_GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_LAST_T

	/// <summary>
	/// The player championship lists, both this previous-round one and the current one below, use
	/// the arena player unit.
	/// </summary>
	internal struct STC_GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_LAST_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_ARENA_PLAYER_UNIT
	}

	#endregion

	#region 排行榜冠军赛发展度排行榜 STC_GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_T

	internal struct STC_GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nTotalNum2;					// 总账号个数
		public uint nNum3;						// 账号个数
		// STC_GAMECMD_ARENA_PLAYER_UNIT
	}

	#endregion

	#region 活动 STC_GAMECMD_CHAMPIONSHIP_GET_STATUS_T

	internal struct STC_GAMECMD_CHAMPIONSHIP_GET_STATUS_T
	{
		public enum enum_rst
		{
			RST_OK					= 0,
		}

		public int nRst1;						// 结果处理
		public uint nScore2;					// 积分
		public uint nEndLeftTime3;				// 活动结束剩余时间
	}

	#endregion

	#region 改变全局敌对势力上驻扎部队驻扎的驻地 STC_GAMECMD_CHANGE_ARMY_DEPLOY_GLOBAL_MINE_T

	/// <summary>
	/// nPosition3 is the slot swapped. The trailing notes mark the army data as removed from the
	/// message.
	/// </summary>
	internal struct STC_GAMECMD_CHANGE_ARMY_DEPLOY_GLOBAL_MINE_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NO_ARMY					= -1,
			RST_ERR_ARMY_POSITION		= -2,
			RST_IN_COMBAT				= -10,
			RST_NOT_SELF				= -11,
			RST_ADD_ARMY_FAIL			= -12,
			RST_ARMY_NOT_ENOUGH			= -13,
		}

		public int nRst1;						// 结果处理
		public uint nID2;						// 对应行军事件ID
		public uint nPosition3;					// 置换的位置
		// 驻扎军团部队数据<REMOVE>
		// 目标部队数据<REMOVE>
	}

	#endregion

	#region 改变角色名字 STC_GAMECMD_CHANGE_CHAR_NAME_T

	/// <summary>
	/// No enum_rst is declared here, so nRst1 values have no named meanings in this type; nDiamond2
	/// is a diamond amount.
	/// </summary>
	internal struct STC_GAMECMD_CHANGE_CHAR_NAME_T
	{
		public int nRst1;						
		public uint nDiamond2;
	}

	#endregion

	#region 切换系统头像 STC_GAMECMD_CHANGE_HEAD_ID_T

	/// <summary>
	/// bBuyFirst3 set to 1 allows buying when the pack lacks the item, and BUY_FAIL at -20 is the
	/// code named for that purchase.
	/// </summary>
	internal struct STC_GAMECMD_CHANGE_HEAD_ID_T
	{
		public enum enum_rst
		{
			RST_OK		 				= 0,
			ITEM_ERR					= -1,
			ITEM_NOT_ENOUGH				= -2,
			ITEM_NUM_NOT_ENOUGH			= -10,
			CHANGE_FAIL					= -11,	
			BUY_FAIL					= -20,	
		}

		public int nRst1;						// 结果处理
		public uint nExcelID2;					// 兑换物品EXCELID
		public byte bBuyFirst3;					// 1 包裹不足时购买 0 不购买
		public uint nDiamond4;					// 消耗钻石
		public uint nHeadID5;					// 头像ID
	}

	#endregion

	#region 更改角色名字 STC_GAMECMD_CHANGE_NAME_T

	/// <summary>
	/// Len3 pairs with szName4. nType2 selects what is renamed; NOT_GUILD_LEADER and
	/// GUILD_NAME_EXIST form a -20 band for guild names, apart from CHAR_NAME_EXIST at -10.
	/// </summary>
	internal struct STC_GAMECMD_CHANGE_NAME_T
	{
		public const int Len3 = 32;

		public enum enum_rst
		{
			RST_OK						= 0,
			ITEM_ERR					= -1,
			ITEM_NOT_ENOUGH				= -2,
			CHAR_NAME_EXIST				= -10,
			NOT_GUILD_LEADER			= -20,
			GUILD_NAME_EXIST			= -21,		
			NAME_INVALID				= -1000,
		}

		public int nRst1;						// 结果处理
		public uint nType2;						// 更改名字类型
		public byte[] szName4;					// 角色名
		public uint nItemExcelID5;				// 包裹ID
	}

	#endregion

	#region 查询角色是否在线 STC_GAMECMD_CHAR_IS_ONLINE_T

	internal struct STC_GAMECMD_CHAR_IS_ONLINE_T
	{
		public byte bOnline1;					// 是否在线
		public ulong nAccountID2;				// 角色ID
	}

	#endregion
	
	#region 推送联盟聊天 STC_GAMECMD_CHAT_GUILD_T

	/// <summary>
	/// Guild and world chat share one layout: two fixed names (Len2, Len4), sender ID, time, VIP
	/// level, then text and extra data, each with an int length prefix. Private chat adds a third
	/// fixed name for the receiver (Len7) and has no extra data.
	/// </summary>
	internal struct STC_GAMECMD_CHAT_GUILD_T
	{
		public const int Len2 = 32;
		public const int Len4 = 32;

		public uint nChatID1;					// 聊天ID
		public byte[] szFrom3;					// 发送者名字
		public byte[] szFromGuildName5;			// 发送者联盟简称
		public ulong nAccountID6;				// 发送者ID
		public uint nTime7;						// 时间
		public uint nVip8;						// VIP等级
		public int nTextLen9;					// 聊天内容长度
		public byte[] szText10;					// 聊天内容
		public int nExtDataLen11;				// 扩展数据长度
		public byte[] szExtData12;				// 扩展数据
	}

	#endregion

	#region 推送个人聊天 STC_GAMECMD_CHAT_PRIVATE_T

	internal struct STC_GAMECMD_CHAT_PRIVATE_T
	{
		public const int Len2 = 32;
		public const int Len4 = 32;
		public const int Len7 = 32;

		public uint nChatID1;					// 聊天ID
		public byte[] szFrom3;					// 发送者名字
		public byte[] szFromGuildName5;			// 发送者联盟简称
		public ulong nFromAccountID6;			// 发送者ID
		public byte[] szTo8;					// 接受者名字
		public ulong nToAccountID9;				// 接受者ID
		public uint nTime10;					// 时间
		public uint nVip11;						// VIP等级
		public int nTextLen12;					// 聊天内容长度
		public byte[] szText13;					// 聊天内容		
	}

	#endregion

	#region 推送世界聊天 STC_GAMECMD_CHAT_WORLD_T

	/// <summary>
	/// Field for field the same as STC_GAMECMD_CHAT_GUILD_T.
	/// </summary>
	internal struct STC_GAMECMD_CHAT_WORLD_T
	{
		public const int Len2 = 32;
		public const int Len4 = 32;

		public uint nChatID1;					// 聊天ID
		public byte[] szFrom3;					// 发送者名字
		public byte[] szFromGuildName5;			// 发送者联盟简称
		public ulong nAccountID6;				// 发送者ID
		public uint nTime7;						// 时间
		public uint nVip8;						// VIP等级
		public int nTextLen9;					// 聊天内容长度
		public byte[] szText10;					// 聊天内容
		public int nExtDataLen11;				// 扩展数据长度
		public byte[] szExtData12;				// 扩展数据
	}

	#endregion

	#region 城池占领部队事件自动召回 STC_GAMECMD_CITY_OCCUPY_ARMY_AUTO_RECALL_T

	internal struct STC_GAMECMD_CITY_OCCUPY_ARMY_AUTO_RECALL_T
	{
		public ulong nObjID1;					// 目标ID
	}

	#endregion

	#region 获取驻扎部队 STC_GAMECMD_CITY_OCCUPY_GET_ARMY_DEPLOY_T

	/// <summary>
	/// nNum3 is one count shared by three unit kinds listed after the header, for player, guild and
	/// NPC deployments, each noted as * nNum.
	/// </summary>
	internal struct STC_GAMECMD_CITY_OCCUPY_GET_ARMY_DEPLOY_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nArmyForce2;				// 已驻扎部队战力
		public uint nNum3;						// 内涵条数
		// STC_GAMECMD_ARMY_DEPLOY_PLAYER_UNIT * nNum
		// STC_GAMECMD_ARMY_DEPLOY_GUILD_UNIT * nNum
		// STC_GAMECMD_ARMY_DEPLOY_NPC_UNIT * nNum
	}

	#endregion

	#region 获取被占领状态 STC_GAMECMD_CITY_OCCUPY_GET_OCCUPIED_STATUS_T

	/// <summary>
	/// Len3 and Len8 pair with szName4 and szGuildName9. LeftTime10 lacks the n prefix but is a
	/// uint like the other times.
	/// </summary>
	internal struct STC_GAMECMD_CITY_OCCUPY_GET_OCCUPIED_STATUS_T
	{
		public const int Len3 = 32;
		public const int Len8 = 32;

		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public ulong nOccupierID2;				// 占领者账号ID
		public byte[] szName4;					// 占领者角色名
		public uint nPosX5;						// 占领者所在城池坐标X
		public uint nPosY6;						// 占领者所在城池坐标Y
		public uint nArmyForce7;				// 军队战力
		public byte[] szGuildName9;				// 联盟简称
		public uint LeftTime10;					// 剩余时间
	}

	#endregion

	#region 获取雇佣军资源生产队列 STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T

	/// <summary>
	/// nNum3 counts the occupation units after the header, and nProduceTimeUnit2 is the production
	/// time slice.
	/// </summary>
	internal struct STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
		}

		public int nRst1;						// 结果处理
		public uint nProduceTimeUnit2;			// 产出时间片
		public uint nNum3;						// 内涵条数
		// STC_GAMECMD_DC_BROAD_SELF_OCCUPY_UNIT * nNum
	}

	#endregion

	#region 召回驻扎部队 STC_GAMECMD_CITY_OCCUPY_RECALL_ARMY_T

	/// <summary>
	/// Per its note, nObjID2 may hold a player or a guild ID, and the reply is followed by the army
	/// deploy data.
	/// </summary>
	internal struct STC_GAMECMD_CITY_OCCUPY_RECALL_ARMY_T
	{
		public enum enum_rst
		{
			RST_OK						= 0,
			RST_NOT_OCCUPY				= -1,
		}

		public int nRst1;						// 结果处理
		public ulong nObjID2;					// 玩家ID or 联盟ID
		// STC_GAMECMD_CITY_OCCUPY_GET_ARMY_DEPLOY_T
	}

	#endregion

	#region 战斗到达援军往返事件通知 STC_GAMECMD_COMBAT_ARRIVE_ASSIST_DEFENDER_T

	/// <summary>
	/// The combat notifications from here to the result structs carry only an event or target ID
	/// and no result code.
	/// </summary>
	internal struct STC_GAMECMD_COMBAT_ARRIVE_ASSIST_DEFENDER_T
	{
		public ulong nEventID1;					// 事件ID
	}

	#endregion

	#region 反击敌人通知 STC_GAMECMD_COMBAT_NOTIFY_COUNTER_OCCUPIER_T

	internal struct STC_GAMECMD_COMBAT_NOTIFY_COUNTER_OCCUPIER_T
	{
		public ulong nObjID1;					// 目标ID
	}

	#endregion
	
	#region 钻石矿回家自动召回事件通知 STC_GAMECMD_COMBAT_NOTIFY_DIAMOND_ORE_AUTO_RECALL_T

	/// <summary>
	/// Unlike the other notifications, the diamond ore recall adds the ore position to the event
	/// ID.
	/// </summary>
	internal struct STC_GAMECMD_COMBAT_NOTIFY_DIAMOND_ORE_AUTO_RECALL_T
	{
		public ulong nEventID1;					// 事件ID
		public uint nPosX2;						// 钻石矿事件坐标X
		public uint nPosY3;						// 钻石矿事件坐标Y
	}

	#endregion
	
	#region 钻石矿事件通知 STC_GAMECMD_COMBAT_NOTIFY_DIAMOND_ORE_T

	internal struct STC_GAMECMD_COMBAT_NOTIFY_DIAMOND_ORE_T
	{
		public ulong nEventID1;					// 事件ID
	}

	#endregion

	#region PVP事件通知 STC_GAMECMD_COMBAT_NOTIFY_PVP_T

	internal struct STC_GAMECMD_COMBAT_NOTIFY_PVP_T
	{
		public ulong nEventID1;					// 事件ID
	}

	#endregion

	#region 救援反击队伍通知 STC_GAMECMD_COMBAT_NOTIFY_RESCUE_DEFEND_T

	internal struct STC_GAMECMD_COMBAT_NOTIFY_RESCUE_DEFEND_T
	{
		public ulong nObjID1;					// 目标ID
	}

	#endregion

	#region 资源点事件至点通知 STC_GAMECMD_COMBAT_NOTIFY_WORLDRES_T

	internal struct STC_GAMECMD_COMBAT_NOTIFY_WORLDRES_T
	{
		public ulong nEventID1;					// 事件ID
	}

	#endregion

	#region 竞技场战斗结果 STC_GAMECMD_COMBAT_RESULT_ARENA_T

	/// <summary>
	/// nCombatLogSize1 gives the size of Data2, the raw combat log. As a struct field, Data2 is
	/// null until a buffer is assigned.
	/// </summary>
	internal struct STC_GAMECMD_COMBAT_RESULT_ARENA_T
	{
		public int nCombatLogSize1;				// CombatLog数据大小
		public byte[] Data2;					// CombatLog数据
	}

	#endregion

	#region 返回城池驻守事件战斗结果 STC_GAMECMD_COMBAT_RESULT_ASSIST_DEFENDER_T

	internal struct STC_GAMECMD_COMBAT_RESULT_ASSIST_DEFENDER_T
	{
		public ulong nEventID1;					// 事件ID
		public byte bBack2;						// 是否返回家中
	}

	#endregion

	#region 藏宝图探险战斗结果 STC_GAMECMD_COMBAT_RESULT_BURIED_TREASURE_T

	internal struct STC_GAMECMD_COMBAT_RESULT_BURIED_TREASURE_T
	{
		/// <summary>
		/// Holds a value of the result enum of another command type as a uint, as do the cup war
		/// and diamond ore results.
		/// </summary>
		public uint nCombatResult1;				// 士兵存活状态STC_GAMECMD_COMBAT_RESULT_T::result
		public uint nUseTime2;					// 消耗时间
		public ulong nObjID3;					// 目标ID
		public uint nLeftArmyForce4;			// 剩余兵力
	}

	#endregion

	#region 反击士兵到达战斗通知 STC_GAMECMD_COMBAT_RESULT_COUNTER_T

	internal struct STC_GAMECMD_COMBAT_RESULT_COUNTER_T
	{
		/// <summary>
		/// Named enum_rst, but it lists reasons stored in nNoCombatReason1; 0 means the fight
		/// begins.
		/// </summary>
		public enum enum_rst
		{
			reason_none				= 0,							// 战斗开始
			reason_occupier_not_exists	= 1,						// 占领者已不在
		}

		public uint nNoCombatReason1;			// 无战斗可打原因
		public ulong nAssistID2;				// 反击事件ID
	}

	#endregion

	#region 冠军赛之盟战胜场次榜战斗结果 STC_GAMECMD_COMBAT_RESULT_CUP_WAR_T

	internal struct STC_GAMECMD_COMBAT_RESULT_CUP_WAR_T
	{
		public ulong nEventID1;					// 事件ID
		public uint nCombatResult2;				// 士兵存活状态STC_GAMECMD_COMBAT_RESULT_T::result
		public uint nMarchTime3;				// 行军用时
	}

	#endregion

	#region 钻石矿战斗 STC_GAMECMD_COMBAT_RESULT_DIAMOND_ORE_T

	internal struct STC_GAMECMD_COMBAT_RESULT_DIAMOND_ORE_T
	{
		public ulong nEventID1;					// 事件ID
		public uint nCombatResult2;				// 士兵存活状态STC_GAMECMD_COMBAT_RESULT_T::result
		public uint nMarchTime3;				// 行军时间
		public ulong nAttackerID4;				// 攻击者ID
		public uint nPosX5;						// 钻石矿坐标X
		public uint nPosY6;						// 钻石矿坐标Y
	}

	#endregion

	#region 试炼之战战斗结果 STC_GAMECMD_COMBAT_RESULT_ELITECHALLENGE_T

	internal struct STC_GAMECMD_COMBAT_RESULT_ELITECHALLENGE_T
	{
		/// <summary>
		/// A single uint count of stages won; 0 is representable and means none.
		/// </summary>
		public uint nStage1;					// 战胜关卡数
	}

	#endregion

#endregion

#endregion
}
