/// <summary>
/// An equipment item carries this many non-zero properties.
/// </summary>
public enum EQUIP_VALID_PROPERTY
{
    PET_MAX_COUNT = 3,
}
