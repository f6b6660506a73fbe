/*
 * A tickable engine whose only declared member is Tick.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class aqg : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
