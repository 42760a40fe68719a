/*
 * Holds a status code and two signed counts; the nested enum_rst lets callers cast nRst1 to named
 * results.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_VALOR_WAR_RANK_MAN_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
     
        public int nTotalNum2;	//总数
        public int nNum3;		//城市数

    }
}
