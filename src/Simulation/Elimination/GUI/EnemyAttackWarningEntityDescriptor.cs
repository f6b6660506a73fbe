using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	/// <summary>
	/// The enemy attack warning of the player's team, shown while that team's base beam is on.
	/// </summary>
	internal sealed class EnemyAttackWarningEntityDescriptor : GenericEntityDescriptor<EnemyAttackWarningEntityView, TeamVisibilityView>
	{
	}
}
