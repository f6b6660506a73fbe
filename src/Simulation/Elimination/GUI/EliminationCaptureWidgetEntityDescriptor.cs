using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationCaptureWidgetEntityDescriptor : GenericEntityDescriptor<EliminationCaptureWidgetEntityView>
	{
	}
}
