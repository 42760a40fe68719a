/*
 * Holds two unsigned 32-bit values, nExcelID1 and nLevel2.
 */
namespace STCCMD
{
    internal struct TechnologyUnit
    {
        public uint nExcelID1;
        public uint nLevel2;
    }
}
