/*
 * An entity view that joins the capture widget's physics state, its shown flag and its damage
 * state.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationCaptureWidgetEntityView : EntityView
	{
		public PhysicsState physicsState;
		public IVisibleElement visibleElement;
		public IDamageState damageState;
	}
}
