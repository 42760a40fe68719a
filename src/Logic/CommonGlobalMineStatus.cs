/*
 * Declares CommonGlobalMineStatus, an empty struct in the Logic namespace.
 */
namespace Logic
{
    public struct CommonGlobalMineStatus
    {
    }
}
