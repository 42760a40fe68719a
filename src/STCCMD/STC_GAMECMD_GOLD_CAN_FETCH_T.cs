namespace STCCMD
{
    //
    // 广播
    // 监测到消耗黄金
    //
    struct STC_GAMECMD_GOLD_CAN_FETCH_T
    {
        /// <summary>
        /// Serial ID for this gold record, used to identify it when fetching.
        /// </summary>
        public uint nAutoID1;     // 流水ID
        public uint nProduction2; // 需要的黄金
    }
}
