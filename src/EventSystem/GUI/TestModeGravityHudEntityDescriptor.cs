/*
 * Descriptor that builds entities carrying only the test-mode gravity HUD view.
 */
using Svelto.ECS;

namespace EventSystem.GUI
{
	internal sealed class TestModeGravityHudEntityDescriptor : GenericEntityDescriptor<TestModeGravityHudEntityView>
	{
	}
}
