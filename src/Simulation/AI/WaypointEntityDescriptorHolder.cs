using Svelto.ECS;

namespace Simulation.AI
{
    /// <summary>
    /// Put on a waypoint context: the root builds it from WaypointEntityDescriptor, with the
    /// object's implementors, under the object's instance id.
    /// </summary>
    internal sealed class WaypointEntityDescriptorHolder : GenericEntityDescriptorHolder<WaypointEntityDescriptor>
    {
    }
}
