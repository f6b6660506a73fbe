using Svelto.ECS;

namespace Simulation.BattleArena
{
	/// <summary>
	/// A team base's spotter structure; its spot range follows the map's visibility.
	/// </summary>
	internal sealed class SpotterDescriptor : GenericEntityDescriptor<TeamSpotterEntityView, SpotRangeEntityView>
	{
	}
}
