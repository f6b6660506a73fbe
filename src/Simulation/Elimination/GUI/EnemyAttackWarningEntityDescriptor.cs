using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EnemyAttackWarningEntityDescriptor : GenericEntityDescriptor<EnemyAttackWarningEntityView>
	{
	}
}
