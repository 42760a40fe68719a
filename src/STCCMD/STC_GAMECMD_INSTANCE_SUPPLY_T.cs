/*
 * Holds a status code, an unsigned value and an unsigned 64-bit value; the failures are -1, -2,
 * -200 and -201.
 */
namespace STCCMD
{
    //
    // 副本补给
    //
    public struct STC_GAMECMD_INSTANCE_SUPPLY_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_ERR_STATUS = -1,        // 状态不对
            RST_SUPPLY_FAILED = -2,     // 补给失败
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        public uint nCombatType2;   // 类型
        public ulong nInstanceID3;  // 实例ID
    }
}
