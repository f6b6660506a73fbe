/*
 * Edge detection methods start at 1, so a default value of 0 names no member.
 */
namespace Smaa
{
    public enum EdgeDetectionMethod
    {
        Luma = 1,
        Color,
        Depth
    }
}
