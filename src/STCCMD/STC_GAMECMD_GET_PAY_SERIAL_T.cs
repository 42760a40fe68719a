/*
 * Holds a status code and a byte-array serial; nLen2 is const, so it is static and not part of
 * each instance.
 */
using System;
using Object = System.Object;
using STCCMD;
using UnityEngine;


namespace STCCMD
{
    //
    // 支付
    // 注意:  不要passctrl交叉
    //
    struct STC_GAMECMD_GET_PAY_SERIAL_T
    {
        public const int nLen2 = 36;
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public byte[] szPaySerial3;
    }
}
