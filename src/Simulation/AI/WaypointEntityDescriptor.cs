using Svelto.ECS;

namespace Simulation.AI
{
    /// <summary>
    /// A waypoint context's entity, whose paths the waypoint engine gives the NPCs of its team.
    /// </summary>
    internal sealed class WaypointEntityDescriptor : GenericEntityDescriptor<WaypointEntityView>
    {
    }
}
