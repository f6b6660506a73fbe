/*
 * A ticked Svelto engine whose Tick and framework-destruction callbacks both have empty bodies.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class fpz : IEngine, ITickable, IWaitForFrameworkDestruction
{
    public void Tick(float deltaSec)
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
