/*
 * Holds a status code and two signed counts; the enum is declared before nRst1, but as a nested
 * type it takes no field slot.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_VALOR_WAR_LOG_MAN_T
    {
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public int nRst1;
        public int nTotalNum2;//总数
        public int nNum3;		//城市数
    }
}
