/*
 * Holds unsigned nPosX1 and nPosY2 plus three single-byte fields.
 */
namespace STCCMD
{
    internal struct TerrainUnit
    {
        public uint nPosX1;
        public uint nPosY2;
        public byte canBuild3;
        public byte nFloor4;
        public byte nFloor5;
    }
}
