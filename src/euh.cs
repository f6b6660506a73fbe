/*
 * A Svelto engine given a module tracker, an upgrade tracker and a float observer at construction,
 * and it stores each one readonly, while its framework-destruction callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class euh : IEngine, IWaitForFrameworkDestruction
{
    readonly ModuleTracker _moduleTracker;
    readonly UpgradeTracker _upgradeTracker;
    readonly FloatObserver _floatTracker;

    public euh(ModuleTracker moduleTracker, UpgradeTracker upgradeTracker, FloatObserver floatTracker)
    {
        _moduleTracker = moduleTracker;
        _upgradeTracker = upgradeTracker;
        _floatTracker = floatTracker;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
