/*
 * Carries only a status, and RST_OK is 1, not 0, so a zero nRst1 matches no enum member.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    //
    // 增加当前资质
    //
    struct STC_GAMECMD_OPERATE_ADD_GROW_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 1,         // 成功
            RST_HERO_ERR = -1,  // 英雄数据异常
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
    }
}
