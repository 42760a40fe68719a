/*
 * Holds one unsigned 64-bit id and no status.
 */
namespace STCCMD
{
    //
    // 加入了联盟
    //
    struct STC_GAMECMD_IN_ALLIANCE_T
    {
        public ulong nAllianceID1;  // 联盟ID
    }
}
