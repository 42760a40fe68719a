/*
 * Holds a single unsigned 64-bit value, with no status code.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    //
    // 广播 男十一宠幸
    //
    struct STC_GAMECMD_MARCH_BACK_WORLDRES_T
    {
        public ulong nEventID1;  // 编号ID
    }
}
