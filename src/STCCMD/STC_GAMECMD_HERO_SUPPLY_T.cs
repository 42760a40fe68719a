/*
 * Carries only a status; the failure codes are -1, -200, -201 and -220, with gaps between them.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_HERO_SUPPLY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_SUPPLY_ERR			= -1,	//补充兵出问题
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,

            RST_TOO_MANY_HERO		= -220,	// 太多英雄
        }
    }
}
