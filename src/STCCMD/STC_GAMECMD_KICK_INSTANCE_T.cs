/*
 * Carries only a status; its enum defines just success (0) and two failures.
 */
namespace STCCMD
{
    //
    // 撤退实例
    //
    struct STC_GAMECMD_KICK_INSTANCE_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,     // 撤退成功
            RST_DB_ERR = -200,      // 数据库错误
            RST_SQL_ERR = -201,     // SQL错误
        }
    }
}
