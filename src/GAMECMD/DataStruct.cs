/*
 * Declares three int-backed enums that classify map objects, map areas and how an object reacts to
 * attack. Each enum's values run without gaps from zero, so any code that casts raw numbers to
 * these enums depends on those exact values.
 */
namespace GAMECMD
{
    public enum MapObject_Type
    {
        object_none = 0,
        object_wall = 1,
        object_building = 2,
        object_guard = 3,
        object_occupy_unit = 4,
        object_guild = 5,
        object_char = 6,
        object_backwoods = 7,
        object_army = 8,
        object_guard_area = 9,
        object_march = 10,
        object_global_mine = 11,
        object_attackOrg = 12,
    };
    /// <summary>
    /// Numbers here do not line up with MapObject_Type. MapArea_Active takes 1, so object_wall is 1
    /// while MapArea_Wall is 2. A numeric cast from one enum to the other therefore gives a
    /// different kind.
    /// </summary>
    public enum MapArea_Type
    {
        MapArea_None = 0,
        MapArea_Active = 1,
        MapArea_Wall = 2,
        MapArea_Building = 3,
        MapArea_Guard = 4,
        MapArea_Backwoods = 5,
        MapArea_Message = 6,
        MapArea_Occupy_Unit = 7,
        MapArea_Guild = 8,
        MapArea_Char = 9,
        MapArea_Army = 10,
        MapArea_Guard_Area = 11,
        MapArea_Global_Mine = 12,
        MapArea_Global_Monster = 13,
        MapArea_ATTACK_ORG = 14,
    };
    public enum MapObject_Status
    {
        /// <summary>
        /// 可以被攻击  
        /// </summary>
        object_status_attackable = 0,
        /// <summary>
        /// 不可被攻击，完全屏蔽攻击，攻击反而会触动正常Do流程 
        /// </summary>
        object_status_everproof = 1,
        /// <summary>
        /// 不可被攻击，显示提示“**不可被攻击” 
        /// </summary>
        object_status_invincible = 2
    };

}
