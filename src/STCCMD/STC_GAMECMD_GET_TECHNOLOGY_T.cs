/*
 * Holds a status code followed by a signed count; the enum defines 0 as success.
 */
namespace STCCMD
{
    //
    // 获取科技状态
    //
    struct STC_GAMECMD_GET_TECHNOLOGY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public int nNum2;
    }
}
