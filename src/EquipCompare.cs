using System.Collections;

/// <summary>
/// Orders keys of ItemsManager.EquipMap: higher quality first, then higher level, then more
/// experience, then lower equipment id.
/// </summary>
public class EquipCompare : IComparer
{
    public int Compare(object x, object y)
    {
        GAMECMD.EquipUnit equip1 = (GAMECMD.EquipUnit)ItemsManager.EquipMap[x];
        GAMECMD.EquipUnit equip2 = (GAMECMD.EquipUnit)ItemsManager.EquipMap[y];

        uint quality1 = U3dCmn.GetEquipInfo(equip1.nExcelID2, equip1.nLevel3).Quality;
        uint quality2 = U3dCmn.GetEquipInfo(equip2.nExcelID2, equip2.nLevel3).Quality;

        if (quality1 != quality2)
        {
            return quality2.CompareTo(quality1);
        }
        if (equip1.nLevel3 != equip2.nLevel3)
        {
            return equip2.nLevel3.CompareTo(equip1.nLevel3);
        }
        if (equip1.nExp4 != equip2.nExp4)
        {
            return equip2.nExp4.CompareTo(equip1.nExp4);
        }
        return equip1.nEquipID1.CompareTo(equip2.nEquipID1);
    }
}
