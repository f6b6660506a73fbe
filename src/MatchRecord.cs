/// <summary>
/// What the match reports record of the local robot: its title and id, its block count and the
/// cube count the lobby gave.
/// </summary>
internal sealed class MatchRecord
{
	public readonly string qzb;
	public readonly string qzm;
	public readonly int qzl;
	public int qzk;

	public MatchRecord(string title, string id, int blockCount)
	{
		qzb = title;
		qzm = id;
		qzl = blockCount;
	}
}
