/*
 * Holds nCmd1, an int result nRst2 read against enum_rst, three byte arrays, and an unsigned
 * nRealGroupID9. The constants len3, len5 and len7 are declared beside the arrays with the values
 * 64, 32 and 33.
 */
namespace STCCMD
{
    public struct TTY_LPGAMEPLAY_CLIENT_LOGIN_RST_T
    {
        public const int len3 = 64;
        public const int len5 = 32;
        public const int len7 = 33;
        public byte nCmd1;
        public int nRst2;
        /// <summary>
        /// All three arrays are null in a default instance and have no fixed length in the type, so
        /// any code that fills them must allocate them first.
        /// </summary>
        public byte[] szDeviceID4;
        public byte[] szAccount6;
        public byte[] szPass8;
        public uint nRealGroupID9;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            /// <summary>
            /// Success is 1 here, not 0. The values are explicit and not contiguous: 8, 10, 11 and
            /// 13 are absent, and the last five sit between 241 and 255, so a range check on nRst2
            /// will not work.
            /// </summary>
            TTY_LOGIN_RST_SUCCEED = 1,
            TTY_LOGIN_RST_BADACCOUNT = 2,
            TTY_LOGIN_RST_BADPASS = 3,
            TTY_LOGIN_RST_ALREADYINTHIS = 4,
            TTY_LOGIN_RST_ALREADYINOTHER = 5,
            TTY_LOGIN_RST_OTHEREER = 6,
            TTY_LOGIN_RST_REFUSED = 7,
            TTY_LOGIN_RST_LOGININPROCESS = 9,
            TTY_LOGIN_RST_NOCHAR = 12,
            TTY_LOGIN_RST_LOADCHAR = 14,
            TTY_LOGIN_RST_ACCOUNT_BANNED = 15,
            TTY_LOGIN_RST_DEVICE_BANNED = 16,
            TTY_LOGIN_RST_CHAR_BANNED = 17,
            TTY_LOGIN_RST_GROUP_ERR = 18,
            TTY_LOGIN_RST_DBERR = 241,
            TTY_LOGIN_RST_TRANSACTION_TIMEOUT = 246,
            TTY_LOGIN_RST_OUTOF_TRANSACTION = 247,
            TTY_LOGIN_RST_SQLERR = 254,
            TTY_LOGIN_RST_UNKNOWNERR = 255,
        }

        #endregion
    }
}
