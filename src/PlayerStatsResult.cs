/// <summary>
/// The local player's stats: rank, a count (nonzero when set) and the control settings.
/// </summary>
internal sealed class PlayerStatsResult
{
	public readonly int rank;
	public readonly uint count;
	public readonly ControlSettingsData controlSettings;

	public PlayerStatsResult(int rank, uint count, ControlSettingsData controlSettings)
	{
		this.rank = rank;
		this.count = count;
		this.controlSettings = controlSettings;
	}
}
