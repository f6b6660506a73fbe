/*
 * An engine that receives a view helper and four trackers through its constructor and keeps each
 * one in a read-only field for the engine's lifetime.
 */
using Svelto.ECS;

internal sealed class LockOnEngine : IEngine
{
    readonly ViewHelper _viewHelper;
    readonly ChargeTracker _chargeTracker;
    readonly abp _cooldownTracker;
    readonly ModuleTracker _moduleTracker;
    readonly FloatObserver _floatTracker;

    public LockOnEngine(ViewHelper viewHelper, ChargeTracker chargeTracker, abp cooldownTracker, ModuleTracker moduleTracker, FloatObserver floatTracker)
    {
        _viewHelper = viewHelper;
        _chargeTracker = chargeTracker;
        _cooldownTracker = cooldownTracker;
        _moduleTracker = moduleTracker;
        _floatTracker = floatTracker;
    }
}
