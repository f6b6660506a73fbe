/*
 * SMAA debug view selector; Off is 0 and the default.
 */
namespace Smaa
{
    public enum DebugPass
    {
        Off,
        Edges,
        Weights
    }
}
