/*
 * SMAA quality presets numbered 0 to 4, with Custom last.
 */
namespace Smaa
{
    public enum QualityPreset
    {
        Low = 0,
        Medium,
        High,
        Ultra,
        Custom
    }
}
