/*
 * Holds a status code and two unsigned amounts, so neither amount can go below zero; 0 in nRst1
 * marks success.
 */
namespace STCCMD
{
    //
    // 获取剩余捐赠兵力
    //
    struct STC_GAMECMD_GET_LEFT_DONATE_SOLDIER_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public uint nLeftNum2;  // 剩余额度
        public uint nMaxNum3;   // 最大额度
    }
}
