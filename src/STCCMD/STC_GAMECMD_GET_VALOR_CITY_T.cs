/*
 * Holds a status code, two unsigned values, then a signed count; being uint, those two values can
 * never be negative.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_VALOR_CITY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,

            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,

        }
        public uint nRefreshTimeLeft2;
        public uint nEndTimeLeft3;
        public int nNum4;	//繁荣度高的城市数
    }
}
