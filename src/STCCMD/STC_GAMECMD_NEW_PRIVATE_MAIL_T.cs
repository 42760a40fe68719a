/*
 * Holds one signed count and no status field.
 */
namespace STCCMD
{
    //
    // 有新的邮件
    //
    struct STC_GAMECMD_NEW_PRIVATE_MAIL_T
    {
        public int nTotalMailNum1;  // 总的邮件数量
    }
}
