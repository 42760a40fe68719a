/*
 * Holds a status code and three signed counts; the enum is a nested type, not a field, so each
 * instance holds exactly these four ints.
 */
namespace STCCMD
{
    //
    // 获取玩家的邮件
    // 客户端按 MAILFILTER_T + MAIL_SN_T
    //
    struct STC_GAMECMD_GET_MAIL_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public int nTotalMailNum2;  // 总共的邮件数
        public int nUnreadMailNum3; // 未读邮件的数量
        public int nNum4;            // 邮件

    }
}
