/*
 * Holds a status code plus one unsigned count; casting nRst1 to enum_rst works because both are
 * int-based.
 */
namespace STCCMD
{
    //
    // 获取出征信息(总包)
    // 要接收的信息是 出征军队数 + 数组
    //
    struct STC_GAMECMD_GET_MARCH_STATUS_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }

        public uint nNum2;        // 队伍的数量
    }
}
