/*
 * Holds a status code, a 64-bit unsigned id and a signed count; failure codes here are -1 and -2,
 * not -200 and -201.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct 	STC_GAMECMD_GET_PRODUCTION_EVENT_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR		= -1,	//与数据库相连出错
            RST_SQL_ERR		= -2,	//请求DBBASED失败，或查询失败	
        }
        public ulong nAccountID2;
        public int nNum3;	//EVENT的数量
    }
}
