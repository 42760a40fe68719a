/*
 * Holds a status code and one unsigned count; RST_OK is 0, and the failures are -200 and -201.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;
namespace STCCMD
{
    struct STC_GAMECMD_GET_SELF_GOLD_DEAL_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,

            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,

        }
        public uint nNum2;  //交易记录数量
    }
}
