// Status (objective) excel ids held by KingdomStatusManager
public enum OBJECTIVE_ID
{
    OBJECTIVE_BUILD_HALF_ONE_HOUR = 1,
}
