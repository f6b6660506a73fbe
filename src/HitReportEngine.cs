/*
 * An engine that holds the HitTracker it receives at construction.
 */
using Svelto.ECS;

internal sealed class HitReportEngine : IEngine
{
    readonly HitTracker _hitTracker;

    public HitReportEngine(HitTracker hitTracker)
    {
        _hitTracker = hitTracker;
    }
}
