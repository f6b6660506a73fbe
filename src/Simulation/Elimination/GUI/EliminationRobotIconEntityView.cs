/*
 * An entity view that pairs a robot icon's alive state with its sort order.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationRobotIconEntityView : EntityView
	{
		public IAliveState aliveState;
		public ISortOrder sortOrder;
	}
}
