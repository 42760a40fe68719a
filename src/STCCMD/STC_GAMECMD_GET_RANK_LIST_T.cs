/*
 * Holds three unsigned values and a signed count, with no status code.
 */
namespace STCCMD
{
    // 排名系统开始 
    // 获取排名榜单
    public struct STC_GAMECMD_GET_RANK_LIST_T
    {
        public uint nType1;
        public uint nMyRank2;
        public uint nTotalNum3;  // 总人数
        public int nNum4;
         
    }
}
