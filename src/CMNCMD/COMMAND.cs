namespace CMNCMD
{
    // 出兵类型: what the deploy window sends its troops to
    public enum COMMAND
    {
        ATTACK_WILDERNESS = 1,                  // 攻击野地 (掠夺)
        ATTACK_RESOURCE = 2,                    // 攻击资源
        OCCUPY_CASTLE = 3,                      // 占领城池
        ASSIST_RESCUE_CASTLE = 4,               // 派兵支援
        COUNTER_OCCUPY = 5,                     // 反击占领
        BATTLE_VP_STATUS = 6,                   // 挑战贤者之路
        BATTLE_WC_STATUS = 7,                   // 挑战战无止境副本
        BATTLE_GUILD_INSTANCE = 8,              // 挑战公会副本
        DEPLOY_ARMY = 9,                        // 部署军队 (寻宝)
        HOLY_CITY_ATTACK = 10,                  // 攻击圣城
        ATTACK_CRYSTAL = 11,                    // 攻击水晶矿
        HOLYGRAIL_WAR_RESCUE = 12,              // 救援圣杯城
        ALLIANCE_CRYSTAL_ATTACK_THE_CAVE = 13,  // 攻击据点
        ALLIANCE_CRYSTAL_DEFEND_CAVE = 14,      // 据点防御
        DRAGON_ATTACK_CITY = 15,                // 巨龙攻城
    }
}
