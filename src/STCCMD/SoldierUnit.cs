/*
 * Holds two unsigned values, nExcelID1 and nLevel2, and a signed nNum3.
 */
namespace STCCMD
{
    public struct SoldierUnit
    {
        public uint nExcelID1;
        public uint nLevel2;
        public int nNum3;
    }
}
