/*
 * Holds a 64-bit nID1 and four unsigned values, including nPosX4 and nPosY5.
 */
namespace STCCMD
{
    internal struct WorldResSimpleInfoOld
    {
        public ulong nID1;
        public uint nType2;
        public uint nLevel3;
        public uint nPosX4;
        public uint nPosY5;
    }
}
