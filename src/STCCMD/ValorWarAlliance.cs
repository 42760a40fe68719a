/*
 * Holds nRank1, a 64-bit nAllianceID2, a szName4 byte array with Len3 = 32, and three unsigned
 * values.
 */
namespace STCCMD
{
    internal struct ValorWarAlliance
    {
        public const int Len3 = 32;
        public uint nRank1;
        public ulong nAllianceID2;
        public byte[] szName4;
        public uint nDiamond5;
        public uint nCup6;
        public uint nLevel7;
    }
}
