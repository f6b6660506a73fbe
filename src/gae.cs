/*
 * A ticked Svelto engine whose Tick body is empty and uses no delta.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class gae : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
