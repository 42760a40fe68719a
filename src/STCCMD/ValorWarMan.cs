/*
 * Has the same shape as ValorWarAlliance, but is keyed by a 64-bit nAccountID2 and carries an
 * extra unsigned nHeadID5.
 */
namespace STCCMD
{
    internal struct ValorWarMan
    {
        public const int Len3 = 32;
        public uint nRank1;
        public ulong nAccountID2;
        public byte[] szName4;
        public uint nHeadID5;
        public uint nDiamond6;
        public uint nCup7;
        public uint nLevel8;
    }
}
