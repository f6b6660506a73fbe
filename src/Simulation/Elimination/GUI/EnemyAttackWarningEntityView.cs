/*
 * An entity view that exposes the warning's shown flag for engines to set.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EnemyAttackWarningEntityView : EntityView
	{
		public IVisibleElement visibleElement;
	}
}
