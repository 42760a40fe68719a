/*
 * Holds a status code, an unsigned time value, then a signed count; success is 0.
 */
namespace STCCMD
{
    //
    // 获取科技研究队列
    //
    struct STC_GAMECMD_GET_RESEARCH_TE_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public uint nTimeNow2;
        public int nNum3;  // num of exp in list
    }
}
