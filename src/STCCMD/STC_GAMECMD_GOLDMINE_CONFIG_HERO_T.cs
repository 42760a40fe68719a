/*
 * Carries only a status; besides the -200 and -201 codes, the enum defines three specific failures
 * numbered -1 through -3.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GOLDMINE_CONFIG_HERO_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,

            RST_NO_GOLDMINE = -1,
            RST_HERO_TOO_MANY = -2,
            RST_HERO_NOT_SELF = -3,

            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
    }
}
