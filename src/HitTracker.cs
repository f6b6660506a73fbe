/// <summary>
/// Holds the HitEventSource passed to its constructor and nothing else.
/// </summary>
internal sealed class HitTracker
{
    readonly HitEventSource _hitSource;

    public HitTracker(HitEventSource hitSource)
    {
        _hitSource = hitSource;
    }
}
