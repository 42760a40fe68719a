/*
 * Holds a result code nRst1 plus two ints, nNum2 and nMaxPage3. In enum_rst, 0 means success and
 * negative values mean failure.
 */
namespace STCCMD
{
    internal struct STC_GAMECMD_WORLDCITY_GETLOG_ALLIANCE_T
    {
        public int nRst1;
        public int nNum2;
        public int nMaxPage3;

        #region Nested type: enum_rst

        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }

        #endregion
    }
}
