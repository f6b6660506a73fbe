using System.Collections.Generic;

/// <summary>
/// Queues the values of the ability commands in the order they arrive.
/// </summary>
internal sealed class AbilityQueueService
{
    readonly Queue<int> _queue = new Queue<int>();

    public void Enqueue(int value)
    {
        _queue.Enqueue(value);
    }
}
