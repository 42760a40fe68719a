/*
 * Lists four kinds numbered 0 to 3, so a default value is none.
 */
namespace STCCMD
{
    internal enum lottery_type
    {
        none = 0,
        item = 1,
        diamond = 2,
        gold = 3,
    }
}
