namespace CMNCMD
{
    /// <summary>
    /// 建筑类型
    /// </summary>
    public enum BuildingSort
    {
        /// <summary>
        /// 城堡
        /// </summary>
        CASTLE = 1,

        /// <summary>
        /// 大学
        /// </summary>
        UNIVERSITY,

        /// <summary>
        /// 仓库
        /// </summary>
        WAREHOUSE,

        /// <summary>
        /// 兵营
        /// </summary>
        BARRACK,

        /// <summary>
        /// 大使馆
        /// </summary>
        EMBASSY,

        /// <summary>
        /// 工坊
        /// </summary>
        WORKSHOP,

        /// <summary>
        /// 贸易站
        /// </summary>
        MARKET,

        /// <summary>
        /// 城墙
        /// </summary>
        CITYWALL,

        /// <summary>
        /// 农田
        /// </summary>
        FARM = 100,

        /// <summary>
        /// 伐木场
        /// </summary>
        SAWMILL,

        /// <summary>
        /// 冶炼场
        /// </summary>
        SMELTER,

        /// <summary>
        /// mint
        /// </summary>
        MINT = 200,

        /// <summary>
        /// Tutorial-step codes share this enum with the building codes above. In the step comments
        /// below, each value is 300 plus the step number, so step 5 is MARCH_MAX_FORCE at 305. The
        /// building codes count up implicitly: CASTLE 1 through CITYWALL 8, FARM 100 to SMELTER
        /// 102, and MINT 200. Inserting a building therefore shifts the values after it.
        /// </summary>
        BUILD_MINT_PANEL = 300,

        //----- 1: 建mint
        BUILD_MINT_BTN = 301,

        //2: 打开巫女祭祀层
        ENTER_VP_BTN = 302,

        //3: 进入巫女祭祀第0章 
        ENTER_VP_STAGE = 303,

        //4: 进入巫女祭祀第一小关
        ENTER_VP_LEVEL = 304,

        //5: 出兵 总兵力 进入战斗
        MARCH_MAX_FORCE = 305,

        //6: 开始攻打
        MARCH_START = 306,

        // 7 兵营界面 训练士兵
        TRAIN_SOLDIER_TAB = 307,

        //8 选择训练 弓箭手
        SELECT_SOLDIER_TRAIN = 308,

        // 9: 点击建农田界面按钮
        BUILD_FARM_PANEL = 309,

        // 10: 建农田
        BUILD_FARM_BTN = 310,

        // 11: 点击建伐木场界面按钮
        BUILD_SAWMILL_PANEL = 311,

        // 12: 建伐木场
        BUILD_SAWMILL_BTN = 312,

        // 13: 打开建冶炼场界面按钮
        BUILD_SMELTER_PANEL = 313,

        // 14: 建冶炼场
        BUILD_SMELTER_BTN = 314,

        /// <summary>
        /// These steps have no step comments but continue the explicit run from 315 to 333, one
        /// apart. Each value is written out, so moving a line changes no code.
        /// </summary>
        CHAR_EQUIP_ENTER = 315,
        CHAR_SELECT_EQUIP = 316,
        CHAR_EQUIP_BTN = 317,
        CHAR_SKILL_ENTER = 318,
        CHAR_SKILL_TAB = 319,
        CHAR_SKILL_BTN = 320,
        TECH_TAB = 321,
        SELECT_TECH = 322,
        TECH_BTN = 323,
        ORE_ITEM_ENTER = 324,
        ORE_ITEM_SELECT = 325,
        ORE_ITEM_USE = 326,
        TRAIN_SOLDIER_BTN = 327,
        TRAIN_QUIT_BARRACK = 328,
        CLOSE_VP_LOG_WIN = 329,
        CLOSE_VP_STAGE_WIN = 330,
        CLOSE_VP_STAGE_SCENE = 331,
        UPGRADE_CASTLE_BTN = 332,
        CLOSE_KING_INFO_WIN = 333,

        /// <summary>
        /// QUEST_MENU stands apart at 400, well past the last tutorial step at 333.
        /// </summary>
        QUEST_MENU = 400,
    }

    /// <summary>
    /// 战斗类型
    /// </summary>
    public enum COMBAT_TYPE
    {
        /// <summary>
        /// 攻击玩家城市
        /// </summary>
        combat_type_pvp = 1,
        /// <summary>
        /// 攻击资源点
        /// </summary>
        combat_type_worldres = 2,
        /// <summary>
        /// 攻击资源上的玩家
        /// </summary>
        combat_type_worldres_pvp = 3,
        /// <summary>
        /// 攻击在城市上增援的玩家
        /// </summary>
        combat_type_pvp_assist_defender = 4,
        /// <summary>
        /// 攻击城市上的占领玩家
        /// </summary>
        combat_type_pvp_occupier = 5,
        /// <summary>
        /// 攻击资源点
        /// </summary>
        combat_type_occupy = 6,
        /// <summary>
        /// 攻击资源上增援的玩家
        /// </summary>
        combat_type_occupy_assist_defender = 7,
        /// <summary>
        /// 攻击资源上的占领玩家
        /// </summary>
        combat_type_occupy_occupier = 8,
        /// <summary>
        /// 城市上反击玩家
        /// </summary>
        combat_type_counter = 10,
        /// <summary>
        /// 城市上反击增援玩家
        /// </summary>
        combat_type_counter_assist_defender = 11,
        /// <summary>
        /// 攻击蛮族
        /// </summary>
        combat_type_victor_path = 100,
        /// <summary>
        /// 世界首都(不使用， 需要在协议中加入本地地图索引)
        /// </summary>
        combat_type_world_conquest = 101,

        /// <summary>
        /// Every value in this enum is explicit and there are gaps, such as 9 and 12 to 99. A
        /// repeated number would make two names compare equal, which C# accepts without warning.
        /// </summary>
        combat_type_elite_challenge = 102,
        combat_type_bt_deploy = 103,
        /// <summary>
        /// 公会战
        /// </summary>
        combat_type_guildwar = 104,
        /// <summary>
        /// 小王冠战
        /// </summary>
        combat_type_cup_war = 105,
        /// <summary>
        /// 钻石矿
        /// </summary>
        combat_type_diamond_ore = 106,
        /// <summary>
        /// 钻石矿上的玩家战斗
        /// </summary>
        combat_type_diamond_ore_pvp = 107,
        /// <summary>
        /// 钻石矿上盟友防御
        /// </summary>
        combat_type_assist_defender = 108,
        /// <summary>
        /// 救援
        /// </summary>
        combat_type_rescue = 109,
        /// <summary>
        /// 120 and 121 start a separate block; the next code, the world boss, is 130.
        /// </summary>
        combat_type_global_mine = 120,
        combat_type_global_mine_pvp = 121,
        /// <summary>
        /// 世界BOSS
        /// </summary>
        combat_type_world_boss = 130,
        /// <summary>
        /// 防御战
        /// </summary>
        combat_type_defense = 200,
        /// <summary>
        /// 进入盟晶深渊
        /// </summary>
        combat_type_alliance_crystal_deploy = 300
    }

    /// <summary>
    /// 道具ID
    /// </summary>
    internal enum ItemExcelID
    {
        /// <summary>
        /// 钻石矿加产1天
        /// </summary>
        ORE_RATE_1DAY = 1020,

        /// <summary>
        /// 钻石矿加产1周
        /// </summary>
        ORE_RATE_WEEK = 1021,

        /// <summary>
        /// 保护罩-8小时
        /// </summary>
        PROTECT_8_HOURS = 1101,

        /// <summary>
        /// 保护罩-1天
        /// </summary>
        PROTECT_1_DAY = 1102,

        /// <summary>
        /// 保护罩-72小时
        /// </summary>
        PROTECT_3_DAY = 1103,

        /// <summary>
        /// 活动金矿10K
        /// </summary>
        ORE_ITEM_10K = 2021,

        /// <summary>
        /// 活动金矿30K
        /// </summary>
        ORE_ITEM_30K = 2022,

        /// <summary>
        /// 活动金矿150K
        /// </summary>
        ORE_ITEM_150K = 2024,

        /// <summary>
        /// 活动金矿2000K
        /// </summary>
        ORE_ITEM_2000K = 2026,

        /// <summary>
        /// 活动金矿6000K
        /// </summary>
        ORE_ITEM_6000K = 2027,

        /// <summary>
        /// 城市迁移
        /// </summary>
        LOCATE_MOVE_CITY = 6000,

        /// <summary>
        /// 修改角色名
        /// </summary>
        MODIFY_CHAR_NAME = 7000,

        /// <summary>
        /// 修改公会名
        /// </summary>
        MODIFY_GUILD_NAME = 7001,

        /// <summary>
        /// 修改头像
        /// </summary>
        MODIFY_HEAD_ICON = 7002,

        /// <summary>
        /// 盟晶
        /// </summary>
        CRYSTAL = 52000,

        /// <summary>
        /// 竞技金币
        /// </summary>
        MEDAL = 8000,

        /// <summary>
        /// 竞技令牌
        /// </summary>
        ADD_COM = 8001,

        /// <summary>
        /// 抽奖点数
        /// </summary>
        DRAW_POINT = 8005,

        /// <summary>
        /// 奖牌重置
        /// </summary>
        VP_RESET = 8006,

        /// <summary>
        /// 竞技重置
        /// </summary>
        BT_RESET = 8007,

        /// <summary>
        /// 普通龍蛋
        /// </summary>
        NORMAL_DRAGON_EGG = 40001,

        /// <summary>
        /// 高級龍蛋
        /// </summary>
        HIGH_DRAGON_EGG = 40002,
    }

    /// <summary>
    /// Setting keys are explicit and not contiguous; 5, 6, 8 and 19 to 24 are among the unused
    /// numbers, and TIME_ZONE sits apart at 100. Pick a new key outside the listed values, because
    /// C# accepts a repeated value silently and both names would then mean one key.
    /// </summary>
    internal enum CMN_DEF
    {
        /// <summary>
        /// 新手保护时间(秒)
        /// </summary>
        NEW_PLAYER_PROTECT = 1,
        /// <summary>
        /// 集市每日重置免费次数时间(八点)
        /// </summary>
        MARKET_RESET_TIME = 2,
        /// <summary>
        /// 行军速度(秒/格)
        /// </summary>
        MARCH_SPEED = 3,
        /// <summary>
        /// 装备强化上限等级
        /// </summary>
        EQUIP_SYNTH_TOP_LEVEL = 4,
        /// <summary>
        /// 变更城市需要达到的玩家等级
        /// </summary>
        WC_NEED_PLAYER_LEVEL = 7,
        /// <summary>
        /// 聊天等级限制
        /// </summary>
        CHAT_SEND_LIMIT = 9,
        /// <summary>
        /// 战斗回放时间
        /// </summary>
        BATTLE_FORWARD_TIME = 10,
        /// <summary>
        /// 启用评级系统的玩家等级
        /// </summary>
        REVIEW_PLAYER_LEVEL = 11,
        /// <summary>
        /// 进入竞技场的玩家等级
        /// </summary>
        ARENA_PLAYER_LEVEL = 12,
        /// <summary>
        /// 进入圣水节事件的玩家等级
        /// </summary>
        WATER_PLAYER_LEVEL = 13,

        /// <summary>
        /// 启动免费赠送银行卡的活动时间
        /// </summary>
        FREE_GEM = 14,

        /// <summary>
        /// 开启AdColonySDK
        /// </summary>
        OPEN_ADCOLONY = 15,

        /// <summary>
        /// 开启FlurrySDK
        /// </summary>
        OPEN_FLURRY = 16,

        /// <summary>
        /// 开启TapjoySDK
        /// </summary>
        OPEN_TAPJOY = 17,

        /// <summary>
        /// 开啓AdmobSDK
        /// </summary>
        OPEN_ADMOB = 18,

        /// <summary>
        /// 显示圣杯战争是否开启(关闭圣杯战功能1开启0)
        /// </summary>
        SHOW_HOLYGRAIL_POS = 25,

        /// <summary>
        /// 显示活动界面
        /// </summary>
        SHOW_EVENT_WIN = 27,

        /// <summary>
        /// 限时商店刷新时间
        /// </summary>
        LIMIT_SHOP_REFRESH_TIME = 28,

        RECALL_TROOPS_GEM = 31,

        /// <summary>
        /// 资源转换
        /// </summary>
        CHANGE_RES_TYPE = 32,

        /// <summary>
        /// 启用同类型城市反击战
        /// </summary>
        OPEN_SIEGE_CITY = 38,

        /// <summary>
        /// 开启Supersonic 广告
        /// </summary>
        OPEN_SUPERSONIC = 40,

        /// <summary>
        /// 开启Tapjoy试玩 广告
        /// </summary>
        OPEN_GAME_TAPJOY = 41,

        /// <summary>
        /// 开启supersonic 试玩 广告 
        /// </summary>
        OPEN_GAME_SUPERSONIC = 42,

        /// <summary>
        /// 时区 
        /// </summary>
        TIME_ZONE = 100
    }

    /// <summary>
    /// 事件枚举
    /// </summary>
    public enum EVENT_TYPE
    {
        /// <summary>
        /// Event codes run 1 to 11 with each value written out, so only the numbers matter, not the
        /// order of the lines.
        /// </summary>
        FIRST_RECHARGE = 1,
        TOTAL_RECHARGE = 2,
        CAMPAIGNSHIP = 3, // 升星活动
        ARENA_EVENT = 4,  //竞技活动
        BT_EVENT = 5,     //竞技活动
        ARCHIEVEMENT = 6, //成就活动
        UNIVERSAL = 7,    //通用充值
        HOLYGRAILWAR = 8, //圣杯战争
        RISEOFEMPIRE = 9, //帝国崛起
        ALLIANCE_CRYSTAL = 10, //深渊副本
        DRAGON_TAMER      =11, //龍蛋拿來養啊～(ｘ_ｘ)
    }

    /// <summary>
    /// 装备类型
    /// </summary>
    internal enum EquipType
    {
        /// <summary>
        /// Only HELMET is given a value; the rest follow from it: ARMOR 2, BOOTS 3, WEAPON 4,
        /// NECKLACE 5, RING 6. Adding a slot between them shifts every later value.
        /// </summary>
        HELMET = 1,
        ARMOR,
        BOOTS,
        WEAPON,
        NECKLACE,
        RING
    }

    /// <summary>
    /// 游戏功能枚举
    /// </summary>
    public enum GAME_FEATURE
    {
        /// <summary>
        /// 装备系统
        /// </summary>
        EQUIP = 1,

        /// <summary>
        /// 宝藏
        /// </summary>
        BURIEDTREASURE = 2,

        /// <summary>
        /// 军团
        /// </summary>
        ARMY = 3,

        /// <summary>
        /// 登入領主大廳時開放→(ｘ_ｘ)
        /// </summary>
        CITYHALL = 4,
    }

    /// <summary>
    /// 城市资源类型
    /// </summary>
    public enum CITY_RESOURCE
    {
        /// <summary>
        /// These values equal the BuildingSort codes FARM 100, SAWMILL 101, SMELTER 102 and MINT
        /// 200, so the same number names a mine here and a building there. Changing one side alone
        /// breaks that match.
        /// </summary>
        FOODMINE = 100,
        WOODMINE = 101,
        OREMINE = 102,
        GOLDMINE = 200
    }

    //APP版本类型
    public enum APP_VERSION_TYPE
    {
        //帝国荣耀版
        EMPIREGLORY = 1,
        //帝国荣耀版无保护限制版
        EMPIREGLORYEN = 2,
        //帝国荣耀版无保护限制HD版
        EMPIREGLORYENHD = 3,
        //帝国荣耀版精英限制版
        EMPIREELITE = 4,
        //帝国荣耀版豪华限制版
        EMPIREDELUXE = 5,
        //帝国荣耀语言版|荣耀帝国语言版
        GLORYOFEMPIREEN=6,
        //七王争霸语言版
        AGEOFKINGDOMSEN=7,
        //七王争霸语言版HD
        AGEOFKINGDOMSENHD=8,
        //七王争霸语言版精英限制版
        AGEOFKINGDOMSENELITE=9,
        //七王争霸语言版豪华限制版
        AGEOFKINGDOMSENDLX=16,
        ///帝国荣耀圣诞版
        EMPIRECHRISTMAS = 17,
        ///帝国崛起
        AGEOFEMPIRE = 18,
        //帝国崛起HD
        AGEOFEMPIREHD=19,
        //帝国崛起精英版
        AGEOFEMPIREELITE=20,


        /// <summary>
        /// 业火之城 50
        /// </summary>
        NETHERFIRE_VERSION=50,


        ///	GP版七王争霸
        GP_AGEOFKINGDOM=100,


    }

    /// <summary>
    /// 邮件类型
    /// </summary>
    internal enum MAIL_FLAG
    {
        /// <summary>
        /// Mail kinds run 1 to 5 with explicit values; MAIL_GM is the only one without the
        /// MAIL_FLAG_ prefix.
        /// </summary>
        MAIL_FLAG_NORMAL = 1, //1 normal
        MAIL_FLAG_COMBAT = 2, //2战斗
        MAIL_FLAG_AWARD = 3, //3奖励
        MAIL_GM = 4,//4
        MAIL_FLAG_SHOW_LOOT = 5 //5显示战利品
    }
}
