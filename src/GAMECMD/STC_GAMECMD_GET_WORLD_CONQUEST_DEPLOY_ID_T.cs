/*
 * Declares an empty struct in GAMECMD, with no fields at all.
 */
namespace GAMECMD
{
    public struct STC_GAMECMD_GET_WORLD_CONQUEST_DEPLOY_ID_T
    {
    }
}
