/*
 * Describes the elimination HUD entity, built from its single entity view.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationHudEntityDescriptor : GenericEntityDescriptor<EliminationHudEntityView>
	{
	}
}
