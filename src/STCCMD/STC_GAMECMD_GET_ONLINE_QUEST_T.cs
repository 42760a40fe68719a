/*
 * Holds a status code and a signed count; the enum nests inside the struct, so outside code names
 * it STC_GAMECMD_GET_ONLINE_QUEST_T.enum_rst.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    //
    // 获取自己的联盟朋友邮件(总包)
    // 实际返回的人数
    // 触发了上面的事件(子包)
    //
    struct STC_GAMECMD_GET_ONLINE_QUEST_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public int nNum2;
    }
}
