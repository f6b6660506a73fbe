/*
 * An entity view that gives engines the HUD which displays the gravity value.
 */
using Svelto.ECS;

namespace Simulation.GUI
{
	internal sealed class GravityHudEntityView : EntityView
	{
		public IGravityHudView gravityHudView;
	}
}
