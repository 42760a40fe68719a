/*
 * Carries only a status; the enum defines just 0 for success and -1 for failure.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    struct STC_GAMECMD_GET_WORLD_RES_CARD_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOT_EXIST = -1,  		//WORLD_RES_T
        }
    }
}
