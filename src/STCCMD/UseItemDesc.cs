/*
 * Wraps a single signed int, nNum1, in a struct.
 */
namespace STCCMD
{
    internal struct UseItemDesc
    {
        public int nNum1;
    }
}
