/*
 * Holds a result code nRst1 plus an int nType2. The result is checked against enum_rst, where 0 is
 * success and negative values are failures.
 */
namespace STCCMD
{
    internal struct STC_GAMECMD_USE_ITEM_T
    {
        public int nRst1;
        public int nType2;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            RST_OK = 0,
            RST_ITEM_ERR = -1,
            RST_USE_IN_COMBAT = -15,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }

        #endregion
    }
}
