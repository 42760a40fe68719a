/*
 * Holds a one-byte nCmd1 and an int result nRst2 read against enum_rst. Its values run from 0
 * through 8, with 0 as success.
 */
namespace STCCMD
{
    public struct TTY_LPGAMEPLAY_CLIENT_CREATECHAR_RST_T
    {
        public byte nCmd1;
        public int nRst2;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            /// <summary>
            /// Every value is set explicitly, so reordering the members leaves their numeric values
            /// unchanged.
            /// </summary>
            TTY_CHAR_CREATE_RST_OK = 0,
            TTY_CHAR_CREATE_RST_NAMEDUP = 1,
            TTY_CHAR_CREATE_RST_DB_ERR = 2,
            TTY_CHAR_CREATE_RST_SQL_ERR = 3,
            TTY_CHAR_CREATE_RST_TIMEOUT = 4,
            TTY_CHAR_CREATE_RST_ALREADYEXISTCHAR = 5,
            TTY_CHAR_CREATE_RST_WORLD_FULL = 6,
            TTY_CHAR_CREATE_RST_POSITION_DUP = 7,
            TTY_CHAR_CREATE_RST_NAME_INVALID = 8,
        }

        #endregion
    }
}
