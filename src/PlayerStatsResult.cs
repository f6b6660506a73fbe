/// <summary>
/// The local player's stats: rank, a count (nonzero when set) and the control settings.
/// </summary>
internal sealed class PlayerStatsResult
{
	public readonly int aetm;
	public readonly uint aetl;
	public readonly ControlSettingsData aetn;

	public PlayerStatsResult(int rank, uint count, ControlSettingsData controlSettings)
	{
		aetm = rank;
		aetl = count;
		aetn = controlSettings;
	}
}
