/*
 * Carries only a status, with no other field after nRst1; success is 0, and the failures are -1,
 * -200, -201 and -220.
 */
using STCCMD;
using UnityEngine;

namespace STCCMD
{
    //
    // 发送新的联盟邮件
    // 不需要继续接收后续包
    //
    struct STC_GAMECMD_OPERATE_ADD_ALLIANCE_MAIL_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOT_IN_ALLIANCE = -1,	// 不在联盟里
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,

            RST_TEXT_TOO_LONG = -220,		// 信太长
        }
    }
}
