/*
 * Holds a one-byte nCmd1, an int result nRst2 read against enum_rst, and a szAccount4 byte array,
 * with the constant szAccountLen3 = 32 declared beside them.
 */
namespace STCCMD
{
    public struct TTY_LPGAMEPLAY_CLIENT_CREATEACCOUNT_RST_T
    {
        public const int szAccountLen3 = 32;
        public byte nCmd1;
        public int nRst2;
        /// <summary>
        /// As a struct field, this array is null in a default instance. Copying the struct copies
        /// only the reference, so both copies share one buffer.
        /// </summary>
        public byte[] szAccount4;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            /// <summary>
            /// Values run from 0 to 10, with 0 as success. Each value is explicit, so adding or
            /// reordering members does not shift the existing numbers.
            /// </summary>
            TTY_ACCOUNT_CREATE_RST_OK = 0,
            TTY_ACCOUNT_CREATE_RST_GS_CNTR_ERR = 1,
            TTY_ACCOUNT_CREATE_RST_DB_ERR = 2,
            TTY_ACCOUNT_CREATE_RST_SQL_ERR = 3,
            TTY_ACCOUNT_CREATE_RST_TIMEOUT = 4,
            TTY_ACCOUNT_CREATE_RST_DUP = 5,
            TTY_ACCOUNT_CREATE_RST_NAME_INVALID = 6,
            TTY_ACCOUNT_CREATE_RST_DEVICE_BANNED = 7,
            TTY_ACCOUNT_CREATE_RST_IP_BANNED = 8,
            TTY_ACCOUNT_CREATE_RST_DEVICE_ID_EXISTS = 9,
            TTY_ACCOUNT_CREATE_RST_DEVICE_ID_EXISTS_IN_OTHER_GROUP = 10,
        }

        #endregion
    }
}
