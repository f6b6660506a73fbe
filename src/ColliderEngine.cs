/*
 * A tickable engine whose Tick, given elapsed seconds, does nothing.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ColliderEngine : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
