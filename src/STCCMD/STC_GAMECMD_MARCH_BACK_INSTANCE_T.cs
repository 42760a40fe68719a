namespace STCCMD
{
    // 广播 男十一宠幸
    // 2010年3月2日 添加
    public struct STC_GAMECMD_MARCH_BACK_INSTANCE_T
    {
        /// <summary>
        /// A single byte. Nonzero means the instance was destroyed.
        /// </summary>
        public byte bInstanceDestroyed1;  // 副本是否被摧毁
        public int nCombatType2;           // 类型
        public ulong nInstanceID3;   // 实例ID
        public uint nInstanceLevel4;   // 级别
        /// <summary>
        /// Event ID used to reconcile progress if an earlier update was lost.
        /// </summary>
        public ulong nEventID5;   // 编号ID 用于处理丢失进度的情况
    }
}
