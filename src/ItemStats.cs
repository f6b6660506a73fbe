/// <summary>
/// A capacity and the count held against it (the top rank and the player's rank, for the rank
/// request).
/// </summary>
internal sealed class ItemStats
{
	public readonly int aaph;
	public readonly int aapi;

	public ItemStats(int capacity, int count)
	{
		aaph = capacity;
		aapi = count;
	}
}
