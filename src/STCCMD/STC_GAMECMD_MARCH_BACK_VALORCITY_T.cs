/*
 * Holds a single unsigned 64-bit value, without a status code.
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
    struct STC_GAMECMD_MARCH_BACK_VALORCITY_T
    {
        public ulong nEventID1;  // 编号ID 用于处理丢失进度的情况
    }
}
