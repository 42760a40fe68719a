/*
 * Holds a status code and an unsigned count; RST_OK is 0 and every failure code is negative.
 */
namespace STCCMD
{
    //
    // 获取我申请的好友
    // 不接受CMD_PARA_T
    // 实际返回的人数
    //
    struct STC_GAMECMD_GET_MY_FRIEND_APPLY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public uint nNum2;  // 数量
    }
}
