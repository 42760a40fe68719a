/*
 * Holds an unsigned X and Y pair, nPosX1 and nPosY2.
 */
namespace STCCMD
{
    internal struct STC_GAMECMD_WORLD_RES_CLEAR_T
    {
        public uint nPosX1;
        public uint nPosY2;
    }
}
