/*
 * Holds five unsigned values and no status field, laid out in declaration order.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_WORLD_AREA_INFO_TERRAIN_T
    {
        public uint nFromX1;
        public uint nFromY2;
        public uint nToX3;
        public uint nToY4;
        public uint nNum5;
    }
}
