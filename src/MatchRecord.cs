/// <summary>
/// What the match reports record of the local robot: its title and id, its block count and the
/// cube count the lobby gave.
/// </summary>
internal sealed class MatchRecord
{
	public readonly string robotTitle;
	public readonly string robotId;
	public readonly int blockCount;
	public int cubeCount;

	public MatchRecord(string title, string id, int blockCount)
	{
		robotTitle = title;
		robotId = id;
		this.blockCount = blockCount;
	}
}
