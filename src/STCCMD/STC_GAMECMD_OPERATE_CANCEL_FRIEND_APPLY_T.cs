/*
 * Holds a status code followed by an unsigned 64-bit value; the failures are -1, -200 and -201.
 */
namespace STCCMD
{
    //
    // 撤销好友请求
    // 根据接受到的 CMD_PARA_T 决定取消谁的好友请求
    //
    struct STC_GAMECMD_OPERATE_CANCEL_FRIEND_APPLY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_EVENT = -1,      // 未发现事件
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public ulong nPeerAccountID2;
    }
}
