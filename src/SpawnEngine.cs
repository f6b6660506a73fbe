/*
 * Tickable engine whose Tick has an empty body, so ticking it does nothing.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class SpawnEngine : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
