/// <summary>
/// A cost tier: the highest cost (inclusive) it covers.
/// </summary>
internal sealed class CostTier
{
	readonly long _upperBound;

	public CostTier(long upperBound)
	{
		_upperBound = upperBound;
	}

	public long GetUpperBound()
	{
		return _upperBound;
	}
}
