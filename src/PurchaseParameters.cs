/// <summary>
/// What the queue-exit analytics event logs: the queue type and the seconds spent waiting.
/// </summary>
internal sealed class PurchaseParameters
{
	readonly string _queueType;
	readonly float _seconds;

	public PurchaseParameters(string queueType, float seconds)
	{
		_queueType = queueType;
		_seconds = seconds;
	}

	public string GetQueueType()
	{
		return _queueType;
	}

	public float GetWaitSeconds()
	{
		return _seconds;
	}
}
