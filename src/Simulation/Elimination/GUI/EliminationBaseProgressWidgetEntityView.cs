/*
 * An entity view that holds only the widget's physics state component.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationBaseProgressWidgetEntityView : EntityView
	{
		public PhysicsState physicsState;
	}
}
