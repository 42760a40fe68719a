/*
 * Device kinds, numbered from 1, so 0 names no member.
 */
namespace CMNCMD
{
    public enum DEVICE_TYPE
    {
        IPHONE = 1,
        IPAD = 2,
    }
}
