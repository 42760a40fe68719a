/*
 * Declares the client's shared numeric code tables: message-text ids in MB_TEXT, protocol message
 * heads and sub-commands, and enumerations for resources, soldiers, skills, techs, statuses,
 * quests, time events, item uses and similar game kinds, plus one small struct describing a
 * property icon. Nothing here has behaviour; each enum is a set of named integers, so a member's
 * number, not its name, is what a cast to or from an integer yields and what has to stay stable
 * when lines are edited. Several tables repeat one ordering of related kinds, for example food,
 * wood, ore and gold as 1 to 4 in RESOURCE_TYPE, WORLD_RESOURCE, STATUS_DETAIL_TYPE and TECH_TYPE.
 */
namespace CMNCMD {
    /*
     * cs_s_cmd.h
     */
    /* 脚本用消息文本 */
    internal enum MB_TEXT { 
        /// <summary>
        /// Every MB_TEXT member carries an explicit value, so moving a line changes nothing, but a
        /// new member needs a number no other member uses. Values run without a gap from 0 to 446
        /// and then jump to a separate block at 703. UNKNOWN_ERR at 0 is also what default(MB_TEXT)
        /// and an unassigned MB_TEXT field hold.
        /// </summary>
        UNKNOWN_ERR		    = 0, 
        NET_ERR 			= 1,        // 连接服务器失败。
        NET_REQ_TIMEOUT     = 2,        //请求超时等待远程数据返回超时： 

        CREATE_ACCOUNT_ERR	= 3,		//创建账户失败: <QString>
        CREATE_CHAR_ERR		= 4,		//创建角色失败: <QString>
        CHAR_NAME_DUPLICATE	= 5,		//角色名重复匹配的记录： strLorName.c_str()
        NO_ACCOUNT			= 6,		//账户不存在匹配的记录： 
        PASS_WRONG			= 7,		//密码错误匹配的记录： 
        PLAYER_ALREADY_ONLINE = 8,		//已经有角色上线： s_strPlayerName.c_str()
        NO_CHAR				= 9,		//找不到角色无法找到匹配的记录。可能是玩家删除账户或更换了账户名： s_strPlayerName.c_str()
        ACCOUNT_EMPUTY		= 10,		//用户名为空
        NAME_TOO_LONG		= 11,		//角色名长度超过限制
        LOGIN_ERR			= 12,		//登陆出错
        NAME_IS_NULL        = 13,       //名字不能为空
        MAIL_ADDRESS_WRONG  = 14,       //Email地址不合法
        PASS_ISONLY_NUM_LETTER = 15,    //输入的密码只能是字母和数字
        PASS_TOO_SHORT = 16,            //输入的密码太短了
        PASS_TOO_LONG = 17,             //输入的密码太长了
        PASS_NOT_SAME = 18,             //两次密码不符
        MAIL_ACCOUNT_TOO_LONG = 19,     //email账号太长，请更换
        OLD_PASS_WRONG = 20,            //旧密码不正确
        REGISTER_MAIL_ACCOUNT_OK = 21,  //email账号已经注册成功，请到邮件查看通知
        MODIFY_PASS_OK = 22,            //密码成功修改
        THE_MAIL_REGISTERED = 23,       //该邮件地址已经被注册
        LOAD_MB_ERR         = 24,       //错误id文本

        /// <summary>
        /// The five resource name ids 25 to 29 and the five shortage ids 30 to 34 list the
        /// resources in the same order, so each shortage text sits exactly 5 above its name text,
        /// for example GOLD 28 and GOLD_NOT_ENOUGH 33.
        /// </summary>
        FOOD = 25,
        WOOD = 26,
        ORE = 27,
        GOLD = 28,
        DIAMOND = 29,

        FOOD_NOT_ENOUGH = 30,
        WOOD_NOT_ENOUGH = 31,
        ORE_NOT_ENOUGH = 32,
        GOLD_NOT_ENOUGH = 33,
        DIAMOND_NOT_ENOUGH = 34,

        HAVE_NUMBER     = 35,       //持有
        TRAIN_NUMBER    = 36,       //训练
        UPGRADE         = 37,       //升级
        INSTANT_UPGRADE = 38,       //快速升级
        TRAIN           = 39,       //训练
        INSTANT_TRAIN   = 40,       //快速训练
        WAITING         = 41,       //等待
        CANCEL          = 42,       //取消
        SPEED_UP        = 43,       //点击加速
        THOUSAND        = 44,
        TEN_THOUSAND    = 45,
        MILLION         = 46,

        SURE_CANCEL_WORK = 47,
        SURE_CANCEL_WAIT_WORK = 48,
        TRAIN_NUM_IS_NULL = 49,
        TRAIN_FINISH = 50,

        LORD_LEVEL       = 51,


        LORD_VIP                = 52,
        WORLD_FARM              = 53,
        WORLD_FOREST            = 54,
        WORLD_ORE_MINE          = 55,
        WORLD_GOLD_MINE         = 56,

        WORLD_RES_TITLE         = 57,

        RES_NOT_ENOUGH          = 58,

        BUILDING_TOP_LEVEL      = 59,        //目前达到最高等级
        BUILDING_QUEUE_FULL     = 60,

        CASTLE_TITLE            = 61,        //王城
        UNIVERSITY_TITLE        = 62,        //大学
        WAREHOUSE_TITLE         = 63,        //仓库
        BARRACK_TITLE           = 64,        //兵营
        EMBASSY_TITLE           = 65,        //使馆
        WORKSHOP_TITLE          = 66,        //工坊
        MARKET_TITLE            = 67,        //市场
        FARM_TITLE              = 68,        //农田
        SAWMILL_TITLE           = 69,        //伐木场
        SMELTER_TITLE           = 70,        //冶炼场
        MINTE_TITLE             = 71,        //金矿
        ITEMS_TITLE             = 72,        //道具
        QUEST_TITLE             = 73,        //任务
        ARMY_TITLE              = 74,        //军队
        MAIL_TITLE              = 75,        //邮件
        GUILD_TITLE             = 76,        //联盟
        CHAT_TITLE              = 77,        //聊天
        TECH_UPGRADE_DESC       = 78,        //升级科技:

        MAKE_ITEM_NUM_IS_NULL   = 79,
        USE_ITEM_OK             = 80,        //成功使用道具
        BUY_OK                  = 81,

        MARCH_TARGET            = 82,        //军队目标
        MARCH_GO                = 83,        //出发
        MARCH_RETURN            = 84,        //返回
        MARCH_COLLECT           = 85,        //收集
        WORLD_RES_PRODUCTION    = 86, 
        RES_NO_OCCUPY           = 87, 
        RES_NO_OCCUPY_DESC      = 88, 
        RES_OCCUPY              = 89, 
        RES_OCCUPY_DESC         = 90,
        WORLD_CITY_DESC         = 91,

        RES_OCCUPY_YOURSELF     = 92,
        WORLD_CITY_TITLE        = 93,
        RECALL_MARCH            = 94,
        COLLECT_OK              = 95,       //成功收集
        FAVORITE_IS_FULL        = 96,
        SURE_DELETE_POS         = 97,
        MARCH_QUEUE             = 98,
        MARCH_QUEUE_FULL        = 99,

        MAIL_FROM               = 100,      //Mail
        SYSTEM                  = 101,      //系统
        GM                      = 102,      // GM
        ATTACK_TITLE            = 103,
        DEFENDER_TITLE          = 104,
        SURE_CLEAR_MAIL         = 105,
        RECEIVER_IS_NULL        = 106,      //MAIL TO is null
        CONTENT_IS_NULL         = 107,      //发送内容不明
        RECEIVE_TOO_LONG        = 108,      //收信人角色名过长
        TITLE_TOO_LONG          = 109,      //发送内容信头过长
        CONTENT_TOO_LONG        = 110,      //发送内容过长
        SEND_TOO_MUCH           = 111,      //发送内容过多
        OTHER_MAIL_IS_FULL      = 112,      //对方邮箱已满，无法发信
        BAD_CHAR                = 113,      //请输入合法的字符输入合法的字符
        DELETE_TITLE            = 114,      //删除邮件
        CLAIM_TITLE             = 115,

        WC_TRY_NUM              = 116,
        WC_REWARD_DESC          = 117,      //据点占领奖励
        WC_FRIEND_ATK_FULL      = 118,
        WC_TRY_NUM_FULL         = 119,
        TARGET                  = 120, 
        TRANSPORT               = 121,      
        MARCH_TIME              = 122,      //花费时间
        CHAR_NAME               = 123,
        EQUIP                   = 124,
        UPGRADE_EQUP            = 125,
        SYNTH_EQUIP             = 126,

        /// <summary>
        /// These six title ids follow the PropertyType order from ATK to ACCURATE, each 126 above
        /// its PropertyType value; for example CRIT is 3 in PropertyType and CRIT_TITLE is 129
        /// here.
        /// </summary>
        ATK_TITLE               = 127,      //勇武1
        DEF_TITLE               = 128,      //坚守2
        CRIT_TITLE              = 129,      //会心3
        RESIST_TITLE            = 130,      //韧性4
        AVOID_TITLE             = 131,      //闪避5
        ACCURATE_TITLE          = 132,      //精确6

        SKILL_NEED_CHAR_LEVEL   = 133,
        SKILL_NEED_MEDAL        = 134,

        CAN_NOT_BUILD           = 135,
        SURE_CANCEL_BUILDING    = 136,

        SURE_RESET_CHAR_SKILL   = 137,
        SOLDIER_TALENT          = 138,
        ALL_ARMY                = 139,
        STRONG_VS               = 140,
        WEAK_VS                 = 141,

        SURE_QUIT_WC            = 142,

        SURE_RESET_VP           = 143,
        VP_TRYNUM_NOT_ZERO      = 144, 
        VP_RESET_NUM_USEUP      = 145,
        NO_ITEM_USE             = 146,
        MARCH_TITLE             = 147,      

        COLLECT_TITLE               = 148,
        SURE_DETECT_TARGET          = 149,

        DEFEND_PLAYER               = 150,
        /// <summary>
        /// NULL is an ordinary member with the value 151, not the C# null literal; MB_TEXT.NULL and
        /// QUEST_TYPE.NULL are unrelated members of different types and hold different numbers (151
        /// and 0).
        /// </summary>
        NULL                        = 151,

        WORLD_RES_COLLECT           = 152,      //资源产量:
        DEFENDER_COLLECT_NUM        = 153,
        UPGRADE_NUM_IS_NULL         = 154,
        TRAIN_QUEUE_IS_FULL         = 155,      //训练队列已满
        UNLOCK_SOLDIER_NEED_LEVEL   = 156, 
        SURE_DESTROY_BUILDING       = 157,      //确定拆除该建筑？
        UNLOCK_TECH_NEED_LEVEL      = 158,
        RESEARCH_QUEUE_IS_FULL      = 159,

        CITYWALL_TITLE              = 160,

        EXP                         = 161,
        EQUIP_MAX_LEVEL             = 162,

        DAILY_QUEST_NUM_FOR_TODAY   = 163,
        SPEND_DIAMOND_FINISH_QUEST  = 164,
        SPEND_DIAMOND_REFRESH_QUEST = 165,
        SURE_GIVEUP_THIS_QUEST      = 166,
        SPEND_DIAMOND_RESET_DAILY   = 167,
        DAILY_QUEST_USEDUP_SPEND_RESET = 168,
        DAILY_QUEST_RESET_USEDUP    = 169,      //每日任务次数已经全部使用

        CHECK_TITLE                 = 170,
        APPLY_TITLE                 = 171,
        CREATE_GUILD_MONEY          = 172,
        OWN_GOLD                    = 173,
        GUILD_NAME_TOO_LONG         = 174,
        NO_FIND_GUILD               = 175,
        GUILD_NAME_DUPLICATE        = 176,
        APPLY_GUILD                 = 177,
        CANCEL_APPLY_GUILD          = 178,

        WC_THIS_LEVEL_TRY_NUM       = 179,
        HOURS_24                    = 180,          //24以前
        XX_DAY_AGO                  = 181,          //X天以前
        ONE_WEEK_AGO                = 182,          //1周以前
        ONE_MONTH_AGO               = 183,          //1月以前
        COLLECT_RATE                = 184,          //领取比例 15%

        SURE_QUIT_GUILD             = 185,
        SURE_DISMISS_GUILD          = 186,
        GUILD_HAVE_NO_THIS_MEMBER   = 187,
        GUILD_QUIT_AFTER24HOURS     = 188,
        GUILD_FIRE_AFTER24HOURS     = 189,
        SURE_ABDICATE_CHIEF         = 190,
        SURE_FIRE_MEMBER            = 191,
        SURE_SET_GUILD_POST         = 192,
        GUILD_POST_IS_FULL          = 193,
        ADD_GUILD_DEV               = 194,
        GUILD_DONATE_OK             = 195,
        GUILD_DONATE_OK_NO_MEDAL    = 196,
        GUILD_DONATE_FULL           = 197,
        GUILD_DONATE_DESC           = 198,
        GUILD_TECH_NEED_DEV         = 199,
        GUILD_TECH_LIMIT_LEVEL      = 200,
        DONATE_GUILD_DESC           = 201,
        DONATE_INTRO_NO_MEDAL       = 202,
        DONATE_INTRO_HAVE_MEDAL     = 203,

        CHAT_WOLRD_CHANEL           = 204,
        CHAT_GUILD_CHANEL           = 205,

        WHO_SAY_TO_ME               = 206,
        ME_SAY_TO_WHO               = 207,
        PLAYER_NO_ONLINE            = 208,

        DRAW_POINT_NOT_ENOUGH       = 209,
        FREE_DRAW_DESC              = 210,
        SPEND_DRAW_DESC             = 211,
        ADD_VIP_POINT               = 212,          //添加VIP积分
        XX_DAY                      = 213,

        HOT_SELL                    = 214,
        HIGH_VALUE                  = 215,

        SURE_RESET_BT               = 216,          //确定重置竞技场挑战次数(仅针对排名1000之内用户)
        RESET_NUM_OK                = 217,          //已成功重置
        SURE_RESET_BATTLE_NUM       = 218,          //再次确认
        NO_ARMY_SELECT              = 219,

        ADD_COM_TITLE               = 220,
        ADD_COM_OK                  = 221,
        SKILL_LEVEL_TOP             = 222,
        LACK_ITEM                   = 223,
        NEED_NUM                    = 224,
        ADD_COM_DESC                = 225,
        COM_NEXT_LEVEL              = 226,
        COM_NEED_CHAR_LEVEL         = 227,

        NO_FIND_THIS_PLAYER         = 228,
        WAREHOUSE_PROTECT_DESC      = 229,
        ARMY_DETAIL_TRANSPORT       = 230,

        CAN_NOT_DETECT              = 231,
        CAN_NOT_ATTACK_PROTECT      = 232,

        BUILD_BUILDING_OK           = 233,
        UPGRAGE_BUILDING_OK         = 234,

        RECHARGE_SUCCESS            = 235,
        SERVER_IS_FULL              = 236,

        PRIVATE_MAIL_IS_FULL        = 237,
        RECHARGE_TIMEOUT            = 238,
        ACCOUNT_NAME_EXISTS         = 239,

        TECH_RESEARCH_OK            = 240,
        MAKE_ITEM_OK                = 241,
        TRAIN_SOLDIER_OK            = 242,

        MARCH_OK                    = 243,
        MARCH_BEGIN_RETURN          = 244,
        MARCH_RETURN_CITY           = 245,
        MARCH_BEGIN_COLLECT         = 246,
        MARCH_LOSE_RETURN_CITY      = 247,

        TREAT_SOLDIER_OK            = 248,
        RANDOM_MOVE_OK              = 249,
        LOCATE_MOVE_OK              = 250,
        LOCATE_MOVE_TITLE           = 251,

        THIS_POS_NOT_MOVE           = 252,
        MODIFY_CHAR_NAME_TITLE      = 253,
        MODIFY_GUILD_NAME_TITLE     = 254,
        MODIFY_CHAR_NAME_OK         = 255,

        MODIFY_GUILD_NAME_OK        = 256,
        ONLY_CHIEF_MODIY_NAME       = 257,

        MAKE_QUEUE_FULL             = 258,
        DRAW_RESULT                 = 259,
        BUY_BUILDQUEUE_VIP_LEVEL    = 260,
        BUY_BUILDINGQUEUE_OK        = 261,
        SURE_BUY_BUILD_QUEUE        = 262,

        GUILD_WAR_RECENT_OPEN       = 263,      //据点战最近将开放

        TRADE_MARKET_RECENT_OPEN    = 264,
        WC_NEED_PLAYER_LEVEL        = 265,

        BATTLE_LOG_LOSS             = 266,

        MARCH_DEFENSE_TITLE         = 267,
        GUILD_TECH_DESC             = 268,
        POS_NOT_IN_MAP              = 269,

        NOT_ENOUGH_SOLDIER_DEPLOY   = 270,
        FAVORITE_CONTAIN_POS        = 271,
        SEND_CHAT_TOO_MANY          = 272,
        YOU_NOT_IN_GUILD            = 273,
        YOU_NOT_SELECT_PRIVATE      = 274,
        BATTLE_TIME                 = 275,

        NO_EQUIP_TITLE              = 276,      //未装备道具
        EQUIP_EXP_TOTAL             = 277,
        SYNTH_EQUIP_MUST_SELECT     = 278,
        ROUND_TITLE                 = 279,
        CAPCITY_TITLE               = 280,
        VIP_POINTS                  = 281,
        TROOPS_GIFT_STR             = 282,
        FORWARD_BATTLE_LOG          = 283,
        BATTLE_LOG_SEND_CHAT        = 284,
        STAGE_TITLE                 = 285,
        FORWARD_BATTLELOG_FAST      = 286,
        CAN_NOT_ATTACK_ALLIANCE     = 287,
        REWARD_TITLE                = 288,
        REVIEW_PROMPT               = 289,      //是否需要评论弹出框

        HE_IS_FRIEND                = 290,      //对方已经是好友
        YOU_FRIEND_LIST_FULL        = 291,      //您的好友列表已满
        TARGET_FRIEND_LIST_FULL     = 292,      //目标的好友列表以满
        APPLY_OK                    = 293,
        SURE_BUY_FRIEND_QUOTA       = 294,
        ADD_BLACKLIST_OK            = 295,

        UPLOAD_TROOP_OK             = 296,
        DEPLOY_TROOPS_FIRST         = 297, 
        APPLY_SUCCESS               = 298,

        OTHER_GUILD_FULL            = 299,
        MY_GUILD_FULL               = 300, 
        OPEN_ARENA_LEVEL_LIMIT      = 301, 
        WATER_OTHER_LEVEL_LIMIT     = 302,
        TARGET_NOT_EXIST            = 303, 

        ATTACK_WON                  = 304,      //击败:
        ATTACK_LOST                 = 305,      //失败:
        DEPLOY_TITLE                = 306, 
        SOME_MEMBER_NOT_DEPLOY      = 307, 
        TEAM_IN_COMBAT              = 308, 
        NOT_QUIT_WHEN_BATTLE        = 309, 

        BT_DROP_DESC1               = 310, 
        BT_DROP_DESC2               = 311,  //只给第一名发送双倍数量的掷弹车。
        BT_DROP_DESC3               = 312,  //奖励根据排名发送。冠军为50%
        BT_TITLE                    = 313, 
        SURE_QUIT_BT                = 314, 
        TEAM_IS_FULL                = 315,
        TEAM_DISBAND                = 316,
        MEMBER_HAVE_NO_TROOP        = 317, 
        ONLY_CAPTAIN_CAN_ATK        = 318,

        YOU_LOST_TROOP_BT_CLOSE     = 319,      //td::string("你方全军覆没，下次请好好选部队吧。")

        WORK_SHOP_LEVEL_LIMIT       = 320,
        CAN_MANUFACTURE_EQUIP       = 321,

        UNLIMITED                   = 322,      
        REACH_LIMIT_FOR_BUY         = 323,
        LIMIT_SHOP_DESC             = 324,      //每期掉出

        FORCE_TITLE                 = 325,      //战损指数:
        PROPERTY_TITLE              = 326,      //军团属性:

        PURCHASE_NOT_READY          = 327,      //购买道具不可用
        SURE_QUIT_TEAM              = 328,      //确定解散组队

        EQUIP_ONLY_ONE_QUEUE        = 329,
        NOT_PEACESHIELD_ATTACK      = 330,

        BUILDING_QUEUE_MAX          = 331,      //建筑队列已够多了
        SURE_ADD_GUILD_CHALLENGE    = 332,      //添加军团挑战
        CANNOT_BUY_GUILD_CHALLENGE  = 333,      //VIP不够

        GOT_GEM_REARD               = 334,  // Got Reward
        NO_MORE_ADCOLONY            = 335,  // Sorry no more video
        NO_MORE_FLURRY              = 336,  // Sorry no more Flurry
        ADMOB_AD_ID                 = 337,  // AdMob ID

        TAPJOY_WEB_LINK             = 338,  // Web Link
        GEMS_TITLE                  = 339,  // Gems:

        FIRST_BUY_TITLE             = 340,  // First Purchase, Gain: 
        ALSO_REWARDS_BELOW          = 341,  // Rewards for First Purchase: 
        TOTAL_BUY_TITLE             = 342,  // Total Paid: 
        NEED_BUY_TITLE              = 343,  // Pay $ To Earn More Rewards！
        CHAMPION_CURRENT_RANK       = 344,  // Current Rank:
        CHAMPION_PREVIOUS_RANK      = 345,  // Previous Rank: 
        CHAMPION_EVENT_END          = 346,  // Event has ended.
        END_IN_TITLE                = 347,  // End in:

        EVENT_WAIT_TITLE            = 348,  // The event is open at
        WINNER_TITLE                = 349,  // Rank Leader Player Name
        EVENT_IN_PROGRESS           = 350,  // Event is in progress
        EVENT_OVER_TITLE            = 351,  // The event has ended.
        EVENT_ARENA_SCORE           = 352,  // Arena Points: 
        EVENT_ARENA_CURRENT_RANK    = 353,  // Arena Rank: 
        RECHARGE_SUCCESS_NO_GIFT    = 354,  //Recharge success! But you will not receive your free gift currently.
        REDEEM_NOT_NULL             = 355,
        REDEEM_INVALID              = 356,  // Invalid Gift Code
        REDEEM_HAS_USED             = 357,  // Gift Code has been used
        REDEEM_SUCCESS              = 358,  // Congratulation! Congratulation!
        REDEEM_NUMBER_FULL          = 359,  // This gift code has been used up

        MUST_AGREE_TERM             = 360,  // You Must Agree Terms

        SELECT_RULER_OK             = 361,  // Select the position of Persian Emperor success!
        CAN_NOT_SAME_RULER          = 362,  // can_not_select_same_position
        FAILED_SELECT_RULER         = 363,  // select failed

        CRYSTAL_MINE                = 364,  // Crucial Mine,
        CRYSTAL_MINE_DESC           = 365,  // 15 minutes to collect for a chance to earn more resources. Upon collection completion you can earn 0-70% of the Castle chest, 0-40% of the resources, and daily chance to get crystal fragments. There is a chance that you will get a Legend Gem. You must wait for 30 minutes after collection is complete before going back to collect again. The Legendary Gem drop rate is 10% per participant. The more Crystal Mines occupied by your alliance, the higher the GemDrop Rate. For more information, please click on the Event Center. Each Crystal Mine land can only be occuppied by one alliance.
        CRYSTAL_FRAGMENTS           = 366,  // Crystal Fragments , 7 fragments : Legendary Gem
        PRODUCT_MINUTE              = 367,  // 15 Minutes
        START_COLLECT_CRYSTAL       = 368,  //Collect Crystal Mine
        COLLECT_CRYSTAL_RATE        = 369,  //Collection Rate
        CRYSTAL_RES_COLLECT         = 370,  // resource capicity-守备军
        PLAYER_CRYSTAL_COLLECT      = 371,  // Player Resource Capicity-守备军
        OUTPUT_TITLE                = 372,  // Yield: 

        MARCH_MINING                = 373,  // Mining，
        MINING_TITLE                = 374,  // Mining
        CRYSTAL_MINING_DESC         = 375,  // Mining Crystal Mine
        HAVE_OCCUPY_CRYSTAL_MINE    = 376, 

        GEM_CRAFT_ONE_QUEUE         = 377, 
        SURE_CANCEL_MAKE_GEM        = 378, 
        GEM_COMBINE_DESC            = 379,

        ASSIST_TARGET               =380,
        ASSISTING_TITLE             =381,
        ASSIST_LIMIT_WITHIN_TIME    =382,
        ASSISTED_LIMIT_WITHIN_TIME  =383,
        ASSISTANT_TITLE             =384,
        ASSIST_TITLE                = 385,
        SURE_RECALL_TROOPS          = 386,
        TRADE_RES_CANNOT_NULL       = 387,
        TRADE_RES_CANNOT_SAME       =388,
        SURE_CANCEL_MARKET_OFFER    = 389,
        MAKE_OFFER_FAILED           =390,
        NOT_ENOUGH_RES_TRADE        =391,
        POWER_SIMPLE_INTRO          =392,
        TROOPS_BACK_CITY            =393,           // 部队返回城市
        ALLIANCE_MAIL_TITLE         =394,
        RISEOFEMPIRE_RANK_REWARDS   = 395,  // 排名奖励
        FORMATION_IS_EMPTY          = 396,  // 阵型还没有保存
        FORMATION_NOT_ENOUGH_TROOPS = 397,  // 你的队伍不够
        SURE_CHANGE_RES_TYPE        = 398,  // 切换资源点到当前类型吗
        CHANGE_RES_TYPE_OK          = 399,  // 切换资源点成功
        SAVE_FORMATION_OK           = 400,  // 阵型保存成功
        CARAVAN_NEXT_MARKET_LEVEL   = 401,  // 市场达到97级即可运送
        NOT_ENOUGH_CARAVAN          = 402,
        GARRISON_ATK_BUFF           = 403,  // 采集资源时增加伤害
        GARRISON_DEF_BUFF           = 404,  // 守卫时承伤减少
        CAVE_RESET_TIME             = 405,
        EVENT_NOT_START             = 406,  //活动未开始

        SURE_ALLIANCE_CRYSTAL_RECALL    = 407,
        ALLIANCE_CRYSTAL_NO_ALLIANCE    = 408,
        CAN_NOT_ATTACK_OTHER_CAVE       = 409,

        ALLIANCE_CRYSTAL_TITLE                 = 410,  //水晶
        CAN_NOT_DISMISS_ALLIANCE_IN_CRYSTAL    = 411,
        CAN_NOT_LEAVE_ALLIANCE_IN_CRYSTAL      = 412,
        CAN_NOT_KICK_MEMBER_IN_CRYSTAL         = 413,

        GUARD_TITLE             = 414,  //驻防
	    BESIEGE_TITLE           = 415,  //围攻
	    BESIEGER_TITLE          = 416,  //攻方
	    CITY_WAS_BESIEGED       = 417,  //城市被围攻中
	    EACH_RESOURCE_LOOT_SPEED= 418,  //每种掠夺速度15/s
	    LEAVE_TIME              = 419,  //离开时间
	    RESCUE_TITLE            = 420,  //救援
	    MARCH_LOOTING           = 421, //掠夺中
	    CITY_BESIEGED_BY_YOU    = 422,  //围攻的城市正在被你方围攻
	    CITY_BESIEGED_BY_ALLIANCE   =423,   //围攻的城市正在被同盟围攻
    	
	    BESIEGE_WON             =424,       //围攻胜利
	    BESIEGE_LOST            =425,       //被击败
	    NOT_MARCH_UNDER_SIEGE   =426,       //判断行军
	    NOT_ACCEPT_ASSIST_UNDER_SIEGE = 427,    // 判断被围攻领地是否能继续接受援助
	    RES_DECREASE_UNDER_SIEGE   = 428, // 被围攻时的资源回收速度
	    FORWARD_BESIEGE_LOG        = 429,     //播报消息
	    NOT_MIGRATE_UNDER_SIEGE    =430,       //被围攻不能迁城
    	
	    PEACE_SHIELD_REMOVE_SIEGE  =431,    //攻击方有和平护盾去除盾
	    NOT_PEACESHIELD_SIEGE      =432,    //被攻击方有和平护盾不能围攻，
	    NOT_PEACESHIELD_RESCUE     =433,    //被攻击方有和平护盾不能救援
	    SURE_MARCH_REMOVE_SHIELD   =434,    //行军去除和平盾

        SURE_DELETE_COMMENT        =435,
        NOT_SEND_MAIL_SELF         =436,
        ATKING_TITLE               =437,
        BESIEGING_TITLE            =438,
        LIBERATING_TITLE           =439,
        WON_BATTLE_RETURN          =440,
        BESIEGED_OK_LOOT           =441,
        NOT_ATTACK_BESIEGER        =442,
        HAVE_ACCOUNT_IN_GAME       =443,
        HATCH_SUCCESS              =444,
        DEATH_RATE                 =445,
        DRAGON_REFRESH_TIME        =446,

        /// <summary>
        /// The alert ids start at 703 and skip 705 to 708, so nothing in this enum uses 447 to 702.
        /// A cast from any integer in that range still succeeds, because C# does not check that an
        /// enum value is declared.
        /// </summary>
        ALERT_MSG_BUILDING_IS_READY = 703,
        ALERT_MSG_TECH_IS_READY     = 704,
        ALERT_MSG_ON_LOCK_BAR       = 709,
        ALERT_MSG_1DAY_NO_SEE       = 710,
        ALERT_MSG_2DAY_NO_SEE       = 711,
        ALERT_MSG_7DAY_NO_SEE       = 712,
    }

    /// <summary>
    /// HERO_NAME takes 2 implicitly, one above LORD_NAME. No member has 0, so
    /// default(MODIFY_NAME_TYPE) is a value outside the declared list.
    /// </summary>
    public enum MODIFY_NAME_TYPE {
        LORD_NAME = 1,
        HERO_NAME,
    }




    /// <summary>
    /// Declared internal, like MB_TEXT, SUBCMD and the other internal enums here, so it cannot be
    /// named from outside this assembly. Its four heads take 1 to 4, and a zeroed value matches
    /// none of them.
    /// </summary>
    internal enum MSG_HEAD {
        MSG_EXCHANGE_KEY = 1,	//交换密钥消息(每次连接开始的时候要求向服务器发送此消息)
        MSG_KA = 2,	//Keep ALIVE消息
        MSG_CLOSE = 3,	//连接关闭消息
        MSG_DATA = 4,	//数据内容消息
    }


    public enum PLAYERCARD_TYPE {
        HIDE = 1,
        LOCATE = 2,
        ATTACK =3,
    }

    public enum PVP_TYPE {
        combat_pvp_mode_loot = 1,       //掠夺型PVP
        combat_pvp_mode_occupy = 2,     //占领型PVP
    }

    /// <summary>
    /// The states run 0 to 2 with 0 meaning not busy.
    /// </summary>
    internal enum ProduceState
    {
        NORMAL = 0,
        PRODUCE = 1,
        RESUIT = 2,
    }

    /// <summary>
    /// Only ATK is given a value; DEF through ACCURATE count on from it to 6, which matches the
    /// numbers in the trailing comments, so inserting a member in the middle would shift every
    /// later value.
    /// </summary>
    public enum PropertyType
    {
        ATK = 1,        //勇武1
        DEF,            //坚守2
        CRIT,           //会心3
        RESIST,         //韧性4
        AVOID,          //闪避5
        ACCURATE        //精确6
    }

    /// <summary>
    /// A plain value type: assigning it copies all three fields, and a default instance has null
    /// icon_name and title and a num of 0.
    /// </summary>
    public struct PropertyIconInfo
    {
        public string icon_name;
        public string title;
        /// <summary>
        /// num is unsigned, so it cannot hold a negative amount, and subtracting past zero in an
        /// unchecked context wraps to a very large value.
        /// </summary>
        public uint num;

    }

    public enum QUEST_TYPE 
    {
        /// <summary>
        /// NULL is 0 here and so is also default(QUEST_TYPE); BUILD and DAILY count on from CHAR as
        /// 2 and 3.
        /// </summary>
        NULL = 0,
        CHAR = 1,
        BUILD,
        DAILY,
        
    }

    public enum RANK_TYPE {
        rank_type_char_level = 1,
        rank_type_char_gold,
        rank_type_char_diamond,
        rank_type_instance_vp,      //VP排行榜
        rank_type_arena,            //竞技场排行榜
        /// <summary>
        /// max_rank_query_num sits in the same enum as the rank kinds, which take 1 to 5
        /// implicitly. A kind appended after rank_type_arena would get 6, and only a kind given 50
        /// would share its value with max_rank_query_num.
        /// </summary>
        max_rank_query_num = 50,
    }

    public enum REMIND_TYPE {
        /// <summary>
        /// NO_REMIND is 0, so it is also default(REMIND_TYPE), and an unset reminder reads as no
        /// reminder.
        /// </summary>
        NO_REMIND               = 0,
        ANNOUNCE_REMIND         = 1,
        FRIEND_APPLY            = 2,
        GOLD_RIPE               = 3,
        ALLIANCE_APPLY          = 4,
    }

    public enum RESOURCE_TYPE {
        /// <summary>
        /// ALL at 0 is the default and is not one of the four concrete resources numbered 1 to 4.
        /// Diamond, which MB_TEXT names next to the other resources, has no member here.
        /// </summary>
        ALL = 0,
        FOOD = 1,
        WOOD,
        ORE,
        GOLD,
    }

    public enum RISEOFEMPIRE_EVENT_TYPE
    {
        RESEARCH    = 1,    //研究
        BUILD       = 2,    //建造
        TRAINTROOPS = 3,    //训练
        LOTTERY     = 4     //扭蛋

    }

    public enum SCENE_TYPE {
        MAIN_CITY = 1,	
        FARM_CITY,	
        WORLD_MAP,
    }


    

    public enum SERVER_EVENT_TYPE {
        /// <summary>
        /// Event values are sparse (1, 6, 8, 9, 12, 13, 14), so a new event needs its own explicit
        /// number; an implicit member placed after DRAGON_TAMER would take 15.
        /// </summary>
        ALLIANCE_CONQUEST    = 1,
        CAMPAIGNSHIP         = 6,
        ARENAEVENT           = 8,   //竞技活动
        HOLYGRAILWAR         = 9,   //圣杯战争
        RISEOFEMPIRE         = 12,  //兴起帝国
        ALLIANCE_CRYSTAL     = 13,  //水晶活动
        DRAGON_TAMER         = 14,

    }
    public enum SKILL_TYPE {
        /// <summary>
        /// Each soldier kind has an attack and a defence skill as an odd/even pair, and the pairs
        /// follow SoldierSort: for sort s, ATK is 2s-1 and DEF is 2s, so CAVALRY (3) gives 5 and 6.
        /// COM at 100 stays clear of that range.
        /// </summary>
        SWORD_ATK = 1,
        SWORD_DEF = 2,
        ARCHER_ATK = 3,
        ARCHER_DEF = 4,
        CAVALRY_ATK = 5,
        CAVALRY_DEF = 6,
        CATAPULT_ATK = 7,
        CATAPULT_DEF = 8,
        COM = 100            //综合技能
    }

    public enum STATUS_DETAIL_TYPE {
        FOOD_STATUS         = 1,        //大量收获
        WOOD_STATUS         = 2,        //伐木高手
        ORE_STATUS          = 3,        //矿井大师
        GOLD_STATUS         = 4,        //幸运之手
        /// <summary>
        /// No member has 5 or 6. ATK_BOOST and DEF_BOOST are pinned at 7 and 8, and MARCH_ACC
        /// through EXP_ACC count on implicitly to 9, 10, 11, 12 and 13, so inserting a line among
        /// them would renumber the rest.
        /// </summary>
        ATK_BOOST           = 7,        //攻击加成
        DEF_BOOST           = 8,        //防守加成
        MARCH_ACC,                      //行军加速
        COLLECT_ACC,                    //采集加速
        BUILDING_ACC,                   //建筑加速
        TRAIN_ACC,                      //训练加速
        EXP_ACC,                        //战斗经验增加
        /// <summary>
        /// The ban statuses restart at 1000, so BAN_MAIL is 1001 and BAN_GM_MAIL is 1002, well
        /// clear of the values 1 to 13 above.
        /// </summary>
        BAN_CHAT            = 1000,     //禁言
        BAN_MAIL,                       //禁止发送普通邮件
        BAN_GM_MAIL,                    //禁止发送G邮件
    }

    public enum STATUS_TYPE {
        resource                = 1,            //七大内政BUFF
        other                   = 2,            //魔免，保护
        /// <summary>
        /// protect is 5 and nothing uses 3 or 4. Lower-case member names are legal here because
        /// they are scoped to STATUS_TYPE.
        /// </summary>
        protect                 = 5,            //和平盾，存在才有保护状态
    }

    internal enum SUBCMD {
	    CLIENT_CLS4Web_DATA = 102,          //客户端发给Cls4Web
	    CLS4Web_CLIENT_DATA = 112,          //Cls4Web发给客户端
    }

    public enum ShopType
    {
        NORMAL_SHOP = 1,            //普通商店
        LIMIT_SHOP  = 2             //限时商店
    }



    public enum SoldierSort
    {
        /// <summary>
        /// Sorts 1 to 4 line up with the skill and tech pairs: for sort s, SKILL_TYPE uses 2s-1 and
        /// 2s, and TECH_TYPE uses 98+2s and 99+2s, so ARCHER (2) gives skills 3 and 4 and techs 102
        /// and 103.
        /// </summary>
        SWORDSMAN         = 1,
        ARCHER            = 2,
        CAVALRY           = 3,
        CATAPULT          = 4,
    }

    public enum TECH_TYPE {
        /// <summary>
        /// The economy techs run from 1 to 7, and the combat techs start again at 100, where each
        /// soldier kind takes an attack and defence pair in SoldierSort order.
        /// </summary>
        FOOD_TECH = 1,      //农业科技
        WOOD_TECH = 2,      //伐木科技
        ORE_TECH = 3,       //矿工科技
        GOLD_TECH = 4,      //采金科技
        STORAGE_TECH = 5,     //仓储学
        BUILD_ACC = 6,      //建造加速
        /// <summary>
        /// Members with the same name in different enums do not share values: MARCH_ACC is 7 here,
        /// 9 in STATUS_DETAIL_TYPE, and march is 1000 in enum_accelerate_type.
        /// </summary>
        MARCH_ACC = 7,      //行军加速
        SWORD_ATK = 100,    //大剑师战技
        SWORD_DEF = 101,    //盾牌大师战技
        ARCHER_ATK = 102,   //神箭手战技
        ARCHER_DEF = 103,   //皮甲大师战技
        CAVALRY_ATK = 104,  //骑兵驯兽术
        CAVALRY_DEF = 105,  //骑兵铠甲术
        CATAPULT_ATK = 106,   //神射统帅术
        CATAPULT_DEF = 107,   //防御战车术
    }

    internal enum TIME_EVENT {
        te_type_building = 1,	//建造建筑时
        te_type_status = 2,	    //状态改变时
        /// <summary>
        /// From te_type_status the values count on implicitly, so te_type_produce is 3,
        /// te_type_research 4, te_type_train_army 5, te_type_combat 6 and te_type_make_item 7. No
        /// member has 8, and te_type_arena is pinned at 9.
        /// </summary>
        te_type_produce,	//产出大量资源前
        te_type_research,	//开始研究科技前
        te_type_train_army,	//开始训练部队时
        te_type_combat,	//与npc战斗前
        te_type_make_item,	//制作道具前
        te_type_arena = 9,
        te_type_make_equipment = 10,   //制作装备
        /// <summary>
        /// te_type_make_diamond jumps to 22, so 11 to 21 have no member, and an implicit member
        /// added after it would take 23.
        /// </summary>
        te_type_make_diamond = 22, //制作宝石
    }

    public enum TIME_ZONE_TYPE {
        /// <summary>
        /// UTC is 0 and therefore the default; PST becomes 1 and CHINA 2 by counting on, so their
        /// order sets their numbers.
        /// </summary>
        UTC = 0,    //零时区
        PST ,       //美东
        CHINA       //中国
    }

    public enum TROOP_KILL_TYPE
    {
        HISTORY = 1,
        LAST_WEEK,
        THIS_WEEK
    }

    internal enum UPDATETYPE
    {
        SYNC_TYPE_HERO = 1,
        SYNC_TYPE_CHAR = 2,
        SYNC_TYPE_ITEM = 3,
        SYNC_TYPE_DRUG = 4, // 所有药品信息
    }

    internal enum UseItemType {
        STATUS                  = 1,
        RESOURCE                = 2,
        ACC                     = 3,
        CHEST                   = 4,
        RANDOMMOVE              = 5,
        MOVECITY                = 6,
        CHANGENAME              = 7,
        MEDAL                   = 8,
        RANDOMCHEST             = 9,
        ARMYCHEST               = 10,
        EXP			            = 11,
        /// <summary>
        /// DRAGON_EGG is declared before CHANGEHEAD, but the values come only from the explicit
        /// numbers, so CHANGEHEAD stays 13 and DRAGON_EGG 14; no member has 12.
        /// </summary>
        DRAGON_EGG              = 14,
        CHANGEHEAD              = 13,
    }

    /// <summary>
    /// Values are sparse (1, 2, 10, 20), so a new version needs its own explicit number; an
    /// implicit member after GOOGLE_PLAY would be 21.
    /// </summary>
    public enum VERSION_TYPE {
        VERSION_INNER           = 1,
        VERSION_91              = 2,
        VERSION_APPSTORE        = 10,
        GOOGLE_PLAY             = 20,
    }

    public enum WC_STATUS {
        /// <summary>
        /// No member has an explicit value, so none is 0, start is 1 and combat is 2.
        /// instance_status_none is also default(WC_STATUS), and inserting a line above combat would
        /// renumber it.
        /// </summary>
        instance_status_none,
        instance_status_start,
        instance_status_combat,
    }

    /// <summary>
    /// Only FOODCITY is given 1; WOODCITY, ORECITY and GOLDCITY count on to 2, 3 and 4, so the
    /// order of these lines sets their values.
    /// </summary>
    public enum WORLD_RESOURCE {
        FOODCITY = 1,
        WOODCITY,
        ORECITY,
        GOLDCITY,
    }


    /// <summary>
    /// mine is pinned at 1 and others follows as 2; no member has 0.
    /// </summary>
    internal enum YAOQIANSHU_CATEGORY {
        mine = 1,       //仅自己能看到
        others,         //所有人能看到
    }


    internal enum te_type_alliance_build {
        te_subtype_alliance_building_build = 1 ,   //联盟建造建筑
        te_subtype_alliance_building_upgrade,   //联盟建造升级
    }

    internal enum te_type_building {
        /// <summary>
        /// This te_type_building is a type in its own right, separate from the TIME_EVENT member
        /// with the same name. Its subtypes start at 1 like te_type_alliance_build's, so the two
        /// sets overlap in value and only the enum type tells them apart.
        /// </summary>
        te_subtype_building_build = 1,	//建造建筑
        te_subtype_building_upgrade,	//升级建筑
    }

    internal enum te_type_once_person {
        te_subtype_once_christmas_tree		= 1,	//圣诞树
        te_subtype_once_population				,	//修改人口总值
    }

    internal enum te_type_production {
        te_subtype_production_gold = 1,	//采集金币
    }

    internal enum enum_accelerate_type {
        /// <summary>
        /// The members are declared out of numeric order (1, 4, 3, 1000) and no member has 2. Each
        /// value is explicit, so moving a line changes nothing, and march at 1000 keeps clear of
        /// the small values.
        /// </summary>
        building = 1,	        // 建筑加速
        research = 4,	        // 研究加速
        gold = 3,	            // 资源产输加速
        march = 1000,           // 行军时间加速
    }


}
