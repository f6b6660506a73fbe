/*
 * A Svelto engine that is also ticked, and its Tick body does nothing with the delta.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class brc : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
