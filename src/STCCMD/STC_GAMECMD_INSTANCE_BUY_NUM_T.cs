/*
 * Holds a status code plus an unsigned price; success is 0, and the enum numbers the failures -1,
 * -2, -5, -10, -11, -200 and -201, skipping the values in between.
 */
namespace STCCMD
{
    //
    // 购买实例数量
    //
    struct STC_GAMECMD_INSTANCE_BUY_NUM_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,                     // 购买成功
            RST_NOT_EXISTS_PLAYER = -1,     // PLAYER_T不存在
            RST_NOT_EXISTS_INSTANCE = -2,   // NORMAL_INSTANCE_NUM_T不存在
            RST_CANNOT_BUY = -5,            // 不能购买
            RST_DIAMOND_NOT_ENOUGH = -10,   // 钻石不足
            RST_ADD_NUM_FAIL = -11,         // 增加副本数目失败

            RST_DB_ERR = -200,              // 数据库错误
            RST_SQL_ERR = -201,             // SQL错误
        }
        public uint nPrice2;  // 价格 
    }
}
