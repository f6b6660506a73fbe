using Svelto.ECS;

namespace Simulation.BattleArena.Equalizer
{
	/// <summary>
	/// The equalizer crystal as a spotter structure.
	/// </summary>
	internal sealed class EqualizerDescriptor : GenericEntityDescriptor<TeamSpotterEntityView, SpotRangeEntityView>
	{
	}
}
