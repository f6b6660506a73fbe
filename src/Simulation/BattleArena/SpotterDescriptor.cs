using Svelto.ECS;

namespace Simulation.BattleArena
{
	/// <summary>
	/// A team base's spotter structure.
	/// </summary>
	internal sealed class SpotterDescriptor : GenericEntityDescriptor<abl>
	{
	}
}
