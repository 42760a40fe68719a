// Kinds of a timed-store unit, as TimedStoreUnit.enum_type
public enum ITEM_TYPE
{
    ITEM_TYPE = 1,
    ITEM_EQUIP = 2,
}
