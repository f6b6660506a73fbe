/// <summary>
/// The auto-heal settings of a custom game: whether it is on, how long after damage it starts
/// and how long a full heal takes.
/// </summary>
internal sealed class AutoRegenHealthSettingsData
{
	public readonly bool enableAutoHeal;
	public readonly float secondsToWaitForHeal;
	public readonly float secondsToFullHeal;

	public AutoRegenHealthSettingsData(bool enableAutoHeal, float secondsToWaitForHeal, float secondsToFullHeal)
	{
		this.enableAutoHeal = enableAutoHeal;
		this.secondsToWaitForHeal = secondsToWaitForHeal;
		this.secondsToFullHeal = secondsToFullHeal;
	}
}
