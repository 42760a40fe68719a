/*
 * Carries two unsigned values and no status field.
 */
namespace STCCMD
{
    //
    // 获取TILE空信息
    //
    struct STC_GAMECMD_GET_TILE_NONE_T
    {
        public uint nPosX1;      // 贴图的坐标
        public uint nPosY2;
    }
}
