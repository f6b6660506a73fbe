/// <summary>
/// The data loaded when the local player joins: movement stats, altimeter and config value; it
/// makes the match record of the local robot.
/// </summary>
internal sealed class MatchSnapshot
{
	public readonly MovementStatsAnswer movementStats;
	public readonly AltimeterSource altimeter;
	public readonly int configValue;

	public MatchSnapshot(MovementStatsAnswer movementStats, AltimeterSource altimeter, int configValue)
	{
		this.movementStats = movementStats;
		this.altimeter = altimeter;
		this.configValue = configValue;
	}

	public MatchRecord CreateMatchRecord(MachineMap machineMap, string title, string id)
	{
		return new MatchRecord(title, id, machineMap.GetBlocks().Count);
	}
}
