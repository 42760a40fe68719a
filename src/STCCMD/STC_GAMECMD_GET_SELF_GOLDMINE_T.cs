namespace STCCMD
{
    //
    // 获取自己金矿信息
    //
    struct STC_GAMECMD_GET_SELF_GOLDMINE_T
    {
        /// <summary>
        /// RST_NOMINE (-1) means the player holds no mine, so the location fields are unused.
        /// </summary>
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOMINE = -1,				// 这个位置没有金矿
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
       /// <summary>
       /// Zero-based area. For example, 1 is the second domain.
       /// </summary>
       public uint nArea2;	// 0=doamin1 | 1=domain2 | 2=domain3
       /// <summary>
       /// Zero-based level. For example, 0 is level 1.
       /// </summary>
       public uint nLevel3; // 0=level1 | 1=level2 | 2=level3
       public uint nIdx4;	// 这同一个区同一个等级中的index
       /// <summary>
       /// Number of mines held at once, and so the number of entries that follow.
       /// </summary>
       public int nNum5;	//同时占领金矿的数量 
    }
}
