/*
 * Holds a status code, an unsigned 64-bit id and a byte-array name.
 */
namespace STCCMD
{
    //
    // // 获取我疑似加入的联盟信息
    // 不接受CMD_PARA_T
    //
    struct STC_GAMECMD_GET_MY_ALLIANCE_JOIN_EVENT_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NO_EVENT = -1,        			// 无申请
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public ulong nAllianceID2;             //联盟ID
        /// <summary>
        /// Being const, it is static and takes no space in instances, and it does not size the
        /// array by itself.
        /// </summary>
        public const int len3 = 32;
        public byte[] szAllianceName4;    // 联盟名
    }
}
