/*
 * A Svelto engine that is also ticked, and its Tick body is empty.
 */
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class iu : IEngine, ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
