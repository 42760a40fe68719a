// Row ids of the common-define table (Resources/MB/CommonDefine.txt)
public enum CommonDefineID
{
    CD_CHARGE01_TIME = 1,
    CD_OPEN_SXT_LEVEL = 2,
    CD_OPEN_ARENA_LEVEL = 3,
    CD_ACTIVE_TIME = 4,
}
