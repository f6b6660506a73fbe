using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	/// <summary>
	/// A team's base progress widget, built in its team's group: its bar and label, its beam animation
	/// and penalty particles, and the team whose capture progress it shows.
	/// </summary>
	internal sealed class EliminationBaseProgressWidgetEntityDescriptor : GenericEntityDescriptor<EliminationBaseProgressWidgetEntityView, TeamBaseView, CaptureProgressView>
	{
	}
}
