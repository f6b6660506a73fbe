/// <summary>
/// A cost tier: the highest cost (inclusive) it covers.
/// </summary>
internal sealed class fqp
{
	readonly long _upperBound;

	public fqp(long upperBound)
	{
		_upperBound = upperBound;
	}

	public long axdb()
	{
		return _upperBound;
	}
}
