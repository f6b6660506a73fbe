using Svelto.Context;
using Svelto.ECS;

internal sealed class euh : IEngine, IWaitForFrameworkDestruction
{
    readonly gak _moduleTracker;
    readonly hav _upgradeTracker;
    readonly abz _floatTracker;

    public euh(gak moduleTracker, hav upgradeTracker, abz floatTracker)
    {
        _moduleTracker = moduleTracker;
        _upgradeTracker = upgradeTracker;
        _floatTracker = floatTracker;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
