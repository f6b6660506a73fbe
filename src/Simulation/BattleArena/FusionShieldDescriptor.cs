using Svelto.ECS;

namespace Simulation.BattleArena
{
	/// <summary>
	/// A team base's fusion shield: its team and power state.
	/// </summary>
	internal sealed class FusionShieldDescriptor : GenericEntityDescriptor<PoweredShipView>
	{
	}
}
