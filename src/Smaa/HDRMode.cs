/*
 * HDR mode setting, with Auto as 0 and therefore the default.
 */
namespace Smaa
{
    public enum HDRMode
    {
        Auto = 0,
        On,
        Off
    }
}
