/*
 * Holds a 64-bit nID1, several unsigned values and a szName8 byte array, with Len7 = 32 declared
 * beside it. The array is null in a default instance.
 */
namespace STCCMD
{
    public struct ValorCity
    {
        public const int Len7 = 32;
        public ulong nID1;
        public uint nType2;
        public uint nPosX3;
        public uint nPosY4;
        public uint nRecoverTimeLeft5;
        public uint nCup6;
        public byte[] szName8;
        public uint nProf9;
        public uint nInitProf10;
        public uint nRecoverTime11;
    }
}
