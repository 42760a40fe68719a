/*
 * Holds a single unsigned time value and no status.
 */
using STCCMD;
using UnityEngine;

namespace STCCMD
{
    //
    // 请求服务器时间
    //
    struct STC_GAMECMD_GET_SERVER_TIME_T
    {
        public uint nTimeNow1;
    }
}
