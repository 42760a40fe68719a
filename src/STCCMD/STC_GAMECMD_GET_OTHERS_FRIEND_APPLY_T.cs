/*
 * Holds a status code and an unsigned count; a value of nRst1 outside enum_rst still casts without
 * error.
 */
namespace STCCMD
{
    //
    // 获取申请我的好友
    // 不接收CMD_PARA_T
    // 实际返回的申请数量
    //
    struct STC_GAMECMD_GET_OTHERS_FRIEND_APPLY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public uint nNum2;  // 返回的数量
    }
}
