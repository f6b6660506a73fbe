/*
 * A ticked Svelto engine that holds a fib stat feed and a module tracker, and its Tick body is
 * empty.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class fwf : IEngine, ITickable
{
    readonly fib _statFeed;
    readonly ModuleTracker _moduleTracker;

    public fwf(fib statFeed, ModuleTracker moduleTracker)
    {
        _statFeed = statFeed;
        _moduleTracker = moduleTracker;
    }

    public void Tick(float deltaSec)
    {
    }
}
