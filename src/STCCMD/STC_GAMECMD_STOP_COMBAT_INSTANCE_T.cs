/*
 * Holds a signed result code in nRst1, compared against the nested enum_rst values, and a 64-bit
 * nInstanceID2.
 */
namespace STCCMD
{
    public struct STC_GAMECMD_STOP_COMBAT_INSTANCE_T
    {
        public int nRst1;
        public ulong nInstanceID2;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOT_CREATOR = -1,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }

        #endregion
    }
}
