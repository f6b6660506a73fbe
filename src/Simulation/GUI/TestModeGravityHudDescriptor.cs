/*
 * Describes the test-mode gravity HUD entity, built from GravityHudEntityView alone.
 */
using Svelto.ECS;

namespace Simulation.GUI
{
	internal sealed class TestModeGravityHudDescriptor : GenericEntityDescriptor<GravityHudEntityView>
	{
	}
}
