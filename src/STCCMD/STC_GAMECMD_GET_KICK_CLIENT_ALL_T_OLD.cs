/*
 * Holds a status code, then a length and a byte buffer; as a struct field, the buffer stays null
 * until something assigns it.
 */
namespace STCCMD
{
    //
    // 获取大厅广播信息
    //
    struct STC_GAMECMD_GET_KICK_CLIENT_ALL_T_OLD
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public int nLength2;           // 后面传输的字符串长度
        public byte[] strbuff3;  // 字符串首地址
    }
}
