/*
 * Holds five unsigned values and no status, so none of them can be negative.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_WOLRD_RES_T
    {

        public uint nFromX1;
        public uint nFromY2;
        public uint nToX3;
        public uint nToY4;
        public uint nNum5;
    }
}
