using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class bfj : IEngine, ITickable, IWaitForFrameworkDestruction
{
    readonly cju _chargeTracker;
    readonly abp _cooldownTracker;

    public bfj(cju chargeTracker, abp cooldownTracker)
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
