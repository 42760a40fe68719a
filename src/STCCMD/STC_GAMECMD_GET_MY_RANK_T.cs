/*
 * Holds three unsigned values and has no status code field.
 */
namespace STCCMD
{
    // 排名系统开始
    struct STC_GAMECMD_GET_MY_RANK_T
    {
        public uint nType1;                      // 排名的类别
        public uint nRank2;                     // 自己的排名
        public uint nTotalNum3;                  // 玩家的总人数
    }

}
