namespace STCCMD
{
    //
    // 广播 不需要
    // 收集金矿
    //
    struct STC_GAMECMD_GOLDMINE_EVENT_T
    {
        /// <summary>
        /// Amount of gold collected. This is pushed by the server, not requested.
        /// </summary>
        public uint nGold1;

    }
}
