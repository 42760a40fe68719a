namespace STCCMD
{
    // 男十一宠幸 2010年2月24日 新补充
    // 消息数值更新 
    // 广播 与英雄数值相关的减少都会发送一个数值 客户端需要对发送过来数减少 
    // 原因字段可能有：   
    //                      1. 出征
    //                      2. 补充 （自动补充或者用户补充）
    public struct STC_GAMECMD_HERO_SIMPLE_DATA_T
    {
        /// <summary>
        /// Instance type that the changes apply to.
        /// </summary>
        public uint nCombatType1;
        /// <summary>
        /// One of the reason_type values.
        /// </summary>
        public uint nReason2;
        /// <summary>
        /// Number of per-hero records that follow. The client subtracts each one from its own
        /// values.
        /// </summary>
        public int nNum3; // 实例数量

        public enum reason_type
        {
            reason_auto_supply = 1,
            reason_self_supply = 2,
            reason_fight_cost = 3,
        }
    }
}
