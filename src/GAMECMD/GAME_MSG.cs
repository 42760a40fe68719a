/*
 * Assigns the integer codes that name game commands, grouped by feature. Each group opens with a
 * *_BEGIN member and closes with a *_END member, and after the first group every BEGIN takes the
 * same value as the END before it, so the groups cover 0 to 34700 with no gaps between them.
 * Inside a group, most codes come from C# implicit numbering. Explicit values pin runs at round
 * hundreds, so a member's code depends on its position after the nearest explicit assignment.
 */
namespace GAMECMD
{
    /// <summary>
    /// The underlying type is int. A member without an initializer takes the previous member's
    /// value plus one. C# accepts two members with the same value, and this enum has such a pair at
    /// every END/BEGIN boundary.
    /// </summary>
    internal enum GAME_MSG
    {
        /// <summary>
        /// This is the first member and has no initializer, so it is 0; the five members after it
        /// are 1 through 5, which leaves 6 to 999 unassigned.
        /// </summary>
        GAMECMD_SYSTEM_BEGIN,
        GAMECMD_NEW_NOTIFICATION,
        GAMECMD_RECHARGE_DIAMOND, //账户充钻石（局域网使用）
        GAMECMD_CHAR_IS_ONLINE, //角色是否在线
        GAMECMD_FIRST_RECHARGE_AWARD,
        GAMECMD_TOTAL_RECHARGE_AWARD,

        /// <summary>
        /// SYSTEM_END and CHAR_BEGIN are both 1000. A switch with case labels for both fails to
        /// compile as a duplicate case, and formatting the value 1000 as text may give either name;
        /// the same holds for each later END/BEGIN pair.
        /// </summary>
        GAMECMD_SYSTEM_END = 1000,

        // 角色信息
        GAMECMD_CHAR_BEGIN = 1000,
        /// <summary>
        /// This counts on from CHAR_BEGIN, so it is 1001, and ACCELERATE below is 1009.
        /// </summary>
        GAMECMD_GET_NOTIFICATION,
        GAMECMD_REGISTER_ACCOUNT,
        GAMECMD_BIND_DEVICE, //绑定设备号
        GAMECMD_GET_KICK_CLIENT_ALL, //通知本账号的其他在线角色下线
        GAMECMD_GET_SIMPLE_CHAR_ATB, //获取简略角色信息
        GAMECMD_GET_CHAR_ATB, //获取角色信息
        GAMECMD_CHANGE_CHAR_NAME, //玩家可以修改一次名字
        GAMECMD_BROWSE_WORLD, //查看世界
        /// <summary>
        /// 1010 is left free because GET_CITY_CARD is pinned at 1011. One member inserted above
        /// here still fits and pushes ACCELERATE to 1010; a second would push it to 1011, the same
        /// value as GET_CITY_CARD.
        /// </summary>
        GAMECMD_ACCELERATE, // 玩家加速操作.
        /// <summary>
        /// Explicit 1011; the members that follow count up to SCOUT_DIAMOND_ORE at 1022.
        /// </summary>
        GAMECMD_GET_CITY_CARD = 1011, //查看玩家城市
        GAMECMD_SCOUT_PLAYER, //侦察玩家
        GAMECMD_SCOUT_WORLDRES, //侦察世界资源
        GAMECMD_STORE_BILL, //充值订单流水
        GAMECMD_GET_PLAYER_CARD, //获得玩家名片
        GAMECMD_LOG_RECHARGE_TRY, //记录成功支付
        GAMECMD_GET_SERVER_TIME, //获取服务器时间
        GAMECMD_SET_VIP_DISPLAY, //设置VIP是否显示/
        GAMECMD_FETCH_NEWBIE_AWARD, //领取新手大礼包
        GAMECMD_UPLOAD_FACEBOOK_ACCOUNT, //上传Facebook id和Facebook Name
        GAMECMD_USE_CARD, //使用卡片
        GAMECMD_SCOUT_DIAMOND_ORE, //侦察钻石矿
        GAMECMD_CHAR_END = 2000,
        //城市建筑
        GAMECMD_BUILDING_BEGIN = 2000,
        /// <summary>
        /// The building group has no explicit values after its BEGIN, so these run from 2001
        /// (BUILDING_TE) to 2011 (TRANSFER_RESOURCE_BUILDING) purely by order.
        /// </summary>
        GAMECMD_BUILDING_TE,
        GAMECMD_BUILD_BUILDING,
        GAMECMD_GET_BUILDING_LIST,
        GAMECMD_GET_BUILDING_TE_LIST,
        GAMECMD_CONFIG_WALL,
        GAMECMD_GET_WALL,
        GAMECMD_DIRECT_BUILD_BUILDING,
        GAMECMD_DESTROY_BUILDING,
        GAMECMD_CANCEL_BUILD_BUILDING, //取消建造建筑
        GAMECMD_BUY_BUILD_QUEUE,
        GAMECMD_TRANSFER_RESOURCE_BUILDING, // 资源转移
        GAMECMD_BUILDING_END = 3000,
        //作战部队

        GAMECMD_ARMY_BEGIN = 3000,
        /// <summary>
        /// Army codes run from 3001 to 3010 by position, so reordering these lines changes their
        /// values.
        /// </summary>
        GAMECMD_CONSCRIPT_ARMY, //训练士兵
        GAMECMD_UPGRADE_ARMY, //升级部队
        GAMECMD_GET_ARMY, //获取士兵队列
        GAMECMD_GET_TRAIN_ARMY_TE, //获取训练相关信息
        GAMECMD_TRAIN_ARMY_TE, //训练相关操作
        GAMECMD_HEAL_ARMY, //治疗士兵
        GAMECMD_DIRECT_CONSCRIPT_ARMY, //直接训练部队
        GAMECMD_DIRECT_UPGRADE_ARMY, //直接升级部队
        GAMECMD_CANCEL_TE_TRAIN_ARMY, //取消当前正在训练的TE
        GAMECMD_CANCEL_ARMY_WAIT_QUEUE, //取消等待队列里的TE
        GAMECMD_ARMY_END = 4000,

        //邮件
        GAMECMD_MAIL_BEGIN = 4000,
        /// <summary>
        /// ADD_MAIL is 4001, and ADD_MAIL_BY_NAME ends the run at 4009.
        /// </summary>
        GAMECMD_ADD_MAIL, //添加邮件
        GAMECMD_NEW_MAIL, //新邮件
        GAMECMD_GET_MAIL, //获取邮件
        GAMECMD_READ_MAIL, //阅读邮件
        GAMECMD_DELETE_MAIL, //删除邮件
        GAMECMD_READ_MAIL_ALL, //阅读全部邮件
        GAMECMD_DELETE_MAIL_ALL, //删除全部邮件
        GAMECMD_FETCH_MAIL_AWARD, //领取邮件中附件
        GAMECMD_ADD_MAIL_BY_NAME, // 通过名字添加邮件
        /// <summary>
        /// This is pinned at 4100, so up to 90 members (4010 to 4099) can be appended after
        /// ADD_MAIL_BY_NAME before one collides with it; GM mail is likewise pinned at 4200.
        /// </summary>
        GAMECMD_ADD_GUILD_MAIL = 4100, // 军团邮件（服务器内部使用。
        GAMECMD_ADD_GM_MAIL = 4200, // GM邮件（服务器内部使用。
        GAMECMD_MAIL_END = 5000,
        // 玩家物品
        GAMECMD_ITEM_BEGIN = 5000,
        GAMECMD_GET_ITEM,
        GAMECMD_NEW_ITEM,
        GAMECMD_BUY_ITEM,
        GAMECMD_MAKE_ITEM,
        GAMECMD_GET_MAKE_ITEM_QUEUE,
        GAMECMD_CANCEL_TE_MAKE_ITEM,
        GAMECMD_CANCEL_MAKE_ITEM_WAIT_QUEUE,
        GAMECMD_TE_MAKE_ITEM,
        /// <summary>
        /// This starts the item-use run at 5100, and the members below reach 5112 at
        /// USE_ITEM_ARMY_WITH_COST. CHANGE_NAME here is 5106, a different code from
        /// CHANGE_CHAR_NAME at 1007.
        /// </summary>
        GAMECMD_USE_ITEM_STATUS = 5100, //使用道聚物品-修改角色状态
        GAMECMD_USE_ITEM_RESOURCE, //使用道具-增加角色资源
        GAMECMD_USE_ITEM_ACCELERATE, //使用道具-加速
        GAMECMD_USE_ITEM_BOX, //使用道具-礼包-确定
        GAMECMD_USE_ITEM_MOVE, //使用道具-搬家-确定

        /// <summary>
        /// Blank lines do not affect numbering, so this is 5105, one past USE_ITEM_MOVE.
        /// </summary>
        GAMECMD_USE_ITEM_MOVE_RAND, //使用道具-搬家ID,

        GAMECMD_CHANGE_NAME, //使用道具-角色改名
        GAMECMD_USE_ITEM_BOX_RAND, //使用道具-随机礼包-随机
        GAMECMD_USE_ITEM_ARMY, //使用道具-部队径验
        GAMECMD_USE_ITEM_EXP, //使用道具-增加角色经验
        GAMECMD_CHANGE_GUILD_FLAG, //使用道具-军团旗帜
        GAMECMD_CHANGE_HEAD_ID, //使用道具-头像框
        GAMECMD_USE_ITEM_ARMY_WITH_COST, //使用道具-部队经验（有消耗资源
        GAMECMD_ITEM_END = 6000,

        // 玩家装备
        GAMECMD_EQUIPMENT_BEGIN = 6000,
        /// <summary>
        /// Equipment codes run from 6001 to 6010 by position.
        /// </summary>
        GAMECMD_EQUIP_EQUIPMENT,
        GAMECMD_UNEQUIP_EQUIPMENT,
        GAMECMD_GET_EQUIPMENT, //获取单个装备
        GAMECMD_GET_CHAR_EQUIPMENT, //获取角色装备
        GAMECMD_NEW_EQUIPMENT,
        GAMECMD_FUSE_EQUIPMENT,
        GAMECMD_MAKE_EQUIPMENT,
        GAMECMD_GET_MAKE_EQUIPMENT_QUEUE,
        GAMECMD_CANCEL_TE_MAKE_EQUIPMENT,
        GAMECMD_TE_MAKE_EQUIPMENT,
        GAMECMD_EQUIPMENT_END = 7000,

        // 玩家任务
        GAMECMD_QUEST_BEGIN = 7000,
        /// <summary>
        /// GET_CHAR_QUEST is 7001 and FINISH_CHAR_QUEST is 7002; the later quest runs are pinned at
        /// 7100, 7200, 7300, 7400, 7450 and 7900.
        /// </summary>
        GAMECMD_GET_CHAR_QUEST,
        GAMECMD_FINISH_CHAR_QUEST, // 玩家完成任务

        /// <summary>
        /// The round value itself is taken by a named member here: GET_BUILDING_QUEST is 7100 and
        /// FINISH_BUILDING_QUEST is 7101.
        /// </summary>
        GAMECMD_GET_BUILDING_QUEST = 7100,
        GAMECMD_FINISH_BUILDING_QUEST, // 玩家城建任务完成

        /// <summary>
        /// Daily quest codes run from 7200 to 7206 (DIRECT_FINISH_DAILY_QUEST).
        /// </summary>
        GAMECMD_GET_DAILY_QUEST = 7200, // 获取日常任务信息（服务器自动增加日常任务
        GAMECMD_FINISH_DAILY_QUEST, // 完成日常任务（服务器自动更换日常任务
        GAMECMD_ACCEPT_DAILY_QUEST, // 接受日常任务（清掉NewFlag
        GAMECMD_REFRESH_DAILY_QUEST, // 刷新日常任务
        GAMECMD_RESET_DAILY_QUEST, // 重置日常任务
        GAMECMD_ABANDON_DAILY_QUEST, // 放弃日常任务
        GAMECMD_DIRECT_FINISH_DAILY_QUEST, //直接完成日常任务

        GAMECMD_GET_ONLINE_QUEST = 7300, // 获取当前在线任务
        GAMECMD_FINISH_ONLINE_QUEST, // 完成在线任务

        GAMECMD_FINISH_NEWBIE_QUEST = 7400, // 完成新手任务

        /// <summary>
        /// This is pinned at 7450, so the newbie run starting at 7400 has room for 49 more members
        /// (7401 to 7449) before it reaches this value.
        /// </summary>
        GAMECMD_GET_NEXT_GUIDE_QUEST = 7450, //获取接下来的引导任务ID

        /// <summary>
        /// This is 7900, followed by the three NEW_FINISHED_* codes 7901 to 7903.
        /// </summary>
        GAMECMD_GET_FINISHED_QUEST_NUM = 7900, // 获取已完成的任务总数
        GAMECMD_NEW_FINISHED_CHAR_QUEST,
        GAMECMD_NEW_FINISHED_BUILDING_QUEST,
        GAMECMD_NEW_FINISHED_DAILY_QUEST,

        GAMECMD_QUEST_END = 8000,

        // 玩家关系
        GAMECMD_RELATION_BEGIN = 8000,
        /// <summary>
        /// In the relation group, position marks are 8001 to 8003, followed by runs pinned at 8100
        /// (black list), 8200 (friends, up to 8207) and 8300 (wish tree, up to 8305).
        /// </summary>
        GAMECMD_POSITION_MARK_ADD_RECORD, //添加标记
        GAMECMD_POSITION_MARK_DEL_RECORD, //删除标记
        GAMECMD_POSITION_MARK_GET_RECORD, //获取标记

        GAMECMD_BLACK_LIST_ADD = 8100, //加入黑名单
        GAMECMD_BLACK_LIST_DEL, //删除黑名单
        GAMECMD_BLACK_LIST_GET, //获得黑名单

        GAMECMD_GET_FRIEND_APPLY = 8200, //获得申请列表
        GAMECMD_GET_FRIEND_LIST, //获得好友列表
        GAMECMD_APPROVE_FRIEND, //接受请求
        GAMECMD_APPLY_FRIEND, //申请好友
        GAMECMD_REFUSE_FRIEND_APPLY, // 拒绝好友请求
        GAMECMD_DELETE_FRIEND, //删除好友
        GAMECMD_NEW_FRIEND_APPLY, //新的好友请求
        GAMECMD_BUY_FRIEND_LIST, //购买额外好友

        GAMECMD_GET_WISH_TREE = 8300, //获得许愿树
        GAMECMD_GET_OTHER_WISH_TREE,
        GAMECMD_WATER_WISH_TREE, //浇水
        GAMECMD_FETCH_WISH_TREE, //领取
        GAMECMD_TE_WISH_TREE, //训练
        GAMECMD_GET_WISH_TREE_LOG, //获得许愿树好友日志
        GAMECMD_RELATION_END = 9000,
        // 玩家科技
        GAMECMD_TECHNOLOGY_BEGIN = 9000,
        /// <summary>
        /// Technology codes run from 9001 to 9007 by position.
        /// </summary>
        GAMECMD_GET_TECHNOLOGY, //查看科技
        GAMECMD_GET_RESEARCH_TE,
        GAMECMD_RESEARCH,
        GAMECMD_RESEARCH_TE,
        GAMECMD_CANCEL_TE_RESEARCH,
        GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE,
        GAMECMD_DIRECT_RESEARCH,
        GAMECMD_TECHNOLOGY_END = 10000,

        // 玩家军团
        GAMECMD_GUILD_BEGIN = 10000,
        /// <summary>
        /// The guild group has only its BEGIN value, so all 34 members count on from 10000:
        /// GET_GUILD_INFO is 10001 and IS_GUILD_MEMBER_IN_COMBAT is 10034. Inserting a line
        /// anywhere shifts every member after it; for example, GET_GUILD_TECH would move from 10027
        /// to 10028.
        /// </summary>
        GAMECMD_GET_GUILD_INFO, //查看信息
        GAMECMD_GET_GUILD_MEMBER, //查看成员
        GAMECMD_GET_GUILD_JOIN_EVENT, //查看军团申请列表
        GAMECMD_GET_SELF_GUILD_JOIN_EVENT, //查看自己加入其他军团申请列表
        GAMECMD_GET_GUILD_CARD, //查看军团名片
        GAMECMD_ACCEPT_GUILD_MEMBER, //批准加入
        GAMECMD_CREATE_GUILD, //创建军团
        GAMECMD_DISMISS_GUILD, //解散军团
        GAMECMD_EXIT_GUILD, //离开军团
        GAMECMD_EXPEL_GUILD_MEMBER, //开除成员
        GAMECMD_JOIN_GUILD, //申请加入
        GAMECMD_JOIN_GUILD_BY_NAME, //申请加入以军团名申请
        GAMECMD_SET_GUILD_POSITION, //设置职位
        GAMECMD_REFUSE_JOIN_GUILD, //拒绝申请
        GAMECMD_ABDICATE_GUILD, //军团长转让
        GAMECMD_SET_GUILD_INTRO, //设置军团宣言
        GAMECMD_NEW_GUILD_JOIN, //收到新的申请
        GAMECMD_EXPELED_FROM_GUILD, //被踢出军团
        GAMECMD_NEW_GUILD_POSITION, //收到职位变动
        GAMECMD_IN_GUILD, //已经成功加入军团
        GAMECMD_GUILD_DONATE, //捐献
        GAMECMD_GUILD_DONATE_TECH, //军团研究
        GAMECMD_GET_GUILD_EVENT, //获取军团动态
        GAMECMD_CANCEL_JOIN_GUILD, //取消加入军团申请
        GAMECMD_GET_GUILD_LIST, //获取军团列表
        GAMECMD_SEARCH_GUILD, //搜索军团（根据创建者名搜索

        GAMECMD_GET_GUILD_TECH, //军团研究

        GAMECMD_ADD_GUILD_COMMENT, //留言
        GAMECMD_DEL_GUILD_COMMENT, //删除留言
        GAMECMD_GET_GUILD_COMMENT, //获取留言列表
        GAMECMD_GET_GUILD_COMMENT_MAX_ID, //获取留言列表留言ID最大值

        /// <summary>
        /// This is 10032, counted on through the blank lines above.
        /// </summary>
        GAMECMD_GUILD_NEW_COMBAT_NOTIFY,
        GAMECMD_GET_GUILD_COMBAT_STATUS, //获取军团成员大作战状态
        GAMECMD_IS_GUILD_MEMBER_IN_COMBAT, //军团成历是否参战判断
        GAMECMD_GUILD_END = 11000,

        // 世界聊天
        GAMECMD_CHAT_BEGIN = 11000,
        /// <summary>
        /// Chat codes run from 11001 to 11006 by position.
        /// </summary>
        GAMECMD_CHAT_PRIVATE, //私聊
        GAMECMD_CHAT_GUILD, //军团聊天
        GAMECMD_CHAT_WORLD, //世界聊天
        GAMECMD_WORLD_NOTIFY, //GM广播
        GAMECMD_GET_CHAT_WORLD, // 获取世界聊天
        GAMECMD_GET_CHAT_GUILD, //获取军团聊天
        GAMECMD_CHAT_END = 12000,

        // 战斗消息
        GAMECMD_COMBAT_BEGIN = 12000,
        /// <summary>
        /// These are 12001 to 12005. RECALL_ARMY is pinned at 12010, so only four more members
        /// (12006 to 12009) fit here.
        /// </summary>
        GAMECMD_GET_ATTACK_MARCH_STATUS, // 获取角色自己行军状态信息
        GAMECMD_GET_DEFEND_MARCH_STATUS, // 获取角色自己行军状态信息
        GAMECMD_GET_COLLECT_MARCH_STATUS, // 获取角色自己行军状态信息(采集
        GAMECMD_GET_ARMY_DEPLOY_IN_MARCH, //获得行军的部署信息
        GAMECMD_GET_ARMY_DEPLOY_IN_COLLECT, //获得采集的部署信息

        /// <summary>
        /// The recall run covers 12010 to 12014.
        /// </summary>
        GAMECMD_RECALL_ARMY = 12010, //召回部队
        GAMECMD_RECALL_ARMY_COLLECT, //召回部队
        GAMECMD_RECALL_ARMY_COLLECT_DIAMOND_ORE,
        GAMECMD_RECALL_ARMY_NOTIFY, //召回部队通知
        GAMECMD_AUTO_RECALL_ARMY_NOTIFY, //召回部队通知

        /// <summary>
        /// From here, each combat mode's run is pinned at a multiple of 100 from 12100 to 13400,
        /// plus 13350, and begins with its START_COMBAT_* member. The runs differ in length, from
        /// two members up to thirteen for the assist run.
        /// </summary>
        GAMECMD_START_COMBAT_VICTORPATH = 12100, //开打讨伐
        GAMECMD_COMBAT_RESULT_VICTORPATH, //战斗消息

        GAMECMD_START_COMBAT_PVP = 12200, //开打PVP
        GAMECMD_MARCH_BACK_PVP, //战斗消息
        GAMECMD_COMBAT_RESULT_PVP, //战斗消息
        GAMECMD_COMBAT_NOTIFY_PVP, //战斗通知部队

        GAMECMD_START_COMBAT_WORLDRES = 12300, //开打世界资源
        GAMECMD_MARCH_BACK_WORLDRES, //战斗消息
        GAMECMD_COMBAT_RESULT_WORLDRES, //战斗消息
        GAMECMD_COMBAT_NOTIFY_WORLDRES, //战斗通知部队

        GAMECMD_START_COMBAT_WORLDCONQUEST = 12400, //开打世界征服
        GAMECMD_COMBAT_RESULT_WORLDCONQUEST, //战斗消息

        GAMECMD_START_COMBAT_ELITECHALLENGE = 12500, //开打精英试炼
        GAMECMD_COMBAT_RESULT_ELITECHALLENGE, //战斗消息

        GAMECMD_START_COMBAT_ARENA = 12600, //开打竞技场
        GAMECMD_COMBAT_RESULT_ARENA, //战斗消息

        GAMECMD_START_COMBAT_BURIED_TREASURE = 12700, //开打寻宝
        GAMECMD_MARCH_BACK_BURIED_TREASURE,
        GAMECMD_COMBAT_RESULT_BURIED_TREASURE, //寻宝战斗结果
        GAMECMD_GET_COMBAT_LOG_BURIED_TREASURE, //寻宝全部战报

        GAMECMD_START_COMBAT_GUILDWAR = 12800,
        GAMECMD_COMBAT_RESULT_GUILDWAR, //战斗消息

        GAMECMD_START_COMBAT_CUP_WAR = 12900,
        GAMECMD_MARCH_BACK_CUP_WAR,
        GAMECMD_COMBAT_RESULT_CUP_WAR,

        /// <summary>
        /// The diamond-ore run covers 13000 to 13004; the combat group extends to 14000, so values
        /// above 13000 are still inside it.
        /// </summary>
        GAMECMD_START_COMBAT_DIAMOND_ORE = 13000,
        GAMECMD_MARCH_BACK_DIAMOND_ORE,
        GAMECMD_COMBAT_RESULT_DIAMOND_ORE,
        GAMECMD_COMBAT_NOTIFY_DIAMOND_ORE,
        GAMECMD_COMBAT_NOTIFY_DIAMOND_ORE_AUTO_RECALL, //钻石矿强制召回

        /// <summary>
        /// The assist run covers 13100 to 13112 (SET_AUTO_ASSIST).
        /// </summary>
        GAMECMD_START_COMBAT_ASSIST_DEFENDER = 13100, // 驰援
        GAMECMD_MARCH_BACK_ASSIST_DEFENDER, // 驰援返回
        GAMECMD_COMBAT_RESULT_ASSIST_DEFENDER, // 驰援战斗结果
        GAMECMD_COMBAT_ARRIVE_ASSIST_DEFENDER, // 到达驰援目标
        GAMECMD_RECALL_ARMY_ASSIST_DEFENDER, // 召回驰援部队
        GAMECMD_RETURN_ARMY_ASSIST_DEFENDER, // 驰援部队返回
        GAMECMD_ASSIST_DEFENDER_SET_STATUS, // 驰援（自己）设置状态
        GAMECMD_GET_SENT_ASSIST_DEFENDER, // 获取己方驰援情报
        GAMECMD_GET_SENT_ASSIST_DEFENDER_ARMY_DEPLOY, // 被驰援方获取己方驰援部队信息
        GAMECMD_GET_RECEIVED_ASSIST_DEFENDER, // 获取敌方来援情报
        GAMECMD_GET_RECEIVED_ASSIST_DEFENDER_ARMY_DEPLOY, // 驰援方获取敌方来援部队信息
        GAMECMD_NOTIFY_ASSIST_DEFENDER, // 驰援（自己）聊天通知
        GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST, // 设置自动驰援

        GAMECMD_START_COMBAT_GLOBAL_MINE = 13200, //开打全局资源
        GAMECMD_COMBAT_RESULT_GLOBAL_MINE,
        GAMECMD_RECALL_ARMY_GLOBAL_MINE,
        GAMECMD_RETURN_ARMY_GLOBAL_MINE,
        GAMECMD_CHANGE_ARMY_DEPLOY_GLOBAL_MINE, //部队修改
        GAMECMD_DEFEND_GLOBAL_MINE, //防守部队设置

        /// <summary>
        /// This is still counted on from the line above the blank, so it is 13206.
        /// </summary>
        GAMECMD_COMBAT_RESULT_NOTIFY_GLOBAL_MINE, //战斗结果通知

        /// <summary>
        /// The counter run covers 13300 to 13303. RESCUE is pinned at 13350, which leaves 46 free
        /// values (13304 to 13349) for this run to grow.
        /// </summary>
        GAMECMD_START_COMBAT_COUNTER = 13300,
        GAMECMD_COMBAT_RESULT_COUNTER,
        GAMECMD_COMBAT_NOTIFY_COUNTER_OCCUPIER,
        GAMECMD_COMBAT_NOTIFY_COUNTER_ASSIST,

        /// <summary>
        /// The rescue run covers 13350 to 13356.
        /// </summary>
        GAMECMD_START_COMBAT_RESCUE = 13350, //发动营救
        GAMECMD_MARCH_BACK_RESCUE, //营救部队返回
        GAMECMD_COMBAT_RESULT_RESCUE, //战斗消息
        GAMECMD_COMBAT_NOTIFY_RESCUE, //战斗通知进攻方
        GAMECMD_COMBAT_NOTIFY_RESCUE_DEFEND, //战斗通知防守方
        GAMECMD_MARCH_ADVANCE_NOTIFY_RESCUE,
        GAMECMD_MARCH_ADVANCE_NOTIFY_RESCUE_DEFEND,

        /// <summary>
        /// These are 13400 to 13402, the last combat codes below COMBAT_END at 14000.
        /// </summary>
        GAMECMD_START_COMBAT_WORLD_BOSS = 13400,
        GAMECMD_MARCH_BACK_WORLD_BOSS,
        GAMECMD_COMBAT_RESULT_WORLD_BOSS,
        GAMECMD_COMBAT_END = 14000,

        // 特殊副本
        GAMECMD_INSTANCE_BEGIN = 14000,
        /// <summary>
        /// Instance codes are 14001 to 14003, followed by runs at 14100, 14200 and 14300.
        /// </summary>
        GAMECMD_GET_VICTOR_PATH_STATUS, //获得讨伐状态
        GAMECMD_GET_VICTOR_PATH_STAR, //获得讨伐星级
        GAMECMD_RESET_VICTOR_PATH, //重置讨伐
        GAMECMD_GET_WORLD_CONQUEST_STATUS = 14100, //获得世界征服状态
        GAMECMD_CREATE_WORLD_CONQUEST, //创建世界征服
        GAMECMD_DESTROY_WORLD_CONQUEST, //销毁世界征服
        GAMECMD_RESET_WORLD_CONQUEST, //重置世界征服

        GAMECMD_GET_ELITE_CHALLENGE_STATUS = 14200, //获得精英试练状态
        GAMECMD_FETCH_ELITE_CHALLENGE_AWARD, //领取精英试练通关奖励
        GAMECMD_GET_ELITE_CHALLENGE_STAGE_INFO, //获取精英试练关卡信息
        GAMECMD_RESET_ELITE_CHALLENGE, //重置精英试练

        /// <summary>
        /// This is 14300, and the treasure run continues by position to
        /// GET_BURIED_TREASURE_MEMBER_ARMY at 14314.
        /// </summary>
        GAMECMD_CREATE_BURIED_TREASURE = 14300, //寻宝

        GAMECMD_JOIN_BURIED_TREASURE,
        GAMECMD_EXIT_BURIED_TREASURE,
        GAMECMD_BURIED_TREASURE_KICK_PLAYER,
        GAMECMD_DESTROY_BURIED_TREASURE,
        GAMECMD_BURIED_TREASURE_CONFIG_ARMY,
        GAMECMD_START_BURIED_TREASURE,
        GAMECMD_BURIED_TREASURE_READY,
        GAMECMD_RESET_BURIED_TREASURE,
        GAMECMD_GET_BURIED_TREASURE_LIST,
        GAMECMD_GET_BURIED_TREASURE_STATUS,
        GAMECMD_GET_BURIED_TREASURE_TEAM_DATA,
        GAMECMD_GET_BURIED_TREASURE_LEVEL_STATUS,
        GAMECMD_GET_BURIED_TREASURE_DEFENDER_ARMY,
        GAMECMD_GET_BURIED_TREASURE_MEMBER_ARMY,
        GAMECMD_INSTANCE_END = 15000,
        // 特别状态
        GAMECMD_STATUS_BEGIN = 15000,
        /// <summary>
        /// Status codes run from 15001 to 15004.
        /// </summary>
        GAMECMD_GET_STATUS, // 获取具体角色的状态
        GAMECMD_STATUS_TE, // 处理状态
        GAMECMD_NEW_STATUS, // 新增状态
        GAMECMD_GET_SYSTEM_STATUS, //获取系统组状态
        GAMECMD_STATUS_END = 16000,

        // 技能
        GAMECMD_SKILL_BEGIN = 16000,
        /// <summary>
        /// Skill codes run from 16001 to 16003 by position.
        /// </summary>
        GAMECMD_GET_SKILL, //查看技能
        GAMECMD_UPGRADE_SKILL, //升级技能
        GAMECMD_RESET_SKILL, //重置技能
        GAMECMD_SKILL_END = 17000,
        //幸运抽奖
        GAMECMD_LOTTERY_BEGIN = 17000,
        GAMECMD_DRAW_LOTTERY, //抽奖
        GAMECMD_GET_LOTTERY_CONTENT, //抽奖
        GAMECMD_LOTTERY_END = 18000,
        //排行榜
        GAMECMD_RANK_BEGIN = 18000,
        /// <summary>
        /// Rank codes run from 18001 to 18006 by position.
        /// </summary>
        GAMECMD_GET_RANK_TOTAL_ARMY_FORCE, //部队总战斗力
        GAMECMD_GET_RANK_VICTOR_PATH_STAR, //讨伐重复排行榜信息请求
        GAMECMD_GET_RANK_ARMY_FORCE, //获得军队战斗力排行榜
        GAMECMD_GET_RANK_KILLED_FORCE_ALL, // 获得总杀敌数
        GAMECMD_GET_RANK_KILLED_FORCE_THIS_WEEK, // 获得本周杀敌数
        GAMECMD_GET_RANK_KILLED_FORCE_LAST_WEEK, // 获得上一周杀敌数
        GAMECMD_RANK_END = 19000,
        // 影子
        GAMECMD_SHADOW_BEGIN = 19000,
        /// <summary>
        /// Shadow codes run from 19001 to 19003.
        /// </summary>
        GAMECMD_UPLOAD_SHADOW, //上传影子战力
        GAMECMD_REFRESH_SHADOW_LIST, //刷新影子列表
        GAMECMD_GET_SHADOW_LIST, //获取影子列表
        GAMECMD_SHADOW_END = 20000,
        //玩家交易
        GAMECMD_MARKET_BEGIN = 20000,
        /// <summary>
        /// The equipment market covers 20001 to 20006; the resource market run is pinned at 20100
        /// and reaches 20108.
        /// </summary>
        GAMECMD_MARKET_EQUIP_ADD_DEAL, //上架装备
        GAMECMD_MARKET_EQUIP_GET_DEAL_SELF, //查看当前上架装备
        GAMECMD_MARKET_EQUIP_GET_DEAL, //装备市场
        GAMECMD_MARKET_EQUIP_BUY, //买卖成交
        GAMECMD_MARKET_EQUIP_CANCEL_DEAL, //取下商品
        GAMECMD_MARKET_EQUIP_SYSTEM_CANCEL, //系统自动取消系统装备
        GAMECMD_MARKET_RESOURCE_ADD_DEAL = 20100, //上架商品
        GAMECMD_MARKET_RESOURCE_CANCEL_DEAL, //取消交易
        GAMECMD_MARKET_RESOURCE_SYSTEM_CANCEL_DEAL, //系统自动取消交易
        GAMECMD_MARKET_RESOURCE_TRADE, //开始商品兑换
        GAMECMD_MARKET_RESOURCE_TRADE_NOTIFY, //贸易队出发,双方通知
        GAMECMD_MARKET_RESOURCE_TRADE_MARCH_NOTIFY, //贸易队推送行军状态
        GAMECMD_MARKET_RESOURCE_BROWSE, //我要买商品
        GAMECMD_MARKET_RESOURCE_GET_DEAL, //我的资源上架
        GAMECMD_MARKET_RESOURCE_GET_TRADE, //我的资源交易
        GAMECMD_MARKET_END = 21000,

        //竞技场
        GAMECMD_ARENA_BEGIN = 21000,
        /// <summary>
        /// Arena codes run from 21001 to 21007.
        /// </summary>
        GAMECMD_UPLOAD_ARENA, //上传军队阵型
        GAMECMD_BUY_ARENA_FIGHT, //买挑战次数
        GAMECMD_GET_ARENA_INFO, //自己战斗信息
        GAMECMD_GET_ARENA_ARMY_DEPLOY, //获取防守部队信息
        GAMECMD_GET_ARENA_LIST, //获取对手信息
        GAMECMD_GET_ARENA_COMBAT_LOG_ALL, //对战详细
        GAMECMD_DEL_ARENA_COMBAT_LOG, //删除对战战报
        GAMECMD_ARENA_END = 22000,

        /// <summary>
        /// STORE_BEGIN reuses ARENA_END's value of 22000, and the store codes are 22001 and 22002.
        /// </summary>
        GAMECMD_STORE_BEGIN = 22000,
        GAMECMD_GET_TIMED_STORE, //获取限时商店信息
        GAMECMD_BUY_IN_TIMED_STORE, //购买限时商品
        GAMECMD_STORE_END = 23000,
        //免费钻石
        GAMECMD_FREE_DIAMOND_BEGIN = 23000,
        /// <summary>
        /// These are 23001 and 23002.
        /// </summary>
        GAMECMD_GET_FREE_DIAMOND_STATUS, //获取免费钻石状态
        GAMECMD_FETCH_FREE_DIAMOND, //领取免费钻石
        GAMECMD_FREE_DIAMOND_END = 24000,
        //冠军联赛
        GAMECMD_CHAMPIONSHIP_BEGIN = 24000,
        /// <summary>
        /// Championship codes run from 24001 to 24005.
        /// </summary>
        GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD, //获取军团排行
        GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER, //获取玩家排行
        GAMECMD_CHAMPIONSHIP_GET_RANK_GUILD_LAST, //获取上届军团排行
        GAMECMD_CHAMPIONSHIP_GET_RANK_PLAYER_LAST, //获取上届玩家排行
        GAMECMD_CHAMPIONSHIP_GET_STATUS, //获取活动状态
        /// <summary>
        /// This group spans only 100 values, 24000 to 24100, while every group before it is 1000
        /// wide.
        /// </summary>
        GAMECMD_CHAMPIONSHIP_END = 24100,

        /// <summary>
        /// The activity group spans 10000 values, from 24100 to 34100; its first two members are
        /// 24101 and 24102.
        /// </summary>
        GAMECMD_ACTIVITY_BEGIN = 24100,
        GAMECMD_ACTIVITY_GET_STATUS, //查看活动开启状态
        GAMECMD_ACTIVITY_GET_CHAMPION, //查看上届冠军
        /// <summary>
        /// This is pinned at 25100. Together with the three codes after it (up to 25103), it lies
        /// numerically inside the activity range, so any test against ACTIVITY_BEGIN and
        /// ACTIVITY_END counts it as an activity code.
        /// </summary>
        GAMECMD_MAKE_DIAMOND = 25100,
        GAMECMD_GET_MAKE_DIAMOND_QUEUE,
        GAMECMD_CANCEL_TE_MAKE_DIAMOND,
        GAMECMD_TE_MAKE_DIAMOND,

        /// <summary>
        /// This is pinned at 26101 rather than a round hundred, and the run ends at 26105 with
        /// ACTIVITY_DEVELOP_END_NOTIFY.
        /// </summary>
        GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER = 26101, //发展季获取玩家排行
        GAMECMD_ACTIVITY_DEVELOP_GET_RANK_PLAYER_LAST, //发展季获取上届玩家排行
        GAMECMD_ACTIVITY_DEVELOP_GET_STATUS, //发展季获取活动状态
        GAMECMD_ACTIVITY_DEVELOP_BEGIN_NOTIFY, //发展季活动开启通知
        GAMECMD_ACTIVITY_DEVELOP_END_NOTIFY, //发展季活动结束通知
        GAMECMD_ACTIVITY_END = 34100,

        /// <summary>
        /// This takes ACTIVITY_END's value of 34100. From here each group is 100 wide, and this one
        /// holds 34101 to 34103.
        /// </summary>
        GAMECMD_ACTIVITY_ARENA_BEGIN = 34100,
        GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER,
        GAMECMD_ACTIVITY_ARENA_GET_RANK_PLAYER_LAST,
        GAMECMD_ACTIVITY_ARENA_GET_STATUS,
        GAMECMD_ACTIVITY_ARENA_END = 34200,

        //军团战
        GAMECMD_GUILD_WAR_BEGIN = 34200,
        /// <summary>
        /// Guild war codes run from 34201 to 34210.
        /// </summary>
        GAMECMD_GUILDWAR_UPLOAD_ARMY,
        GAMECMD_GUILDWAR_GRID_OCCUPY,
        GAMECMD_GUILDWAR_RECALL_ARMY,
        GAMECMD_GUILDWAR_GRID_CHANGE_ARMY,
        GAMECMD_GUILDWAR_GRID_STATION_ARMY,
        GAMECMD_GUILDWAR_SET_PLAYER_STATUS,
        GAMECMD_GUILDWAR_BROWSE_MAP,
        GAMECMD_GUILDWAR_GET_GRID_INFO,
        GAMECMD_GUILDWAR_GET_RANK,
        GAMECMD_GUILDWAR_GET_HISTORY,
        GAMECMD_GUILD_WAR_END = 34300,

        //城战
        GAMECMD_CUP_WAR_BEGIN = 34300,
        /// <summary>
        /// Cup war codes run from 34301 to 34307.
        /// </summary>
        GAMECMD_CUP_WAR_GET_RANK_GUILD, // 获取排行榜军团列表
        GAMECMD_CUP_WAR_GET_RANK_PLAYER, // 获取排行榜玩家列表
        GAMECMD_CUP_WAR_GET_RANK_GUILD_LAST, // 获取上届排行榜军团列表
        GAMECMD_CUP_WAR_GET_RANK_PLAYER_LAST, // 获取上届排行榜玩家列表
        GAMECMD_CUP_WAR_GET_STATUS, // 获取活动状态
        GAMECMD_CUP_WAR_GET_CITY_LIST, // 获取出战玩家列表
        GAMECMD_CUP_WAR_GET_CITY, // 获取出战玩家城市信息
        GAMECMD_CUP_WAR_END = 34400,

        //玩家全局矿
        GAMECMD_GLOBAL_MINE_BEGIN = 34400,
        /// <summary>
        /// Global mine group codes run from 34401 to 34406; they are separate from the similarly
        /// named combat run at 13200.
        /// </summary>
        GAMECMD_GLOBAL_MINE_GET_STATUS, //获取当前状态
        GAMECMD_GLOBAL_MINE_GET_LIST, //获取占领列表
        GAMECMD_GLOBAL_MINE_GET_DEFENDER_LIST, //获取守卫列表
        GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY, //获取玩家防守阵型
        GAMECMD_GLOBAL_MINE_GET_ARMY_DEPLOY_NPC, //获取NPC防守阵型
        GAMECMD_GLOBAL_MINE_ARMY_RECALL_NOTIFY, //召回通知
        GAMECMD_GLOBAL_MINE_END = 34500,

        //城分争夺
        GAMECMD_CITY_OCCUPY_BEGIN = 34500,
        /// <summary>
        /// City occupy codes run from 34501 to 34506.
        /// </summary>
        GAMECMD_CITY_OCCUPY_GET_OCCUPIED_STATUS, //获取城市被占领状态
        GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY, //获取自己占领的城市
        GAMECMD_CITY_OCCUPY_ARMY_AUTO_RECALL, //召回自己在某个城市部署的部队
        GAMECMD_CITY_OCCUPY_RECALL_ARMY, //召回自己在某个城市部署的部队
        GAMECMD_CITY_OCCUPY_GET_ARMY_DEPLOY, //获取城市部队部署情况
        GAMECMD_CITY_OCCUPY_RECALL_ARMY_NOTIFY, //召回部队通知
        GAMECMD_CITY_OCCUPY_END = 34600,

        // 世界BOSS
        GAMECMD_WORLD_BOSS_BEGIN = 34600,
        /// <summary>
        /// World boss group codes run from 34601 to 34607.
        /// </summary>
        GAMECMD_WORLD_BOSS_GET_RANK_PLAYER, // 获取排行榜玩家列表
        GAMECMD_WORLD_BOSS_GET_RANK_PLAYER_LAST, // 获取上届排行榜玩家列表
        GAMECMD_WORLD_BOSS_GET_STATUS, // 获取活动状态
        GAMECMD_WORLD_BOSS_GET_CITY_LIST, // 获取出战玩家列表
        GAMECMD_WORLD_BOSS_GET_CITY, // 获取出战玩家城市信息
        GAMECMD_WORLD_BOSS_CITY_GET_RANK_GUILD, // 获得城市排行榜军团列表
        GAMECMD_WORLD_BOSS_CITY_GET_RANK_GUILD_MEMBER, // 获得城市排行榜军团成员排行榜
        /// <summary>
        /// 34700 is the highest value in the enum. This line has no trailing comma, so a member
        /// appended after it needs one added here.
        /// </summary>
        GAMECMD_WORLD_BOSS_END = 34700
    }
}
