/*
 * Holds a status code, a 64-bit id, an unsigned time value and a signed count; its failure codes
 * are -1 and -2 rather than -200 and -201.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_PRODUCTION_TE_LIST_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR		= -1,	//与数据库相连出错
            RST_SQL_ERR		= -2,	//请求DBBASED失败，或查询失败	
        }
        public ulong nAccountID2;
        public uint nTimeNow3;  	//Server Time
        public int nNum4;		//	PRODUCTION_TE_T实例数量
    }
}
