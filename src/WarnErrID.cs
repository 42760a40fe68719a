/*
 * Gives the warning texts short const int names, each the int value of a CMNCMD.MB_TEXT member.
 * Being const, the values are copied into calling code when it is compiled, so a change to MB_TEXT
 * reaches callers only when they are rebuilt. The WEI_ name and the member it takes need not read
 * alike, as with WEI_OPEN_SXT_LEVEL taking WC_NEED_PLAYER_LEVEL, so go by the right-hand side.
 */
using CMNCMD;

// Text ids for U3dCmn.GetWarnErrTipFromMB, taken from CMNCMD.MB_TEXT
public static class WarnErrID
{
    public const int WEI_BUILD_QUEUE_FULL = (int)MB_TEXT.BUILDING_QUEUE_FULL;
    public const int WEI_NO_RESOURCE = (int)MB_TEXT.RES_NOT_ENOUGH;
    public const int WEI_BUILD_FINISH_PART = (int)MB_TEXT.BUILD_BUILDING_OK;
    public const int WEI_BUILD_FINISH_FULL = (int)MB_TEXT.UPGRAGE_BUILDING_OK;
    public const int WEI_BUILDING_QUEUE_FAIL = (int)MB_TEXT.BUY_BUILDQUEUE_VIP_LEVEL;
    public const int WEI_BUILDINGQUEUE_MAX = (int)MB_TEXT.BUILDING_QUEUE_MAX;
    public const int WEI_BUY_BUILD_QUEUE = (int)MB_TEXT.SURE_BUY_BUILD_QUEUE;
    public const int WEI_DIAMOND_BUY_BUILDQUEUE = (int)MB_TEXT.BUY_BUILDINGQUEUE_OK;
    public const int WEI_TRANSFER_RESOURCE_BUILDING = (int)MB_TEXT.CHANGE_RES_TYPE_OK;
    public const int WEI_OPEN_SXT_LEVEL = (int)MB_TEXT.WC_NEED_PLAYER_LEVEL;
    public const int WEI_OPEN_ARENA_LEVEL = (int)MB_TEXT.OPEN_ARENA_LEVEL_LIMIT;
    public const int WEI_TRADE_NEED_UPDATE = (int)MB_TEXT.TRADE_MARKET_RECENT_OPEN;
}
