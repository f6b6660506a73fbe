/*
 * An entity view that gives engines the HUD's shown flag to read or toggle.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationHudEntityView : EntityView
	{
		public IVisibleElement visibleElement;
	}
}
