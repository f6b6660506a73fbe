using Svelto.ECS;

/// <summary>
/// The camera a machine spots with: what the spotting engine checks against the camera's view, and
/// the spot range that follows the map's visibility.
/// </summary>
internal sealed class MachineSpotterEntityDescriptor : GenericEntityDescriptor<MachineSpotterEntityView, UnitView, SpotRangeEntityView>
{
}
