/*
 * A Svelto engine that is ticked and told when the framework is destroyed, keeping a charge
 * tracker and an abp cooldown tracker, while its Tick and teardown handlers both have empty
 * bodies.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class bfj : IEngine, ITickable, IWaitForFrameworkDestruction
{
    readonly ChargeTracker _chargeTracker;
    readonly abp _cooldownTracker;

    public bfj(ChargeTracker chargeTracker, abp cooldownTracker)
    {
        _chargeTracker = chargeTracker;
        _cooldownTracker = cooldownTracker;
    }

    public void Tick(float deltaSec)
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
