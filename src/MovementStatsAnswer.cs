using System.Collections.Generic;

/// <summary>
/// The movement stats of every movement item, by item id.
/// </summary>
internal sealed class MovementStatsAnswer
{
	readonly IDictionary<int, WeaponStats> _movementStats;

	public MovementStatsAnswer(IDictionary<int, WeaponStats> movementStats)
	{
		_movementStats = movementStats;
	}

	public IDictionary<int, WeaponStats> GetMovementStats()
	{
		return _movementStats;
	}
}
