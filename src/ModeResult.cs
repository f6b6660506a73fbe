/// <summary>
/// The player's reward-tier page: its index and the progress through it (0 to 1).
/// </summary>
internal sealed class ModeResult
{
	public readonly uint pageIndex;
	public readonly float progress;

	public ModeResult(uint pageIndex, float progress)
	{
		this.pageIndex = pageIndex;
		this.progress = progress;
	}
}
