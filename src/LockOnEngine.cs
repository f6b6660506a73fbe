using Svelto.ECS;

internal sealed class LockOnEngine : IEngine
{
    readonly gh _viewHelper;
    readonly cju _chargeTracker;
    readonly abp _cooldownTracker;
    readonly gak _moduleTracker;
    readonly abz _floatTracker;

    public LockOnEngine(gh viewHelper, cju chargeTracker, abp cooldownTracker, gak moduleTracker, abz floatTracker)
    {
        _viewHelper = viewHelper;
        _chargeTracker = chargeTracker;
        _cooldownTracker = cooldownTracker;
        _moduleTracker = moduleTracker;
        _floatTracker = floatTracker;
    }
}
