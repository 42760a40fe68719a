/*
 * Phone kinds, numbered from 1, so 0 names no member.
 */
namespace CMNCMD
{
    public enum IPHONE_TYPE
    {
        IPHONE5 = 1,
        ANDROIDPHONE = 2,
    }
}
