/// <summary>
/// A capacity and the count held against it (the top rank and the player's rank, for the rank
/// request).
/// </summary>
internal sealed class ItemStats
{
	public readonly int capacity;
	public readonly int count;

	public ItemStats(int capacity, int count)
	{
		this.capacity = capacity;
		this.count = count;
	}
}
