/// <summary>
/// The answer to a queue join: the queue position and the value sent with it.
/// </summary>
internal sealed class MatchResult
{
	readonly int _queuePosition;
	readonly double _value;

	public MatchResult(int queuePosition, double value)
	{
		_queuePosition = queuePosition;
		_value = value;
	}

	public int GetQueuePosition()
	{
		return _queuePosition;
	}
}
