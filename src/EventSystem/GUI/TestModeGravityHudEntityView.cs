/*
 * Entity view that exposes the test-mode gravity HUD implementor to engines.
 */
using Game.GUI.EventSystem.Implementors;
using Svelto.ECS;

namespace EventSystem.GUI
{
	internal sealed class TestModeGravityHudEntityView : EntityView
	{
		public ITestModeGravityHud testModeGravityHud;
	}
}
