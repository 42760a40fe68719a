/// <summary>
/// The hero's equipment slots, as CharEquip.nEquipType2 and EquipInfo.Slot give them
/// (the values of CMNCMD.EquipType).
/// </summary>
public enum USER_EQUIP_SLOT
{
    ES_HEAD = 1,
    ES_ARMOR,
    ES_SOCKET,
    ES_WEAPON,
    ES_NECKLACE,
    ES_RING,
}
