/*
 * A Svelto engine that is also ticked, and its Tick body does no work.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class glu : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
