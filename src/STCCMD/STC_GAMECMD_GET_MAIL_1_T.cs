/*
 * Carries only a status: nRst1 takes one of the enum_rst codes, where 0 succeeds and the negatives
 * are failures.
 */
namespace STCCMD
{
    //
    // 获取一封邮件
    // 客户端按 uint32_t nMailID1;  // 邮件的ID
    //
    struct STC_GAMECMD_GET_MAIL_1_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOT_EXIST = -1,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
    }
}
