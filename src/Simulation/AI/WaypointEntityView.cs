/*
 * An entity view whose one field gives a waypoint context's team id and patrol paths.
 */
using Svelto.ECS;

namespace Simulation.AI
{
    internal sealed class WaypointEntityView : EntityView
    {
        public IWaypointContextHolder contextHolder;
    }
}
