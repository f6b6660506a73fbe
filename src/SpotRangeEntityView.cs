using Simulation.Sight;
using Svelto.ECS;

/// <summary>
/// A spotter whose range follows the map's visibility.
/// </summary>
internal sealed class SpotRangeEntityView : EntityView
{
    public ISpotterComponent spotterComponent;
}
