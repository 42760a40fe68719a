/*
 * Declares an empty struct in GAMECMD; its values carry no data.
 */
namespace GAMECMD
{
    public struct STC_GAMECMD_GET_QUEST_BUILDING_TRAP_T
    {
    }
}
