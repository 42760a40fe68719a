/*
 * Carries only a status, and success is 1, not 0, so compare against RST_OK.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_MOUNT_ITEM_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 1,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
    }
}
