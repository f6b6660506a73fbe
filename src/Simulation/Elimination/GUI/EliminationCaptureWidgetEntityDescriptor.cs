using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	/// <summary>
	/// The capture widget: the base hint shown to the player inside a base, with the team whose base
	/// it is (-1 for none).
	/// </summary>
	internal sealed class EliminationCaptureWidgetEntityDescriptor : GenericEntityDescriptor<EliminationCaptureWidgetEntityView, PlayerEntityView>
	{
	}
}
