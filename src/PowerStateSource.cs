using System;

/// <summary>
/// The robot's CPU: its normal limit, its highest limit, and the listeners of the current CPU.
/// </summary>
internal interface PowerStateSource
{
	uint StatsCapacity();
	uint MaxCount();
	void SubscribeTotalCount(Action<uint> listener);
	void UnsubscribeTotalCount(Action<uint> listener);
}
