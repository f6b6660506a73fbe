using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationBaseProgressWidgetEntityDescriptor : GenericEntityDescriptor<EliminationBaseProgressWidgetEntityView>
	{
	}
}
