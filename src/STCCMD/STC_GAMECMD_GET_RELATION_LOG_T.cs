namespace STCCMD
{
    //
    // 获取自己的天气情况 (一系列)
    // 实际返回的人数
    // 之前的联盟动态(子包)
    // 目前子包有：
    // 1. 与战争模块有关 STC_GAMECMD_GET_RELATION_JOIN_T
    // 2. 与亲密度模块有关 STC_GAMECMD_GET_RELATION_SEIGE_T
    //
    struct STC_GAMECMD_GET_RELATION_LOG_T
    {
        /// <summary>
        /// Error codes here are -1 and -2, not -200/-201.
        /// </summary>
        public int nRst1;		// unused
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -1,        //与数据库相连出错
            RST_SQL_ERR = -2,       //请求DBBASED失败，或查询失败	
        }
        /// <summary>
        /// Number of sub-packets that follow. Each is one of the two sub-packet types named above.
        /// </summary>
        public int nNum2;
    }
}
