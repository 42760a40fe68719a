/*
 * Holds one int result code, nRst1, read against the nested enum_rst values.
 */
namespace STCCMD
{
    internal struct STC_GAMECMD_UNMOUNT_ITEM_T
    {
        public int nRst1;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            /// <summary>
            /// Success is 1 here, not 0 as in the sibling result types.
            /// </summary>
            RST_OK = 1,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }

        #endregion
    }
}
