/*
 * Describes a robot icon entity, built from its single entity view.
 */
using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationRobotIconEntityDescriptor : GenericEntityDescriptor<EliminationRobotIconEntityView>
	{
	}
}
