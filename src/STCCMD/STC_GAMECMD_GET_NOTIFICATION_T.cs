/*
 * Holds a status code and a signed count; only two codes exist, 0 and -1.
 */
using STCCMD;

namespace STCCMD
{
    //
    // 获取游戏提示
    //
    struct STC_GAMECMD_GET_NOTIFICATION_T
    {
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_NOT_EXIST = -1,
        }
        public int nNum2;  // nNum2之类的是形式没有报告包体
    }
}
