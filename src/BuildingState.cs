// 建筑状态: the build kinds are the server's te_type_building values (1 build, 2 upgrade)
public enum BuildingState
{
    IDLE = 0,
    BUILD = 1,
    UPGRADE = 2,
    EMPTY = 3,
}
